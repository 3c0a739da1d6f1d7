/*
 * A single window that copies the files of a list of source folders into one destination folder.
 * It either keeps each source's subfolder tree or flattens everything into the destination root,
 * with optional name and extension filters and a rule for name clashes. Long jobs (the merge,
 * project save and load, and adding, removing or selecting list entries) run on BackgroundWorker
 * threads that lock the form first and reach its controls only through small Invoke helpers, so
 * the check boxes, text boxes and source list are shared state that the workers read live. A merge
 * runs bt_merge_Click, then mergeFolders and FileCopyExt on the worker, then the completion
 * handler that unlocks the form. Projects are stored as .fmproj XML whose element order must match
 * between saveproj_GetText and loadproj_Set, and a project path given at startup is loaded in
 * Shown and may minimize the window and start the merge by itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Reflection;
using System.Security.Principal;
using Microsoft.Win32;
using System.Xml;
using Ookii.Dialogs;

namespace FolderMerger16
{
    public partial class Form1 : Form
    {
        #region VARIABLES
        /// <summary>
        /// Set true just before the merge worker starts and false in its completion handler;
        /// mergeEnables reads it to choose between the locked layout, where only the progress area
        /// stays live, and the normal layout.
        /// </summary>
        public bool isMerging = false;
        /// <summary>
        /// Number shown as Merged: FileCopyExt raises it once per copy attempt that passes the
        /// replace rule, before File.Copy runs, and mergeFolders resets it to zero before the file
        /// pass.
        /// </summary>
        public int totalfiles = 0;
        /// <summary>
        /// Conflict counter, reset by each Merge click; every caught failure and validation problem
        /// adds one, and the Conflicts label is rebuilt from it.
        /// </summary>
        public int errCount = 0;
        public int onlyfolders = 0;
        /// <summary>
        /// Counts folders walked in the folder pass and is shown as Operation: [n]; mergeFolders
        /// resets it to zero before that pass.
        /// </summary>
        public int curfolder = 0;
        /// <summary>
        /// Start path for the next destination dialog; it starts null, which Directory.Exists
        /// treats as missing, so the dialog then opens with an empty path.
        /// </summary>
        public string lastDestDir;
        public string lastSourceDir;
        public string lastOpText = "";
        /// <summary>
        /// Full path of the current project file, empty when none is open. projUpdateTitle shows
        /// its file name only while the file exists, and a failed save or load resets it to empty.
        /// </summary>
        public string proj = "";
        /// <summary>
        /// Save mode read back by the save worker: -1 idle, 0 plain save into an existing file, 1
        /// Save As chosen directly, 2 Save routed through the Save As dialog because no project
        /// file exists. The hotkey handler only reacts to Ctrl+S and Ctrl+O while it is -1.
        /// </summary>
        private int save_or_as = -1;
        /// <summary>
        /// 1 while a project load runs, 0 otherwise; it blocks the Ctrl+S and Ctrl+O hotkeys during
        /// the load.
        /// </summary>
        public int isLoading = 0;
        /// <summary>
        /// Once-only gates for a project passed in through Program.projFromExplorer: the minimize
        /// flag stops loadproj_Set from changing the window state a second time, and the loaded
        /// flag stops a second automatic merge.
        /// </summary>
        public int projFromExplorerMinFlag = 0;
        public int projFromExplorerLoadedFlag = 0;
        public bool allSelected = false;
        /// <summary>
        /// Running count shown in the Adding.., Removing.., Selecting.., Saving.. and Loading..
        /// button texts; each operation resets it to zero before its worker starts and increments
        /// it on the UI thread inside Invoke.
        /// </summary>
        public int srcIncr = 0;
        /// <summary>
        /// Title set in the designer and captured in the constructor; changeWinTitle replaces the
        /// title with a percentage during a merge, and projUpdateTitle rebuilds it from this value.
        /// </summary>
        public string wintitle = "";
        /// <summary>
        /// Help window created once with the form and reused: helpOpen shows the same instance
        /// again, and Form1_Resize minimizes it together with the main window.
        /// </summary>
        public form_help help = new form_help();
        /// <summary>
        /// Source folder dialog kept in a field because the add worker and its completion handler
        /// read its SelectedPath after the click handler has returned.
        /// </summary>
        public VistaFolderBrowserDialog sfbd;
        /// <summary>
        /// Selection collection captured by the remove click and read by the remove worker through
        /// Invoke.
        /// </summary>
        public ListBox.SelectedObjectCollection src_remSelItems;
        #endregion

        #region SYSTEM

        public Form1()
        {
            // InitializeComponent must run first: it creates the controls and sets the title text
            // that is copied into wintitle on the next line.
            InitializeComponent();
            wintitle = this.Text;
            help.Opacity = 0;
            help.Visible = false;
            // The file association is written on every start, so the stored commands point at the
            // executable that is running now.
            assocFileExt();
        }

        private bool IsWinVistaOrHigher()
        {
            OperatingSystem OS = Environment.OSVersion;
            // Requires the Win32NT platform with major version 6 or higher; for example 6.1 and
            // 10.0 pass, while 5.1 fails.
            return (OS.Platform == PlatformID.Win32NT) && (OS.Version.Major >= 6);
        }

        /// <summary>
        /// Builds the per-user class registration under HKEY_CURRENT_USER\Software\Classes: the
        /// .fmproj key names the FolderMerger type, and that type gets a description, an icon taken
        /// from the executable, and shell verbs whose command passes the clicked file as %1. Each
        /// step creates a subkey, then reopens it writable to set its default value; CreateSubKey
        /// leaves an existing key in place, so repeated starts rewrite the same values.
        /// </summary>
        private void assocFileExt()
        {
            RegistryKey classesKey;
            // file extension (.fmproj)
            classesKey = Registry.CurrentUser.OpenSubKey(@"Software\Classes", true);
            classesKey.CreateSubKey(".fmproj");
            classesKey = classesKey.OpenSubKey(".fmproj", true);
            classesKey.SetValue("", "FolderMerger");
            // file type (FolderMerger)
            classesKey = Registry.CurrentUser.OpenSubKey(@"Software\Classes", true);
            classesKey.CreateSubKey("FolderMerger");
            classesKey = classesKey.OpenSubKey("FolderMerger", true);
            classesKey.SetValue("", "Folder Merger Project");
            // file type (FolderMerger) - icon
            classesKey = Registry.CurrentUser.OpenSubKey(@"Software\Classes\FolderMerger", true);
            classesKey.CreateSubKey("DefaultIcon");
            classesKey = classesKey.OpenSubKey("DefaultIcon", true);
            // The icon value is the quoted executable path followed by ,0, which selects the first
            // icon resource in that file.
            classesKey.SetValue("", "\"" + System.Reflection.Assembly.GetEntryAssembly().Location + "\",0");
            classesKey = Registry.CurrentUser.OpenSubKey(@"Software\Classes\FolderMerger", true);
            classesKey.CreateSubKey("shell");
            classesKey = classesKey.OpenSubKey("shell", true);
            // The shell key is reopened by its full path, replacing the handle from the previous
            // line, before the open verb is added beneath it.
            classesKey = Registry.CurrentUser.OpenSubKey(@"Software\Classes\FolderMerger\shell", true);
            // open with folder merger
            classesKey.CreateSubKey("open");
            classesKey = classesKey.OpenSubKey("open", true);
            classesKey.SetValue("", "Open with Folder Merger");
            classesKey.SetValue("icon", "\"" + System.Reflection.Assembly.GetEntryAssembly().Location + "\"");
            classesKey = Registry.CurrentUser.OpenSubKey(@"Software\Classes\FolderMerger\shell\open", true);
            classesKey.CreateSubKey("command");
            classesKey = classesKey.OpenSubKey("command", true);
            // Both the executable and %1 are quoted, so a project path containing spaces arrives
            // as one command-line argument.
            classesKey.SetValue("", "\"" + System.Reflection.Assembly.GetEntryAssembly().Location + "\" \"%1\"");
            // open with folder merger (runas) - only on Windows Vista or higher
            if (IsWinVistaOrHigher())
            {
                // runas is the shell verb for starting a command elevated; it is written only on
                // NT 6 or later, and its command adds %* after the file argument.
                classesKey = Registry.CurrentUser.OpenSubKey(@"Software\Classes\FolderMerger\shell", true);
                classesKey.CreateSubKey("runas");
                classesKey = classesKey.OpenSubKey("runas", true);
                classesKey.SetValue("", "Open with Folder Merger (Administrator)");
                classesKey.SetValue("icon", "\"" + System.Reflection.Assembly.GetEntryAssembly().Location + "\"");
                classesKey = Registry.CurrentUser.OpenSubKey(@"Software\Classes\FolderMerger\shell\runas", true);
                classesKey.CreateSubKey("command");
                classesKey = classesKey.OpenSubKey("command", true);
                classesKey.SetValue("", "\"" + System.Reflection.Assembly.GetEntryAssembly().Location + "\" \"%1\" %*");
            }
            classesKey.Close();
        }

        private void Enables()
        {
        }

        /// <summary>
        /// Re-enables the form after a list worker finishes. Only the form's direct children are
        /// switched, so controls inside group boxes follow their group; Cancel is turned back off,
        /// and filterEnables restores the filter inputs that depend on rad4 and rad5.
        /// </summary>
        private void srcEnable()
        {
            foreach (Control ctrl in Controls)
            {
                ctrl.Enabled = true;
            }
            bt_mergecancel.Enabled = false;
            filterEnables();
        }

        /// <summary>
        /// Disables every direct child, which greys out whole group boxes too, so the list cannot
        /// change while a worker reads it through Invoke.
        /// </summary>
        private void srcDisable()
        {
            foreach (Control ctrl in Controls)
            {
                ctrl.Enabled = false;
            }
        }

        /// <summary>
        /// Switches between the merge layout and the idle layout according to isMerging. While
        /// merging, everything is disabled first and then only the progress labels, the error list,
        /// Cancel, the show-destination controls, the admin note and Help are turned back on.
        /// </summary>
        private void mergeEnables()
        {
            if (isMerging)
            {
                foreach (Control ctrl in Controls)
                {
                    ctrl.Enabled = false;
                }
                bt_merge.Enabled = false;
                bt_mergecancel.Enabled = true;
                txt_progress.Enabled = true;
                txt_filesmerged.Enabled = true;
                txt_src_.Enabled = true;
                txt_dest_.Enabled = true;
                txt_errors.Enabled = true;
                lst_errors.Enabled = true;
                ed_src.Enabled = true;
                ed_dest_.Enabled = true;
                chk_showdestonend.Enabled = true;
                txt_admin.Enabled = true;
                bt_showdest2.Enabled = true;
                bt_help.Enabled = true;
            }
            else
            {
                // Idle layout: everything is enabled, Cancel is disabled, and the filter text
                // boxes are re-derived from their check boxes.
                foreach (Control ctrl in Controls)
                {
                    ctrl.Enabled = true;
                }
                bt_merge.Enabled = true;
                bt_mergecancel.Enabled = false;
                filterEnables();
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // A startup project path that exists on disk makes the form start minimized;
            // loadproj_Set later keeps it minimized or restores it according to the project's
            // autominimize setting.
            if ((Program.projFromExplorer.Length > 0) && File.Exists(Program.projFromExplorer))
            {
                this.WindowState = FormWindowState.Minimized;
            }
            // clear all
            newProject();
            // files can be dragged and dropped into the source folder listbox
            this.AllowDrop = true;
            // The whole form also accepts drops and forwards them to the source list handlers, so
            // folders dropped anywhere on the window are added.
            this.DragEnter += new DragEventHandler(Form1_DragEnter);
            this.DragDrop += new DragEventHandler(Form1_DragDrop);
            // IsAdministrator tests the current token; under User Account Control a non-elevated
            // administrator also gets the orange warning.
            if (!IsAdministrator())
            {
                txt_admin.ForeColor = System.Drawing.Color.OrangeRed;
                txt_admin.Text = "You are running this program without admin rights.\nThis could lead to file and folder access issues while merging.";
            }
            else
            {
                txt_admin.ForeColor = System.Drawing.Color.Green;
                txt_admin.Text = "You are running this program with admin rights.";
            }
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // Runs after Load, once the form is shown; loadproj clears the form again before its
            // worker fills it from the file.
            if ((Program.projFromExplorer != "") && (File.Exists(Program.projFromExplorer)))
            {
                proj = Program.projFromExplorer;
                loadproj();
            }
        }

        /// <summary>
        /// Resets every setting to its default: structure-preserving merge, keep both on name
        /// clashes, both filters and case sensitivity off, empty fields and an empty source list.
        /// loadproj relies on this so a loaded project starts from a clean form; proj itself is not
        /// touched here.
        /// </summary>
        private void newProject()
        {
            rad1.Checked = true; rad2.Checked = false;
            rad3.Checked = false;
            rad4.Checked = false;
            rad5.Checked = false;
            rad6.Checked = false; rad7.Checked = false;
            rad8.Checked = true; rad9.Checked = false;
            chk_showdestonend.Checked = false;
            txt_progress.Text = "Operation: /";
            txt_filesmerged.Text = "Merged: /";
            txt_errors.Text = "Conflicts: /";
            lst_errors.Items.Clear();
            ed_filename.Text = "";
            ed_dest.Text = "";
            ed_dest_.Text = "";
            ed_src.Text = "";
            ed_extensions.Text = "";
            lst_sourcefolders.Items.Clear();
            chk_autostart.Checked = false;
            chk_autominimize.Checked = false;
            filterEnables();
            Enables();
        }

        /// <summary>
        /// Each filter check box re-derives which inputs are enabled and, when turned on, moves
        /// focus to the text box it governs.
        /// </summary>
        private void rad4_CheckedChanged(object sender, EventArgs e)
        {
            filterEnables();
            if (rad4.Checked)
                ed_filename.Focus();
        }

        private void rad5_CheckedChanged(object sender, EventArgs e)
        {
            filterEnables();
            if (rad5.Checked)
                ed_extensions.Focus();
        }

        private void rad3_CheckedChanged(object sender, EventArgs e)
        {
            filterEnables();
            // Case sensitivity applies to the name pattern, so focus goes to the name box.
            if (rad3.Checked)
                ed_filename.Focus();
        }

        /// <summary>
        /// rad3 and ed_filename follow rad4, and ed_extensions follows rad5; callers run this after
        /// any blanket enable so these inputs stay off while their filter is unchecked.
        /// </summary>
        private void filterEnables()
        {
            if (rad4.Checked)
            {
                rad3.Enabled = true;
                ed_filename.Enabled = true;
            }
            else
            {
                rad3.Enabled = false;
                ed_filename.Enabled = false;
            }

            if (rad5.Checked)
            {
                ed_extensions.Enabled = true;
            }
            else
            {
                ed_extensions.Enabled = false;
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A minimized window is restored before the confirmation below can appear.
            if (this.WindowState != FormWindowState.Normal)
                this.WindowState = FormWindowState.Normal;
            // While lst_sourcefolders is disabled, which is the case while any list, save, load or
            // merge operation runs, none of these checks run and the close goes ahead without a
            // question.
            if (lst_sourcefolders.Enabled)
            {
                // Confirmation is needed only when there is something to lose: at least one source
                // folder, or a project file that exists. Yes exits the application and No cancels
                // the close.
                if ((lst_sourcefolders.Items.Count > 0) || ((proj.Length > 0) && (File.Exists(proj))))
                {
                    if (e.CloseReason == CloseReason.UserClosing)
                    {
                        var resp = MessageBox.Show("Do you really want to exit? Unsaved projects will get lost.", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (resp == DialogResult.Yes)
                        {
                            Application.Exit();
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        // Closes not started by the user are cancelled while a list or project is
                        // open, except a system shutdown or logoff.
                        e.Cancel = e.CloseReason != CloseReason.WindowsShutDown;
                    }
                }
                else
                {
                    Application.Exit();
                }
            }
        }


        private void bt_help_Click(object sender, EventArgs e)
        {
            // helpVar.hvar is set before the help window is shown: 0 here, 1 from the name filter
            // button and 2 from the extension filter button.
            helpVar.hvar = 0;
            helpOpen();
        }

        /// <summary>
        /// Hides and re-shows the shared help window, first minimized and then normal, so an
        /// already open help form comes back in its restored state.
        /// </summary>
        private void helpOpen()
        {
            help.Opacity = 0;
            help.Visible = false;
            help.Opacity = 100;
            help.Visible = true;
            help.WindowState = FormWindowState.Minimized;
            help.Show();
            help.WindowState = FormWindowState.Normal;
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // Minimizing the main window also minimizes the help window; restoring the main window
            // leaves the help window as it is.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.help.WindowState = FormWindowState.Minimized;
            }
        }

        private void bt_msg_filename_Click(object sender, EventArgs e)
        {
            helpVar.hvar = 1;
            helpOpen();
        }

        private void bt_msg_fileext_Click(object sender, EventArgs e)
        {
            helpVar.hvar = 2;
            helpOpen();
        }

        #endregion

        #region MERGE
        private void bt_destbrowse_Click(object sender, EventArgs e)
        {
            // Chooses the destination with the Ookii folder dialog. When the newer dialog is not
            // supported, the older one shows the description as a prompt, so a full sentence is
            // used instead. Only OK updates ed_dest, which is read-only and is otherwise filled
            // only by newProject and project loading.
            VistaFolderBrowserDialog FolderBrowser = new VistaFolderBrowserDialog();
            FolderBrowser.Description = "Destination folder";
            if (!VistaFolderBrowserDialog.IsVistaFolderDialogSupported)
                FolderBrowser.Description = "Select a destination folder:";
            FolderBrowser.UseDescriptionForTitle = true;
            FolderBrowser.ShowNewFolderButton = true;
            if (Directory.Exists(lastDestDir))
            {
                FolderBrowser.SelectedPath = lastDestDir;
            }
            else
            {
                FolderBrowser.SelectedPath = "";
            }
            // Show the FolderBrowserDialog.
            DialogResult result = FolderBrowser.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                ed_dest.Text = FolderBrowser.SelectedPath;
                lastDestDir = FolderBrowser.SelectedPath;
                ed_dest.Focus();
            }
        }

        private void bt_showdestfolder_Click(object sender, EventArgs e)
        {
            // Opens the destination in the shell only when the text is non-empty and names an
            // existing folder.
            if (Directory.Exists(ed_dest.Text) && (ed_dest.Text.Length > 0))
            {
                System.Diagnostics.Process.Start(ed_dest.Text);
            }
        }
        private void bt_showdest2_Click(object sender, EventArgs e)
        {
            // This second button stays enabled while merging and reuses the same handler.
            bt_showdestfolder_Click(sender, e);
        }


        // begin merge
        private void bt_merge_Click(object sender, System.EventArgs e)
        {
            // Validates the input on the UI thread and then starts backgroundWorker1; the conflict
            // counter restarts at zero for each run. Trailing separators are trimmed from ed_dest
            // first, so C:\out\ becomes C:\out and later joins with a single separator.
            errCount = 0;
            // The UI culture is set to en-US so that exception messages, which are copied into the
            // conflict list, come out in English.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-us");
            // remove trailing slash
            ed_dest.Text = ed_dest.Text.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            // remove all wrong characters in file names and extensions input fields
            ed_filename.Text = ed_filename.Text.Replace("/", "").Replace("\\", "").Replace(":", "").Replace("<", "").Replace(">", "").Replace("\"", "").Replace("|", "");
            // The two fields are cleaned differently. The name keeps ? and * as Like wildcards but
            // loses |, while the extensions keep | as the separator but lose ? and *. For example,
            // a*b|c? in the name box becomes a*bc?, and a|b* in the extension box becomes a|b.
            ed_extensions.Text = ed_extensions.Text.Replace("/", "").Replace("\\", "").Replace(":", "").Replace("<", "").Replace(">", "").Replace("\"", "").Replace("?", "").Replace("*", "");
            // don't filter names and extensions if there is no input
            if (rad5.Checked && (ed_extensions.Text.Length <= 0)) rad5.Checked = false;
            // A filter that is checked but has an empty pattern is switched off, so it does not
            // take part in the merge.
            if (rad4.Checked && (ed_filename.Text.Length <= 0)) rad4.Checked = false;
            txt_progress.Text = "Operation: /";
            txt_errors.Text = "Conflicts: /";
            txt_filesmerged.Text = "Merged: /";
            ed_src.Text = "";
            ed_dest_.Text = "";
            lst_errors.Items.Clear();
            bt_merge.Focus();
            // Create destination directory if needed
            try
            {
                // A missing destination is created together with its parents, while a blank path
                // skips creation and fails the existence check below. When creation throws, the
                // error is listed, and because the folder still does not exist, the check below
                // adds a second conflict.
                if (!Directory.Exists(ed_dest.Text) && (ed_dest.Text.Length > 0))
                {
                    Directory.CreateDirectory(ed_dest.Text);
                }
            }
            catch (Exception ex)
            {
                errCount++;
                // The message's last character is dropped before the lowercased path is appended;
                // every catch in the merge builds its entry this way.
                addError(ex.Message.Substring(0, ex.Message.Length - 1) + ": " + ed_dest.Text.ToLower());
                changeLabelError("Conflicts: " + errCount);
                FWin();
            }
            // Check if folders exist and merge directories
            if (Directory.Exists(ed_dest.Text))
            {
                // With a destination present, an empty source list is reported as a conflict
                // instead of starting the worker.
                if (lst_sourcefolders.Items.Count > 0)
                {
                    // isMerging is set and the layout is locked before RunWorkerAsync, so the
                    // inputs the worker reads are disabled before it starts.
                    isMerging = true;
                    mergeEnables();
                    backgroundWorker1.RunWorkerAsync();
                }
                else
                {
                    errCount++;
                    addError("Source folders not found.");
                    changeLabelError("Conflicts: " + errCount);
                    FWin();
                }
            }
            else
            {
                errCount++;
                addError("Destination folder not found.");
                changeLabelError("Conflicts: " + errCount);
                FWin();
            }
        }

        // merge
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; the culture is set again because the click handler set it
            // only for the UI thread.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-us");
            mergeFolders(e);
            // if merge is canceled, can't cancel any further, but show message
            if(backgroundWorker1.CancellationPending)
            {
                // When cancellation was requested, the Cancel button shows Cancelled for one
                // second and then its normal text. The worker is still running during that second,
                // so RunWorkerCompleted fires only afterwards.
                try
                {
                    this.Invoke(new MethodInvoker(() => {
                        this.bt_mergecancel.Text = "Cancelled";
                    }));
                }
                catch { }
                Thread.Sleep(1000);
                try
                {
                    this.Invoke(new MethodInvoker(() => {
                        this.bt_mergecancel.Text = "Cancel";
                    }));
                }
                catch { }
            }
            else
            {
                // opens destination folder in explorer if no errors
                if (isRad(10) && (lst_errors.Items.Count <= 0))
                { ShowDestFolder(); }
            }
        }

        /// <summary>
        /// Does all merge work on the worker thread in up to four passes: validate every source (it
        /// exists, and the destination is not inside it), then recreate the folder tree in
        /// structure mode without filters, then count the files to process, then walk and copy
        /// them. Each pass polls CancellationPending between items and sets e.Cancel before it
        /// returns. Settings are read through Invoke helpers on every use, so they are never
        /// captured once for the whole run.
        /// </summary>
        private void mergeFolders(DoWorkEventArgs e)
        {
            bool srcAllExist = true;
            string destFilePath;
            string destFinalPath;
            int curOp;
            int totalOps;
            string srcSearchDir;
            string srcSearchFile;
            // validate source folder existence
            for (int i = 0; i < getListBoxSize(); i++)
            {
                if (backgroundWorker1.CancellationPending == false)
                {
                    // Validation progress is shown as Operation: {n}, counting sources from one.
                    lastOpText = "Operation: {" + (i + 1) + "}";
                    changeLabel(lastOpText);
                    // source directory validity
                    if(!Directory.Exists(getListBoxElement(i)))
                    {
                        // A missing source is recorded but the loop continues, so every bad entry
                        // is listed before the merge is abandoned.
                        srcAllExist = false;
                        errCount++;
                        addError("Source folder does not exist: " + getListBoxElement(i).ToLower());
                        changeLabelError("Conflicts: " + errCount);
                        FWin();
                    }
                    // destination directory is not subfolder of source directory validity
                    try
                    {
                        // Compares the start of the destination path with the whole source path,
                        // each ending in a separator. Source C:\data and destination C:\data\out
                        // give "C:\data\" == "C:\data\", so the pair is reported; a sibling
                        // C:\data2 gives "C:\data2" and is not. When the destination is shorter
                        // than the source, Substring throws and the empty catch treats the pair as
                        // unrelated. The comparison is ordinal and case-sensitive.
                        string srcDir = getListBoxElement(i).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                        if ((getDestDir() + Path.DirectorySeparatorChar).Substring(0, srcDir.Length) == srcDir)
                        {
                            srcAllExist = false;
                            errCount++;
                            addError("Deadlock found: " + getListBoxElement(i).ToLower());
                            changeLabelError("Conflicts: " + errCount);
                            FWin();
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
            // Any validation failure ends the run here, before anything is created or copied.
            if (!srcAllExist)
                return;

            // clear possible previous errors
            clearErrors();
            
            destFilePath = "";
            destFinalPath = "";
            // curOp starts at one so the first progress line reads 1/total; totalOps is recomputed
            // by the counting pass below.
            curOp = 1;
            curfolder = 0;
            totalOps = 1;
            onlyfolders = 0;
            totalfiles = 0;
            srcSearchDir = "";
            srcSearchFile = "";

            // if only merging folder structure
            if (isRad(1) && (!isRad(4)) && (!isRad(5)))
            {
                // create only subdirectories
                for (int j = 0;j < getListBoxSize();j++)
                {
                    // Folder pass, run only in structure mode with no filters: every subfolder at
                    // any depth under this source is recreated under the destination, so empty
                    // folders are merged too. With a filter on, folders are instead created per
                    // copied file, so folders holding no matching file are left out.
                    srcSearchDir = getListBoxElement(j);
                    IEnumerable<string> srcSearchDir_folders = null;
                    // search folder list
                    if (backgroundWorker1.CancellationPending == false)
                    {
                        try
                        {
                            // The enumeration is lazy, so access errors can surface here or while
                            // the foreach below moves through the sequence; that is why there are
                            // two catch blocks.
                            srcSearchDir_folders = Directory.EnumerateDirectories(srcSearchDir, "*.*", SearchOption.AllDirectories);
                        }
                        catch (Exception ex)
                        {
                            errCount++;
                            addError(ex.Message.Substring(0, ex.Message.Length - 1) + ": " + srcSearchDir.ToLower());
                            continue;
                        }

                        // go through the folder list
                        try
                        {
                            foreach (string dir in srcSearchDir_folders)
                            {
                                onlyfolders = 1;
                                if (backgroundWorker1.CancellationPending == false)
                                {
                                    // if this destination subfolder does not exist
                                    destFilePath = getDestDir() + CutRight(dir, dir.Length - srcSearchDir.Length);
                                    // The relative part is the last (dir length minus source
                                    // length) characters of dir: with source C:\src and dir
                                    // C:\src\a\b, 10 - 6 = 4 gives \a\b, so destination D:\out
                                    // becomes D:\out\a\b.
                                    if (!Directory.Exists(destFilePath))
                                    {
                                        // create destination subfolder
                                        try
                                        {
                                            Directory.CreateDirectory(destFilePath);
                                            // A newly created folder takes the source folder's
                                            // attributes, such as Hidden; destination folders that
                                            // already exist keep their own.
                                            File.SetAttributes(destFilePath, File.GetAttributes(dir));
                                        }
                                        catch (Exception ex)
                                        {
                                            errCount++;
                                            addError(ex.Message.Substring(0, ex.Message.Length - 1) + ": " + dir.ToLower() + "-> " + destFilePath.ToLower());
                                        }
                                    }
                                    // The counters are refreshed after every folder, whether or
                                    // not it was created; curfolder counts from zero.
                                    lastOpText = "Operation: [" + curfolder + "]";
                                    changeLabel(lastOpText);
                                    changeLabelMerged("Merged: " + totalfiles.ToString());
                                    changeLabelError("Conflicts: " + errCount);
                                    curfolder++;
                                }
                                else
                                {
                                    e.Cancel = true;
                                    return;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            errCount++;
                            addError(ex.Message.Substring(0, ex.Message.Length - 1) + ": " + srcSearchDir.ToLower());
                            continue;
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // totalOps is rebuilt from zero by a separate enumeration of every source.
            totalOps = 0;

            // check total files in all source directories to merge
            for(int k = 0; k < getListBoxSize(); k++)
            {
                // The count pass enumerates each source a first time only to size the progress
                // display; the file pass enumerates it again.
                try
                {
                    // This branch is taken whenever the extension filter (5) is off, whatever the
                    // name filter (4) is. The else branch is taken whenever 5 is on. The file
                    // search below uses the same split, so the total counts the same set that is
                    // later enumerated.
                    if ((!isRad(4) && !isRad(5)) || (!isRad(5) && isRad(4)))
                        totalOps += Directory.EnumerateFiles(getListBoxElement(k), "*.*", SearchOption.AllDirectories).Count();
                    else if ((isRad(5) && !isRad(4)) || (isRad(5) && isRad(4)))
                        totalOps += Directory.EnumerateFiles(getListBoxElement(k), "*.*", SearchOption.AllDirectories).Where(file => Regex.IsMatch(file.ToLower(), @"^.+\.(" + getFilterExt() + ")$")).Count();
                }
                catch(Exception ex)
                {
                    errCount++;
                    addError(ex.Message.Substring(0, ex.Message.Length - 1) + ": " + getListBoxElement(k).ToLower());
                }
            }
            // With nothing to copy, the total is forced to one, so the percentage below never
            // divides by zero.
            if (totalOps == 0)
                totalOps = 1;

            // start file paths search
            if (!backgroundWorker1.CancellationPending)
                if (totalOps == 0)
                    totalOps = 1;
            // The percentage is 100 / totalOps * curOp, with two decimals and a dot separator:
            // file 1 of 200 gives 0.50% and file 150 of 200 gives 75.00%. The window title shows
            // only this percentage until RunWorkerCompleted restores it.
            lastOpText = "Operation: " + curOp.ToString() + "/" + totalOps.ToString() + " (" + (100 / (double)totalOps * curOp).ToString("0.00", CultureInfo.InvariantCulture) + "%)";
            changeLabel(lastOpText);
            changeWinTitle((100 / (double)totalOps * curOp).ToString("0.00", CultureInfo.InvariantCulture) + "%");

            // process all source directories
            for (int j = 0; j < getListBoxSize(); j++)
            {
                // File pass: each source is enumerated with the same filter split as the count,
                // and curOp advances once for each enumerated file that still exists, copied or
                // not, so it ends near totalOps.
                srcSearchFile = getListBoxElement(j);
                IEnumerable<string> files = null;

                // file search
                if (backgroundWorker1.CancellationPending == false)
                {
                    try
                    {
                        // The extension filter builds ^.+\.(jpg|png)$ from jpg|png and tests the
                        // lowercased full path, so C:\A\Photo.JPG matches and C:\A\photo.jpeg does
                        // not. The name filter is applied later, per file.
                        if ((!isRad(4) && !isRad(5)) || (!isRad(5) && isRad(4)))
                            files = Directory.EnumerateFiles(srcSearchFile, "*.*", SearchOption.AllDirectories);
                        else if ((isRad(5) && !isRad(4)) || (isRad(5) && isRad(4)))
                            files = Directory.EnumerateFiles(srcSearchFile, "*.*", SearchOption.AllDirectories).Where(file => Regex.IsMatch(file.ToLower(), @"^.+\.(" + getFilterExt() + ")$"));
                    }
                    catch (Exception ex)
                    {
                        errCount++;
                        addError(ex.Message.Substring(0, ex.Message.Length - 1) + ": " + srcSearchFile.ToLower());
                        continue;
                    }

                    // go through file list and copy files
                    try
                    {
                        // An exception raised while enumerating (for example an access denied in a
                        // subfolder) ends this source's loop. It is caught below, and the
                        // remaining files of that source are skipped.
                        foreach (var f in files)
                        {
                            onlyfolders = 0;
                            if (backgroundWorker1.CancellationPending == false)
                            {
                                if(isRad(1))
                                {
                                    // Structure mode: the path relative to the source root is
                                    // appended to the destination, as in the folder pass.
                                    destFilePath = getDestDir() + CutRight(f, f.Length - srcSearchFile.Length);
                                }
                                else if(isRad(2))
                                {
                                    // Root mode drops the folders: C:\src\a\x.txt and
                                    // C:\src\b\x.txt both target D:\out\x.txt, and the replace
                                    // option decides what happens to the second one.
                                    destFilePath = getDestDir() + "\\" + Path.GetFileName(f);
                                }

                                // A file deleted after enumeration is skipped and does not advance
                                // the counters.
                                if (File.Exists(f))
                                {
                                    try
                                    {
                                        // if merging with folder structure
                                        if ((isRad(1)) && (isRad(4) || isRad(5)))
                                        {
                                            // Only with a filter on does structure mode create the
                                            // destination parent per file; without filters, the
                                            // folder pass above has already built the tree.
                                            string sourcePath = Path.GetDirectoryName(f);
                                            destFinalPath = Path.GetDirectoryName(destFilePath);

                                            // if folder does not exist
                                            if (!Directory.Exists(destFinalPath))
                                            {
                                                // if filter file extensions or file names, conditionally create folders based on filtering
                                                try
                                                {
                                                    // if filter is activated for files and extensions
                                                    bool isContained = false;
                                                    // The parent is created only when the file will
                                                    // actually be copied. With the name filter, the same
                                                    // Like test as below must pass; with the extension
                                                    // filter alone, the enumeration has already done the
                                                    // filtering.
                                                    if (((!isRad(5)) && isRad(4)) || (isRad(5) && isRad(4)))
                                                    {
                                                        // check if name matches
                                                        FileInfo fi = new FileInfo(f);
                                                        // This is the base name without the extension:
                                                        // report.final.txt has the Extension .txt, which
                                                        // gives report.final.
                                                        string name = fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length);
                                                        bool match = false;
                                                        // Like patterns use Visual Basic syntax (*, ?, # and
                                                        // [...] ranges). With rad3 on, a binary compare is
                                                        // used and case matters; otherwise a text compare
                                                        // ignores case, so the pattern rep* matches Report
                                                        // only while rad3 is off.
                                                        if (isRad(3))
                                                            match = LikeOperator.LikeString(name, getFilterName(), CompareMethod.Binary);
                                                        else
                                                            match = LikeOperator.LikeString(name, getFilterName(), CompareMethod.Text);
                                                        // create folder
                                                        if (match)
                                                            isContained = true;
                                                    }

                                                    // if filter is activated for extensions
                                                    if ((!isRad(5) && !isRad(4)) || (isRad(5) && !isRad(4)))
                                                    {
                                                        isContained = true;
                                                    }

                                                    if (isContained)
                                                    {
                                                        Directory.CreateDirectory(destFinalPath);
                                                        // The created folder takes the attributes of the
                                                        // source folder that holds the file.
                                                        File.SetAttributes(destFinalPath, File.GetAttributes(sourcePath));
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    errCount++;
                                                    addError(ex.Message.Substring(0, ex.Message.Length - 1) + ": " + sourcePath.ToLower() + "-> " + destFinalPath.ToLower());
                                                }
                                            }
                                        }
                                        // if filter is activated for extensions only
                                        if ((!isRad(5) && !isRad(4)) || (isRad(5) && !isRad(4)))
                                        {
                                            // With no name filter, every enumerated file goes to
                                            // FileCopyExt; with a name filter, only the matches
                                            // do. Anything thrown by the copy is listed with its
                                            // source and destination paths, and the loop goes on
                                            // with the next file.
                                            FileCopyExt(f, destFilePath);
                                        }
                                        // if filter is activated for files
                                        else if ((!isRad(5) && isRad(4)) || (isRad(5) && isRad(4)))
                                        {
                                            // check if name matches
                                            FileInfo fi = new FileInfo(f);
                                            string name = fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length);
                                            bool match = false;
                                            if (isRad(3))
                                                match = LikeOperator.LikeString(name, getFilterName(), CompareMethod.Binary);
                                            else
                                                match = LikeOperator.LikeString(name, getFilterName(), CompareMethod.Text);
                                            // copy file
                                            if (match)
                                                FileCopyExt(f, destFilePath);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        errCount++;
                                        addError(ex.Message.Substring(0, ex.Message.Length - 1) + ": " + f.ToLower() + "-> " + destFilePath.ToLower());
                                    }

                                    if (!backgroundWorker1.CancellationPending)
                                        if (totalOps == 0)
                                            totalOps = 1;
                                    // Progress and counters are pushed to the UI after every
                                    // existing file, matched or not.
                                    lastOpText = "Operation: " + curOp.ToString() + "/" + totalOps.ToString() + " (" + (100 / (double)totalOps * curOp).ToString("0.00", CultureInfo.InvariantCulture) + "%)";
                                    changeLabel(lastOpText);
                                    changeWinTitle((100 / (double)totalOps * curOp).ToString("0.00", CultureInfo.InvariantCulture) + "%");
                                    changeLabelMerged("Merged: " + totalfiles.ToString());
                                    changeLabelError("Conflicts: " + errCount);
                                    curOp++;
                                }
                            }
                            else
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        errCount++;
                        addError(ex.Message.Substring(0, ex.Message.Length - 1) + ": " + srcSearchFile.ToLower());
                        continue;
                    }
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
        }
        
        /// <summary>
        /// Clears the listed attribute flags, ReadOnly and Hidden among them, from an existing
        /// destination file before it is overwritten; flags not listed are kept. Failures are
        /// ignored, and the File.Copy that follows reports any remaining problem.
        /// </summary>
        private void RemoveAttributes(string path)
        {
            try
            {
                FileAttributes attributes = File.GetAttributes(path);
                attributes = attributes & ~FileAttributes.Archive;
                attributes = attributes & ~FileAttributes.Compressed;
                attributes = attributes & ~FileAttributes.Encrypted;
                attributes = attributes & ~FileAttributes.Hidden;
                attributes = attributes & ~FileAttributes.NotContentIndexed;
                attributes = attributes & ~FileAttributes.Offline;
                attributes = attributes & ~FileAttributes.ReadOnly;
                attributes = attributes & ~FileAttributes.ReparsePoint;
                attributes = attributes & ~FileAttributes.System;
                attributes = attributes & ~FileAttributes.Temporary;
                File.SetAttributes(path, attributes);
            }
            catch
            {
            }
        }
        // file copy functions
        private void FileCopyExt(string src, string dest)
        {
            // filters
            if (isRad(6)) // always replace
            {
                // Always replace: an existing target first loses its blocking attributes, is then
                // overwritten, and finally takes the source's attributes.
                totalfiles++;
                changeLabelSrc(src.ToLower());
                changeLabelDest(dest.ToLower());
                // remove attributes if needed to delete old file
                if (File.Exists(dest))
                {
                    RemoveAttributes(dest);
                }
                File.Copy(src, dest, true);
                File.SetAttributes(dest, File.GetAttributes(src));
            }
            else if (isRad(7)) // never replace
            {
                // Never replace: File.Copy without overwrite throws an IOException when the target
                // exists, and mergeFolders lists that as a conflict. The attempt has already been
                // counted in Merged by then, and the source attributes are copied only when the
                // target was new.
                int doCopyAttributes = 0;
                totalfiles++;
                changeLabelSrc(src.ToLower());
                changeLabelDest(dest.ToLower());
                if (!File.Exists(dest))
                    doCopyAttributes = 1;
                File.Copy(src, dest, false);
                // set file attributes - to source file attributes (otherwise only changed on creation)
                if (doCopyAttributes == 1)
                    File.SetAttributes(dest, File.GetAttributes(src));
            }
            else if (isRad(8)) // keep both
            {
                // The candidate name is always rebuilt from the original dest, so the numbers do
                // not pile up. report.txt gives report (2).txt, then report (3).txt, and so on;
                // "report (1).txt" is never produced.
                string newdest = dest;
                int i = 1;
                // This check and the copy below are separate steps. If a file with the name
                // appears in between, File.Copy without overwrite throws.
                while (File.Exists(newdest))
                {
                    i++;
                    FileInfo fi = new FileInfo(dest);
                    newdest = fi.DirectoryName + "\\" + fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length) + " (" + i.ToString() + ")" + fi.Extension;
                }
                totalfiles++;
                changeLabelSrc(src.ToLower());
                changeLabelDest(newdest.ToLower());
                // The copy goes to the free name found above and then takes the source's
                // attributes.
                File.Copy(src, newdest);
                File.SetAttributes(newdest, File.GetAttributes(src));
            }
            else if (isRad(9)) // if source is newer
            {
                // get datetime stamp from files
                DateTime src_time = File.GetLastWriteTime(src);
                // GetLastWriteTime returns a fixed early default for a file that does not exist,
                // so a missing target always counts as older and the source is copied. Equal times
                // copy nothing and count nothing.
                DateTime dest_time = File.GetLastWriteTime(dest);
                // if src is newer than dest, copy file
                if (src_time > dest_time)
                {
                    totalfiles++;
                    changeLabelSrc(src.ToLower());
                    changeLabelDest(dest.ToLower());
                    if (File.Exists(dest))
                    {
                        RemoveAttributes(dest);
                    }
                    File.Copy(src, dest, true);
                    File.SetAttributes(dest, File.GetAttributes(src));
                }
            }
        }
        // truncate right function for strings
        public static string CutRight(string str, int length)
        {
            // Returns the last length characters: with str C:\src\a and length 2, the result is
            // \a. A length greater than the string's length makes Substring throw.
            return str.Substring(str.Length - length, length);
        }
        // invoke functions to get and set values to/from GUI objects from the background worker thread
        private string getLabelOp()
        {
            string lblvalue = "";
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    lblvalue = this.txt_progress.Text;
                }));
            }
            catch {
            }
            return lblvalue;
        }
        private void addLb(string t)
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                }));
            }
            catch { }
        }
        private string getDestDir()
        {
            // Each getter below runs its lambda on the UI thread with Invoke, which blocks the
            // worker until it finishes. If Invoke throws, the default is returned; here that is an
            // empty string, so callers see an empty destination.
            string val = "";
            try
            {
                this.Invoke(new MethodInvoker(() => {
                    val = this.ed_dest.Text;
                }));
            }
            catch { }
            return val;
        }
        private string getFilterExt()
        {
            string val = "";
            // For example, " JPG | png " becomes jpg|png, and c++ becomes c\+\+, so the plus signs
            // are matched literally.
            try
            {
                this.Invoke(new MethodInvoker(() => {
                    // Spaces are removed and the text is lowercased to match the lowercased paths
                    // tested in mergeFolders, and each extension between the pipes is escaped, so
                    // it matches as typed.
                    val = string.Join("|", this.ed_extensions.Text.Replace(" ", string.Empty).ToLower().Split('|').Select(Regex.Escape));
                }));
            }
            catch { }
            return val;
        }
        private string getFilterName()
        {
            string val = "";
            try
            {
                this.Invoke(new MethodInvoker(() => {
                    // The raw pattern is returned with its wildcards intact.
                    val = this.ed_filename.Text;
                }));
            }
            catch { }
            return val;
        }
        private string getListBoxElement(int i)
        {
            string val = "";
            try
            {
                this.Invoke(new MethodInvoker(() => {
                    // An index past the end makes the Items access throw inside the lambda; Invoke
                    // passes the exception back to the worker, where it is caught and the empty
                    // string is returned.
                    val = lst_sourcefolders.GetItemText(lst_sourcefolders.Items[i]);
                }));
            }
            catch { }
            return val;
        }
        private int getListBoxSize()
        {
            int size = 0;
            try
            {
                this.Invoke(new MethodInvoker(() => {
                    // The count is read live on each call, and the merge loops call this in their
                    // loop condition, so the bound is rechecked every iteration; a failed Invoke
                    // yields 0 and ends those loops.
                    size = this.lst_sourcefolders.Items.Count;
                }));
            }
            catch { }
            return size;
        }
        private void changeLabel(string n)
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.txt_progress.Text = n;
                }));
            }
            catch { }
        }
        private void changeWinTitle(string n)
        {
            try
            {
                this.Invoke(new MethodInvoker(() => {
                    this.Text = n;
                }));
            }
            catch { }
        }
        private void addError(string e)
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // Each entry is appended and the list is scrolled so the newest entry becomes
                    // the top visible line.
                    lst_errors.Items.Add(e);
                    lst_errors.TopIndex = lst_errors.Items.Count - 1;
                }));
            }
            catch { }
        }
        private void clearErrors()
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    lst_errors.Items.Clear();
                }));
            }
            catch { }
        }
        private void changeLabelError(string n)
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.txt_errors.Text = n;
                }));
            }
            catch { }
        }
        private void changeLabelMerged(string n)
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.txt_filesmerged.Text = n;
                }));
            }
            catch { }
        }
        private void changeLabelSrc(string n)
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.ed_src.Text = n;
                }));
            }
            catch { }
        }
        private void changeLabelDest(string n)
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.ed_dest_.Text = n;
                }));
            }
            catch { }
        }
        private void FWin()
        {
            try
            {
                this.Invoke(new MethodInvoker(() => {
                    // Calls FlashWin.FlashWindowEx for this form on the UI thread; this follows
                    // each reported problem and the end of a merge.
                    FlashWin.FlashWindowEx(this);
                }));
            }
            catch { }
        }
        private void ShowDestFolder()
        {
            try
            {
                this.Invoke(new MethodInvoker(() => {
                    // Called from the worker; the existence check and the shell start both run on
                    // the UI thread.
                    if (Directory.Exists(ed_dest.Text) && (ed_dest.Text.Length > 0))
                    {
                        System.Diagnostics.Process.Start(ed_dest.Text);
                    }
                }));
            }
            catch { }
        }
        // checkbox index
        // 1 = merge with folder structure
        // 2 = merge all files to root folder of destination
        // 3 = filter files of filter expression case sensitive
        // 4 = filter files with file names
        // 5 = filter files with file extensions
        // 6 = on replace always
        // 7 = on replace never
        // 8 = on replace keep both
        // 9 = on replace if newer
        // 10 = state of chk_showdestonend
        // other = false
        private bool isRad(int i)
        {
            // Reads one option per call on the UI thread. An index outside 1 to 10, or a failed
            // Invoke, leaves retv false. mergeFolders calls this several times per file, and each
            // call is a separate blocking round trip.
            bool retv = false;
            try
            {
                this.Invoke(new MethodInvoker(() => {
                    switch(i){
                        case 1:
                            retv = rad1.Checked;
                        break;
                        case 2:
                            retv = rad2.Checked;
                        break;
                        case 3:
                            retv = rad3.Checked;
                        break;
                        case 4:
                            retv = rad4.Checked;
                        break;
                        case 5:
                            retv = rad5.Checked;
                        break;
                        case 6:
                            retv = rad6.Checked;
                        break;
                        case 7:
                            retv = rad7.Checked;
                        break;
                        case 8:
                            retv = rad8.Checked;
                        break;
                        case 9:
                            retv = rad9.Checked;
                        break;
                        case 10:
                            retv = chk_showdestonend.Checked;
                        break;
                    }
                }));
            }
            catch { }
            return retv;
        }



        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after the worker returns, whether it finished, was cancelled
            // or threw: the title loses the percentage, the window flashes, and the idle layout
            // comes back.
            if (!e.Cancelled && (e.Error == null))
            {
                if (errCount != 0)
                {
                    changeLabelError("Conflicts: " + errCount);
                }
            }

            projUpdateTitle();
            FWin();
            isMerging = false;
            mergeEnables();
            bt_merge.Focus();
        }

        private void bt_mergecancel_Click(object sender, EventArgs e)
        {
            // CancelAsync only raises CancellationPending, and the worker sees it at its next
            // check, so a copy already in progress finishes first. The button is disabled so it
            // cannot be pressed twice.
            bt_mergecancel.Enabled = false;
            bt_mergecancel.Text = "Cancelling..";
            backgroundWorker1.CancelAsync();
        }

        private void projUpdateTitle()
        {
            // The title becomes the original title plus the project file name in parentheses, for
            // example Folder Merger v1.6 (work.fmproj), or just the original title when no project
            // file exists.
            if ((proj.Length > 0) && File.Exists(proj))
            {
                this.Text = wintitle + " (" + Path.GetFileName(proj) + ")";
            }
            else
            {
                this.Text = wintitle;
            }
        }

        private void bt_newproj_Click(object sender, EventArgs e)
        {
            // After confirmation, the project path is cleared before the title update, so the
            // title loses the file name, and then every setting is reset.
            if (MessageBox.Show("Are you sure you want to start a new project?\nUnsaved projects will get lost.", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                proj = "";
                projUpdateTitle();
                newProject();
            }
        }

        private void bt_saveprojas_Click(object sender, EventArgs e)
        {
            // Mode 2 means the Save button came here because no file exists, and it is kept so the
            // worker treats the save as one whose path was chosen in a dialog; otherwise mode 1 is
            // set. A cancelled dialog returns the mode to -1 and proj keeps its old value.
            if (save_or_as != 2)
                save_or_as = 1;
            var sfd = new SaveFileDialog();
            sfd.Filter = "Project (*.fmproj)|*.fmproj";
            sfd.Title = "Save project";
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                proj = sfd.FileName;
                saveproj();
            }
            else
            {
                save_or_as = -1;
            }
        }

        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            // hotkeys ctrl+s save, ctrl+o open
            // saving
            if (lst_sourcefolders.Enabled && (save_or_as == -1) && (isLoading == 0))
            {
                if (e.Control && (e.KeyCode == Keys.S))
                {
                    bt_saveproj_Click(sender, e);
                }
            }
            // open project
            if (lst_sourcefolders.Enabled && (isLoading == 0) && (save_or_as == -1))
            {
                if (e.Control && (e.KeyCode == Keys.O))
                {
                    bt_loadproj_Click(sender, e);
                }
            }
        }

        private void bt_saveproj_Click(object sender, EventArgs e)
        {
            // An existing project file is saved in place in mode 0; otherwise the save goes
            // through the Save As dialog in mode 2.
            if ((proj.Length > 0) && File.Exists(proj))
            {
                save_or_as = 0;
                saveproj();
            }
            else
            {
                save_or_as = 2;
                bt_saveprojas_Click(sender, e);
            }
        }

        private void saveproj()
        {
            // remove all wrong characters in file names and extensions input fields
            ed_filename.Text = ed_filename.Text.Replace("/", "").Replace("\\", "").Replace(":", "").Replace("<", "").Replace(">", "").Replace("\"", "").Replace("|", "");
            ed_extensions.Text = ed_extensions.Text.Replace("/", "").Replace("\\", "").Replace(":", "").Replace("<", "").Replace(">", "").Replace("\"", "").Replace("?", "").Replace("*", "");
            // don't filter names and extensions if there is no input
            if (rad5.Checked && (ed_extensions.Text.Length <= 0)) rad5.Checked = false;
            if (rad4.Checked && (ed_filename.Text.Length <= 0)) rad4.Checked = false;
            srcDisable();
            srcIncr = 0;
            bw_saveproj.RunWorkerAsync();
        }

        /// <summary>
        /// Writes the project as UTF-8 XML to proj: a settings element with fifteen setting
        /// children in a fixed order, then one sourcefolder element per list entry. The loader
        /// reads by position, so this order and the count of fifteen must match loadproj_Set.
        /// </summary>
        private void bw_saveproj_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var settings = new XmlWriterSettings();
                settings.Encoding = System.Text.Encoding.UTF8;
                settings.ConformanceLevel = ConformanceLevel.Auto;
                // XmlWriter.Create with a file path creates that file or overwrites it.
                using (var writer = XmlWriter.Create(saveproj_GetText(-1), settings))
                {
                    writer.WriteStartDocument();

                    writer.WriteStartElement("settings");

                    // The element names follow the control names, while saveproj_GetText uses
                    // shifted indices: index 2 reads rad1, and so on up to index 10 for rad9.
                    writer.WriteElementString("dest", saveproj_GetText(1));
                    writer.WriteElementString("rad1", saveproj_GetText(2));
                    writer.WriteElementString("rad2", saveproj_GetText(3));
                    writer.WriteElementString("rad3", saveproj_GetText(4));
                    writer.WriteElementString("rad4", saveproj_GetText(5));
                    writer.WriteElementString("rad5", saveproj_GetText(6));
                    writer.WriteElementString("rad6", saveproj_GetText(7));
                    writer.WriteElementString("rad7", saveproj_GetText(8));
                    writer.WriteElementString("rad8", saveproj_GetText(9));
                    writer.WriteElementString("rad9", saveproj_GetText(10));
                    writer.WriteElementString("showdestonend", saveproj_GetText(11));
                    writer.WriteElementString("autostartmerge", saveproj_GetText(12));
                    writer.WriteElementString("filtername", saveproj_GetText(13));
                    writer.WriteElementString("filterext", saveproj_GetText(14));
                    writer.WriteElementString("autowinminimize", saveproj_GetText(15));

                    // The entry count is read once; each saveproj_GetSrc call then reads one entry
                    // by index and updates the Saving.. counter on the button.
                    int total = 0;
                    try
                    {
                        this.Invoke(new MethodInvoker(() => {
                            total = this.lst_sourcefolders.Items.Count;
                        }));
                    }
                    catch { }
                    for (int i = 0; i < total; i++)
                    {
                        writer.WriteElementString("sourcefolder", saveproj_GetSrc(i));
                    }

                    writer.WriteEndElement();

                    writer.WriteEndDocument();
                }

                // saved successfully
                if (int.Parse(saveproj_GetText(-2)) == 0)
                {
                    // Mode 0 shows Saved on the button for half a second; modes 1 and 2 instead
                    // show the saved path in a message box before the button text is reset.
                    try
                    {
                        this.Invoke(new MethodInvoker(() => {
                            bt_saveproj.Text = "Saved";
                        }));
                    }
                    catch { }
                    Thread.Sleep(500);
                    try
                    {
                        this.Invoke(new MethodInvoker(() => {
                            bt_saveproj.Text = "Save project";
                        }));
                    }
                    catch { }
                }
                else if (int.Parse(saveproj_GetText(-2)) == 1 || int.Parse(saveproj_GetText(-2)) == 2)
                {
                    // saved as
                    try
                    {
                        this.Invoke(new MethodInvoker(() => {
                            bt_saveproj.Text = "Saved";
                        }));
                    }
                    catch { }
                    MessageBox.Show("Project saved under: " + saveproj_GetText(-1), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    try
                    {
                        this.Invoke(new MethodInvoker(() => {
                            bt_saveproj.Text = "Save project";
                        }));
                    }
                    catch { }
                }
            }
            catch (Exception)
            {
                // Any failure while writing, including an unwritable path, clears the project
                // path, restores the title and shows the error message; the completion handler
                // still unlocks the form.
                try
                {
                    this.Invoke(new MethodInvoker(() => {
                        bt_saveproj.Text = "Save project";
                    }));
                }
                catch { }
                save_or_as = -1;
                proj = "";
                try
                {
                    this.Invoke(new MethodInvoker(() => {
                        projUpdateTitle();
                    }));
                }
                catch { }
                MessageBox.Show("Could not save project. Unknown error.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Reads one value by index on the UI thread: 1 destination, 2 to 10 rad1 to rad9, 11 show
        /// on end, 12 autostart, 13 name filter, 14 extension filter, 15 autominimize, -1 project
        /// path, -2 save mode. Booleans come out as True or False, and an empty filter field comes
        /// out as /.
        /// </summary>
        private string saveproj_GetText(int i)
        {
            string t = "";
            try
            {
                this.Invoke(new MethodInvoker(() => {
                    switch (i)
                    {
                        case 1:
                            t = this.ed_dest.Text;
                            break;
                        case 2:
                            t = this.rad1.Checked.ToString();
                            break;
                        case 3:
                            t = this.rad2.Checked.ToString();
                            break;
                        case 4:
                            t = this.rad3.Checked.ToString();
                            break;
                        case 5:
                            t = this.rad4.Checked.ToString();
                            break;
                        case 6:
                            t = this.rad5.Checked.ToString();
                            break;
                        case 7:
                            t = this.rad6.Checked.ToString();
                            break;
                        case 8:
                            t = this.rad7.Checked.ToString();
                            break;
                        case 9:
                            t = this.rad8.Checked.ToString();
                            break;
                        case 10:
                            t = this.rad9.Checked.ToString();
                            break;
                        case 11:
                            t = this.chk_showdestonend.Checked.ToString();
                            break;
                        case 12:
                            t = this.chk_autostart.Checked.ToString();
                            break;
                        case 13:
                            t = this.ed_filename.Text;
                            if (t.Length <= 0)
                            {
                                t = "/";
                            }
                            break;
                        case 14:
                            t = this.ed_extensions.Text;
                            if (t.Length <= 0)
                            {
                                t = "/";
                            }
                            break;
                        case 15:
                            t = this.chk_autominimize.Checked.ToString();
                            break;
                        case -1:
                            t = this.proj;
                            break;
                        case -2:
                            t = this.save_or_as.ToString();
                            break;
                    }
                }));
            }
            catch { }
            return t;
        }
        private string saveproj_GetSrc(int i)
        {
            string val = "";
            try
            {
                this.Invoke(new MethodInvoker(() => {
                    srcIncr++;
                    bt_saveproj.Text = "Saving.. (" + srcIncr + ")";
                    val = lst_sourcefolders.GetItemText(lst_sourcefolders.Items[i]);
                }));
            }
            catch { }
            return val;
        }

        private void bw_saveproj_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Returns the button, title and save mode to idle and unlocks the form; save_or_as
            // must be back at -1 for the hotkeys to work again.
            bt_saveproj.Text = "Save project";
            projUpdateTitle();
            save_or_as = -1;
            srcEnable();
        }

        private void bt_loadproj_Click(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog();
            ofd.Filter = "Project (*.fmproj)|*.fmproj";
            ofd.FilterIndex = 1;
            ofd.Title = "Load project";
            ofd.RestoreDirectory = true;
            // Only OK sets proj and starts loading; cancelling leaves the current project
            // untouched.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                proj = ofd.FileName;
                loadproj();
            }
        }

        private void loadproj()
        {
            // Marks loading, locks the form and resets it to defaults before the worker reads
            // proj, so the file's source folders replace the current list instead of being added
            // to it.
            isLoading = 1;
            // disable all items
            srcDisable();
            srcIncr = 0;
            // clear project
            newProject();
            // load project
            bw_loadproj.RunWorkerAsync();
        }

        private void bw_loadproj_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With XmlResolver set to null, external resources referenced by the file are not
                // fetched while it loads.
                doc.XmlResolver = null;
                doc.Load(saveproj_GetText(-1));

                // settings
                XmlNodeList settings = doc.GetElementsByTagName("settings");
                // all xml nodes
                loadproj_Set(1, settings[0].ChildNodes[0].InnerText);
                // Children are read by position, not by name: 0 to 14 are the settings in save
                // order, and every child from 15 on is a source folder. A file without a settings
                // element, or with fewer than fifteen children, throws here and ends in the
                // corrupt-file message; settings applied before that point stay in the form.
                loadproj_Set(2, settings[0].ChildNodes[1].InnerText);
                loadproj_Set(3, settings[0].ChildNodes[2].InnerText);
                loadproj_Set(4, settings[0].ChildNodes[3].InnerText);
                loadproj_Set(5, settings[0].ChildNodes[4].InnerText);
                loadproj_Set(6, settings[0].ChildNodes[5].InnerText);
                loadproj_Set(7, settings[0].ChildNodes[6].InnerText);
                loadproj_Set(8, settings[0].ChildNodes[7].InnerText);
                loadproj_Set(9, settings[0].ChildNodes[8].InnerText);
                loadproj_Set(10, settings[0].ChildNodes[9].InnerText);
                loadproj_Set(11, settings[0].ChildNodes[10].InnerText);
                loadproj_Set(12, settings[0].ChildNodes[11].InnerText);
                loadproj_Set(13, settings[0].ChildNodes[12].InnerText);
                loadproj_Set(14, settings[0].ChildNodes[13].InnerText);
                loadproj_Set(15, settings[0].ChildNodes[14].InnerText);

                // source folders
                for (int i = 0; i < (settings[0].ChildNodes.Count - 15); i++)
                {
                    loadproj_setSrc(settings[0].ChildNodes[15 + i].InnerText);
                }

                try
                {
                    this.Invoke(new MethodInvoker(() => {
                        bt_loadproj.Text = "Loaded";
                    }));
                }
                catch { }
                // The Loaded text stays on the button for half a second before the normal text
                // returns.
                Thread.Sleep(500);
                try
                {
                    this.Invoke(new MethodInvoker(() => {
                        bt_loadproj.Text = "Load project";
                    }));
                }
                catch { }

            }
            catch
            {
                try
                {
                    this.Invoke(new MethodInvoker(() => {
                        bt_loadproj.Text = "Load project";
                    }));
                }
                catch { }
                // isLoading is cleared here and again in the completion handler, which also
                // unlocks the form.
                isLoading = 0;
                proj = "";
                try
                {
                    this.Invoke(new MethodInvoker(() => {
                        projUpdateTitle();
                    }));
                }
                catch { }
                MessageBox.Show("Could not load corrupt project file.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        
        /// <summary>
        /// Applies one stored value on the UI thread, using the same index map as saveproj_GetText.
        /// Only the exact text True checks a box, so anything else leaves it unchecked, and /
        /// restores an empty filter field. The returned string is always empty.
        /// </summary>
        private string loadproj_Set(int i, string t)
        {
            var retvalue = "";
            try
            {
                this.Invoke(new MethodInvoker(() => {
                    if (i == 1)
                        this.ed_dest.Text = t;
                    if (i == 2)
                        this.rad1.Checked = t.Equals("True");
                    if (i == 3)
                        this.rad2.Checked = t.Equals("True");
                    if (i == 4)
                        this.rad3.Checked = t.Equals("True");
                    if (i == 5)
                        this.rad4.Checked = t.Equals("True");
                    if (i == 6)
                        this.rad5.Checked = t.Equals("True");
                    if (i == 7)
                        this.rad6.Checked = t.Equals("True");
                    if (i == 8)
                        this.rad7.Checked = t.Equals("True");
                    if (i == 9)
                        this.rad8.Checked = t.Equals("True");
                    if (i == 10)
                        this.rad9.Checked = t.Equals("True");
                    if (i == 11)
                        this.chk_showdestonend.Checked = t.Equals("True");
                    if (i == 12)
                        this.chk_autostart.Checked = t.Equals("True");
                    if (i == 13)
                    {
                        if (t.Equals("/"))
                        {
                            this.ed_filename.Text = "";
                        }
                        else
                        {
                            this.ed_filename.Text = t;
                        }
                    }
                    if (i == 14)
                    {
                        if (t.Equals("/"))
                        {
                            this.ed_extensions.Text = "";
                        }
                        else
                        {
                            this.ed_extensions.Text = t;
                        }
                    }
                    if (i == 15)
                    {
                        this.chk_autominimize.Checked = t.Equals("True");
                        // Index 15 is applied last. With autominimize on and a startup project
                        // present, the window is minimized once and the flag blocks any later
                        // change.
                        if ((chk_autominimize.Checked) && (Program.projFromExplorer.Length > 0) && File.Exists(Program.projFromExplorer))
                        {
                            if ((this.projFromExplorerMinFlag == 0) && (this.WindowState != FormWindowState.Minimized))
                                this.WindowState = FormWindowState.Minimized;
                            this.projFromExplorerMinFlag = 1;
                        }
                        // Without autominimize, the window minimized at startup (Form1_Load) is
                        // restored.
                        if ((chk_autominimize.Checked) == false && (Program.projFromExplorer.Length > 0) && File.Exists(Program.projFromExplorer) && (this.projFromExplorerMinFlag == 0))
                        {
                            if ((this.projFromExplorerMinFlag == 0) && (this.WindowState != FormWindowState.Normal))
                                this.WindowState = FormWindowState.Normal;
                            this.Refresh();
                            this.projFromExplorerMinFlag = 1;
                        }
                    }
                }));
            }
            catch
            {
            }
            return retvalue;
        }

        /// <summary>
        /// Adds each stored folder as written; Sorted is set on the list, so entries appear in
        /// sorted order whatever their order in the file.
        /// </summary>
        private void loadproj_setSrc(string s)
        {
            try
            {
                this.Invoke(new MethodInvoker(() => {
                    srcIncr++;
                    bt_loadproj.Text = "Loading.. (" + srcIncr + ")";
                    this.lst_sourcefolders.Items.Add(s);
                }));
            }
            catch { }
        }

        private void bw_loadproj_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // After the form is unlocked, a project passed in at startup starts the merge at once
            // if its autostart box is checked. Clearing Program.projFromExplorer and setting the
            // loaded flag make this happen only for the first load.
            projUpdateTitle();
            srcEnable();
            isLoading = 0;
            if (chk_autostart.Checked && (Program.projFromExplorer.Length > 0) && File.Exists(Program.projFromExplorer) && (this.projFromExplorerLoadedFlag == 0))
            {
                bt_merge_Click(sender, e);
                Program.projFromExplorer = "";
                this.projFromExplorerLoadedFlag = 1;
            }
        }
        #endregion

        #region SOURCE FOLDERS

        /// <summary>
        /// The chosen folder itself is not added; its first-level subfolders are added by
        /// bw_sourcefolders_DoWork. For example, choosing D:\photos with subfolders a and b adds
        /// D:\photos\a and D:\photos\b.
        /// </summary>
        private void bt_sourceparentfolder_Click(object sender, EventArgs e)
        {
            sfbd = new VistaFolderBrowserDialog();
            sfbd.Description = "Source folder";
            if (!VistaFolderBrowserDialog.IsVistaFolderDialogSupported)
                sfbd.Description = "Select a source folder:";
            sfbd.UseDescriptionForTitle = true;
            sfbd.ShowNewFolderButton = true;
            if (Directory.Exists(lastSourceDir))
            {
                sfbd.SelectedPath = lastSourceDir;
            }
            else
            {
                sfbd.SelectedPath = "";
            }
            // Show the FolderBrowserDialog
            DialogResult result = sfbd.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                bt_sourceparentfolder.Text = "Adding..";
                srcIncr = 0;
                // disable all items
                srcDisable();
                // add
                bw_sourcefolders.RunWorkerAsync();
            }
            Enables();
        }
        private void bw_sourcefolders_DoWork(object sender, DoWorkEventArgs e)
        {
            // Only direct subfolders are listed, and each is added unless FindStringExact, which
            // ignores case, already finds it. An enumeration error ends the worker and reaches the
            // completion handler as e.Error; folders added before the error stay in the list.
            foreach (String dir in Directory.EnumerateDirectories(sfbd.SelectedPath))
            {
                if ((int)this.Invoke(new Func<int>(() => lst_sourcefolders.FindStringExact(dir))) == ListBox.NoMatches)
                {
                    SourceFoldersAdd(dir);
                }
            }
        }
        private void bw_sourcefolders_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            srcEnable();
            bt_sourceparentfolder.Text = "Add source folder";
            if (e.Error != null)
                MessageBox.Show("Could not add source folders: " + e.Error.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            lst_sourcefolders.Focus();
            // save last source folder browser path
            lastSourceDir = sfbd.SelectedPath;
            Enables();
        }
        private void SourceFoldersAdd(string t)
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    lst_sourcefolders.Items.Add(t);
                    srcIncr++;
                    bt_sourceparentfolder.Text = "Adding.. (" + srcIncr +")";
                }));
            }
            catch { }
        }

        private void bt_removesourceselected_Click(object sender, EventArgs e)
        {
            // The selection collection is captured before the worker starts. SelectedIndex is -1
            // when nothing is selected, and then no worker runs.
            src_remSelItems = this.lst_sourcefolders.SelectedItems;
            if (lst_sourcefolders.SelectedIndex != -1)
            {
                bt_removesourceselected.Text = "Removing..";
                // disable all items
                srcDisable();
                srcIncr = 0;
                // remove
                bw_srcremoveselected.RunWorkerAsync();
            }
            lst_sourcefolders.Focus();
            Enables();
        }
        /// <summary>
        /// Walks the captured selection from the last index down, so each removal leaves the
        /// indices still to be visited in place.
        /// </summary>
        private void bw_srcremoveselected_DoWork(object sender, DoWorkEventArgs e)
        {
            // remove single items
            for (int i = SourceFoldersRemoveCount() - 1; i >= 0; --i)
                SourceFoldersRemove(i);
        }
        private int SourceFoldersRemoveCount()
        {
            int val = 0;
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    val = this.src_remSelItems.Count;
                }));
            }
            catch { }
            return val;
        }
        private void SourceFoldersRemove(int i)
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    srcIncr++;
                    bt_removesourceselected.Text = "Removing.. (" + srcIncr + ")";
                    lst_sourcefolders.Items.Remove(src_remSelItems[i]);
                }));
            }
            catch { }
        }
        private void bw_srcremoveselected_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            srcEnable();
            bt_removesourceselected.Text = "Remove selected";
        }

        private void lst_sourcefolders_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete removes the selection and Ctrl+A selects all, but only while the list is
            // enabled and focused, so neither key acts during another operation.
            if (lst_sourcefolders.Enabled && lst_sourcefolders.Focused)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    bt_removesourceselected_Click(sender, e);
                }
                if (e.Control && e.KeyCode == Keys.A)
                {
                    bt_source_selectall_Click(sender, e);
                }
                lst_sourcefolders.Focus();
                Enables();
            }
        }

        private void bt_clearsourcelist_Click(object sender, EventArgs e)
        {
            // After confirmation, the list is cleared directly on the UI thread; proj and the
            // other settings are left unchanged.
            if (MessageBox.Show("Are you sure you want to clear the list?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                lst_sourcefolders.Items.Clear();
                lst_sourcefolders.Focus();
                Enables();
            }
        }

        private void bt_source_selectnone_Click(object sender, EventArgs e)
        {
            lst_sourcefolders.ClearSelected();
            lst_sourcefolders.Focus();
            allSelected = false;
            Enables();
        }

        private void bt_source_selectall_Click(object sender, EventArgs e)
        {
            // BeginUpdate holds back repainting while the worker selects each item, and the
            // completion handler calls EndUpdate.
            lst_sourcefolders.BeginUpdate();
            // disable all items
            srcDisable();
            srcIncr = 0;
            bt_source_selectall.Text = "Selecting..";
            // select all
            bw_srcselall.RunWorkerAsync();
        }
        private void bw_srcselall_DoWork(object sender, DoWorkEventArgs e)
        {
            // select all
            int total = 0;
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    total = lst_sourcefolders.Items.Count;
                }));
            }
            catch { }
            // The count is read once, and then the items are selected one at a time through
            // Invoke, each step updating the Selecting.. counter.
            for (int i = 0; i < total; i++)
                SourceFolderSelAll(i);
        }
        private void SourceFolderSelAll(int i)
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    srcIncr++;
                    bt_source_selectall.Text = "Selecting.. ("+srcIncr+")";
                    lst_sourcefolders.SetSelected(i, true);
                }));
            }
            catch { }
        }
        private void bw_srcselall_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            srcEnable();
            bt_source_selectall.Text = "Select all";
            lst_sourcefolders.EndUpdate();
            lst_sourcefolders.Focus();
            allSelected = true;
            Enables();
        }

        private void lst_sourcefolders_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts only file-drop data and shows the Copy effect for it; any other data is
            // refused.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void lst_sourcefolders_DragDrop(object sender, DragEventArgs e)
        {
            // Dropped paths are added only when they name existing folders that are not already
            // listed (FindStringExact ignores case); dropped files are ignored.
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            foreach (string file in files)
                if (lst_sourcefolders.FindStringExact(file) == ListBox.NoMatches)
                    if (System.IO.Directory.Exists(file))
                        lst_sourcefolders.Items.Add(file);
        }

        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            lst_sourcefolders_DragEnter(sender, e);
        }

        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            lst_sourcefolders_DragDrop(sender, e);
        }

        private void bt_open_selected_Click(object sender, EventArgs e)
        {
            // A single selected folder opens straight away, while several need a confirmation that
            // shows their count. Each path is opened in the shell only if the folder still exists.
            if (lst_sourcefolders.SelectedIndex != -1)
            {
                if (lst_sourcefolders.SelectedItems.Count == 1)
                {
                    if(Directory.Exists(lst_sourcefolders.GetItemText(lst_sourcefolders.SelectedItem)))
                    System.Diagnostics.Process.Start(lst_sourcefolders.GetItemText(lst_sourcefolders.SelectedItem));
                }
                else
                {
                    if (MessageBox.Show("Are you sure you want open " + lst_sourcefolders.SelectedItems.Count.ToString() + " folders?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        var selitems = this.lst_sourcefolders.SelectedItems;
                        for (int i = 0; i < selitems.Count; ++i)
                            if (Directory.Exists(lst_sourcefolders.GetItemText(selitems[i])))
                                System.Diagnostics.Process.Start(lst_sourcefolders.GetItemText(selitems[i]));
                    }
                }
            }
        }
        #endregion

        public static bool IsAdministrator()
        {
            // True when the current Windows identity is in the built-in Administrators role; under
            // User Account Control, a non-elevated administrator token reports false.
            return (new WindowsPrincipal(WindowsIdentity.GetCurrent())).IsInRole(WindowsBuiltInRole.Administrator);
        }
    }
}
