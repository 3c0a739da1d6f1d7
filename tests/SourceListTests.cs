/*
 * Checks how the main window fills and edits its list of source folders: adding the subfolders of
 * a picked folder, dropping folders on the list or on the window, and selecting and removing
 * entries. The workers behind the buttons are started or awaited by name, so each assertion sees
 * the finished list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ookii.Dialogs;
using Xunit;

namespace FolderMerger16.Tests
{
    public class SourceListTests
    {
        [Fact]
        public void AddSourceFolder_AddsEachFirstLevelSubfolderOnce_Sorted()
        {
            using (var ui = new Ui())
            {
                foreach (string name in new[] { "c", "a", "b/deep" })
                    Directory.CreateDirectory(Path.Combine(ui.Dir, name));
                // b is listed beforehand, so it must not be added twice, and b/deep lies a level
                // too low to be added at all.
                ui.Items("lst_sourcefolders").Add(Path.Combine(ui.Dir, "b"));
                var texts = new List<string>();
                // Captions are recorded as they change, because the button's 'Adding..' text is
                // gone once the worker ends.
                ui.Get<Button>("bt_sourceparentfolder").TextChanged += (s, e) => texts.Add(ui.Text("bt_sourceparentfolder"));
                // What the folder dialog hands on when the user picks ui.Dir.
                ui.Form.sfbd = new VistaFolderBrowserDialog { SelectedPath = ui.Dir };
                var worker = ui.Get<System.ComponentModel.BackgroundWorker>("bw_sourcefolders");
                worker.RunWorkerAsync();
                ui.Until(() => !worker.IsBusy);
                Assert.Equal(new[] { "a", "b", "c" }.Select(n => Path.Combine(ui.Dir, n)), ui.Items("lst_sourcefolders").Cast<string>());
                Assert.Contains("Adding.. (2)", texts);
                Assert.Equal(ui.Dir, ui.Form.lastSourceDir);
            }
        }

        [Fact]
        public void Drop_AddsDirectoriesOnly_AndNoneTwice()
        {
            using (var ui = new Ui())
            {
                string a = Directory.CreateDirectory(Path.Combine(ui.Dir, "a")).FullName;
                string file = ui.Write("f.txt");
                // The drop holds a twice, a plain file and the test folder; only the two folders
                // stay, once each, with the test folder first since its path is a prefix of a's.
                var data = new DataObject(DataFormats.FileDrop, new[] { a, file, a, ui.Dir });
                ui.Call("lst_sourcefolders_DragDrop", ui.Form, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal(new[] { ui.Dir, a }, ui.Items("lst_sourcefolders").Cast<string>());

                // Dropped on the window outside the list.
                string b = Directory.CreateDirectory(Path.Combine(ui.Dir, "b")).FullName;
                // A drop on the window must first be accepted as Copy by the drag-enter handler;
                // then b is added and the repeated a is left out.
                var onForm = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { b, a }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
                ui.Call("Form1_DragEnter", ui.Form, onForm);
                Assert.Equal(DragDropEffects.Copy, onForm.Effect);
                ui.Call("Form1_DragDrop", ui.Form, onForm);
                Assert.Equal(new[] { ui.Dir, a, b }, ui.Items("lst_sourcefolders").Cast<string>());
            }
        }

        [Fact]
        public void SelectAll_SelectNone_RemoveSelected()
        {
            using (var ui = new Ui())
            {
                ListBox list = ui.Get<ListBox>("lst_sourcefolders");
                list.Items.AddRange(new object[] { "a", "b", "c" });
                ui.Click("bt_source_selectall", "bw_srcselall");
                Assert.Equal(3, list.SelectedItems.Count);
                ui.Click("bt_source_selectnone");
                Assert.Empty(list.SelectedItems);
                list.SetSelected(0, true);
                list.SetSelected(2, true);
                // Removing items 0 and 2 leaves b, and the list is expected to be enabled again
                // once the worker ends.
                ui.Click("bt_removesourceselected", "bw_srcremoveselected");
                Assert.Equal(new[] { "b" }, list.Items.Cast<string>());
                Assert.True(list.Enabled);
            }
        }
    }
}
