/*
 * Runs whole merges through the main window with the Ui helper and checks both the files that
 * reach the destination and the counters, progress text and conflict list the window shows. Each
 * test builds its sources in a fresh temporary folder and sets options by checking controls by
 * field name. It then calls Merge, which fills the destination box and source list, clicks merge
 * and waits for backgroundWorker1. Ui.Files turns a folder into one sorted, '|'-joined string, so
 * a single assertion covers both names and layout.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace FolderMerger16.Tests
{
    public class MergeTests
    {
        [Fact]
        public void Merge_KeepsTheFolderStructure()
        {
            using (var ui = new Ui())
            {
                ui.Write(@"s1/a.txt");
                ui.Write(@"s1/sub/b.txt");
                // An empty source subfolder, checked after the merge to show folders are recreated
                // even when they hold no files.
                Directory.CreateDirectory(Path.Combine(ui.Dir, "s1/empty"));
                ui.Write(@"s2/c.txt");
                string dest = Path.Combine(ui.Dir, "out");
                ui.Merge(dest, Path.Combine(ui.Dir, "s1"), Path.Combine(ui.Dir, "s2"));
                Assert.Equal("a.txt|c.txt|sub/b.txt", Ui.Files(dest));
                Assert.True(Directory.Exists(Path.Combine(dest, "empty")));
                Assert.Equal("Merged: 3", ui.Text("txt_filesmerged"));
                // a.txt, sub/b.txt and c.txt from two sources give 3/3, and the title stays bare
                // because no project file is set.
                Assert.Equal("Operation: 3/3 (100.00%)", ui.Text("txt_progress"));
                Assert.Equal("Folder Merger v1.6", ui.Form.Text);
            }
        }

        [Fact]
        public void Merge_AllFilesToTheDestinationRoot()
        {
            using (var ui = new Ui())
            {
                ui.Write(@"s/a.txt");
                ui.Write(@"s/sub/b.txt");
                string dest = Path.Combine(ui.Dir, "out");
                ui.Check("rad2");
                ui.Merge(dest, Path.Combine(ui.Dir, "s"));
                Assert.Equal("a.txt|b.txt", Ui.Files(dest));
                Assert.Empty(Directory.GetDirectories(dest));
            }
        }

        [Theory]
        [InlineData("report#", false, "", "Report1.txt|report2.log")]
        [InlineData("report#", true, "", "report2.log")]
        [InlineData("", false, "txt|csv", "Report1.txt|data.csv|sub/notes.txt")]
        [InlineData("report#", false, "txt", "Report1.txt")]
        public void Filters_OnNameAndExtension(string name, bool caseSensitive, string extensions, string expected)
        {
            using (var ui = new Ui())
            {
                foreach (string file in new[] { "Report1.txt", "report2.log", "data.csv", "sub/notes.txt" })
                    ui.Write("s/" + file);
                // rad4 turns the name filter on, rad3 makes it case sensitive and rad5 turns the
                // extension filter on. 'report#' keeps Report1.txt and report2.log unless case
                // matters, 'txt|csv' keeps those extensions at any depth, and both filters
                // together keep only files passing each.
                ui.Check("rad4", name.Length > 0);
                ui.Check("rad3", caseSensitive);
                ui.Get<System.Windows.Forms.TextBox>("ed_filename").Text = name;
                ui.Check("rad5", extensions.Length > 0);
                ui.Get<System.Windows.Forms.TextBox>("ed_extensions").Text = extensions;
                string dest = Path.Combine(ui.Dir, "out");
                ui.Merge(dest, Path.Combine(ui.Dir, "s"));
                Assert.Equal(expected, Ui.Files(dest));
                // A folder is made only for a file that passes the filters.
                Assert.Equal(expected.Contains("sub/"), Directory.Exists(Path.Combine(dest, "sub")));
            }
        }

        [Theory]
        [InlineData("rad6", "x.txt=two", 2, 0)]
        [InlineData("rad7", "x.txt=old", 2, 2)]
        [InlineData("rad8", "x (2).txt=one|x (3).txt=two|x.txt=old", 2, 0)]
        [InlineData("rad9", "x.txt=two", 1, 0)]
        public void SameNames_FollowTheChosenRule(string rule, string expected, int merged, int conflicts)
        {
            using (var ui = new Ui())
            {
                // Destination x.txt is dated 2010, s1's copy 2000 and s2's the time of writing, so
                // rad9 skips s1's older file and lets s2's replace it: one merge, no conflict.
                // rad6 overwrites twice, rad7 keeps the old file and lists both as conflicts, and
                // rad8 keeps all three by numbering the incoming copies in source order.
                File.SetLastWriteTime(ui.Write("out/x.txt", "old"), new DateTime(2010, 1, 1));
                File.SetLastWriteTime(ui.Write("s1/x.txt", "one"), new DateTime(2000, 1, 1));
                ui.Write("s2/x.txt", "two");
                ui.Check(rule);
                string dest = Path.Combine(ui.Dir, "out");
                ui.Merge(dest, Path.Combine(ui.Dir, "s1"), Path.Combine(ui.Dir, "s2"));
                Assert.Equal(expected, string.Join("|", Ui.Files(dest).Split('|').Select(f => f + "=" + File.ReadAllText(Path.Combine(dest, f)))));
                Assert.Equal("Merged: " + merged, ui.Text("txt_filesmerged"));
                Assert.Equal("Conflicts: " + conflicts, ui.Text("txt_errors"));
                Assert.Equal(conflicts, ui.Items("lst_errors").Count);
            }
        }

        [Theory]
        [InlineData("", "s", "Destination folder not found.")]
        [InlineData("out", "", "Source folders not found.")]
        [InlineData("out", "s|missing", "Source folder does not exist: ")]
        [InlineData("s/out", "s", "Deadlock found: ")]
        public void Checks_ListAConflict_AndCopyNothing(string dest, string source, string conflict)
        {
            using (var ui = new Ui())
            {
                ui.Write("s/a.txt");
                string[] sources = source.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                // An empty dest argument leaves the destination box blank. Each case must list
                // exactly one conflict with the expected start, and the test folder still holding
                // only s/a.txt shows no file was copied; 's/out' is refused because the
                // destination lies inside its source.
                ui.Merge(dest.Length > 0 ? Path.Combine(ui.Dir, dest) : "", sources.Select(s => Path.Combine(ui.Dir, s)).ToArray());
                Assert.StartsWith(conflict, (string)Assert.Single(ui.Items("lst_errors")));
                Assert.Equal("Conflicts: 1", ui.Text("txt_errors"));
                Assert.Equal("s/a.txt", Ui.Files(ui.Dir));
            }
        }

        [Fact]
        public void Checks_LetADestinationBesideTheSource_WhoseNameStartsWithIt()
        {
            using (var ui = new Ui())
            {
                ui.Write("s/a.txt");
                // The path s2 begins with the text of the source path s yet is not inside it, so
                // the containment check must compare whole folder names and let this merge run.
                string dest = Path.Combine(ui.Dir, "s2");
                ui.Merge(dest, Path.Combine(ui.Dir, "s"));
                Assert.Empty(ui.Items("lst_errors"));
                Assert.Equal("a.txt", Ui.Files(dest));
            }
        }

        [Fact]
        public void Cancel_StopsTheMergeBeforeAllFilesAreCopied()
        {
            using (var ui = new Ui())
            {
                for (int i = 0; i < 200; i++)
                    ui.Write("s/f" + i + ".txt");
                string dest = Path.Combine(ui.Dir, "out");
                ui.Get<System.Windows.Forms.TextBox>("ed_dest").Text = dest;
                ui.Items("lst_sourcefolders").Add(Path.Combine(ui.Dir, "s"));
                ui.Click("bt_merge");
                // Cancelling only after the first file appears ensures the merge had started; the
                // 1 to 199 range then shows it stopped before all 200 files were copied.
                ui.Until(() => Directory.Exists(dest) && Directory.GetFiles(dest).Length > 0);
                ui.Click("bt_mergecancel", "backgroundWorker1");
                Assert.InRange(Directory.GetFiles(dest).Length, 1, 199);
                Assert.Equal("Cancel", ui.Text("bt_mergecancel"));
            }
        }
    }
}
