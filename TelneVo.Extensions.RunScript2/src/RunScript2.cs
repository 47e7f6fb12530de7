/*
 * Hosts a script editor tab and an interactive console tab that share one ScriptEngine session and
 * one StdIOBuffer. Engine output events, status text and console echoes all go into that buffer,
 * which the constructor hands to both the editor's output box and the console output view.
 * Switching the file box between the user script and a reference entry stashes and restores the
 * editor text along with its MD5 hash, and Open compares that hash to decide whether to ask before
 * discarding text. Console history walks the buffer's stdin entries with a counter, saving the
 * half-typed line on the first step back.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TelneVo.Extensions;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;
using TelneVo.Scripting;
using System.IO;

namespace TelneVo.Extensions.RunScript2
{
  public partial class RunScript2 : ExtClient
  {
    #region Constants

    /// <summary>
    /// Prefixed to echoed console input, so entering "x = 1" with echo on writes "&gt;&gt;&gt; x =
    /// 1" plus a newline to stdout.
    /// </summary>
    private const string ConsoleInputPrompt = ">>> ";

    #endregion

    #region Properties

    /// <summary>
    /// Falls back to "New" while no meaningful file name is set; it feeds both the window title and
    /// the file box's user-script item text.
    /// </summary>
    private string UserScriptTitle
    {
      get
      {
        return m_UserScriptFileName.IsNotMeaningful()
               ? "New" : m_UserScriptFileName;
      }
    }

    public override string ID { get { return "RUNSCRIPT2"; } }
    public override string Version { get { return "2.0"; } }
    public override string ButtonName { get { return "Run Script"; } }

    #endregion

    #region Implementation

    /// <summary>
    /// Target of Save; it is set only by Open and Save As, and the Save button stays disabled in
    /// user-script mode until it is meaningful.
    /// </summary>
    private string m_UserScriptFileName;
    /// <summary>
    /// MD5 of the text as last loaded or saved, hashed with m_DefaultEncoding; null or empty means
    /// there is no baseline, so Open always asks before replacing meaningful text.
    /// </summary>
    private byte[] m_UserScriptSourceHashCode;
    /// <summary>
    /// User editor text stashed while a reference script is shown; null means nothing is stashed,
    /// and it is restored and cleared on return to the user script.
    /// </summary>
    private string m_UserScriptCodeBackup;
    private byte[] m_UserScriptSourceHashCodeBackup;
    /// <summary>
    /// History position: 0 is the line being typed, and n (n &gt;= 1) shows the stdin entry read
    /// with index n - 1.
    /// </summary>
    private int m_ConsoleInputHistory;

    /// <summary>
    /// One buffer backs both the editor output box and the console output, so output from either
    /// tab appears in both views.
    /// </summary>
    private StdIOBuffer m_StdIOBuffer = new StdIOBuffer();

    /// <summary>
    /// Editor and console run code through this single engine instance, and the Variables button
    /// reads its state.
    /// </summary>
    private ScriptEngine m_ScriptEngine = new ScriptEngine();
    /// <summary>
    /// Used for reading, writing and hashing alike, so a hash taken at load or save matches a later
    /// hash of unchanged text.
    /// </summary>
    private System.Text.Encoding m_DefaultEncoding = System.Text.Encoding.Default;

    #endregion

    #region Constructors

    /// <summary>
    /// The buffer can be handed to the views only after InitializeComponent has created them.
    /// </summary>
    public RunScript2()
    {
      /// Initialize components.
      /// 
      InitializeComponent();
      m_EditorStdOutBox.SetBuffer(m_StdIOBuffer);
      m_ConsoleOutput.SetStdIOBuffer(m_StdIOBuffer);
    }

    #endregion

    #region Initializers

    public override void Initialize()
    {
      base.Initialize();

      /// Prepare script engine session.
      /// 
      m_ScriptEngine.Debug = true;

      // Routes script print output and error output into the shared buffer; nothing the engine
      // writes reaches the views before these subscriptions.
      m_ScriptEngine.OutputStringWritten += ScriptEngine_OutputStringWritten;
      m_ScriptEngine.OutputErrorStringWritten += ScriptEngine_OutputErrorStringWritten;
    }

    protected override void OnLoad(EventArgs e)
    {
      SuspendLayout();
      base.OnLoad(e);

      // Syncs the window title, the Save button and the editor text with the file box's initial
      // selection before the banner is written.
      handleFileBoxCurrentScriptChanged();
      
      /// This method will show the banner that how's the system running.
      /// 
      m_ScriptEngine.ShowBanner();
      //
      /// Just to change the line so that main clients can see their desired
      /// command lines that they typed, product by this method.
      /// 
      writeStdOut("\r\n");
      writeStdOut("The source code editor is powered by\r\n" + TelneVo.Resources.Properties.Resources.FASTCOLOREDTEXTBOX_COPYRIGHT + ".\r\n");
      writeStdOut("\r\nReady. Click Help button for more information on scripting.\r\n");
      writeStdOut("========================================\r\n\r\n");

      ResumeLayout(false);
      PerformLayout();
    }

    /// <summary>
    /// Formats with MyString.Format and hands the result to the buffer's stdout as a single entry;
    /// writeStdErr does the same for stderr.
    /// </summary>
    private void writeStdOut(string format, params object[] args)
    {
      m_StdIOBuffer.Out = new string[] { MyString.Format(format, args) };
    }

    private void writeStdErr(string format, params object[] args)
    {
      m_StdIOBuffer.Err = new string[] { MyString.Format(format, args) };
    }

    #endregion

    #region Event handling

    #region RunScript2 Base

    /// <summary>
    /// Example: in user-script mode with no file chosen, the item reads "New (User Script)" and
    /// Save is disabled, leaving Save As as the way to pick a file.
    /// </summary>
    private void handleFileBoxCurrentScriptChanged()
    {
      if (ParentForm != null)
      {
        ParentForm.Text = m_FileBox.IsUserScript
               ? WindowsTitle + " - " + UserScriptTitle
               : WindowsTitle;
      }

      if (m_FileBox.IsUserScript)
      {
        // Update.
        m_FileBox.UserScriptItemText = UserScriptTitle + " (User Script)";
        m_FileBox.SaveButtonEnabled = m_UserScriptFileName.IsMeaningful();

        // The stashed text comes back with its unsaved-change baseline.
        if (m_UserScriptCodeBackup != null)
        {
          m_EditorTextBoxCode.Text = m_UserScriptCodeBackup;
          m_UserScriptCodeBackup = null;
          m_UserScriptSourceHashCode = m_UserScriptSourceHashCodeBackup;
        }
      }
      else
      {
        // Reference.           
        m_FileBox.SaveButtonEnabled = false;

        // Switching to a reference script stashes the user text with its hash and drops the
        // hash, so an Open from here prompts for any non-empty reference text.
        if (m_UserScriptCodeBackup == null)
        {
          m_UserScriptCodeBackup = m_EditorTextBoxCode.Text;
          m_UserScriptSourceHashCodeBackup = m_UserScriptSourceHashCode;
        }
        // The selected reference text replaces the editor content, and the hash is cleared because
        // that text has no saved baseline.
        m_EditorTextBoxCode.Text = m_FileBox.SelectedBatchCmd;
        m_UserScriptSourceHashCode = null;
      }
    }

    /// <summary>
    /// The hash is recomputed only after a successful write, so a failed save keeps the old
    /// baseline and Open still treats the text as unsaved.
    /// </summary>
    private void saveToFile()
    {
      try
      {
        File.WriteAllText(m_UserScriptFileName, m_EditorTextBoxCode.Text, m_DefaultEncoding);
        m_UserScriptSourceHashCode = m_EditorTextBoxCode.Text.CalcMD5Hash(m_DefaultEncoding);
        SetServerStatusMessage("Script file saved");
      }
      catch (Exception error)
      {
        ErrMsgBox.Show(FindForm(), error, "Save Script File");
      }
    }

    #endregion

    #region ScriptEngine:OutputStringWritten

    private void ScriptEngine_OutputStringWritten(object sender, ScriptEngine.OutputEventArgs<string> e)
    {
      writeStdOut(e.Value);
    }

    private void ScriptEngine_OutputErrorStringWritten(object sender, ScriptEngine.OutputEventArgs<string> e)
    {
      writeStdErr(e.Value);
    }

    #endregion

    #region TabControl:Selected

    /// <summary>
    /// The file box is shown only while the first tab, the code editor, is selected.
    /// </summary>
    private void TabControlRoot_Selected(object sender, TabControlEventArgs e)
    {
      ClearServerStatusMessage();
      m_FileBox.Visible = m_TabControlRoot.SelectedIndex == 0;
    }

    #endregion

    #region TabPageConsole:Selected

    private void TabPageConsole_Selected(object sender, EventArgs e)
    {
      m_ConsoleInput.Focus();
    }

    #endregion

    #region ButtonHelp:Click

    private void ButtonHelp_Click(object sender, EventArgs e)
    {
      ClearServerStatusMessage();
      using (HelpForm helpForm = new HelpForm())
      {
        helpForm.Text = WindowsTitle + " Help";
        helpForm.ShowDialog(ParentForm);
      }
    }

    #endregion

    #region FileBox events

    private void FileBox_CurrentScriptChanged(object sender, EventArgs e)
    {
      handleFileBoxCurrentScriptChanged();
    }

    /// <summary>
    /// Example: with a file just loaded and left unedited, the hashes match and the dialog opens
    /// without asking; after any edit, or while reference text is shown, the user is asked to
    /// confirm first.
    /// </summary>
    private void FileBox_OpenClick(object sender, EventArgs e)
    {

      const string title = "Load Script File";

      if (m_EditorTextBoxCode.Text.IsMeaningful())
      {

        byte[] srcHashCode = m_EditorTextBoxCode.Text.CalcMD5Hash(m_DefaultEncoding);

        if (m_UserScriptSourceHashCode.NullOrEmpty() ||
            !m_UserScriptSourceHashCode.SequenceEqual(srcHashCode))
        {

          string message = "Current source code will be lost.";
          message += "\r\n\r\nAre you sure you want to continue?";

          if (!YesNoMsgBox.Show(FindForm(), message, title))
          {
            return;
          }

        }      
      }

      using (OpenFileDialog dialog = new OpenFileDialog())
      {
        dialog.Title = "Open Script File";
        dialog.Filter = "Script File|*.py";
        dialog.RestoreDirectory = true;
        dialog.Multiselect = false;

        if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
        {
          return;
        }

        try
        {

          // The hash is taken from the text as read, before it goes into the editor, and becomes
          // the new unsaved-change baseline.
          string text = File.ReadAllText(dialog.FileName, m_DefaultEncoding);
          byte[] hashCode = text.CalcMD5Hash(m_DefaultEncoding);

          // Clear all undo and redo cache.
          m_EditorTextBoxCode.Clear();

          // Load from file.
          m_EditorTextBoxCode.Text = text;
          m_UserScriptSourceHashCode = hashCode;

          // Update.
          m_UserScriptFileName = dialog.FileName;

          // Open is enabled only on the user script, which now has a file name to save to.
          m_FileBox.SaveButtonEnabled = true;

          // Same title rule as handleFileBoxCurrentScriptChanged, repeated because Open does not
          // pass through that method.
          if (ParentForm != null)
          {
            ParentForm.Text = m_FileBox.IsUserScript
                   ? WindowsTitle + " - " + UserScriptTitle
                   : WindowsTitle;
          }

          SetServerStatusMessage("Script file loaded");
          
        }
        catch (Exception error)
        {
          ErrMsgBox.Show(FindForm(), error, title);
        }
      }
    }

    private void FileBox_SaveClick(object sender, EventArgs e)
    {
      saveToFile();
    }

    /// <summary>
    /// Cancelling returns before anything changes; otherwise the chosen path and user-script mode
    /// are set before saveToFile writes to that path.
    /// </summary>
    private void FileBox_SaveAsClick(object sender, EventArgs e)
    {
      using (SaveFileDialog dialog = new SaveFileDialog())
      {
        dialog.Title = "Save Script File";
        dialog.Filter = "Script File|*.py";
        dialog.InitialDirectory = global::TelneVo.Library.FileTool.GetStartUpDirectory();
        dialog.RestoreDirectory = true;
        dialog.OverwritePrompt = true;

        if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
        {
          return;
        }

        m_UserScriptFileName = dialog.FileName;
        m_FileBox.IsUserScript = true;
      }

      saveToFile();
    }

    #endregion

    #region EditorExecutionBox:VariablesClick

    /// <summary>
    /// Casts the engine's Variables to Dictionary&lt;string, object&gt; and writes one "name=value"
    /// line per entry.
    /// </summary>
    private void EditorExecutionBox_VariablesClick(object sender, EventArgs e)
    {
      ClearServerStatusMessage();
      writeStdOut("Variables:\r\n");
      foreach (var item in (Dictionary<string, object>)m_ScriptEngine.Variables)
      {
        writeStdOut("{0}={1}\r\n", item.Key, item.Value);
      }
    }

    #endregion

    #region EditorExecutionBox:ModulesClick

    /// <summary>
    /// Each print goes through the engine's output event, so the lists land in stdout under their
    /// headings.
    /// </summary>
    private void EditorExecutionBox_ModulesClick(object sender, EventArgs e)
    {
      ClearServerStatusMessage();
      try
      {
        
        writeStdOut("Imported Modules:\r\n");
        // These commands refer to sys directly, which the engine's session imports. Any
        // failure is swallowed, leaving just the heading lines.
        string cmd = "print(', '.join(sys.modules.keys()))";
        m_ScriptEngine.Execute(cmd, ScriptEngine.SourceCodeKind.StatementsOrExpressions);

        writeStdOut("Built-in Modules:\r\n");
        string cmdbi = "print(', '.join(sys.builtin_module_names))";
        m_ScriptEngine.Execute(cmdbi, ScriptEngine.SourceCodeKind.StatementsOrExpressions);
        
      }
      catch
      { }
    }

    #endregion

    #region EditorExecutionBox:ResetClick

    /// <summary>
    /// Clears all buffer streams, stdin included, which also empties the console history; the
    /// engine session itself is left as it is, so variables it holds survive.
    /// </summary>
    private void EditorExecutionBox_ResetClick(object sender, EventArgs e)
    {
      m_EditorTextBoxCode.Clear();
      m_StdIOBuffer.Clear(StdIOBufferType.All);

      SetServerStatusMessage("Execution status reset");
    }

    #endregion

    #region EditorExecutionBox:ExecuteClick

    /// <summary>
    /// The busy flag is disposed when the using block exits, whether the run succeeds or throws.
    /// </summary>
    private void EditorExecutionBox_ExecuteClick(object sender, EventArgs e)
    {
      SetServerStatusMessage("Executing...");
      try
      {
        using (GetServerBusyOneTimeFlag())
        {
          m_ScriptEngine.Execute(m_EditorTextBoxCode.Text, ScriptEngine.SourceCodeKind.StatementsOrExpressions);
          SetServerStatusMessage("Execution done");
        }
      }
      catch (Exception error)
      {

        SetServerStatusMessage("Execution aborted");

        const string title = "Execute Script";
        string message = "Script Execution Error";

        // For script runtime errors, the summary takes the name and message plus the location of
        // the first stack frame, and the details list every frame; both go to stderr and to the
        // error dialog.
        if (error is ScriptEngine.RuntimeException)
        {

          ScriptEngine.RuntimeException scriptingError = (ScriptEngine.RuntimeException)error;

          StringBuilder dialogMessage = new StringBuilder();
          dialogMessage.AppendLineFormat("{0}: {1}", scriptingError.Name,
                                                     scriptingError.Message);

          if (scriptingError.StackFrames.NotEmpty())
          {

            ScriptEngine.RuntimeException.StackFrame stackFrame = scriptingError.StackFrames[0];

            dialogMessage.AppendLineFormat("(At {0} in {1}, Line {2})",
                                           stackFrame.MethodName,
                                           stackFrame.FileName,
                                           stackFrame.FileLineNumber);

          }

          StringBuilder dialogInnerMessage = new StringBuilder();
          dialogInnerMessage.AppendLine("Stack Frame");
          dialogInnerMessage.AppendLine("-----------");
          int count = 0;

          // count is incremented as AppendLineRange enumerates the frames, so frames are numbered
          // from [0] in order, and each description is right-aligned to a width of 10.
          var stackFramesStr = scriptingError.StackFrames.Select(_stackFrame => MyString.Format("[{0}] {1,10}", count++, _stackFrame.Description));
          dialogInnerMessage.AppendLineRange(stackFramesStr);


          writeStdErr(dialogMessage.ToString());
          writeStdErr("\r\n");
          writeStdErr(dialogInnerMessage.ToString());
          writeStdErr("\r\n");

          ErrMsgBox.Show(FindForm(), message, title,
                                 dialogMessage.ToString(),
                                 dialogInnerMessage.ToString());

        }
        else
        {
          ErrMsgBox.Show(FindForm(), message, title, error.GetType().Name + ": " + error.Message, null);
        }
      }
    }

    #endregion

    #region ConsoleInput:InputEngaged

    /// <summary>
    /// The code is added to stdin before it runs, so even failing input becomes a history entry.
    /// </summary>
    private void ConsoleInput_InputEngaged(object sender, EventArgs e)
    {
      ClearServerStatusMessage();
      using (GetServerBusyOneTimeFlag())
      {
        
        string code = m_ConsoleInput.Code;
        // Each entry is one input line, and the history handlers read this stream back.
        m_StdIOBuffer.In = new string[] { code };

        if (m_ConsoleInput.EchoStdIn)
        {
          m_StdIOBuffer.Out = new string[] { ConsoleInputPrompt + code + Environment.NewLine };
        }

        try
        {
          // Calculate result, if any.
          dynamic result = m_ScriptEngine.Execute(code, m_ConsoleInput.CodeKind);
          //
          // The result could be null when statements are executed. Simply write it
          // to stdout if it's 1) not null; and 2) an expression was entered.
          //
          if (result != null && m_ConsoleInput.CodeKind == ScriptEngine.SourceCodeKind.Expression)
          {
            writeStdOut(Convert.ToString(result) + Environment.NewLine);
          }
        }
        catch (Exception error)
        {
          writeStdErr("{0}: {1}\r\n", error.GetType().Name, error.Message);
        }
      }
    }

    #endregion

    #region ConsoleInput:InputSearchBackward

    /// <summary>
    /// Each step back moves one entry further; past the last entry the counter is clamped and the
    /// input is left unchanged. Example: with 3 entries and the counter at 3, a fourth press sets
    /// it to 4, clamps it back to 3, and returns.
    /// </summary>
    private void ConsoleInput_InputSearchBackward(object sender, EventArgs e)
    {

      m_ConsoleInputHistory++;

      int countMaxElements = m_StdIOBuffer.CountElements(StdIOBufferType.In);

      if (m_ConsoleInputHistory > countMaxElements)
      {
        m_ConsoleInputHistory = countMaxElements;
        return;
      }

      // The line being typed is saved on the first step back only, so later steps cannot overwrite
      // it.
      if (m_ConsoleInputHistory == 1)
      {
        m_ConsoleInputCodeBackup = m_ConsoleInput.Code;
      }

      m_ConsoleInput.Code = m_StdIOBuffer.ElementAt(StdIOBufferType.In, m_ConsoleInputHistory - 1, true);

    }

    #endregion

    #region ConsoleInput:InputSearchForward

    /// <summary>
    /// Holds the line typed before browsing started; forward browsing restores it on reaching
    /// position 0.
    /// </summary>
    private string m_ConsoleInputCodeBackup = null;
    private void ConsoleInput_InputSearchForward(object sender, EventArgs e)
    {

      // Below 0 the counter is clamped and nothing changes; reaching exactly 0 puts back the saved
      // line instead of a history entry.
      m_ConsoleInputHistory--;

      if (m_ConsoleInputHistory < 0)
      {
        m_ConsoleInputHistory = 0;
        return;
      }

      if (m_ConsoleInputHistory == 0)
      {
        m_ConsoleInput.Code = m_ConsoleInputCodeBackup;
        return;
      }

      m_ConsoleInput.Code = m_StdIOBuffer.ElementAt(StdIOBufferType.In, m_ConsoleInputHistory - 1, true);
    }

    #endregion

    #region ConsoleOutput:ClearClick

    /// <summary>
    /// Only stdout and stderr are cleared; stdin is kept, so the console history survives.
    /// </summary>
    private void ConsoleOutput_ClearClick(object sender, EventArgs e)
    {
      m_StdIOBuffer.Clear(StdIOBufferType.OutAndErr);
      SetServerStatusMessage("stdout and stderr cleared");
    }

    #endregion

    #endregion
  }
}
