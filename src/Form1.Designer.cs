namespace FolderMerger16
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds non-control parts such as toolTip1. The controls themselves are
            // disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.bt_merge = new System.Windows.Forms.Button();
            this.ed_dest = new System.Windows.Forms.TextBox();
            this.txt_progress = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.rad1 = new System.Windows.Forms.RadioButton();
            this.rad2 = new System.Windows.Forms.RadioButton();
            this.txt_predest = new System.Windows.Forms.Label();
            this.grp_merge = new System.Windows.Forms.GroupBox();
            this.grp_replace = new System.Windows.Forms.GroupBox();
            this.rad9 = new System.Windows.Forms.RadioButton();
            this.rad8 = new System.Windows.Forms.RadioButton();
            this.rad6 = new System.Windows.Forms.RadioButton();
            this.rad7 = new System.Windows.Forms.RadioButton();
            this.grp_nameext = new System.Windows.Forms.GroupBox();
            this.bt_msg_fileext = new System.Windows.Forms.Button();
            this.bt_msg_filename = new System.Windows.Forms.Button();
            this.rad3 = new System.Windows.Forms.CheckBox();
            this.rad5 = new System.Windows.Forms.CheckBox();
            this.rad4 = new System.Windows.Forms.CheckBox();
            this.ed_extensions = new System.Windows.Forms.TextBox();
            this.ed_filename = new System.Windows.Forms.TextBox();
            this.bt_removesourceselected = new System.Windows.Forms.Button();
            this.bt_clearsourcelist = new System.Windows.Forms.Button();
            this.txt_sourcefolders = new System.Windows.Forms.Label();
            this.txt_addsource = new System.Windows.Forms.Label();
            this.bt_sourceparentfolder = new System.Windows.Forms.Button();
            this.bt_destbrowse = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.bt_source_selectall = new System.Windows.Forms.Button();
            this.bt_saveproj = new System.Windows.Forms.Button();
            this.bt_loadproj = new System.Windows.Forms.Button();
            this.bt_saveprojas = new System.Windows.Forms.Button();
            this.bt_showdestfolder = new System.Windows.Forms.Button();
            this.bt_source_selectnone = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.lst_sourcefolders = new System.Windows.Forms.ListBox();
            this.bt_mergecancel = new System.Windows.Forms.Button();
            this.txt_errors = new System.Windows.Forms.Label();
            this.lst_errors = new System.Windows.Forms.ListBox();
            this.grp_src = new System.Windows.Forms.GroupBox();
            this.bt_open_selected = new System.Windows.Forms.Button();
            this.txt_src_ = new System.Windows.Forms.Label();
            this.ed_src = new System.Windows.Forms.TextBox();
            this.txt_dest_ = new System.Windows.Forms.Label();
            this.txt_filesmerged = new System.Windows.Forms.Label();
            this.ed_dest_ = new System.Windows.Forms.TextBox();
            this.chk_showdestonend = new System.Windows.Forms.CheckBox();
            this.bt_newproj = new System.Windows.Forms.Button();
            this.txt_admin = new System.Windows.Forms.Label();
            this.bw_sourcefolders = new System.ComponentModel.BackgroundWorker();
            this.bw_srcremoveselected = new System.ComponentModel.BackgroundWorker();
            this.bw_srcselall = new System.ComponentModel.BackgroundWorker();
            this.chk_autostart = new System.Windows.Forms.CheckBox();
            this.bw_loadproj = new System.ComponentModel.BackgroundWorker();
            this.bw_saveproj = new System.ComponentModel.BackgroundWorker();
            this.chk_autominimize = new System.Windows.Forms.CheckBox();
            this.bt_showdest2 = new System.Windows.Forms.Button();
            this.bt_help = new System.Windows.Forms.Button();
            this.grp_fromexplorer = new System.Windows.Forms.GroupBox();
            this.grp_dest = new System.Windows.Forms.GroupBox();
            this.grp_merge.SuspendLayout();
            this.grp_replace.SuspendLayout();
            this.grp_nameext.SuspendLayout();
            this.grp_src.SuspendLayout();
            this.grp_fromexplorer.SuspendLayout();
            this.grp_dest.SuspendLayout();
            this.SuspendLayout();
            // 
            // bt_merge
            // 
            this.bt_merge.Image = ((System.Drawing.Image)(resources.GetObject("bt_merge.Image")));
            this.bt_merge.Location = new System.Drawing.Point(356, 440);
            this.bt_merge.Name = "bt_merge";
            this.bt_merge.Size = new System.Drawing.Size(185, 51);
            this.bt_merge.TabIndex = 0;
            this.bt_merge.Text = "Merge";
            this.bt_merge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_merge.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bt_merge.UseVisualStyleBackColor = true;
            this.bt_merge.Click += new System.EventHandler(this.bt_merge_Click);
            // 
            // ed_dest
            // 
            this.ed_dest.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ed_dest.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.RecentlyUsedList;
            this.ed_dest.BackColor = System.Drawing.SystemColors.Window;
            this.ed_dest.Location = new System.Drawing.Point(112, 29);
            this.ed_dest.Name = "ed_dest";
            this.ed_dest.ReadOnly = true;
            this.ed_dest.Size = new System.Drawing.Size(293, 20);
            this.ed_dest.TabIndex = 1;
            this.ed_dest.TabStop = false;
            // 
            // txt_progress
            // 
            this.txt_progress.AutoSize = true;
            this.txt_progress.Location = new System.Drawing.Point(353, 501);
            this.txt_progress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txt_progress.Name = "txt_progress";
            this.txt_progress.Size = new System.Drawing.Size(64, 13);
            this.txt_progress.TabIndex = 2;
            this.txt_progress.Text = "Operation: /";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // rad1
            // 
            this.rad1.AutoSize = true;
            this.rad1.Location = new System.Drawing.Point(17, 23);
            this.rad1.Name = "rad1";
            this.rad1.Size = new System.Drawing.Size(430, 17);
            this.rad1.TabIndex = 3;
            this.rad1.TabStop = true;
            this.rad1.Text = "Merge contents from source folders to destination folder and keep their folder str" +
    "ucture";
            this.rad1.UseVisualStyleBackColor = true;
            // 
            // rad2
            // 
            this.rad2.AutoSize = true;
            this.rad2.Location = new System.Drawing.Point(17, 46);
            this.rad2.Name = "rad2";
            this.rad2.Size = new System.Drawing.Size(345, 17);
            this.rad2.TabIndex = 4;
            this.rad2.TabStop = true;
            this.rad2.Text = "Merge all files from source folders to the root of the destination folder";
            this.rad2.UseVisualStyleBackColor = true;
            // 
            // txt_predest
            // 
            this.txt_predest.AutoSize = true;
            this.txt_predest.Location = new System.Drawing.Point(14, 32);
            this.txt_predest.Name = "txt_predest";
            this.txt_predest.Size = new System.Drawing.Size(92, 13);
            this.txt_predest.TabIndex = 5;
            this.txt_predest.Text = "Destination folder:";
            // 
            // grp_merge
            // 
            this.grp_merge.Controls.Add(this.rad1);
            this.grp_merge.Controls.Add(this.rad2);
            this.grp_merge.Location = new System.Drawing.Point(356, 127);
            this.grp_merge.Name = "grp_merge";
            this.grp_merge.Size = new System.Drawing.Size(506, 77);
            this.grp_merge.TabIndex = 6;
            this.grp_merge.TabStop = false;
            this.grp_merge.Text = "Merging type:";
            // 
            // grp_replace
            // 
            this.grp_replace.Controls.Add(this.rad9);
            this.grp_replace.Controls.Add(this.rad8);
            this.grp_replace.Controls.Add(this.rad6);
            this.grp_replace.Controls.Add(this.rad7);
            this.grp_replace.Location = new System.Drawing.Point(356, 301);
            this.grp_replace.Name = "grp_replace";
            this.grp_replace.Size = new System.Drawing.Size(506, 124);
            this.grp_replace.TabIndex = 7;
            this.grp_replace.TabStop = false;
            this.grp_replace.Text = "On identical source and destination file names:";
            // 
            // rad9
            // 
            this.rad9.AutoSize = true;
            this.rad9.Location = new System.Drawing.Point(17, 92);
            this.rad9.Name = "rad9";
            this.rad9.Size = new System.Drawing.Size(260, 17);
            this.rad9.TabIndex = 6;
            this.rad9.TabStop = true;
            this.rad9.Text = "Replace if source file is newer than destination file";
            this.rad9.UseVisualStyleBackColor = true;
            // 
            // rad8
            // 
            this.rad8.AutoSize = true;
            this.rad8.Location = new System.Drawing.Point(17, 69);
            this.rad8.Name = "rad8";
            this.rad8.Size = new System.Drawing.Size(210, 17);
            this.rad8.TabIndex = 5;
            this.rad8.TabStop = true;
            this.rad8.Text = "Keep both and rename, enumerate files";
            this.rad8.UseVisualStyleBackColor = true;
            // 
            // rad6
            // 
            this.rad6.AutoSize = true;
            this.rad6.Location = new System.Drawing.Point(17, 23);
            this.rad6.Name = "rad6";
            this.rad6.Size = new System.Drawing.Size(96, 17);
            this.rad6.TabIndex = 3;
            this.rad6.TabStop = true;
            this.rad6.Text = "Always replace";
            this.rad6.UseVisualStyleBackColor = true;
            // 
            // rad7
            // 
            this.rad7.AutoSize = true;
            this.rad7.Location = new System.Drawing.Point(17, 46);
            this.rad7.Name = "rad7";
            this.rad7.Size = new System.Drawing.Size(92, 17);
            this.rad7.TabIndex = 4;
            this.rad7.TabStop = true;
            this.rad7.Text = "Never replace";
            this.rad7.UseVisualStyleBackColor = true;
            // 
            // grp_nameext
            // 
            this.grp_nameext.Controls.Add(this.bt_msg_fileext);
            this.grp_nameext.Controls.Add(this.bt_msg_filename);
            this.grp_nameext.Controls.Add(this.rad3);
            this.grp_nameext.Controls.Add(this.rad5);
            this.grp_nameext.Controls.Add(this.rad4);
            this.grp_nameext.Controls.Add(this.ed_extensions);
            this.grp_nameext.Controls.Add(this.ed_filename);
            this.grp_nameext.Location = new System.Drawing.Point(356, 210);
            this.grp_nameext.Name = "grp_nameext";
            this.grp_nameext.Size = new System.Drawing.Size(506, 85);
            this.grp_nameext.TabIndex = 8;
            this.grp_nameext.TabStop = false;
            this.grp_nameext.Text = "Filter file names and extensions:";
            // 
            // bt_msg_fileext
            // 
            this.bt_msg_fileext.Image = ((System.Drawing.Image)(resources.GetObject("bt_msg_fileext.Image")));
            this.bt_msg_fileext.Location = new System.Drawing.Point(454, 48);
            this.bt_msg_fileext.Name = "bt_msg_fileext";
            this.bt_msg_fileext.Size = new System.Drawing.Size(36, 22);
            this.bt_msg_fileext.TabIndex = 17;
            this.bt_msg_fileext.UseVisualStyleBackColor = true;
            this.bt_msg_fileext.Click += new System.EventHandler(this.bt_msg_fileext_Click);
            // 
            // bt_msg_filename
            // 
            this.bt_msg_filename.Image = ((System.Drawing.Image)(resources.GetObject("bt_msg_filename.Image")));
            this.bt_msg_filename.Location = new System.Drawing.Point(454, 25);
            this.bt_msg_filename.Name = "bt_msg_filename";
            this.bt_msg_filename.Size = new System.Drawing.Size(36, 22);
            this.bt_msg_filename.TabIndex = 16;
            this.bt_msg_filename.UseVisualStyleBackColor = true;
            this.bt_msg_filename.Click += new System.EventHandler(this.bt_msg_filename_Click);
            // 
            // rad3
            // 
            this.rad3.AutoSize = true;
            this.rad3.Location = new System.Drawing.Point(115, 28);
            this.rad3.Name = "rad3";
            this.rad3.Size = new System.Drawing.Size(94, 17);
            this.rad3.TabIndex = 15;
            this.rad3.Text = "Case-sensitive";
            this.rad3.UseVisualStyleBackColor = true;
            this.rad3.CheckedChanged += new System.EventHandler(this.rad3_CheckedChanged);
            // 
            // rad5
            // 
            this.rad5.AutoSize = true;
            this.rad5.Location = new System.Drawing.Point(17, 51);
            this.rad5.Name = "rad5";
            this.rad5.Size = new System.Drawing.Size(293, 17);
            this.rad5.TabIndex = 14;
            this.rad5.Text = "Filter file extensions: (use | as delimiter for multiple entries)";
            this.rad5.UseVisualStyleBackColor = true;
            this.rad5.CheckedChanged += new System.EventHandler(this.rad5_CheckedChanged);
            // 
            // rad4
            // 
            this.rad4.AutoSize = true;
            this.rad4.Location = new System.Drawing.Point(17, 28);
            this.rad4.Name = "rad4";
            this.rad4.Size = new System.Drawing.Size(96, 17);
            this.rad4.TabIndex = 13;
            this.rad4.Text = "Filter file name:";
            this.rad4.UseVisualStyleBackColor = true;
            this.rad4.CheckedChanged += new System.EventHandler(this.rad4_CheckedChanged);
            // 
            // ed_extensions
            // 
            this.ed_extensions.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ed_extensions.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.ed_extensions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ed_extensions.Location = new System.Drawing.Point(314, 49);
            this.ed_extensions.Name = "ed_extensions";
            this.ed_extensions.Size = new System.Drawing.Size(133, 20);
            this.ed_extensions.TabIndex = 10;
            // 
            // ed_filename
            // 
            this.ed_filename.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ed_filename.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.ed_filename.Location = new System.Drawing.Point(215, 26);
            this.ed_filename.Name = "ed_filename";
            this.ed_filename.Size = new System.Drawing.Size(232, 20);
            this.ed_filename.TabIndex = 9;
            // 
            // bt_removesourceselected
            // 
            this.bt_removesourceselected.Image = ((System.Drawing.Image)(resources.GetObject("bt_removesourceselected.Image")));
            this.bt_removesourceselected.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_removesourceselected.Location = new System.Drawing.Point(11, 499);
            this.bt_removesourceselected.Name = "bt_removesourceselected";
            this.bt_removesourceselected.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.bt_removesourceselected.Size = new System.Drawing.Size(151, 28);
            this.bt_removesourceselected.TabIndex = 12;
            this.bt_removesourceselected.Text = "Remove selected";
            this.bt_removesourceselected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_removesourceselected.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.bt_removesourceselected, "Hotkey: Delete");
            this.bt_removesourceselected.UseVisualStyleBackColor = true;
            this.bt_removesourceselected.Click += new System.EventHandler(this.bt_removesourceselected_Click);
            // 
            // bt_clearsourcelist
            // 
            this.bt_clearsourcelist.Image = ((System.Drawing.Image)(resources.GetObject("bt_clearsourcelist.Image")));
            this.bt_clearsourcelist.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_clearsourcelist.Location = new System.Drawing.Point(164, 499);
            this.bt_clearsourcelist.Name = "bt_clearsourcelist";
            this.bt_clearsourcelist.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.bt_clearsourcelist.Size = new System.Drawing.Size(151, 28);
            this.bt_clearsourcelist.TabIndex = 13;
            this.bt_clearsourcelist.Text = "Clear list";
            this.bt_clearsourcelist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_clearsourcelist.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bt_clearsourcelist.UseVisualStyleBackColor = true;
            this.bt_clearsourcelist.Click += new System.EventHandler(this.bt_clearsourcelist_Click);
            // 
            // txt_sourcefolders
            // 
            this.txt_sourcefolders.AutoSize = true;
            this.txt_sourcefolders.Location = new System.Drawing.Point(9, 86);
            this.txt_sourcefolders.Name = "txt_sourcefolders";
            this.txt_sourcefolders.Size = new System.Drawing.Size(243, 13);
            this.txt_sourcefolders.TabIndex = 14;
            this.txt_sourcefolders.Text = "Source folders: (their contents will be operated on)";
            // 
            // txt_addsource
            // 
            this.txt_addsource.AutoSize = true;
            this.txt_addsource.Location = new System.Drawing.Point(9, 26);
            this.txt_addsource.Name = "txt_addsource";
            this.txt_addsource.Size = new System.Drawing.Size(293, 13);
            this.txt_addsource.TabIndex = 15;
            this.txt_addsource.Text = "Add source folder(s): (their first-level subfolders will be added)";
            // 
            // bt_sourceparentfolder
            // 
            this.bt_sourceparentfolder.Image = ((System.Drawing.Image)(resources.GetObject("bt_sourceparentfolder.Image")));
            this.bt_sourceparentfolder.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_sourceparentfolder.Location = new System.Drawing.Point(12, 44);
            this.bt_sourceparentfolder.Name = "bt_sourceparentfolder";
            this.bt_sourceparentfolder.Size = new System.Drawing.Size(302, 28);
            this.bt_sourceparentfolder.TabIndex = 19;
            this.bt_sourceparentfolder.Text = "Add source folder";
            this.bt_sourceparentfolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bt_sourceparentfolder.UseVisualStyleBackColor = true;
            this.bt_sourceparentfolder.Click += new System.EventHandler(this.bt_sourceparentfolder_Click);
            // 
            // bt_destbrowse
            // 
            this.bt_destbrowse.Image = ((System.Drawing.Image)(resources.GetObject("bt_destbrowse.Image")));
            this.bt_destbrowse.Location = new System.Drawing.Point(412, 28);
            this.bt_destbrowse.Name = "bt_destbrowse";
            this.bt_destbrowse.Size = new System.Drawing.Size(36, 22);
            this.bt_destbrowse.TabIndex = 20;
            this.bt_destbrowse.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.bt_destbrowse, "Browse");
            this.bt_destbrowse.UseVisualStyleBackColor = true;
            this.bt_destbrowse.Click += new System.EventHandler(this.bt_destbrowse_Click);
            // 
            // bt_source_selectall
            // 
            this.bt_source_selectall.Image = ((System.Drawing.Image)(resources.GetObject("bt_source_selectall.Image")));
            this.bt_source_selectall.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_source_selectall.Location = new System.Drawing.Point(11, 468);
            this.bt_source_selectall.Name = "bt_source_selectall";
            this.bt_source_selectall.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.bt_source_selectall.Size = new System.Drawing.Size(151, 28);
            this.bt_source_selectall.TabIndex = 21;
            this.bt_source_selectall.Text = "Select all";
            this.bt_source_selectall.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_source_selectall.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.bt_source_selectall, "Hotkey: Ctrl+A");
            this.bt_source_selectall.UseVisualStyleBackColor = true;
            this.bt_source_selectall.Click += new System.EventHandler(this.bt_source_selectall_Click);
            // 
            // bt_saveproj
            // 
            this.bt_saveproj.Image = ((System.Drawing.Image)(resources.GetObject("bt_saveproj.Image")));
            this.bt_saveproj.Location = new System.Drawing.Point(278, 12);
            this.bt_saveproj.Name = "bt_saveproj";
            this.bt_saveproj.Size = new System.Drawing.Size(144, 28);
            this.bt_saveproj.TabIndex = 37;
            this.bt_saveproj.Text = "Save project";
            this.bt_saveproj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_saveproj.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.bt_saveproj, "Hotkey: Ctrl+S");
            this.bt_saveproj.UseVisualStyleBackColor = true;
            this.bt_saveproj.Click += new System.EventHandler(this.bt_saveproj_Click);
            // 
            // bt_loadproj
            // 
            this.bt_loadproj.Image = ((System.Drawing.Image)(resources.GetObject("bt_loadproj.Image")));
            this.bt_loadproj.Location = new System.Drawing.Point(136, 12);
            this.bt_loadproj.Name = "bt_loadproj";
            this.bt_loadproj.Size = new System.Drawing.Size(136, 28);
            this.bt_loadproj.TabIndex = 36;
            this.bt_loadproj.Text = "Load project";
            this.bt_loadproj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_loadproj.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.bt_loadproj, "Hotkey: Ctrl+O");
            this.bt_loadproj.UseVisualStyleBackColor = true;
            this.bt_loadproj.Click += new System.EventHandler(this.bt_loadproj_Click);
            // 
            // bt_saveprojas
            // 
            this.bt_saveprojas.Image = ((System.Drawing.Image)(resources.GetObject("bt_saveprojas.Image")));
            this.bt_saveprojas.Location = new System.Drawing.Point(428, 12);
            this.bt_saveprojas.Name = "bt_saveprojas";
            this.bt_saveprojas.Size = new System.Drawing.Size(34, 28);
            this.bt_saveprojas.TabIndex = 39;
            this.bt_saveprojas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_saveprojas.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.bt_saveprojas, "Save project as");
            this.bt_saveprojas.UseVisualStyleBackColor = true;
            this.bt_saveprojas.Click += new System.EventHandler(this.bt_saveprojas_Click);
            // 
            // bt_showdestfolder
            // 
            this.bt_showdestfolder.Image = ((System.Drawing.Image)(resources.GetObject("bt_showdestfolder.Image")));
            this.bt_showdestfolder.Location = new System.Drawing.Point(454, 28);
            this.bt_showdestfolder.Name = "bt_showdestfolder";
            this.bt_showdestfolder.Size = new System.Drawing.Size(36, 22);
            this.bt_showdestfolder.TabIndex = 33;
            this.bt_showdestfolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.bt_showdestfolder, "Show");
            this.bt_showdestfolder.UseVisualStyleBackColor = true;
            this.bt_showdestfolder.Click += new System.EventHandler(this.bt_showdestfolder_Click);
            // 
            // bt_source_selectnone
            // 
            this.bt_source_selectnone.Image = ((System.Drawing.Image)(resources.GetObject("bt_source_selectnone.Image")));
            this.bt_source_selectnone.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_source_selectnone.Location = new System.Drawing.Point(164, 468);
            this.bt_source_selectnone.Name = "bt_source_selectnone";
            this.bt_source_selectnone.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.bt_source_selectnone.Size = new System.Drawing.Size(151, 28);
            this.bt_source_selectnone.TabIndex = 22;
            this.bt_source_selectnone.Text = "Select none";
            this.bt_source_selectnone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_source_selectnone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bt_source_selectnone.UseVisualStyleBackColor = true;
            this.bt_source_selectnone.Click += new System.EventHandler(this.bt_source_selectnone_Click);
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(-1, -1);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(71, 17);
            this.listBox1.TabIndex = 23;
            this.listBox1.TabStop = false;
            this.listBox1.UseTabStops = false;
            this.listBox1.Visible = false;
            // 
            // lst_sourcefolders
            // 
            this.lst_sourcefolders.AllowDrop = true;
            this.lst_sourcefolders.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lst_sourcefolders.FormattingEnabled = true;
            this.lst_sourcefolders.HorizontalScrollbar = true;
            this.lst_sourcefolders.IntegralHeight = false;
            this.lst_sourcefolders.Location = new System.Drawing.Point(12, 104);
            this.lst_sourcefolders.Name = "lst_sourcefolders";
            this.lst_sourcefolders.ScrollAlwaysVisible = true;
            this.lst_sourcefolders.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lst_sourcefolders.Size = new System.Drawing.Size(302, 358);
            this.lst_sourcefolders.Sorted = true;
            this.lst_sourcefolders.TabIndex = 18;
            this.lst_sourcefolders.DragDrop += new System.Windows.Forms.DragEventHandler(this.lst_sourcefolders_DragDrop);
            this.lst_sourcefolders.DragEnter += new System.Windows.Forms.DragEventHandler(this.lst_sourcefolders_DragEnter);
            this.lst_sourcefolders.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lst_sourcefolders_KeyUp);
            // 
            // bt_mergecancel
            // 
            this.bt_mergecancel.Enabled = false;
            this.bt_mergecancel.Image = ((System.Drawing.Image)(resources.GetObject("bt_mergecancel.Image")));
            this.bt_mergecancel.Location = new System.Drawing.Point(547, 440);
            this.bt_mergecancel.Name = "bt_mergecancel";
            this.bt_mergecancel.Size = new System.Drawing.Size(108, 51);
            this.bt_mergecancel.TabIndex = 24;
            this.bt_mergecancel.Text = "Cancel";
            this.bt_mergecancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_mergecancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bt_mergecancel.UseVisualStyleBackColor = true;
            this.bt_mergecancel.Click += new System.EventHandler(this.bt_mergecancel_Click);
            // 
            // txt_errors
            // 
            this.txt_errors.AutoSize = true;
            this.txt_errors.Location = new System.Drawing.Point(353, 597);
            this.txt_errors.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txt_errors.Name = "txt_errors";
            this.txt_errors.Size = new System.Drawing.Size(58, 13);
            this.txt_errors.TabIndex = 25;
            this.txt_errors.Text = "Conflicts: /";
            // 
            // lst_errors
            // 
            this.lst_errors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lst_errors.FormattingEnabled = true;
            this.lst_errors.HorizontalScrollbar = true;
            this.lst_errors.IntegralHeight = false;
            this.lst_errors.Location = new System.Drawing.Point(356, 620);
            this.lst_errors.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lst_errors.Name = "lst_errors";
            this.lst_errors.ScrollAlwaysVisible = true;
            this.lst_errors.Size = new System.Drawing.Size(506, 72);
            this.lst_errors.TabIndex = 26;
            // 
            // grp_src
            // 
            this.grp_src.Controls.Add(this.lst_sourcefolders);
            this.grp_src.Controls.Add(this.bt_open_selected);
            this.grp_src.Controls.Add(this.bt_sourceparentfolder);
            this.grp_src.Controls.Add(this.txt_sourcefolders);
            this.grp_src.Controls.Add(this.txt_addsource);
            this.grp_src.Controls.Add(this.bt_source_selectall);
            this.grp_src.Controls.Add(this.bt_source_selectnone);
            this.grp_src.Controls.Add(this.bt_removesourceselected);
            this.grp_src.Controls.Add(this.bt_clearsourcelist);
            this.grp_src.Location = new System.Drawing.Point(14, 120);
            this.grp_src.Name = "grp_src";
            this.grp_src.Size = new System.Drawing.Size(329, 573);
            this.grp_src.TabIndex = 7;
            this.grp_src.TabStop = false;
            this.grp_src.Text = "Source:";
            // 
            // bt_open_selected
            // 
            this.bt_open_selected.Image = ((System.Drawing.Image)(resources.GetObject("bt_open_selected.Image")));
            this.bt_open_selected.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_open_selected.Location = new System.Drawing.Point(11, 530);
            this.bt_open_selected.Name = "bt_open_selected";
            this.bt_open_selected.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.bt_open_selected.Size = new System.Drawing.Size(304, 28);
            this.bt_open_selected.TabIndex = 42;
            this.bt_open_selected.Text = "Open selected folder";
            this.bt_open_selected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_open_selected.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bt_open_selected.UseVisualStyleBackColor = true;
            this.bt_open_selected.Click += new System.EventHandler(this.bt_open_selected_Click);
            // 
            // txt_src_
            // 
            this.txt_src_.AutoSize = true;
            this.txt_src_.Location = new System.Drawing.Point(353, 524);
            this.txt_src_.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txt_src_.Name = "txt_src_";
            this.txt_src_.Size = new System.Drawing.Size(44, 13);
            this.txt_src_.TabIndex = 29;
            this.txt_src_.Text = "Source:";
            // 
            // ed_src
            // 
            this.ed_src.BackColor = System.Drawing.SystemColors.Window;
            this.ed_src.Location = new System.Drawing.Point(425, 521);
            this.ed_src.Name = "ed_src";
            this.ed_src.ReadOnly = true;
            this.ed_src.Size = new System.Drawing.Size(437, 20);
            this.ed_src.TabIndex = 28;
            this.ed_src.TabStop = false;
            this.ed_src.WordWrap = false;
            // 
            // txt_dest_
            // 
            this.txt_dest_.AutoSize = true;
            this.txt_dest_.Location = new System.Drawing.Point(353, 547);
            this.txt_dest_.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txt_dest_.Name = "txt_dest_";
            this.txt_dest_.Size = new System.Drawing.Size(63, 13);
            this.txt_dest_.TabIndex = 30;
            this.txt_dest_.Text = "Destination:";
            // 
            // txt_filesmerged
            // 
            this.txt_filesmerged.AutoSize = true;
            this.txt_filesmerged.Location = new System.Drawing.Point(353, 574);
            this.txt_filesmerged.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txt_filesmerged.Name = "txt_filesmerged";
            this.txt_filesmerged.Size = new System.Drawing.Size(54, 13);
            this.txt_filesmerged.TabIndex = 27;
            this.txt_filesmerged.Text = "Merged: /";
            // 
            // ed_dest_
            // 
            this.ed_dest_.BackColor = System.Drawing.SystemColors.Window;
            this.ed_dest_.Location = new System.Drawing.Point(425, 544);
            this.ed_dest_.Name = "ed_dest_";
            this.ed_dest_.ReadOnly = true;
            this.ed_dest_.Size = new System.Drawing.Size(436, 20);
            this.ed_dest_.TabIndex = 31;
            this.ed_dest_.TabStop = false;
            this.ed_dest_.WordWrap = false;
            // 
            // chk_showdestonend
            // 
            this.chk_showdestonend.AutoSize = true;
            this.chk_showdestonend.Location = new System.Drawing.Point(661, 474);
            this.chk_showdestonend.Name = "chk_showdestonend";
            this.chk_showdestonend.Size = new System.Drawing.Size(205, 17);
            this.chk_showdestonend.TabIndex = 34;
            this.chk_showdestonend.Text = "Show destination folder on completion";
            this.chk_showdestonend.UseVisualStyleBackColor = true;
            // 
            // bt_newproj
            // 
            this.bt_newproj.Image = ((System.Drawing.Image)(resources.GetObject("bt_newproj.Image")));
            this.bt_newproj.Location = new System.Drawing.Point(12, 12);
            this.bt_newproj.Name = "bt_newproj";
            this.bt_newproj.Size = new System.Drawing.Size(118, 28);
            this.bt_newproj.TabIndex = 35;
            this.bt_newproj.Text = "New project";
            this.bt_newproj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_newproj.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bt_newproj.UseVisualStyleBackColor = true;
            this.bt_newproj.Click += new System.EventHandler(this.bt_newproj_Click);
            // 
            // txt_admin
            // 
            this.txt_admin.ForeColor = System.Drawing.Color.Black;
            this.txt_admin.Location = new System.Drawing.Point(560, 12);
            this.txt_admin.Name = "txt_admin";
            this.txt_admin.Size = new System.Drawing.Size(302, 28);
            this.txt_admin.TabIndex = 22;
            this.txt_admin.Text = "?";
            this.txt_admin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bw_sourcefolders
            // 
            this.bw_sourcefolders.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_sourcefolders_DoWork);
            this.bw_sourcefolders.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_sourcefolders_RunWorkerCompleted);
            // 
            // bw_srcremoveselected
            // 
            this.bw_srcremoveselected.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_srcremoveselected_DoWork);
            this.bw_srcremoveselected.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_srcremoveselected_RunWorkerCompleted);
            // 
            // bw_srcselall
            // 
            this.bw_srcselall.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_srcselall_DoWork);
            this.bw_srcselall.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_srcselall_RunWorkerCompleted);
            // 
            // chk_autostart
            // 
            this.chk_autostart.AutoSize = true;
            this.chk_autostart.Location = new System.Drawing.Point(12, 28);
            this.chk_autostart.Name = "chk_autostart";
            this.chk_autostart.Size = new System.Drawing.Size(152, 17);
            this.chk_autostart.TabIndex = 38;
            this.chk_autostart.Text = "Start merging automatically";
            this.chk_autostart.UseVisualStyleBackColor = true;
            // 
            // bw_loadproj
            // 
            this.bw_loadproj.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_loadproj_DoWork);
            this.bw_loadproj.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_loadproj_RunWorkerCompleted);
            // 
            // bw_saveproj
            // 
            this.bw_saveproj.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_saveproj_DoWork);
            this.bw_saveproj.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_saveproj_RunWorkerCompleted);
            // 
            // chk_autominimize
            // 
            this.chk_autominimize.AutoSize = true;
            this.chk_autominimize.Location = new System.Drawing.Point(171, 28);
            this.chk_autominimize.Name = "chk_autominimize";
            this.chk_autominimize.Size = new System.Drawing.Size(149, 17);
            this.chk_autominimize.TabIndex = 40;
            this.chk_autominimize.Text = "Minimize program window ";
            this.chk_autominimize.UseVisualStyleBackColor = true;
            // 
            // bt_showdest2
            // 
            this.bt_showdest2.Image = ((System.Drawing.Image)(resources.GetObject("bt_showdest2.Image")));
            this.bt_showdest2.Location = new System.Drawing.Point(661, 440);
            this.bt_showdest2.Name = "bt_showdest2";
            this.bt_showdest2.Size = new System.Drawing.Size(201, 28);
            this.bt_showdest2.TabIndex = 41;
            this.bt_showdest2.Text = "Show destination folder";
            this.bt_showdest2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_showdest2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bt_showdest2.UseVisualStyleBackColor = true;
            this.bt_showdest2.Click += new System.EventHandler(this.bt_showdest2_Click);
            // 
            // bt_help
            // 
            this.bt_help.Image = ((System.Drawing.Image)(resources.GetObject("bt_help.Image")));
            this.bt_help.Location = new System.Drawing.Point(468, 12);
            this.bt_help.Name = "bt_help";
            this.bt_help.Size = new System.Drawing.Size(86, 28);
            this.bt_help.TabIndex = 43;
            this.bt_help.Text = "Help";
            this.bt_help.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_help.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bt_help.UseVisualStyleBackColor = true;
            this.bt_help.Click += new System.EventHandler(this.bt_help_Click);
            // 
            // grp_fromexplorer
            // 
            this.grp_fromexplorer.Controls.Add(this.chk_autostart);
            this.grp_fromexplorer.Controls.Add(this.chk_autominimize);
            this.grp_fromexplorer.Location = new System.Drawing.Point(14, 52);
            this.grp_fromexplorer.Name = "grp_fromexplorer";
            this.grp_fromexplorer.Size = new System.Drawing.Size(329, 60);
            this.grp_fromexplorer.TabIndex = 44;
            this.grp_fromexplorer.TabStop = false;
            this.grp_fromexplorer.Text = "On project loaded from explorer:";
            // 
            // grp_dest
            // 
            this.grp_dest.Controls.Add(this.bt_showdestfolder);
            this.grp_dest.Controls.Add(this.ed_dest);
            this.grp_dest.Controls.Add(this.bt_destbrowse);
            this.grp_dest.Controls.Add(this.txt_predest);
            this.grp_dest.Location = new System.Drawing.Point(356, 52);
            this.grp_dest.Name = "grp_dest";
            this.grp_dest.Size = new System.Drawing.Size(506, 69);
            this.grp_dest.TabIndex = 45;
            this.grp_dest.TabStop = false;
            this.grp_dest.Text = "Destination:";
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(875, 705);
            this.Controls.Add(this.bt_help);
            this.Controls.Add(this.bt_showdest2);
            this.Controls.Add(this.bt_saveprojas);
            this.Controls.Add(this.txt_admin);
            this.Controls.Add(this.bt_saveproj);
            this.Controls.Add(this.bt_loadproj);
            this.Controls.Add(this.bt_newproj);
            this.Controls.Add(this.chk_showdestonend);
            this.Controls.Add(this.txt_progress);
            this.Controls.Add(this.lst_errors);
            this.Controls.Add(this.txt_errors);
            this.Controls.Add(this.bt_mergecancel);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.txt_src_);
            this.Controls.Add(this.txt_dest_);
            this.Controls.Add(this.txt_filesmerged);
            this.Controls.Add(this.ed_src);
            this.Controls.Add(this.ed_dest_);
            this.Controls.Add(this.grp_nameext);
            this.Controls.Add(this.grp_replace);
            this.Controls.Add(this.bt_merge);
            this.Controls.Add(this.grp_merge);
            this.Controls.Add(this.grp_src);
            this.Controls.Add(this.grp_fromexplorer);
            this.Controls.Add(this.grp_dest);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Folder Merger v1.6";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.grp_merge.ResumeLayout(false);
            this.grp_merge.PerformLayout();
            this.grp_replace.ResumeLayout(false);
            this.grp_replace.PerformLayout();
            this.grp_nameext.ResumeLayout(false);
            this.grp_nameext.PerformLayout();
            this.grp_src.ResumeLayout(false);
            this.grp_src.PerformLayout();
            this.grp_fromexplorer.ResumeLayout(false);
            this.grp_fromexplorer.PerformLayout();
            this.grp_dest.ResumeLayout(false);
            this.grp_dest.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button bt_merge;
        /// <summary>
        /// ed_dest is read-only, so the destination can only be set by browsing or by loading a
        /// project.
        /// </summary>
        private System.Windows.Forms.TextBox ed_dest;
        private System.Windows.Forms.Label txt_progress;
        /// <summary>
        /// backgroundWorker1 supports cancellation, which the merge loops poll through
        /// CancellationPending.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        /// <summary>
        /// rad1 and rad2 share grp_merge, so exactly one merging type is on. newProject checks
        /// rad1.
        /// </summary>
        private System.Windows.Forms.RadioButton rad1;
        private System.Windows.Forms.RadioButton rad2;
        private System.Windows.Forms.Label txt_predest;
        private System.Windows.Forms.GroupBox grp_merge;
        private System.Windows.Forms.GroupBox grp_replace;
        /// <summary>
        /// rad6 to rad9 share grp_replace as one exclusive choice for same-named files. newProject
        /// defaults to rad8, keep both.
        /// </summary>
        private System.Windows.Forms.RadioButton rad6;
        private System.Windows.Forms.RadioButton rad7;
        private System.Windows.Forms.RadioButton rad9;
        private System.Windows.Forms.RadioButton rad8;
        private System.Windows.Forms.GroupBox grp_nameext;
        private System.Windows.Forms.TextBox ed_extensions;
        private System.Windows.Forms.TextBox ed_filename;
        private System.Windows.Forms.Button bt_removesourceselected;
        private System.Windows.Forms.Button bt_clearsourcelist;
        private System.Windows.Forms.Label txt_sourcefolders;
        private System.Windows.Forms.Label txt_addsource;
        private System.Windows.Forms.Button bt_sourceparentfolder;
        private System.Windows.Forms.Button bt_destbrowse;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button bt_source_selectall;
        private System.Windows.Forms.Button bt_source_selectnone;
        /// <summary>
        /// listBox1 is hidden and is not referenced by the form code.
        /// </summary>
        private System.Windows.Forms.ListBox listBox1;
        /// <summary>
        /// Sorted keeps the items alphabetical, so an item's index can change whenever another item
        /// is added.
        /// </summary>
        private System.Windows.Forms.ListBox lst_sourcefolders;
        private System.Windows.Forms.Button bt_mergecancel;
        private System.Windows.Forms.Label txt_errors;
        private System.Windows.Forms.ListBox lst_errors;
        /// <summary>
        /// Despite the rad prefix, rad3, rad4 and rad5 are CheckBoxes and can be checked in any
        /// combination.
        /// </summary>
        private System.Windows.Forms.CheckBox rad5;
        private System.Windows.Forms.CheckBox rad4;
        private System.Windows.Forms.CheckBox rad3;
        private System.Windows.Forms.GroupBox grp_src;
        private System.Windows.Forms.Label txt_src_;
        private System.Windows.Forms.TextBox ed_src;
        private System.Windows.Forms.Label txt_dest_;
        private System.Windows.Forms.Label txt_filesmerged;
        private System.Windows.Forms.TextBox ed_dest_;
        private System.Windows.Forms.Button bt_showdestfolder;
        private System.Windows.Forms.CheckBox chk_showdestonend;
        private System.Windows.Forms.Button bt_newproj;
        private System.Windows.Forms.Button bt_loadproj;
        private System.Windows.Forms.Button bt_saveproj;
        private System.Windows.Forms.Label txt_admin;
        private System.ComponentModel.BackgroundWorker bw_sourcefolders;
        private System.ComponentModel.BackgroundWorker bw_srcremoveselected;
        private System.ComponentModel.BackgroundWorker bw_srcselall;
        private System.Windows.Forms.CheckBox chk_autostart;
        private System.Windows.Forms.Button bt_saveprojas;
        private System.ComponentModel.BackgroundWorker bw_loadproj;
        private System.ComponentModel.BackgroundWorker bw_saveproj;
        private System.Windows.Forms.CheckBox chk_autominimize;
        private System.Windows.Forms.Button bt_showdest2;
        private System.Windows.Forms.Button bt_open_selected;
        private System.Windows.Forms.Button bt_help;
        private System.Windows.Forms.Button bt_msg_fileext;
        private System.Windows.Forms.Button bt_msg_filename;
        private System.Windows.Forms.GroupBox grp_fromexplorer;
        private System.Windows.Forms.GroupBox grp_dest;
    }
}
