using System;
using System.Windows.Forms;

namespace ProfileModuleManager
{
    /// <summary>
    /// Standard Windows Forms entry point; STAThread is required for dialogs such as the folder
    /// browser.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
