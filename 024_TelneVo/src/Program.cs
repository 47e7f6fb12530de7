// The program's entry point: the main window on the user configurations of this run.
using System;
using System.Windows.Forms;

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

            Application.Run(new MainForm());
        }
    }
}
