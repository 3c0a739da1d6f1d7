/*
 * Checks the main window's start-up, help and closing behaviour. Start-up must register the
 * .fmproj extension under the current user's classes key. Help must switch texts within one help
 * window that outlives closing, and closing with sources listed must ask first, except on a
 * Windows shutdown.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace FolderMerger16.Tests
{
    public class WindowTests
    {
        [Fact]
        public void Start_OpensTheWindow_AndRegistersFmproj()
        {
            // Both keys are deleted first, ignoring their absence, so the asserted values can only
            // come from this start.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Classes\.fmproj", false);
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Classes\FolderMerger", false);
            using (var ui = new Ui())
            {
                Assert.Equal("Folder Merger v1.6", ui.Form.Text);
                Assert.Contains("this program with", ui.Text("txt_admin"));
                Assert.Equal("FolderMerger", Registry.CurrentUser.OpenSubKey(@"Software\Classes\.fmproj").GetValue(""));
                string command = (string)Registry.CurrentUser.OpenSubKey(@"Software\Classes\FolderMerger\shell\open\command").GetValue("");
                // The open command quotes the program path and the %1 placeholder so that paths
                // with spaces arrive whole.
                Assert.Equal("\"" + Assembly.GetEntryAssembly().Location + "\" \"%1\"", command);
            }
        }

        [Fact]
        public void Help_ShowsTheChosenText_AndClosingOnlyHides()
        {
            using (var ui = new Ui())
            {
                form_help help = ui.Form.help;
                TextBox text = (TextBox)help.Controls["txt_help"];
                ui.Click("bt_help");
                Assert.True(help.Visible);
                Assert.StartsWith("Folder Merger is a tool", text.Text);
                Assert.Contains("\r\n", text.Text);
                ui.Click("bt_msg_filename");
                Assert.StartsWith("You can use different file name wildcards", text.Text);
                ui.Click("bt_msg_fileext");
                Assert.StartsWith("You can use different file extension filters", text.Text);
                // Closing only hides the help window, which is why Ui.Dispose disposes it
                // separately.
                help.Close();
                Assert.False(help.Visible);
                Assert.False(help.IsDisposed);
            }
        }

        [Fact]
        public void Closing_WithSources_IsCancelledUnlessTheUserConfirms_ButNotAShutdown()
        {
            using (var ui = new Ui())
            {
                ui.Items("lst_sourcefolders").Add(ui.Dir);
                var shutdown = new FormClosingEventArgs(CloseReason.WindowsShutDown, false);
                // A shutdown must close without a prompt, so no answer is queued for it; the user
                // close is answered No and stays cancelled.
                ui.Call("Form1_FormClosing", ui.Form, shutdown);
                Assert.False(shutdown.Cancel);
                var user = new FormClosingEventArgs(CloseReason.UserClosing, false);
                Ui.Answer("No");
                ui.Call("Form1_FormClosing", ui.Form, user);
                Assert.True(user.Cancel);
            }
        }
    }
}
