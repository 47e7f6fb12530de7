/*
 * Lets the user pick one of the visible batch commands from a drop-down, see its description, and
 * run its text through a script engine. Initialize fills the drop-down and routes the engine's
 * normal and error output to one handler, which appends the text to the read-only output box.
 * Execute needs a connection, writes start, completion or abort lines around the run and shows any
 * exception in a message box.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MaximStyle;
using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;
using TelneVo.Setup;

namespace TelneVo.Extensions.BatchCmds2
{
  public partial class BatchCmds2 : ExtClient
  {
    public override string ID { get { return "BATCHCMDS2"; } }
    public override string Version { get { return "2.0"; } }
    public override string ButtonName { get { return "Batch Commands"; } }

    private readonly Scripting.ScriptEngine m_ScriptEngine = new Scripting.ScriptEngine();

    public BatchCmds2()
    {
      InitializeComponent();
    }

    public override bool Prereq(string id)
    {
      return base.Prereq(id) && AppData.ProgramData.BatchCmds.Visible().NotEmpty();
    }

    public override void Initialize()
    {
      base.Initialize();

      m_ScriptEngine.Debug = false;
      // Normal and error output share one handler, so both appear interleaved in the same box.
      m_ScriptEngine.OutputStringWritten +=
        ScriptEngine_OutputStringWritten;
      m_ScriptEngine.OutputErrorStringWritten +=
        ScriptEngine_OutputStringWritten;

      m_ComboBoxBatchCmd.BeginUpdate();

      m_ComboBoxBatchCmd.Items.Clear();
      m_ComboBoxBatchCmd.Items.AddRange(
        ProgramData.BatchCmds.Visible().ToArray());
      // Selecting index 0 requires at least one visible batch command in the list.
      m_ComboBoxBatchCmd.SelectedIndex = 0;

      m_ComboBoxBatchCmd.EndUpdate();

      // Refreshes the description and the Execute button for the initial selection.
      handleComboBoxBatchCmdSelectedIndexChanged();
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      // Call this after control has been created
      m_TextBoxOutput.SetPrivateMonospaceFont(1f);
    }

    private void handleComboBoxBatchCmdSelectedIndexChanged()
    {
      BatchCmd batchCmd = m_ComboBoxBatchCmd.SelectedItem as BatchCmd;

      m_LabelBatchCmdDesc.Text = (batchCmd != null ? batchCmd.Description : "");
      // Execute stays disabled while nothing is selected.
      m_ButtonExecute.Enabled = (batchCmd != null);
    }

    private void appendOutput(string text)
    {
      m_TextBoxOutput.Text += text;
      m_TextBoxOutput.ScrollToBottom();
    }

    private void writeStdOut(string format, params object[] args)
    {
      // Script output is queued through BestInvokeAsync rather than appended directly, so the
      // append goes through the output control.
      m_TextBoxOutput.BestInvokeAsync(appendOutput,
        MyString.Format(format, args));
    }

    private void ScriptEngine_OutputStringWritten(object sender,
      Scripting.ScriptEngine.OutputEventArgs<string> e)
    {
      writeStdOut(e.Value);
    }

    private void ComboBoxBatchCmd_SelectedIndexChanged(object sender,
      EventArgs e)
    {
      handleComboBoxBatchCmdSelectedIndexChanged();
    }

    private void ButtonExecute_Click(object sender, EventArgs e)
    {
      ClearServerStatusMessage();

      m_TextBoxOutput.Clear();

      if (!IsCmodConnected)
      {
        ErrMsgBox.NotConnException.Show(FindForm(), "Execute");
        return;
      }

      SetServerStatusMessage("Executing...");

      // The busy flag is disposed at the end of the using block, and because exceptions are caught
      // inside it, it is released even when the script fails.
      using (GetServerBusyOneTimeFlag())
      {
        BatchCmd batchCmd = m_ComboBoxBatchCmd.SelectedItem as BatchCmd;

        try
        {
          // The click handler appends directly, without going through writeStdOut.
          appendOutput(MyString.Format("Executing \"{0}\" ...\r\n",
            batchCmd.Name));

          m_ScriptEngine.Execute(batchCmd.Text,
            Scripting.ScriptEngine.SourceCodeKind.Statements);

          appendOutput(MyString.Format("\"{0}\" completed\r\n",
            batchCmd.Name));
        }
        catch (Exception ex)
        {
          appendOutput(MyString.Format("\"{0}\" aborted\r\n",
            batchCmd.Name));

          ErrMsgBox.Show(FindForm(), ex, "Execute",
            TelneVoFontType.Application);
        }
      }

      SetServerStatusMessage("Execution done");
    }
  }
}
