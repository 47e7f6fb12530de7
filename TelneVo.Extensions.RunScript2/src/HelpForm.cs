// Help of the Run Script panel: how the panel runs Python scripts and how scripts reach the
// program.
using System;
using System.Windows.Forms;

namespace TelneVo.Extensions.RunScript2
{
  public partial class HelpForm : Form
  {
    #region Constants

    /// <summary>
    /// Lines end in \r\n because the multiline TextBox breaks lines only there. The key column
    /// lines up only under the fixed-width font and the word wrap set off in the designer.
    /// </summary>
    private const string HelpText =
      "Scripts are Python (IronPython 3.4). All code runs in one session: variables and imports\r\n" +
      "stay from one execution to the next.\r\n" +
      "\r\n" +
      "Code Editor\r\n" +
      "  Open, Save, Save As   Load or store the script as a .py file\r\n" +
      "  Reset                 Clear the editor and the output; the variables stay\r\n" +
      "  Execute               Execute the source code in the editor\r\n" +
      "  Variables             Print out all variables of the script scope to stdout\r\n" +
      "  Modules               Print out the modules of the script scope to stdout\r\n" +
      "  User Buffer           Open a form which shows the User Buffer status\r\n" +
      "\r\n" +
      "Console\r\n" +
      "  Enter                 Execute the input as a single line\r\n" +
      "  Alt+Enter             Start a new line and wrap your text in the input\r\n" +
      "  Alt+Up, Alt+Down      Search the input history backward, forward\r\n" +
      "  Code Kind             Statement, or Expression to print out its value\r\n" +
      "  Echo                  Echo stdin to stdout\r\n" +
      "  Auto Trim             Trim the end of each input line\r\n" +
      "\r\n" +
      "The program\r\n" +
      "  Scripts reach the program's classes through clr, e.g.\r\n" +
      "    from TelneVo.Setup import AppData\r\n" +
      "    cmod = AppData.CmodComm         # the command module\r\n" +
      "    data = AppData.ProgramData      # the device data: registers and bits\r\n" +
      "  Other .NET assemblies: import clr; clr.AddReference(\"System.Windows.Forms\")\r\n" +
      "  The Python modules at hand are the built-in ones (sys, time, math, ...).\r\n";

    #endregion

    #region Constructors

    public HelpForm()
    {
      InitializeComponent();
      // Set after InitializeComponent, which creates m_TextBox.
      m_TextBox.Text = HelpText;
    }

    #endregion
  }
}
