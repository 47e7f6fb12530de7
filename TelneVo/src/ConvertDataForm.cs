/*
 * Lets the user convert one data file into another supported format. Picking an input file calls
 * updateSourceType, which detects the format from the file header and stores it in
 * InputDataFileDescriptor. That descriptor is the dialog's only record of a convertible input, so
 * it must be refreshed whenever the input path changes. Convert checks the descriptor, picks
 * either a new folder or the chosen directory, and hands both descriptors and paths to
 * DataLoad.Convert. It then lists the files that were read and written in a monospace message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TelneVo.Library;
using TelneVo.Resources;
using TelneVo.Setup;

namespace TelneVo
{
    /// <summary>
    /// Dialog that converts one measurement data file into another supported format and lists the
    /// files read and written.
    /// </summary>
    public class ConvertDataForm : TelneVo.Library.GUI.TelneVoFormBase
    {
        /// <summary>
        /// Container that InitializeComponent passes to each TableLayoutPanel; Dispose releases it.
        /// </summary>
        private IContainer components;
        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel1;
        private TelneVo.Library.GUI.GroupBox groupBox1;
        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Read-only; shows the detected Type, or the reason no type was detected.
        /// </summary>
        private System.Windows.Forms.TextBox m_TextBoxSourceType;
        /// <summary>
        /// Read-only and out of the tab order, so only the browse button and OnLoad change the
        /// input path.
        /// </summary>
        private TelneVo.Library.GUI.PathTextBox m_PathTextBoxInputFile;
        private MaximStyle.MaximButton m_ButtonBrowseInputFile;
        private TelneVo.Library.GUI.GroupBox groupBox2;
        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// DropDownList style, so only the Type strings added in the constructor can be selected.
        /// </summary>
        private TelneVo.Library.GUI.ComboBox m_ComboBoxTargetType;
        private TelneVo.Library.GUI.PathTextBox m_PathTextBoxOutputDirectory;
        private MaximStyle.MaximButton m_ButtonBrowseOutputDirecotry;
        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel4;
        private MaximStyle.MaximButton m_ButtonClose;
        private MaximStyle.MaximButton m_ButtonConvert;
        /// <summary>
        /// Starts checked, so by default Convert writes into a new folder and asks no question.
        /// </summary>
        private TelneVo.Library.GUI.CheckBox m_CheckBoxCreateNewFolder;

        /// <summary>
        /// Written only by updateSourceType. Null means the current input cannot be converted.
        /// </summary>
        private DataFileDescriptor InputDataFileDescriptor { get; set; }

        private string InputFilePath
        {
            get { return m_PathTextBoxInputFile.FullPath; }
            set { m_PathTextBoxInputFile.Text = value; }
        }

        private DataFileDescriptor OutputDataFileDescriptor
        {
            // The combo holds descriptor Type strings, so the selection is mapped back to a
            // descriptor and the setter selects by Type.
            get { return DataFileDescriptor.MatchType(m_ComboBoxTargetType.SelectedItem as string); }
            // The value must not be null, because its Type is read to make the selection.
            set { m_ComboBoxTargetType.SelectedItem = value.Type; }
        }

        private string OutputDirectory
        {
            get { return m_PathTextBoxOutputDirectory.FullPath; }
            set { m_PathTextBoxOutputDirectory.Text = value; }
        }

        public ConvertDataForm()
        {
            // The combo exists only after InitializeComponent, so it is filled afterwards.
            InitializeComponent();
            // Items are Type strings, in the order of AllDescriptors.
            m_ComboBoxTargetType.Items.AddRange(DataFileDescriptor.AllDescriptors.Select(desc => desc.Type).ToArray());
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // With NoDataFile set, the path is left empty, so the source type stays blank until a
            // file is picked.
            if (AppData.UserConfigs.ProgramOpts.NoDataFile)
            {
                InputFilePath = "";
            }
            else
            {
                InputFilePath = AppData.UserConfigs.ProgramOpts.DataAbsolutePath;
            }
            // Must run before the target default below, which compares against the descriptor it
            // sets.
            updateSourceType();
            // The default target always differs from the detected source. With no usable input the
            // descriptor is null, so the target falls back to Xls.
            if (InputDataFileDescriptor == DataFileDescriptor.Xls)
            {
                OutputDataFileDescriptor = DataFileDescriptor.EncZip2;
            }
            else
            {
                OutputDataFileDescriptor = DataFileDescriptor.Xls;
            }
            // The output starts in the startup directory, not in the input file's folder.
            OutputDirectory = FileTool.GetStartUpDirectory();
        }

        /// <summary>
        /// Checks run in order: empty path, missing file, unrecognised header. For example, an
        /// existing file with an unknown header shows "Not Supported" and leaves the descriptor
        /// null.
        /// </summary>
        private void updateSourceType()
        {
            // Each failure clears the descriptor so that Convert refuses to run, and the text box
            // says why.
            if (StringExtension.IsNotMeaningful(InputFilePath))
            {
                InputDataFileDescriptor = null;
                m_TextBoxSourceType.Text = "";
                return;
            }
            if (!File.Exists(InputFilePath))
            {
                InputDataFileDescriptor = null;
                m_TextBoxSourceType.Text = "File Not Found";
                return;
            }
            // The format is recognised from the file's header, not from its extension.
            InputDataFileDescriptor = DataFileDescriptor.MatchFileHeader(InputFilePath);
            if (InputDataFileDescriptor == null)
            {
                m_TextBoxSourceType.Text = "Not Supported";
                return;
            }
            m_TextBoxSourceType.Text = InputDataFileDescriptor.Type;
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ButtonBrowseInputFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "Select Input File";
                dialog.InitialDirectory = FileTool.GetStartUpDirectory();
                // Restores the process's current directory after the dialog closes.
                dialog.RestoreDirectory = true;
                // OpenFileDialog expects description/pattern pairs separated by "|", so the
                // filters are joined with that character.
                dialog.Filter = StringArrayExtension.Join(DataFileDescriptor.FileFilters, "|");
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The source type is refreshed only after a file is accepted. Cancelling keeps the
                // previous input and its type.
                InputFilePath = dialog.FileName;
            }
            updateSourceType();
        }

        private void ButtonBrowseOutputDirecotry_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // Reset clears any earlier settings, so each browse starts from the startup
                // directory rather than the current output directory.
                dialog.Reset();
                dialog.SelectedPath = FileTool.GetStartUpDirectory();
                dialog.ShowNewFolderButton = true;
                dialog.Description = "Select a directory where you want to place conversion output.";
                // Cancelling leaves OutputDirectory unchanged.
                if (TelneVo.Library.GUI.FolderBrowserDialogExtension.ShowDialogEx(dialog, this) != DialogResult.OK)
                {
                    return;
                }
                OutputDirectory = dialog.SelectedPath;
            }
        }

        private void ButtonConvert_Click(object sender, EventArgs e)
        {
            // Both buttons stay disabled while converting so the dialog cannot be closed or
            // started twice. The finally block turns them back on on every exit, including a
            // declined prompt.
            m_ButtonConvert.Enabled = false;
            m_ButtonClose.Enabled = false;
            string caption = "Convert Data";
            try
            {
                if (InputDataFileDescriptor == null)
                {
                    // A null descriptor covers three cases: an empty path, a missing file, or an
                    // unrecognised header.
                    throw Exceptions.New<InvalidOperationException>("Input data file is missing.", new object[0]);
                }
                string outputPath;
                // The checkbox chooses which of the two output paths below is taken.
                if (m_CheckBoxCreateNewFolder.Checked)
                {
                    // A fresh folder under the chosen directory means nothing existing is
                    // replaced, so no confirmation is asked.
                    outputPath = FileTool.CreateTempDirectory(OutputDirectory);
                }
                else
                {
                    // Same target type as the source, written back into the source folder, would
                    // overwrite the input file. Only this branch can do that, because a new folder
                    // never holds the input.
                    if (OutputDataFileDescriptor == InputDataFileDescriptor && FileTool.SamePath(Path.GetDirectoryName(InputFilePath), OutputDirectory))
                    {
                        // Thrown before the prompt, so the user is never asked to confirm a
                        // conversion that would overwrite the input.
                        throw Exceptions.New<InvalidOperationException>("Cannot overwrite an input data file.", new object[0]);
                    }
                    // {0} is the output directory and {1} the input path.
                    string question = MyString.Format("Files in \"{0}\" might be overwritten to conversion output of \"{1}\".", new object[] { OutputDirectory, InputFilePath });
                    question += "\r\n\r\nAre you sure you want to continue?";
                    if (!TelneVo.Library.GUI.YesNoMsgBox.Show(this, question, caption, (string)null))
                    {
                        // Returning here still runs the finally block, so the buttons come back
                        // on.
                        return;
                    }
                    // Files are written straight into the chosen directory, possibly over existing
                    // ones.
                    outputPath = OutputDirectory;
                }

                // Left unassigned here. The out parameters of DataLoad.Convert fill both arrays
                // before they are read.
                string[] inputFiles;
                string[] outputFiles;
                // Reports, through the out arrays, the files it read and wrote. Those arrays are
                // used only for the summary below.
                DataLoad.Convert(InputDataFileDescriptor, InputFilePath, OutputDataFileDescriptor, outputPath, out inputFiles, out outputFiles);

                StringBuilder summary = new StringBuilder();
                summary.AppendLine("Input File:          " + FileTool.GetRelativePath(InputFilePath, true));
                foreach (string file in inputFiles)
                {
                    // Names are left-aligned in 20 columns so that the sizes line up in the
                    // monospace box. For example, "a.xls" is followed by 15 spaces. Longer names
                    // push the size column to the right.
                    summary.AppendFormat("    {0,-20}", Path.GetFileName(file));
                    summary.AppendLine();
                }
                // A blank line separates the input list from the output section.
                summary.AppendLine();
                summary.AppendLine("Output Directory:    " + FileTool.GetRelativePath(outputPath, true));
                summary.AppendLine("Output File(s):");
                foreach (string file in outputFiles)
                {
                    // Uses the same 20-column name field as the input list, followed by one space
                    // and the size text. "N3" is the .NET numeric format with three decimals.
                    summary.AppendFormat("    {0,-20} {1}", Path.GetFileName(file), FileTool.GetFileSizeString(file, "N3"));
                    summary.AppendLine();
                }

                // The monospace font and FixedWidth keep the padded columns of the summary
                // aligned.
                using (TelneVo.Library.GUI.InfoMsgBox msgBox = new TelneVo.Library.GUI.InfoMsgBox(TelneVoFontType.PrivateMonospace))
                {
                    msgBox.Caption = caption;
                    msgBox.Message = "Data file conversion successfully done.";
                    msgBox.Description = summary.ToString();
                    msgBox.FixedWidth = true;
                    msgBox.Show(this);
                }
            }
            catch (Exception ex)
            {
                // Both the validation errors thrown above and conversion failures end up in this
                // one error box.
                TelneVo.Library.GUI.ErrMsgBox.Show(this, ex, caption, TelneVoFontType.CalteRel);
            }
            finally
            {
                // Runs after success, error or a declined prompt alike.
                m_ButtonConvert.Enabled = true;
                m_ButtonClose.Enabled = true;
            }
        }

        /// <summary>
        /// Releases the container holding the TableLayoutPanels before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a one-column outer table with three rows: the Source group, the Destination
        /// group, and a row with the checkbox, Convert and Close. A fourth row at 100% takes up any
        /// spare height. Each group uses a three-column table: a 150-pixel type column, a
        /// stretching path column and a 30-pixel browse button. The click handlers for all four
        /// buttons are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tableLayoutPanel1 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.groupBox1 = new TelneVo.Library.GUI.GroupBox();
            this.tableLayoutPanel2 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_TextBoxSourceType = new System.Windows.Forms.TextBox();
            this.m_PathTextBoxInputFile = new TelneVo.Library.GUI.PathTextBox();
            this.m_ButtonBrowseInputFile = new MaximStyle.MaximButton();
            this.groupBox2 = new TelneVo.Library.GUI.GroupBox();
            this.tableLayoutPanel3 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_ComboBoxTargetType = new TelneVo.Library.GUI.ComboBox();
            this.m_PathTextBoxOutputDirectory = new TelneVo.Library.GUI.PathTextBox();
            this.m_ButtonBrowseOutputDirecotry = new MaximStyle.MaximButton();
            this.tableLayoutPanel4 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_ButtonClose = new MaximStyle.MaximButton();
            this.m_ButtonConvert = new MaximStyle.MaximButton();
            this.m_CheckBoxCreateNewFolder = new TelneVo.Library.GUI.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.BackColor = Color.White;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(624, 187);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.BackgroundColor = Color.White;
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(3, 9, 3, 3);
            this.groupBox1.Size = new Size(618, 70);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Source";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.BackColor = Color.White;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label2, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.m_TextBoxSourceType, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.m_PathTextBoxInputFile, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.m_ButtonBrowseInputFile, 2, 1);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(3, 23);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.Size = new Size(612, 44);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Location = new Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(144, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Source Type";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Fill;
            this.label2.Location = new Point(153, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(426, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Input File";
            // 
            // m_TextBoxSourceType
            // 
            this.m_TextBoxSourceType.Dock = DockStyle.Fill;
            this.m_TextBoxSourceType.Location = new Point(3, 18);
            this.m_TextBoxSourceType.Name = "m_TextBoxSourceType";
            this.m_TextBoxSourceType.ReadOnly = true;
            this.m_TextBoxSourceType.Size = new Size(144, 21);
            this.m_TextBoxSourceType.TabIndex = 0;
            this.m_TextBoxSourceType.TabStop = false;
            // 
            // m_PathTextBoxInputFile
            // 
            this.m_PathTextBoxInputFile.Dock = DockStyle.Fill;
            this.m_PathTextBoxInputFile.Location = new Point(153, 18);
            this.m_PathTextBoxInputFile.Name = "m_PathTextBoxInputFile";
            this.m_PathTextBoxInputFile.ReadOnly = true;
            this.m_PathTextBoxInputFile.Size = new Size(426, 21);
            this.m_PathTextBoxInputFile.TabIndex = 0;
            this.m_PathTextBoxInputFile.TabStop = false;
            // 
            // m_ButtonBrowseInputFile
            // 
            this.m_ButtonBrowseInputFile.Location = new Point(585, 18);
            this.m_ButtonBrowseInputFile.Name = "m_ButtonBrowseInputFile";
            this.m_ButtonBrowseInputFile.Size = new Size(24, 23);
            this.m_ButtonBrowseInputFile.TabIndex = 0;
            this.m_ButtonBrowseInputFile.TabStop = false;
            this.m_ButtonBrowseInputFile.Text = "...";
            this.m_ButtonBrowseInputFile.UseVisualStyleBackColor = true;
            this.m_ButtonBrowseInputFile.Click += new EventHandler(this.ButtonBrowseInputFile_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.BackgroundColor = Color.White;
            this.groupBox2.Controls.Add(this.tableLayoutPanel3);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new Point(3, 79);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(3, 9, 3, 3);
            this.groupBox2.Size = new Size(618, 70);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Destination";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.BackColor = Color.White;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.label4, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.m_ComboBoxTargetType, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.m_PathTextBoxOutputDirectory, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.m_ButtonBrowseOutputDirecotry, 2, 1);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(3, 23);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.Size = new Size(612, 44);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Fill;
            this.label3.Location = new Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(144, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "Target Type";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = DockStyle.Fill;
            this.label4.Location = new Point(153, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(426, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "Output Directory";
            // 
            // m_ComboBoxTargetType
            // 
            this.m_ComboBoxTargetType.Dock = DockStyle.Fill;
            this.m_ComboBoxTargetType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_ComboBoxTargetType.FormattingEnabled = true;
            this.m_ComboBoxTargetType.Location = new Point(3, 18);
            this.m_ComboBoxTargetType.Name = "m_ComboBoxTargetType";
            this.m_ComboBoxTargetType.ReadOnlyTextField = false;
            this.m_ComboBoxTargetType.Size = new Size(144, 23);
            this.m_ComboBoxTargetType.TabIndex = 0;
            this.m_ComboBoxTargetType.TabStop = false;
            this.m_ComboBoxTargetType.TextAlign = HorizontalAlignment.Left;
            this.m_ComboBoxTargetType.TextAlignDropDownList = HorizontalAlignment.Left;
            // 
            // m_PathTextBoxOutputDirectory
            // 
            this.m_PathTextBoxOutputDirectory.Dock = DockStyle.Fill;
            this.m_PathTextBoxOutputDirectory.Location = new Point(153, 18);
            this.m_PathTextBoxOutputDirectory.Name = "m_PathTextBoxOutputDirectory";
            this.m_PathTextBoxOutputDirectory.ReadOnly = true;
            this.m_PathTextBoxOutputDirectory.Size = new Size(426, 21);
            this.m_PathTextBoxOutputDirectory.TabIndex = 0;
            this.m_PathTextBoxOutputDirectory.TabStop = false;
            // 
            // m_ButtonBrowseOutputDirecotry
            // 
            this.m_ButtonBrowseOutputDirecotry.Dock = DockStyle.Fill;
            this.m_ButtonBrowseOutputDirecotry.Location = new Point(585, 18);
            this.m_ButtonBrowseOutputDirecotry.Name = "m_ButtonBrowseOutputDirecotry";
            this.m_ButtonBrowseOutputDirecotry.Size = new Size(24, 23);
            this.m_ButtonBrowseOutputDirecotry.TabIndex = 0;
            this.m_ButtonBrowseOutputDirecotry.TabStop = false;
            this.m_ButtonBrowseOutputDirecotry.Text = "...";
            this.m_ButtonBrowseOutputDirecotry.UseVisualStyleBackColor = true;
            this.m_ButtonBrowseOutputDirecotry.Click += new EventHandler(this.ButtonBrowseOutputDirecotry_Click);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.BackColor = Color.White;
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel4.Controls.Add(this.m_ButtonClose, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.m_ButtonConvert, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.m_CheckBoxCreateNewFolder, 0, 0);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Location = new Point(3, 155);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new Size(618, 30);
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // m_ButtonClose
            // 
            this.m_ButtonClose.Dock = DockStyle.Fill;
            this.m_ButtonClose.Location = new Point(541, 3);
            this.m_ButtonClose.Name = "m_ButtonClose";
            this.m_ButtonClose.Size = new Size(74, 24);
            this.m_ButtonClose.TabIndex = 2;
            this.m_ButtonClose.Text = "Close";
            this.m_ButtonClose.UseVisualStyleBackColor = true;
            this.m_ButtonClose.Click += new EventHandler(this.ButtonClose_Click);
            // 
            // m_ButtonConvert
            // 
            this.m_ButtonConvert.Dock = DockStyle.Fill;
            this.m_ButtonConvert.Location = new Point(461, 3);
            this.m_ButtonConvert.Name = "m_ButtonConvert";
            this.m_ButtonConvert.Size = new Size(74, 24);
            this.m_ButtonConvert.TabIndex = 1;
            this.m_ButtonConvert.Text = "Convert";
            this.m_ButtonConvert.UseVisualStyleBackColor = true;
            this.m_ButtonConvert.Click += new EventHandler(this.ButtonConvert_Click);
            // 
            // m_CheckBoxCreateNewFolder
            // 
            this.m_CheckBoxCreateNewFolder.AutoSize = true;
            this.m_CheckBoxCreateNewFolder.Checked = true;
            this.m_CheckBoxCreateNewFolder.CheckState = CheckState.Checked;
            this.m_CheckBoxCreateNewFolder.Dock = DockStyle.Fill;
            this.m_CheckBoxCreateNewFolder.Location = new Point(3, 6);
            this.m_CheckBoxCreateNewFolder.Margin = new Padding(3);
            this.m_CheckBoxCreateNewFolder.Name = "m_CheckBoxCreateNewFolder";
            this.m_CheckBoxCreateNewFolder.Size = new Size(452, 21);
            this.m_CheckBoxCreateNewFolder.TabIndex = 0;
            this.m_CheckBoxCreateNewFolder.TabStop = false;
            this.m_CheckBoxCreateNewFolder.Text = "Create New Folder";
            this.m_CheckBoxCreateNewFolder.UseVisualStyleBackColor = true;
            // 
            // ConvertDataForm
            // 
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(624, 187);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "ConvertDataForm";
            this.Text = "Convert Data";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
