/*
 * Checks the main window's project handling: resetting to a new project, saving settings to a
 * project XML file, loading them back and opening a project named on the command line. Checked
 * packs the twelve options into a 0/1 string so one assertion covers them all. Message boxes that
 * would block a call are answered ahead of it with Ui.Answer, and saving and loading run on
 * workers the tests wait out.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace FolderMerger16.Tests
{
    public class ProjectTests
    {
        /// <summary>
        /// This order fixes the position of each digit in the strings Checked builds.
        /// </summary>
        private static readonly string[] Options = { "rad1", "rad2", "rad3", "rad4", "rad5", "rad6", "rad7", "rad8", "rad9", "chk_showdestonend", "chk_autostart", "chk_autominimize" };

        /// <summary>The state of every option as a string of 0 and 1, in the order of Options.</summary>
        private static string Checked(Ui ui)
        {
            return string.Concat(Options.Select(o => ui.IsChecked(o) ? "1" : "0"));
        }

        [Fact]
        public void NewProject_ResetsEveryField_OnlyWhenConfirmed()
        {
            using (var ui = new Ui())
            {
                // Every option but rad1 and rad8 is checked, the reverse of the reset state, so
                // '100000010000' afterwards proves each option was set back.
                foreach (string option in Options)
                    ui.Check(option, option != "rad1" && option != "rad8");
                foreach (string box in new[] { "ed_dest", "ed_filename", "ed_extensions" })
                    ui.Get<TextBox>(box).Text = "x";
                ui.Items("lst_sourcefolders").Add("a");
                ui.Items("lst_errors").Add("e");
                ui.Form.proj = ui.Write("p.fmproj");
                // The answer is queued before the click because the confirmation box blocks until
                // a button is pressed; after No the source list keeps its item.
                Ui.Answer("No");
                ui.Click("bt_newproj");
                Assert.Single(ui.Items("lst_sourcefolders"));
                Ui.Answer("Yes");
                ui.Click("bt_newproj");
                Assert.Equal("100000010000", Checked(ui));
                Assert.Equal("|||", string.Join("|", new[] { "ed_dest", "ed_filename", "ed_extensions", "ed_src" }.Select(ui.Text)));
                Assert.Empty(ui.Items("lst_sourcefolders"));
                Assert.Empty(ui.Items("lst_errors"));
                Assert.Equal("Operation: /", ui.Text("txt_progress"));
                Assert.Equal("", ui.Form.proj);
                Assert.Equal("Folder Merger v1.6", ui.Form.Text);
            }
        }

        [Fact]
        public void Save_WritesTheProjectInTheOrderThatLoadReads()
        {
            using (var ui = new Ui())
            {
                ui.Form.proj = ui.Write("p.fmproj");
                ui.Get<TextBox>("ed_dest").Text = "D";
                ui.Check("rad2");
                ui.Check("rad4");
                ui.Get<TextBox>("ed_filename").Text = "rep*<";
                ui.Check("rad9");
                ui.Check("chk_autostart");
                ui.Items("lst_sourcefolders").AddRange(new object[] { "b", "a" });
                // The expected string fixes the element order the loader reads; sources come out
                // as a then b though added as b then a, and the name filter is stored without its
                // '<'.
                ui.Click("bt_saveproj", "bw_saveproj");
                var saved = XDocument.Load(ui.Form.proj).Root.Elements().Select(e => e.Name + "=" + e.Value);
                Assert.Equal("dest=D rad1=False rad2=True rad3=False rad4=True rad5=False rad6=False rad7=False rad8=False rad9=True showdestonend=False"
                    + " autostartmerge=True filtername=rep* filterext=/ autowinminimize=False sourcefolder=a sourcefolder=b", string.Join(" ", saved));
                Assert.Equal("Folder Merger v1.6 (p.fmproj)", ui.Form.Text);
                Assert.True(ui.Get<ListBox>("lst_sourcefolders").Enabled);
            }
        }

        [Fact]
        public void Load_RestoresTheProject_AndRefusesACorruptFile()
        {
            using (var ui = new Ui())
            {
                // ProjectXml sets only rad2 to rad6 true, which with autostart and minimizing off
                // reads back as '011111000000'.
                ui.Form.proj = ui.Write("p.fmproj", Ui.ProjectXml("D", false, "s1", "s2"));
                ui.Call("loadproj");
                ui.Until(() => !ui.Get<System.ComponentModel.BackgroundWorker>("bw_loadproj").IsBusy);
                Assert.Equal("011111000000", Checked(ui));
                Assert.Equal("D|a*|txt", string.Join("|", new[] { "ed_dest", "ed_filename", "ed_extensions" }.Select(ui.Text)));
                Assert.Equal(new[] { "s1", "s2" }, ui.Items("lst_sourcefolders").Cast<string>());
                Assert.Equal("Folder Merger v1.6 (p.fmproj)", ui.Form.Text);

                // A file that is not XML must bring an error box, answered with OK, and leave no
                // project open: bare title, no sources and isLoading back at 0.
                ui.Form.proj = ui.Write("bad.fmproj", "not a project");
                Ui.Answer("OK");
                ui.Call("loadproj");
                ui.Until(() => !ui.Get<System.ComponentModel.BackgroundWorker>("bw_loadproj").IsBusy);
                Assert.Equal("", ui.Form.proj);
                Assert.Equal("Folder Merger v1.6", ui.Form.Text);
                Assert.Empty(ui.Items("lst_sourcefolders"));
                Assert.Equal(0, ui.Form.isLoading);
            }
        }

        [Fact]
        public void CommandLineProject_IsLoadedWhenShown_AndMergedAutomatically()
        {
            string dest = null;
            using (var ui = new Ui(u =>
            {
                u.Write("s/a.txt");
                u.Write("s/b.txt");
                dest = Path.Combine(u.Dir, "out");
                // The command-line project is set before the window exists, so it is picked up
                // when the window is shown; its 'a*' name filter passes only a.txt of the two
                // files, and autostart merges without a click.
                Ui.FromExplorer = u.Write("cmd.fmproj", Ui.ProjectXml(dest, true, Path.Combine(u.Dir, "s")));
            }))
            {
                // FromExplorer returning to empty marks the command-line project as consumed.
                ui.Until(() => Ui.FromExplorer == "" && !ui.Get<System.ComponentModel.BackgroundWorker>("backgroundWorker1").IsBusy);
                Assert.Equal("a.txt", Ui.Files(dest));
                Assert.Equal("Folder Merger v1.6 (cmd.fmproj)", ui.Form.Text);
                // The project leaves window minimizing off, so the window stays Normal after the
                // merge.
                Assert.Equal(FormWindowState.Normal, ui.Form.WindowState);
            }
        }
    }
}
