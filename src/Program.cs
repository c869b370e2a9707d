/*
 * Creates the main form hidden. On first run, with no saved picture list, it initializes the
 * settings, defaults the folder to My Pictures, saves them and shows the form modally. It then
 * runs the message loop with no main form.
 */
using System;
using System.Windows.Forms;
using MultiPaper.Properties;

namespace MultiPaper
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(true);
            var frm = new MainForm();
            frm.Hide();
            if (Settings.Default.CurrentPicturePaths == null)
            {
                Settings.Default.CurrentPicturePaths = new System.Collections.Specialized.StringCollection();
                if (string.IsNullOrEmpty(Settings.Default.FolderPath))
                {
                    Settings.Default.FolderPath = System.Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                }
                Settings.Default.Save();
                frm.ShowDialog();
                // A form closed during this first-run dialog ends the program without entering the
                // message loop.
                if (frm.IsDisposed)
                {
                    // 設定画面を開いたまま終了した
                    return;
                }
            }
            // Without a form argument, the loop runs until Application.Exit is called.
            Application.Run();
        }
    }
}
