using System;
using System.Windows.Forms;
using Attendance.BLL;
using ElvaRio.Data.OleDb;

namespace Attendance
{
    static class Program
    {
        /// <summary>
        /// The start in the order the code implies: the Access database named by msAccess_db, its
        /// structure, the server clock and the settings, then the login and the main window. Log
        /// off (Application.Restart) starts the program again through here.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            GlobalResources.Connection = new OleDbDBConnection(GlobalResources.ConnectionString);
            ElvaRio.WinForms.Globals.DbStrcuture = new OleDbStructure(new OleDbKeywords(), GlobalResources.ConnectionString);
            new ChangeDBStructure().UpdateStructure();
            GlobalResources.GetServerDateTime = new GetServerDateTime();
            GlobalResources.GetServerDateTime.GetDateTime();
            GlobalResources.DbAppSetting = new DbAppSetting();
            GlobalResources.DbAppSetting.loadData();
            // Windows always has this key, which the trial check and the USB import open to write;
            // Mono's registry starts empty.
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Control Panel\International").Close();
            if (new frmLogin().ShowDialog() == DialogResult.OK)
                Application.Run(new FrmMain());
        }
    }
}
