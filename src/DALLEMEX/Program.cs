using System;
using System.Windows.Forms;

namespace DALLEMEX
{
    static class Program
    {
        /// <summary>
        /// The licensee whose name the main window shows.
        /// </summary>
        public static License license = new License();

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new DALLEMEXMainform());
        }
    }
}
