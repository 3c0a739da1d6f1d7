/*
 * Shows help text for the merge tool in one reusable window. The constructor builds three text
 * blocks, and each time the window's visibility changes, the shared helpVar.hvar value picks which
 * block fills the read-only text box. Closing is intercepted so the window is only hidden, which
 * keeps the instance and its text for the next showing.
 */
namespace FolderMerger16
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class form_help : Form
    {
        private IContainer components = null;
        /// <summary>
        /// Name-wildcard help, shown alone when hvar is 1 and also embedded in helpstr.
        /// </summary>
        public string filename;
        /// <summary>
        /// Extension-filter help, shown alone when hvar is 2 and also embedded in helpstr.
        /// </summary>
        public string fileext;
        /// <summary>
        /// Full help, shown when hvar is 0; it holds copies of filename and fileext taken in the
        /// constructor, so later changes to those fields do not reach it.
        /// </summary>
        public string helpstr;
        private TextBox txt_help;
        /// <summary>
        /// Hidden, zero-width label that serves only as the target for ActiveControl.
        /// </summary>
        private Label label1;

        public form_help()
        {
            InitializeComponent();
            // filename and fileext must be assigned before helpstr, because helpstr's
            // concatenation reads them; a null there would be concatenated as empty text.
            filename = "You can use different file name wildcards for the filter: (optional)\n\n* for zero or more characters\n? for any single character\n# for any single digit (0–9)\n[!char] for any single character but not char\n[charlist] for any single character in charlist (ASCII only, A to Z, ascending)\n[!charlist] for any single character not in charlist (ASCII only, A to Z, ascending)\n\nExamples: (filters every file that starts with \"abc\" and ...)\n\nabc* zero or more characters after that\nabc? a single character after that\nabc# a single digit after that\nabc[!e] any character but not e (lower-case) after that\nabc[R-Z] a letter from R to Z (upper-case) after that\nabc[!a-c] any letter but not from a to c (lower-case) after that\nabc*d#[!r][S-X] zero or more characters, the letter d, a single digit, any character but not r, a letter from S to X after that\n\nYou can escape the special characters [ ? # * ] by enclosing them in square brackets [ ].";
            fileext = "You can use different file extension filters: (optional)\n\n<ext> to filter a single extension\n<ext1>|<ext2> to filter multiple extensions (with the pipe | as delimiter)\n\nExamples:\n\ntxt to filter all files that have the .txt extension\ndoc|exe to filter all files that have the .doc or .exe extension\nmp3|xls|html to filter all files that have the .mp3 or .xls or .html extension";
            helpstr = "Folder Merger is a tool to merge the contents of different folders into a single folder while keeping its folder structure.\n\n> How does it work?\n----------------------------------------------------------------------------------\n\nYou first add the subfolders whose contents you want to merge via \"Add source folder\" or by using the drag'n'drop function on the source folders list when starting the program as invoker (not admin). Then choose the destination folder where you want to merge your files via \"Browse\". Next, select the merging type, the filters to be applied and the replace method on identical source and destination file names. Finally click the \"Merge\" button to start the folder merging process.\n\n> General information:\n----------------------------------------------------------------------------------\n\n1) Running the program without admin rights could lead to file and folder access issues while merging.\n\n2) Cancelling an ongoing merging process will first finish the currently copying file (could take some time on a large file) and stop after that.\n\n3) The merging process enumerates and processes files in real-time, so changes made to the source and destination files and folders while merging might affect the result.\n\n4) This program does not support long paths (which, by default, are disabled on any Windows version). Paths must be less than 248 characters and file names must be less than 260 characters.\n\n5) Deadlock situations (infinite loops) should be avoided. Those can occur if the left part of a destination folder matches one of the paths of the source folders.\n\n> Merging types:\n----------------------------------------------------------------------------------\n\nExample for the \"Merge contents from source folders to destination folder and keep their folder structure\" type: (first creates all non-existing folders, then starts merging)\n\nMerging from:\n\n- fol1\n   - file1.txt\n- fol2\n   - file2.txt\n   - subfol\n       - subfile.txt\n\nMerging to:\n\n- subfol\n   - subfile.txt\n- file1.txt\n- file2.txt\n\nExample for the \"Merge all files from source folders to the root of the destination folder\" type: (first creates the destination folder if it didn't exist, then starts merging)\n\nMerging from:\n\n- fol1\n   - file1.txt\n- fol2\n   - file2.txt\n   - subfol\n       - subfile.txt\n\nMerging to:\n\n- subfile.txt\n- file1.txt\n- file2.txt\n\n> Filter file names:\n----------------------------------------------------------------------------------\n\n" + filename + "\n\n> Filter file extensions:\n----------------------------------------------------------------------------------\n\n" + fileext + "\n\n> On identical source and destination file names:\n----------------------------------------------------------------------------------\n\nAlways replace: always replaces destination file with the source file.\n\nNever replace: never replaces destination file with the source file.\n\nKeep both and rename, enumerate files: copies source file and renames, enumerates it at the destination to \"<file> (i).<ext>\" with i as increment.\n\nReplace if source file is newer than destination file: replaces only if source files' modified or created date is newer than the destiation files' one.\n\nBy default, the file attributes of the source file will be also applied to the destination file (as much as the systems allows to). Same goes for just newly created destination folders, but not if they were already existing.\n\n\n-> Made by www.makersite.example";
        }

        /// <summary>
        /// Managed components are released only on explicit disposal (disposing true); the base
        /// form then cleans up its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void form_help_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the form alive and hides it instead, and opacity returns
            // to the transparent value set in InitializeComponent.
            e.Cancel = true;
            this.Opacity = 0.0;
            this.Visible = false;
        }

        private void form_help_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged fires on both showing and hiding, so the text is reloaded either way;
            // an hvar other than 0, 1 or 2 leaves the previous text.
            if (helpVar.hvar == 0)
            {
                // A multiline TextBox breaks lines on \r\n, so the \n-separated strings are
                // converted first.
                txt_help.Text = helpstr.Replace("\n", "\r\n");
            }
            if (helpVar.hvar == 1)
            {
                txt_help.Text = filename.Replace("\n", "\r\n");
            }
            if (helpVar.hvar == 2)
            {
                txt_help.Text = fileext.Replace("\n", "\r\n");
            }
            // Makes the hidden label, not the text box, the active control.
            this.ActiveControl = this.label1;
        }

        /// <summary>
        /// The 600×345 text box sits at (12, 12) in a 624×369 client area, leaving 12 pixels on
        /// each side (12 + 600 + 12 = 624, 12 + 345 + 12 = 369). The form starts fully transparent,
        /// and its two handlers are attached last.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(form_help));
            this.txt_help = new TextBox();
            this.label1 = new Label();
            this.SuspendLayout();
            this.txt_help.BackColor = SystemColors.Window;
            this.txt_help.Font = new Font("Courier New", 9f);
            this.txt_help.Location = new Point(12, 12);
            this.txt_help.Multiline = true;
            this.txt_help.Name = "txt_help";
            this.txt_help.ReadOnly = true;
            this.txt_help.ScrollBars = ScrollBars.Vertical;
            this.txt_help.Size = new Size(600, 345);
            this.txt_help.TabIndex = 0;
            this.txt_help.TabStop = false;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0, 13);
            this.label1.TabIndex = 1;
            this.label1.Visible = false;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(624, 369);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_help);
            this.Icon = (Icon) manager.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_help";
            this.Opacity = 0.0;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Help";
            this.FormClosing += new FormClosingEventHandler(this.form_help_FormClosing);
            this.VisibleChanged += new EventHandler(this.form_help_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void MoveCaretToLine(TextBox txtBox, int lineNumber)
        {
            txtBox.HideSelection = false;
            txtBox.SelectionStart = txtBox.GetFirstCharIndexFromLine(lineNumber - 1);
            txtBox.SelectionLength = txtBox.Lines[lineNumber - 1].Length;
            txtBox.ScrollToCaret();
        }
    }
}
