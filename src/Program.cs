/*
 * Stores the first command-line argument in projFromExplorer, then runs Form1 on an STA thread.
 */
namespace FolderMerger16
{
    using System;
    using System.Windows.Forms;

    internal static class Program
    {
        public static string projFromExplorer = "";

        [STAThread]
        private static void Main()
        {
            string[] commandLineArgs = Environment.GetCommandLineArgs();
            try
            {
                if (commandLineArgs.Length >= 1)
                {
                    // Index 0 of GetCommandLineArgs is the program path, so index 1 is the first
                    // argument; any exception is swallowed and projFromExplorer stays empty.
                    projFromExplorer = commandLineArgs[1];
                }
            }
            catch
            {
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
