/*
 * Hosts a script editor as a WinForms control. A file box switches the editor between one user
 * script and selectable batch commands, and an execution box runs the editor text in a
 * ScriptEngine. Engine output and error strings flow through writeStdOut and writeStdErr into a
 * StdIOBuffer, which the output box shows. The user script's file name, its MD5 baseline for
 * unsaved-change checks, and a backup of its text and baseline kept while a batch command occupies
 * the editor are shared across the file handlers. Engine output reaches the buffer only after
 * Initialize subscribes to the engine's events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using TelneVo.Library;
using TelneVo.Library.GUI;
using System.IO;
using TelneVo.Resources;
using TelneVo.Scripting;


namespace TelneVo.Extensions.WP12_DEMO
{
    public class WP12_DEMO 
        : ExtClientExtUIDataBased
    {
        /// <summary>
        /// One buffer serves the whole control: the write helpers fill it, the output box displays
        /// it once the constructor links them, and Reset clears it.
        /// </summary>
        Library.StdIOBuffer m_StdIOBuffer = new Library.StdIOBuffer();

        /// <summary>
        /// A single engine lives as long as the control, so variables defined by one Execute remain
        /// for later runs and for the Variables listing.
        /// </summary>
        ScriptEngine m_ScriptEngine = new ScriptEngine();

        /// <summary>
        /// The same encoding is used to read, write and hash scripts; if one of these used another
        /// encoding, unchanged text could hash differently from its baseline.
        /// </summary>
        Encoding m_DefaultEncoding = Encoding.Default;

        /// <summary>
        /// Stays unset until Open or Save As assigns a path; it drives the title and whether Save
        /// is enabled.
        /// </summary>
        String m_UserScriptFileName;

        /// <summary>
        /// MD5 of the editor text as last loaded, saved or restored. Null means no clean baseline,
        /// so any non-empty text counts as unsaved when opening a file.
        /// </summary>
        Byte[] m_UserScriptSourceHashCode;

        /// <summary>
        /// Set when the editor switches from the user script to a batch command, and cleared when
        /// the user script is shown again.
        /// </summary>
        String m_UserScriptCodeBackup;

        /// <summary>
        /// The user script's baseline while a batch command is shown.
        /// </summary>
        Byte[] m_UserScriptSourceHashCodeBackup;

        /// <summary>
        /// Designer container; the layout panels are created with it, and Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Feeds both the window title and the user-script item text in the file box.
        /// </summary>
        String UserScriptTitle 
        {
            get
            {
                // A script with no file name yet is titled "New".
                return m_UserScriptFileName.IsNotMeaningful() ? "New" : m_UserScriptFileName;
            }
        }

        #region Constructor / UI Initialization

        /// <summary>
        /// SetBuffer must follow InitializeComponent, because that is where m_EditorStdOutBox is
        /// created.
        /// </summary>
        public WP12_DEMO()
        {
            InitializeComponent();
            m_EditorStdOutBox.SetBuffer(m_StdIOBuffer);
        }

        public override void Initialize()
        {
            base.Initialize();

            // Each string the engine writes is passed on as it is to the output or error buffer.
            m_ScriptEngine.Debug = true;
            m_ScriptEngine.OutputStringWritten += (_sender, _e) => writeStdOut(_e.Value);
            m_ScriptEngine.OutputErrorStringWritten += (_sender, _e) => writeStdErr(_e.Value);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Layout stays suspended while the title, editor text and banner change, and is
            // applied once at the end.
            SuspendLayout();

            base.OnLoad(e);

            // Runs once at load so the window title, the Save button and the editor match the file
            // box's initial selection. It comes after base.OnLoad.
            handleFileBoxCurrentScriptChanged();

            // The banner and the start-up lines go through the same buffer as script output, so
            // they appear ahead of any run.
            m_ScriptEngine.ShowBanner();
            writeStdOut("\r\n");
            writeStdOut("The source code editor is powered by\r\n" + Resources.Properties.Resources.FASTCOLOREDTEXTBOX_COPYRIGHT + ".\r\n");
            writeStdOut("\r\nReady. Click Help button for more information on scripting.\r\n");
            writeStdOut("========================================\r\n\r\n");
            ResumeLayout(false);
            PerformLayout(); 

            
        }

        #endregion

        #region IO

     
        /// <summary>
        /// With arguments the text is used as a format string, so braces in it are read as placeholders.
        /// </summary>
        void writeStdOut(String format, params Object[] args)
        {
            // The single formatted string is handed to the buffer as a one-element array.
            m_StdIOBuffer.Out = new String[] { format.Format(args) };
        }

        void writeStdErr(String format, params Object[] args)
        {
            // Used by the engine's error event and by the execution error report.
            m_StdIOBuffer.Err = new String[] { format.Format(args) };
        }
        #endregion

        #region Implementation of IExtension

        /// <summary>
        /// &amp;&amp; short-circuits, so Version is read only when the base check passes.
        /// </summary>
        public override bool Prereq(string id)
        {
            // The extension applies only when its Version equals "WP12", compared
            // case-insensitively.
            return base.Prereq(id) && this.Version.InsensitivelyEquals("WP12");
        }




        #endregion


        #region File Mgmt

        /// <summary>
        /// Keeps the editor in step with the file box selection. Example: the user script holds
        /// "x=1" with baseline H. Switching to a batch command stashes "x=1" and H. Switching to
        /// another batch command keeps that stash. Switching back restores "x=1" with H and clears
        /// the stash. Called from the file box event, from OnLoad and after a successful Open.
        /// </summary>
        void handleFileBoxCurrentScriptChanged()
        {
            // ParentForm can be null before the control is placed on a form.
            if (ParentForm != null)
                ParentForm.Text = m_FileBox.IsUserScript ? this.WindowsTitle + " - " + this.UserScriptTitle : this.WindowsTitle;

            if (m_FileBox.IsUserScript)
            {
                // With no file name this reads "New (User Script)". For C:\a.py it reads "C:\a.py
                // (User Script)".
                m_FileBox.UserScriptItemText = UserScriptTitle + " (User Script)";
                // Save stays disabled until the script has a file name, so a new script must go
                // through Save As first.
                m_FileBox.SaveButtonEnabled = m_UserScriptFileName.IsMeaningful();

                if (m_UserScriptCodeBackup != null)
                {
                    m_EditorTextBoxCode.Text = m_UserScriptCodeBackup;
                    // The backup is cleared after restoring so a later switch cannot bring back
                    // stale text.
                    m_UserScriptCodeBackup = null;

                    // The baseline of the unsaved-changes check comes back with the text.
                    m_UserScriptSourceHashCode = m_UserScriptSourceHashCodeBackup;
                }
            }
            else
            {
                m_FileBox.SaveButtonEnabled = false;
                // The user text must be stashed before the batch command replaces it, or it would
                // be lost; a switch from one batch command to another keeps the stash.
                if (m_UserScriptCodeBackup == null)
                {
                    m_UserScriptCodeBackup = m_EditorTextBoxCode.Text;
                    m_UserScriptSourceHashCodeBackup = m_UserScriptSourceHashCode;
                }
                m_EditorTextBoxCode.Text = m_FileBox.SelectedBatchCmd;
                // Batch text has no saved baseline, so its hash is cleared.
                m_UserScriptSourceHashCode = null;
            }
        }

        /// <summary>
        /// Expects m_UserScriptFileName to be set. Save is enabled only when it is, and Save As
        /// assigns it first. Errors end in a message box and are not passed to the caller.
        /// </summary>
        void saveToFile()
        {
            try
            {
                File.WriteAllText(m_UserScriptFileName, m_EditorTextBoxCode.Text, m_DefaultEncoding);
                // The baseline is updated only after the write succeeds. A failed save keeps the
                // old hash, so the text still counts as unsaved.
                m_UserScriptSourceHashCode = m_EditorTextBoxCode.Text.CalcMD5Hash(m_DefaultEncoding);

                this.SetServerStatusMessage("Script file saved");
            }
            catch (Exception ex)
            {
                ErrMsgBox.Show(this.FindForm(), ex, "Save Script File", TelneVoFontType.Satisfied);
            }
        }

        #endregion



        #region UI Event Handlers


        private void FileBox_CurrentScriptChanged(object sender, EventArgs e)
        {
            handleFileBoxCurrentScriptChanged();
        }

        /// <summary>
        /// First guards unsaved text with a prompt, then reads the chosen file. The editor,
        /// baseline and file name change only after the read succeeds.
        /// </summary>
        private void FileBox_OpenClick(object sender, EventArgs e)
        {
            var caption = "Load Script File";

            if (m_EditorTextBoxCode.Text.IsMeaningful())
            {
                // Example: text loaded from a file and left unchanged hashes to the stored
                // baseline, so no prompt appears. One edited character changes the hash and brings
                // up the prompt.
                var sourceHashCode = m_EditorTextBoxCode.Text.CalcMD5Hash(m_DefaultEncoding);

                // Prompt when there is no baseline, or when the current text hashes differently
                // from it. Empty editor text never prompts.
                if (m_UserScriptSourceHashCode.NullOrEmpty() || !m_UserScriptSourceHashCode.SequenceEqual(sourceHashCode))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("Current source code will be lost.");
                    sb.AppendLine();
                    sb.Append("Are you sure you want to continue?");

                    if (!YesNoMsgBox.Show(this.FindForm(), sb.ToString(), caption))
                    {
                        return;
                    }
                }
            }

            using (var dlg = new OpenFileDialog())
            {
                dlg.Title = "Open Script File";
                dlg.Filter = "Script File|*.py";
                dlg.RestoreDirectory = true;
                dlg.Multiselect = false;
                // Cancelling here leaves the editor unchanged, even after the user agreed to lose
                // the text.
                if (dlg.ShowDialog(this.FindForm()) != DialogResult.OK)
                    return;


                try
                {
                    var sourceCode = File.ReadAllText(dlg.FileName, m_DefaultEncoding);

                    // Hashed with the same encoding used for saving, so unchanged text compares
                    // equal later.
                    var sourceHashCode = sourceCode.CalcMD5Hash(m_DefaultEncoding);



                    m_EditorTextBoxCode.Clear();
                    m_EditorTextBoxCode.Text = sourceCode;
                    m_UserScriptSourceHashCode = sourceHashCode;
                    // The path is stored only after the read succeeded, so a failed open keeps the
                    // previous file name.
                    m_UserScriptFileName = dlg.FileName;
                    // The title, the user script's item and Save take the file's name.
                    handleFileBoxCurrentScriptChanged();
                    this.SetServerStatusMessage("Script file loaded");
                }
                catch (Exception ex)
                {
                    ErrMsgBox.Show(this.FindForm(), ex, caption, TelneVoFontType.Satisfied);
                }


            }

        }

        private void FileBox_SaveClick(object sender, EventArgs e)
        {
            saveToFile();
        }

        /// <summary>
        /// Picks a path, marks the user script as current and then writes through saveToFile.
        /// Cancelling the dialog saves nothing.
        /// </summary>
        private void FileBox_SaveAsClick(object sender, EventArgs e)
        {
            using (var dlg = new SaveFileDialog())
            {
                dlg.Title = "Save Script File";
                dlg.Filter = "Script File|*.py";
                dlg.InitialDirectory = FileTool.GetStartUpDirectory();
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes.
                dlg.RestoreDirectory = true;
                dlg.OverwritePrompt = true;

                if (dlg.ShowDialog(this.FindForm()) != DialogResult.OK)
                    return;

                // The file name is set before switching to the user script, so a title built from
                // UserScriptTitle shows the new name.
                m_UserScriptFileName = dlg.FileName;
                m_FileBox.IsUserScript = true;
            }

            saveToFile();
        }

        /// <summary>
        /// Lists the engine's variables one per line. Example: after running "x = 1" the listing
        /// contains "x=1".
        /// </summary>
        private void EditorExecutionBox_VariablesClick(object sender, EventArgs e)
        {
            ClearServerStatusMessage();

            writeStdOut("Variables:\r\n");
            foreach (var item in m_ScriptEngine.Variables)
            {
                writeStdOut("{0}={1}\r\n", item.Key, item.Value);
            }
        }

        /// <summary>
        /// Both snippets run in the same engine as user code, and their print output arrives
        /// through the engine's output event.
        /// </summary>
        private void EditorExecutionBox_ModulesClick(object sender, EventArgs e)
        {
            ClearServerStatusMessage();

            try
            {
                writeStdOut("Imported Modules:\r\n");
                string code = "print(', '.join(sys.modules.keys()))";
                // Statement is the source kind used for these one-line print calls. Execute runs
                // user code with StatementsOrExpressions instead.
                m_ScriptEngine.Execute(code, ScriptEngine.SourceCodeKind.Statement);
                
                writeStdOut("Built-in Modules:\r\n");
                code = "print(', '.join(sys.builtin_module_names))";
                m_ScriptEngine.Execute(code, ScriptEngine.SourceCodeKind.Statement);
            }
            catch
            {
            }
        }

        private void EditorExecutionBox_ResetClick(object sender, EventArgs e)
        {
            // Only the editor and the output buffers are cleared. Engine variables are left as
            // they are.
            m_EditorTextBoxCode.Clear();
            m_StdIOBuffer.Clear(StdIOBufferType.All);

            SetServerStatusMessage("Execution status reset");
        }

        /// <summary>
        /// Runs the whole editor text in the shared engine. The status message moves from
        /// "Executing..." to "Execution done", or to "Execution aborted" if an exception is raised.
        /// </summary>
        private void EditorExecutionBox_ExecuteClick(object sender, EventArgs e)
        {
            SetServerStatusMessage("Executing...");

            try
            {
                // Disposing the flag clears the busy state even when Execute throws.
                using (GetServerBusyOneTimeFlag())
                {
                    m_ScriptEngine.Execute(m_EditorTextBoxCode.Text, ScriptEngine.SourceCodeKind.StatementsOrExpressions);

                    SetServerStatusMessage("Execution done");
                }
            }
            catch (Exception ex)
            {
                // CAPTION is the message box caption, and title is the heading passed with it.
                const String CAPTION = "Execute Script";

                SetServerStatusMessage("Execution aborted");

                const string title = "Script Execution Error";
                // Script runtime errors get a name, location and stack frames. Any other exception
                // shows only its type and message, with no details.
                if (ex is ScriptEngine.RuntimeException)
                {
                    var ree = (ScriptEngine.RuntimeException)ex;

                    var message = new StringBuilder();
                    // Example: Name "NameError" with Message "name 'y' is not defined" gives
                    // "NameError: name 'y' is not defined".
                    message.AppendLineFormat("{0}: {1}", ree.Name, ree.Message);
                    if (ree.StackFrames.NotEmpty())
                    {
                        // Only the innermost listed frame goes into the summary. The NotEmpty
                        // check avoids indexing an empty list.
                        var stackFrame = ree.StackFrames[0];
                        message.AppendLineFormat("(At {0} in {1}, Line {2})",
                            stackFrame.MethodName,
                            stackFrame.FileName,
                            stackFrame.FileLineNumber);
                    }

                    var details = new StringBuilder();
                    details.AppendLine("Stack Frame");
                    details.AppendLine("-----------");
                    int count = 0;
                    // count++ runs lazily, once per frame, as AppendLineRange enumerates. So
                    // indexes start at 0 only on that single pass. {1,10} right-aligns the
                    // description to 10 characters, so "abc" becomes "[0]        abc". Longer text
                    // is not cut.
                    var stackFrames = ree.StackFrames.Select(_stackFrame => "[{0}] {1,10}".Format(count++, _stackFrame.Description));
                    details.AppendLineRange(stackFrames);

                    // The report also goes to the error buffer, so it stays in the output after
                    // the message box closes.
                    writeStdErr(message.ToString());
                    writeStdErr("\r\n");
                    writeStdErr(details.ToString());
                    writeStdErr("\r\n");

                    ErrMsgBox.Show(this.FindForm(),  title, CAPTION, message.ToString(), details.ToString(), TelneVoFontType.Satisfied);

                }
                else
                {
                    // Example: an InvalidOperationException with message "x" shows as
                    // "InvalidOperationException: x".
                    ErrMsgBox.Show(this.FindForm(), title, CAPTION, ex.GetType().Name + ": " + ex.Message, null, TelneVoFontType.Satisfied);

                
                }
            }
        }
      

        #endregion

        /// <summary>
        /// Releases the designer container when disposing is true, then lets the base class finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Top row: the file box in a table with a fixed 81-pixel first column. Below it is a tab
        /// page holding a two-column table: editor over output (67% and 33%) on the left, and the
        /// execution box in a fixed 112-pixel column on the right. The file box and execution box
        /// events are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_EditorTableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_EditorExecutionBox = new TelneVo.Extensions.WP12_DEMO.ExecutionBox();
            this.m_EditorTableLayoutPanelLeft = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_EditorTextBoxCode = new TelneVo.Library.GUI.ColoredTextBox();
            this.m_EditorStdOutBox = new TelneVo.Extensions.WP12_DEMO.StdOutBox();
            this.m_TabControlRoot = new TelneVo.Library.GUI.TabControl();
            this.m_TabPageCodeEditor = new TelneVo.Library.GUI.TabPage();
            this.m_EditorTableLayoutPanelRight = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_TableLayoutPanelTop = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_FileBox = new TelneVo.Extensions.WP12_DEMO.FileBox();
            this.m_TabControlRoot.SuspendLayout();
            this.m_TabPageCodeEditor.SuspendLayout();
            this.m_TableLayoutPanelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_EditorTableLayoutPanelRoot
            // 
            this.m_EditorTableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_EditorTableLayoutPanelRoot.ColumnCount = 2;
            this.m_EditorTableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_EditorTableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 112F));
            this.m_EditorTableLayoutPanelRoot.Controls.Add(this.m_EditorTableLayoutPanelRight, 1, 0);
            this.m_EditorTableLayoutPanelRoot.Controls.Add(this.m_EditorTableLayoutPanelLeft, 0, 0);
            this.m_EditorTableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_EditorTableLayoutPanelRoot.Location = new System.Drawing.Point(3, 3);
            this.m_EditorTableLayoutPanelRoot.Name = "m_EditorTableLayoutPanelRoot";
            this.m_EditorTableLayoutPanelRoot.RowCount = 1;
            this.m_EditorTableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_EditorTableLayoutPanelRoot.Size = new System.Drawing.Size(786, 412);
            this.m_EditorTableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_EditorTableLayoutPanelRight
            // 
            this.m_EditorTableLayoutPanelRight.AutoSize = true;
            this.m_EditorTableLayoutPanelRight.BackColor = System.Drawing.Color.White;
            this.m_EditorTableLayoutPanelRight.ColumnCount = 1;
            this.m_EditorTableLayoutPanelRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_EditorTableLayoutPanelRight.Controls.Add(this.m_EditorExecutionBox, 0, 1);
            this.m_EditorTableLayoutPanelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_EditorTableLayoutPanelRight.Location = new System.Drawing.Point(674, 0);
            this.m_EditorTableLayoutPanelRight.Margin = new System.Windows.Forms.Padding(0);
            this.m_EditorTableLayoutPanelRight.Name = "m_EditorTableLayoutPanelRight";
            this.m_EditorTableLayoutPanelRight.RowCount = 2;
            this.m_EditorTableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.m_EditorTableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_EditorTableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_EditorTableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_EditorTableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_EditorTableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_EditorTableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_EditorTableLayoutPanelRight.Size = new System.Drawing.Size(112, 412);
            this.m_EditorTableLayoutPanelRight.TabIndex = 1;
            // 
            // m_EditorExecutionBox
            // 
            this.m_EditorExecutionBox.Location = new System.Drawing.Point(0, 15);
            this.m_EditorExecutionBox.Margin = new System.Windows.Forms.Padding(0);
            this.m_EditorExecutionBox.Name = "m_EditorExecutionBox";
            this.m_EditorExecutionBox.Size = new System.Drawing.Size(112, 386);
            this.m_EditorExecutionBox.TabIndex = 0;
            this.m_EditorExecutionBox.ExecuteClick += new System.EventHandler(this.EditorExecutionBox_ExecuteClick);
            this.m_EditorExecutionBox.ResetClick += new System.EventHandler(this.EditorExecutionBox_ResetClick);
            this.m_EditorExecutionBox.VariablesClick += new System.EventHandler(this.EditorExecutionBox_VariablesClick);
            this.m_EditorExecutionBox.ModulesClick += new System.EventHandler(this.EditorExecutionBox_ModulesClick);
            // 
            // m_EditorTableLayoutPanelLeft
            // 
            this.m_EditorTableLayoutPanelLeft.BackColor = System.Drawing.Color.White;
            this.m_EditorTableLayoutPanelLeft.ColumnCount = 1;
            this.m_EditorTableLayoutPanelLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_EditorTableLayoutPanelLeft.Controls.Add(this.m_EditorTextBoxCode, 0, 0);
            this.m_EditorTableLayoutPanelLeft.Controls.Add(this.m_EditorStdOutBox, 0, 1);
            this.m_EditorTableLayoutPanelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_EditorTableLayoutPanelLeft.Location = new System.Drawing.Point(0, 0);
            this.m_EditorTableLayoutPanelLeft.Margin = new System.Windows.Forms.Padding(0);
            this.m_EditorTableLayoutPanelLeft.Name = "m_EditorTableLayoutPanelLeft";
            this.m_EditorTableLayoutPanelLeft.RowCount = 2;
            this.m_EditorTableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 67F));
            this.m_EditorTableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.m_EditorTableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_EditorTableLayoutPanelLeft.Size = new System.Drawing.Size(674, 412);
            this.m_EditorTableLayoutPanelLeft.TabIndex = 5;
            // 
            // m_EditorTextBoxCode
            // 
            this.m_EditorTextBoxCode.AutoScroll = true;
            this.m_EditorTextBoxCode.AutoScrollMinSize = new System.Drawing.Size(0, 13);
            this.m_EditorTextBoxCode.BackBrush = null;
            this.m_EditorTextBoxCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_EditorTextBoxCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.m_EditorTextBoxCode.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.m_EditorTextBoxCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_EditorTextBoxCode.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_EditorTextBoxCode.Location = new System.Drawing.Point(0, 0);
            this.m_EditorTextBoxCode.Margin = new System.Windows.Forms.Padding(0);
            this.m_EditorTextBoxCode.Name = "m_EditorTextBoxCode";
            this.m_EditorTextBoxCode.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.m_EditorTextBoxCode.Size = new System.Drawing.Size(674, 276);
            this.m_EditorTextBoxCode.TabIndex = 0;
            this.m_EditorTextBoxCode.TabStop = false;
            this.m_EditorTextBoxCode.WordWrap = true;
            this.m_EditorStdOutBox.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // m_TabControlRoot
            // 
            this.m_TabControlRoot.Controls.Add(this.m_TabPageCodeEditor);
            this.m_TabControlRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TabControlRoot.Font = new System.Drawing.Font("Arial", 9F);
            this.m_TabControlRoot.Location = new System.Drawing.Point(0, 32);
            this.m_TabControlRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TabControlRoot.Name = "m_TabControlRoot";
            this.m_TabControlRoot.SelectedIndex = 0;
            this.m_TabControlRoot.Size = new System.Drawing.Size(800, 448);
            this.m_TabControlRoot.TabIndex = 1;
            // 
            // m_TabPageCodeEditor
            // 
            this.m_TabPageCodeEditor.Controls.Add(this.m_EditorTableLayoutPanelRoot);
            this.m_TabPageCodeEditor.Location = new System.Drawing.Point(4, 26);
            this.m_TabPageCodeEditor.Name = "m_TabPageCodeEditor";
            this.m_TabPageCodeEditor.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageCodeEditor.Size = new System.Drawing.Size(792, 418);
            this.m_TabPageCodeEditor.TabIndex = 0;
            this.m_TabPageCodeEditor.Text = "WP12 DEMO";
            this.m_TabPageCodeEditor.UseVisualStyleBackColor = true;
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelTop, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TabControlRoot, 0, 1);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 2;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(800, 480);
            this.m_TableLayoutPanelRoot.TabIndex = 2;
            // 
            // m_TableLayoutPanelTop
            // 
            this.m_TableLayoutPanelTop.AutoSize = true;
            this.m_TableLayoutPanelTop.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelTop.ColumnCount = 2;
            this.m_TableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.m_TableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelTop.Controls.Add(this.m_FileBox, 1, 0);
            this.m_TableLayoutPanelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelTop.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelTop.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelTop.Name = "m_TableLayoutPanelTop";
            this.m_TableLayoutPanelTop.RowCount = 1;
            this.m_TableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelTop.Size = new System.Drawing.Size(800, 32);
            this.m_TableLayoutPanelTop.TabIndex = 2;
            // 
            // m_FileBox
            // 
            this.m_FileBox.AutoSize = true;
            this.m_FileBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_FileBox.Location = new System.Drawing.Point(81, 0);
            this.m_FileBox.Margin = new System.Windows.Forms.Padding(0);
            this.m_FileBox.Name = "m_FileBox";
            this.m_FileBox.Size = new System.Drawing.Size(719, 32);
            this.m_FileBox.TabIndex = 0;
            this.m_FileBox.TabStop = false;
            this.m_FileBox.CurrentScriptChanged += new System.EventHandler(this.FileBox_CurrentScriptChanged);
            this.m_FileBox.OpenClick += new System.EventHandler(this.FileBox_OpenClick);
            this.m_FileBox.SaveClick += new System.EventHandler(this.FileBox_SaveClick);
            this.m_FileBox.SaveAsClick += new System.EventHandler(this.FileBox_SaveAsClick);
            // 
            // WP12_DEMO
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.DesignedMinSize = new System.Drawing.Size(800, 480);
            this.Name = "WP12_DEMO";
            this.Size = new System.Drawing.Size(800, 480);
            this.m_EditorTableLayoutPanelRoot.ResumeLayout(false);
            this.m_EditorTableLayoutPanelRoot.PerformLayout();
            this.m_EditorTableLayoutPanelRight.ResumeLayout(false);
            this.m_EditorTableLayoutPanelLeft.ResumeLayout(false);
            this.m_EditorTableLayoutPanelLeft.PerformLayout();
            this.m_TabControlRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.m_TableLayoutPanelTop.ResumeLayout(false);
            this.m_TableLayoutPanelTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Created and laid out by InitializeComponent; the handlers assume they exist, so they are
        /// used only after the constructor runs.
        /// </summary>
        private TelneVo.Library.GUI.TableLayoutPanel m_EditorTableLayoutPanelRoot;
        private TelneVo.Library.GUI.TableLayoutPanel m_EditorTableLayoutPanelRight;
        private TelneVo.Library.GUI.TableLayoutPanel m_EditorTableLayoutPanelLeft;
        private ColoredTextBox m_EditorTextBoxCode;
        private TelneVo.Library.GUI.TabControl m_TabControlRoot;
        private TelneVo.Library.GUI.TabPage m_TabPageCodeEditor;
        private StdOutBox m_EditorStdOutBox;
        private ExecutionBox m_EditorExecutionBox;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelTop;
        private FileBox m_FileBox;


    }
}
