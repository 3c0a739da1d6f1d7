// Stand-in for the Ookii.Dialogs folder browser dialog, which no package registry here serves.
// It offers only the classic dialog and hands the work on to Windows Forms' FolderBrowserDialog.
namespace Ookii.Dialogs
{
    using System.Windows.Forms;

    public sealed class VistaFolderBrowserDialog
    {
        public string Description { get; set; }

        /// <summary>
        /// The classic dialog always shows the description inside it, so this is only kept.
        /// </summary>
        public bool UseDescriptionForTitle { get; set; }

        public bool ShowNewFolderButton { get; set; }

        public string SelectedPath { get; set; }

        public static bool IsVistaFolderDialogSupported
        {
            get
            {
                return false;
            }
        }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = Description;
                dialog.ShowNewFolderButton = ShowNewFolderButton;
                dialog.SelectedPath = SelectedPath;
                DialogResult result = dialog.ShowDialog(owner);
                if (result == DialogResult.OK)
                {
                    SelectedPath = dialog.SelectedPath;
                }
                return result;
            }
        }
    }
}
