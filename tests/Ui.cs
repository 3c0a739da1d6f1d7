using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FolderMerger16.Tests
{
    /// <summary>
    /// Opens the real main window on the test's thread, as Program does, in a fresh temporary
    /// folder, and drives it through its own handlers and workers.
    /// </summary>
    internal sealed class Ui : IDisposable
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        public readonly Form1 Form;
        public readonly string Dir;

        /// <param name="beforeStart">Runs in the new folder before the window is made.</param>
        public Ui(Action<Ui> beforeStart = null)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Dir = Path.Combine(Path.GetTempPath(), "fm-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            FromExplorer = "";
            if (beforeStart != null)
                beforeStart(this);
            Form = new Form1();
            Form.Show();
            Application.DoEvents();
        }

        /// <summary>Program.projFromExplorer, the project path given on the command line.</summary>
        public static string FromExplorer
        {
            get { return (string)ProgramField.GetValue(null); }
            set { ProgramField.SetValue(null, value); }
        }

        private static readonly FieldInfo ProgramField = typeof(Form1).Assembly.GetType("FolderMerger16.Program").GetField("projFromExplorer");

        public T Get<T>(string field)
        {
            return (T)typeof(Form1).GetField(field, Members).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(Form1).GetMethod(method, Members).Invoke(Form, args);
        }

        /// <summary>Runs a button's Click handler and waits until the worker it starts is done.</summary>
        public void Click(string button, string worker = null)
        {
            Call(button + "_Click", Form, EventArgs.Empty);
            if (worker != null)
                Until(() => !Get<BackgroundWorker>(worker).IsBusy);
        }

        public void Check(string control, bool value = true)
        {
            Control c = Get<Control>(control);
            c.GetType().GetProperty("Checked").SetValue(c, value);
        }

        public bool IsChecked(string control)
        {
            Control c = Get<Control>(control);
            return (bool)c.GetType().GetProperty("Checked").GetValue(c);
        }

        public string Text(string control)
        {
            return Get<Control>(control).Text;
        }

        public ListBox.ObjectCollection Items(string list)
        {
            return Get<ListBox>(list).Items;
        }

        public void Until(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed.TotalSeconds < 60, "timed out");
                Application.DoEvents();
                Thread.Sleep(1);
            }
        }

        /// <summary>Clicks the named button of the next message box, on whichever thread shows it.</summary>
        public static void Answer(string button)
        {
            new Thread(() =>
            {
                for (int i = 0; i < 6000; i++, Thread.Sleep(10))
                {
                    Form box = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null)
                    {
                        box.BeginInvoke(new MethodInvoker(() => box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick()));
                        return;
                    }
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>Writes a file under the test folder, making its folders, and returns its path.</summary>
        public string Write(string relative, string text = "x")
        {
            string path = Path.Combine(Dir, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>The files below a folder, relative and sorted, joined by '|'.</summary>
        public static string Files(string dir)
        {
            return string.Join("|", Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Select(f => f.Substring(dir.Length + 1)).OrderBy(f => f, StringComparer.Ordinal));
        }

        /// <summary>Sets the destination and the sources, then merges and waits for the end.</summary>
        public void Merge(string dest, params string[] sources)
        {
            Get<TextBox>("ed_dest").Text = dest;
            foreach (string source in sources)
                Items("lst_sourcefolders").Add(source);
            Click("bt_merge", "backgroundWorker1");
        }

        public static string ProjectXml(string dest, bool autostart, params string[] sources)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><settings><dest>" + dest + "</dest><rad1>False</rad1><rad2>True</rad2><rad3>True</rad3><rad4>True</rad4><rad5>True</rad5>"
                + "<rad6>True</rad6><rad7>False</rad7><rad8>False</rad8><rad9>False</rad9><showdestonend>False</showdestonend><autostartmerge>" + autostart + "</autostartmerge>"
                + "<filtername>a*</filtername><filterext>txt</filterext><autowinminimize>False</autowinminimize>"
                + string.Concat(sources.Select(s => "<sourcefolder>" + s + "</sourcefolder>")) + "</settings>";
        }

        public void Dispose()
        {
            Form.help.Dispose();
            Form.Dispose();
            Directory.Delete(Dir, true);
        }
    }
}
