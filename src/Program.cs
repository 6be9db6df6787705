using System;
using System.Windows.Forms;

namespace Tree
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
            Application.SetCompatibleTextRenderingDefault(false);
            // Heap animations run on this thread and hold its message loop while they play.
            Application.Run(new Form1());
        }
    }
}
