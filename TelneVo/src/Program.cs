// The program's entry point: the main window on the user configurations of this run, or the
// release tool when the command line gives a release configuration.
using System;
using System.Windows.Forms;

using TelneVo.Library;
using TelneVo.Release;
using TelneVo.Setup;
using TelneVo.User;

namespace TelneVo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The first use loads the saved user configurations and reads this run's command line
            // into ExecParams, before the main window reads them.
            UserConfigCollection userconfigs = AppData.UserConfigs;

            // CONFIG=... runs the release tool on the command line's settings, publishing this
            // program unless MAINASSEMBLYSOURCEFILEPATH names another; it closes itself when done.
            if (userconfigs.ExecParams["CONFIG"].IsMeaningful())
            {
                Application.Run(new ReleaseForm { AutoClose = true, MainAssemblySourceFilePath = userconfigs.ExecParams["MAINASSEMBLYSOURCEFILEPATH"] ?? typeof(Program).Assembly.Location });
                return;
            }//if

            // The handle is made before the window is shown: Mono records a control's thread only
            // once its handle is made, and Load runs within that when the window is first shown,
            // so the startup worker's Invoke calls would otherwise run on the worker's thread.
            MainForm mainForm = new MainForm();
            IntPtr handle = mainForm.Handle;

            Application.Run(mainForm);
        }
    }
}
