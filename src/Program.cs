using System;
using System.Windows.Forms;

namespace SWL31_UT
{
    static class Program
    {
        /// <summary>
        /// Entry point of the application. A settings file named on the command line is opened by
        /// Form1_Load.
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
