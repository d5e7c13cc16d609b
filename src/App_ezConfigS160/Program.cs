using System;
using System.Windows.Forms;
using ez_Config;

namespace App_ezConfigS160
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

            // The main window opens only behind a valid registration.
            LogForm logForm = new LogForm();
            logForm.ShowDialog();
            if (logForm.OKClicked && logForm.isValid)
            {
                Application.Run(new MainForm());
            }
        }
    }
}
