namespace TelneVo.Extensions.RegExplorer2
{
    partial class RegExplorer2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new TelneVo.Library.GUI.TabControl();
            this.tabPageAll = new System.Windows.Forms.TabPage();
            this.m_TableLayoutPanelAll = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_SplitContainerAll = new System.Windows.Forms.SplitContainer();
            this.slaveTreeViewAll = new SlaveTreeView();
            this.m_RegisterGridViewAll = new RegisterGridView();
            this.tabPagePort = new System.Windows.Forms.TabPage();
            this.m_TableLayoutPanelPortRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_TableLayoutPanelPortTop = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_PathTextBoxCSVFile = new TelneVo.Library.GUI.PathTextBox();
            this.buttonExport = new MaximStyle.MaximButton();
            this.buttonImport = new MaximStyle.MaximButton();
            this.buttonNew = new MaximStyle.MaximButton();
            this.buttonView = new MaximStyle.MaximButton();
            this.buttonClear = new MaximStyle.MaximButton();
            this.buttonReload = new MaximStyle.MaximButton();
            this.m_SplitContainerPort = new System.Windows.Forms.SplitContainer();
            this.slaveTreeViewPort = new SlaveTreeView();
            this.m_RegisterGridViewPort = new RegisterGridView();
            this.tabPageSearch = new System.Windows.Forms.TabPage();
            this.m_TableLayoutPanelSearchRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.tableLayoutPanel1 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.tableLayoutPanel2 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_TextBoxFindWhat = new System.Windows.Forms.TextBox();
            this.m_SlaveSelectButton = new SlaveSelectButton();
            this.tableLayoutPanel3 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.buttonFind = new MaximStyle.MaximButton();
            this.groupBoxFindOptions = new TelneVo.Library.GUI.GroupBox();
            this.tableLayoutPanelFindOptions = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_CheckBoxMatchCase = new MaximStyle.MaximCheckBox();
            this.checkBoxMatchWholeWord = new MaximStyle.MaximCheckBox();
            this.m_SplitContainerSearch = new System.Windows.Forms.SplitContainer();
            this.slaveTreeViewSearch = new SlaveTreeView();
            this.m_RegisterGridViewSearch = new RegisterGridView();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStripSave = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripPortation = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deselectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl.SuspendLayout();
            this.tabPageAll.SuspendLayout();
            this.m_TableLayoutPanelAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_SplitContainerAll)).BeginInit();
            this.m_SplitContainerAll.Panel1.SuspendLayout();
            this.m_SplitContainerAll.Panel2.SuspendLayout();
            this.m_SplitContainerAll.SuspendLayout();
            this.tabPagePort.SuspendLayout();
            this.m_TableLayoutPanelPortRoot.SuspendLayout();
            this.m_TableLayoutPanelPortTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_SplitContainerPort)).BeginInit();
            this.m_SplitContainerPort.Panel1.SuspendLayout();
            this.m_SplitContainerPort.Panel2.SuspendLayout();
            this.m_SplitContainerPort.SuspendLayout();
            this.tabPageSearch.SuspendLayout();
            this.m_TableLayoutPanelSearchRoot.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBoxFindOptions.SuspendLayout();
            this.tableLayoutPanelFindOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_SplitContainerSearch)).BeginInit();
            this.m_SplitContainerSearch.Panel1.SuspendLayout();
            this.m_SplitContainerSearch.Panel2.SuspendLayout();
            this.m_SplitContainerSearch.SuspendLayout();
            this.contextMenuStripSave.SuspendLayout();
            this.contextMenuStripPortation.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageAll);
            this.tabControl.Controls.Add(this.tabPagePort);
            this.tabControl.Controls.Add(this.tabPageSearch);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Font = new System.Drawing.Font("Arial", 9F);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(800, 480);
            this.tabControl.TabIndex = 2;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.TabControl_SelectedIndexChanged);
            // 
            // tabPageAll
            // 
            this.tabPageAll.Controls.Add(this.m_TableLayoutPanelAll);
            this.tabPageAll.Location = new System.Drawing.Point(4, 26);
            this.tabPageAll.Name = "tabPageAll";
            this.tabPageAll.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAll.Size = new System.Drawing.Size(792, 450);
            this.tabPageAll.TabIndex = 1;
            this.tabPageAll.Text = "All";
            this.tabPageAll.UseVisualStyleBackColor = true;
            // 
            // m_TableLayoutPanelAll
            // 
            this.m_TableLayoutPanelAll.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelAll.ColumnCount = 1;
            this.m_TableLayoutPanelAll.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelAll.Controls.Add(this.m_SplitContainerAll, 0, 0);
            this.m_TableLayoutPanelAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelAll.Location = new System.Drawing.Point(3, 3);
            this.m_TableLayoutPanelAll.Name = "m_TableLayoutPanelAll";
            this.m_TableLayoutPanelAll.RowCount = 1;
            this.m_TableLayoutPanelAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelAll.Size = new System.Drawing.Size(786, 444);
            this.m_TableLayoutPanelAll.TabIndex = 1;
            // 
            // m_SplitContainerAll
            // 
            this.m_SplitContainerAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SplitContainerAll.IsSplitterFixed = true;
            this.m_SplitContainerAll.Location = new System.Drawing.Point(3, 3);
            this.m_SplitContainerAll.Name = "m_SplitContainerAll";
            this.m_SplitContainerAll.Panel1.Controls.Add(this.slaveTreeViewAll);
            this.m_SplitContainerAll.Panel2.Controls.Add(this.m_RegisterGridViewAll);
            this.m_SplitContainerAll.Size = new System.Drawing.Size(780, 438);
            this.m_SplitContainerAll.SplitterDistance = 200;
            this.m_SplitContainerAll.TabIndex = 3;
            // 
            // slaveTreeViewAll
            // 
            this.slaveTreeViewAll.AutoSize = true;
            this.slaveTreeViewAll.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.slaveTreeViewAll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.slaveTreeViewAll.ContextMenuEnabled = true;
            this.slaveTreeViewAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slaveTreeViewAll.Location = new System.Drawing.Point(0, 0);
            this.slaveTreeViewAll.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.slaveTreeViewAll.Name = "slaveTreeViewAll";
            this.slaveTreeViewAll.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.slaveTreeViewAll.RegisterListView = this.m_RegisterGridViewAll;
            this.slaveTreeViewAll.Size = new System.Drawing.Size(200, 438);
            this.slaveTreeViewAll.TabIndex = 2;
            // 
            // m_RegisterGridViewAll
            // 
            this.m_RegisterGridViewAll.AllowToggleShowingBits = false;
            this.m_RegisterGridViewAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RegisterGridViewAll.Location = new System.Drawing.Point(0, 0);
            this.m_RegisterGridViewAll.Margin = new System.Windows.Forms.Padding(0);
            this.m_RegisterGridViewAll.Name = "registerGridViewAll";
            this.m_RegisterGridViewAll.RowSortOrder = System.Windows.Forms.SortOrder.None;
            this.m_RegisterGridViewAll.ShowingGroup = null;
            this.m_RegisterGridViewAll.Size = new System.Drawing.Size(576, 438);
            this.m_RegisterGridViewAll.SortColumnIndex = 0;
            this.m_RegisterGridViewAll.TabIndex = 1;
            this.m_RegisterGridViewAll.ValueEditable = false;
            this.m_RegisterGridViewAll.ContextMenuOpening += new System.ComponentModel.CancelEventHandler(this.registerGridView_ContextMenuOpening);
            this.m_RegisterGridViewAll.ContextMenuItemPrompt += new System.EventHandler<System.ComponentModel.CancelEventArgs>(this.registerGridView_ContextMenuItemPrompt);
            this.m_RegisterGridViewAll.SelectionChanged += new System.EventHandler(this.RegisterGridView_SelectionChanged);
            this.m_RegisterGridViewAll.DataSourceEditStarted += new System.EventHandler(this.registerGridView_DataSourceEditStarted);
            this.m_RegisterGridViewAll.DataSourceEditCompleted += new System.EventHandler(this.RegisterGridView_DataSourceEditCompleted);
            this.m_RegisterGridViewAll.ShowBitsPropertyChanged += new System.EventHandler(this.RegisterGridView_ShowBitsPropertyChanged);
            // 
            // tabPagePort
            // 
            this.tabPagePort.Controls.Add(this.m_TableLayoutPanelPortRoot);
            this.tabPagePort.Location = new System.Drawing.Point(4, 26);
            this.tabPagePort.Name = "tabPagePort";
            this.tabPagePort.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePort.Size = new System.Drawing.Size(792, 450);
            this.tabPagePort.TabIndex = 0;
            this.tabPagePort.Text = "Import/Export";
            this.tabPagePort.UseVisualStyleBackColor = true;
            // 
            // m_TableLayoutPanelPortRoot
            // 
            this.m_TableLayoutPanelPortRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelPortRoot.ColumnCount = 1;
            this.m_TableLayoutPanelPortRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelPortRoot.Controls.Add(this.m_TableLayoutPanelPortTop, 0, 0);
            this.m_TableLayoutPanelPortRoot.Controls.Add(this.m_SplitContainerPort, 0, 1);
            this.m_TableLayoutPanelPortRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelPortRoot.Location = new System.Drawing.Point(3, 3);
            this.m_TableLayoutPanelPortRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelPortRoot.Name = "m_TableLayoutPanelPortRoot";
            this.m_TableLayoutPanelPortRoot.RowCount = 2;
            this.m_TableLayoutPanelPortRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelPortRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelPortRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelPortRoot.Size = new System.Drawing.Size(786, 444);
            this.m_TableLayoutPanelPortRoot.TabIndex = 0;
            // 
            // m_TableLayoutPanelPortTop
            // 
            this.m_TableLayoutPanelPortTop.AutoSize = true;
            this.m_TableLayoutPanelPortTop.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelPortTop.ColumnCount = 9;
            this.m_TableLayoutPanelPortTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.m_TableLayoutPanelPortTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelPortTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.m_TableLayoutPanelPortTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.m_TableLayoutPanelPortTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.m_TableLayoutPanelPortTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelPortTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.m_TableLayoutPanelPortTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.m_TableLayoutPanelPortTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelPortTop.Controls.Add(this.m_PathTextBoxCSVFile, 8, 0);
            this.m_TableLayoutPanelPortTop.Controls.Add(this.buttonExport, 4, 0);
            this.m_TableLayoutPanelPortTop.Controls.Add(this.buttonImport, 3, 0);
            this.m_TableLayoutPanelPortTop.Controls.Add(this.buttonNew, 2, 0);
            this.m_TableLayoutPanelPortTop.Controls.Add(this.buttonView, 7, 0);
            this.m_TableLayoutPanelPortTop.Controls.Add(this.buttonClear, 0, 0);
            this.m_TableLayoutPanelPortTop.Controls.Add(this.buttonReload, 6, 0);
            this.m_TableLayoutPanelPortTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelPortTop.Location = new System.Drawing.Point(3, 3);
            this.m_TableLayoutPanelPortTop.Name = "m_TableLayoutPanelPortTop";
            this.m_TableLayoutPanelPortTop.RowCount = 1;
            this.m_TableLayoutPanelPortTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelPortTop.Size = new System.Drawing.Size(780, 29);
            this.m_TableLayoutPanelPortTop.TabIndex = 4;
            // 
            // m_PathTextBoxCSVFile
            // 
            this.m_PathTextBoxCSVFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PathTextBoxCSVFile.Location = new System.Drawing.Point(400, 4);
            this.m_PathTextBoxCSVFile.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.m_PathTextBoxCSVFile.Name = "pathTextBoxCSVFile";
            this.m_PathTextBoxCSVFile.ReadOnly = true;
            this.m_PathTextBoxCSVFile.Size = new System.Drawing.Size(380, 21);
            this.m_PathTextBoxCSVFile.TabIndex = 4;
            this.m_PathTextBoxCSVFile.TabStop = false;
            // 
            // buttonExport
            // 
            this.buttonExport.BackColor = System.Drawing.Color.Transparent;
            this.buttonExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonExport.Location = new System.Drawing.Point(203, 3);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(54, 23);
            this.buttonExport.TabIndex = 3;
            this.buttonExport.Text = "Save";
            this.toolTip.SetToolTip(this.buttonExport, "Export current list to a CSV file");
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonImport
            // 
            this.buttonImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonImport.Location = new System.Drawing.Point(143, 3);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(54, 23);
            this.buttonImport.TabIndex = 2;
            this.buttonImport.Text = "Load";
            this.toolTip.SetToolTip(this.buttonImport, "Import an existing CSV file to current list");
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonNew.Location = new System.Drawing.Point(83, 3);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(54, 23);
            this.buttonNew.TabIndex = 1;
            this.buttonNew.Text = "New";
            this.toolTip.SetToolTip(this.buttonNew, "Create a new list");
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonView
            // 
            this.buttonView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonView.Location = new System.Drawing.Point(343, 3);
            this.buttonView.Name = "buttonView";
            this.buttonView.Size = new System.Drawing.Size(54, 23);
            this.buttonView.TabIndex = 5;
            this.buttonView.Text = "View";
            this.buttonView.UseVisualStyleBackColor = true;
            this.buttonView.Click += new System.EventHandler(this.buttonView_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonClear.Location = new System.Drawing.Point(3, 3);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(54, 23);
            this.buttonClear.TabIndex = 6;
            this.buttonClear.Text = "Clear";
            this.toolTip.SetToolTip(this.buttonClear, "Clear current list");
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonReload
            // 
            this.buttonReload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonReload.Location = new System.Drawing.Point(283, 3);
            this.buttonReload.Name = "buttonReload";
            this.buttonReload.Size = new System.Drawing.Size(54, 23);
            this.buttonReload.TabIndex = 7;
            this.buttonReload.Text = "Reload";
            this.buttonReload.UseVisualStyleBackColor = true;
            this.buttonReload.Click += new System.EventHandler(this.buttonReload_Click);
            // 
            // m_SplitContainerPort
            // 
            this.m_SplitContainerPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SplitContainerPort.IsSplitterFixed = true;
            this.m_SplitContainerPort.Location = new System.Drawing.Point(3, 38);
            this.m_SplitContainerPort.Name = "m_SplitContainerPort";
            this.m_SplitContainerPort.Panel1.Controls.Add(this.slaveTreeViewPort);
            this.m_SplitContainerPort.Panel2.Controls.Add(this.m_RegisterGridViewPort);
            this.m_SplitContainerPort.Size = new System.Drawing.Size(780, 403);
            this.m_SplitContainerPort.SplitterDistance = 200;
            this.m_SplitContainerPort.TabIndex = 5;
            // 
            // slaveTreeViewPort
            // 
            this.slaveTreeViewPort.AutoSize = true;
            this.slaveTreeViewPort.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.slaveTreeViewPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.slaveTreeViewPort.ContextMenuEnabled = true;
            this.slaveTreeViewPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slaveTreeViewPort.Location = new System.Drawing.Point(0, 0);
            this.slaveTreeViewPort.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.slaveTreeViewPort.Name = "slaveTreeViewPort";
            this.slaveTreeViewPort.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.slaveTreeViewPort.RegisterListView = this.m_RegisterGridViewPort;
            this.slaveTreeViewPort.Size = new System.Drawing.Size(200, 403);
            this.slaveTreeViewPort.TabIndex = 6;
            // 
            // m_RegisterGridViewPort
            // 
            this.m_RegisterGridViewPort.AllowToggleShowingBits = false;
            this.m_RegisterGridViewPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RegisterGridViewPort.Location = new System.Drawing.Point(0, 0);
            this.m_RegisterGridViewPort.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.m_RegisterGridViewPort.Name = "registerGridViewPort";
            this.m_RegisterGridViewPort.RowSortOrder = System.Windows.Forms.SortOrder.None;
            this.m_RegisterGridViewPort.ShowingGroup = null;
            this.m_RegisterGridViewPort.Size = new System.Drawing.Size(576, 403);
            this.m_RegisterGridViewPort.SortColumnIndex = 0;
            this.m_RegisterGridViewPort.TabIndex = 7;
            this.m_RegisterGridViewPort.ValueEditable = false;
            this.m_RegisterGridViewPort.ContextMenuOpening += new System.ComponentModel.CancelEventHandler(this.registerGridView_ContextMenuOpening);
            this.m_RegisterGridViewPort.ContextMenuItemPrompt += new System.EventHandler<System.ComponentModel.CancelEventArgs>(this.registerGridView_ContextMenuItemPrompt);
            this.m_RegisterGridViewPort.SelectionChanged += new System.EventHandler(this.RegisterGridView_SelectionChanged);
            this.m_RegisterGridViewPort.DataSourceEditStarted += new System.EventHandler(this.registerGridView_DataSourceEditStarted);
            this.m_RegisterGridViewPort.DataSourceEditCompleted += new System.EventHandler(this.RegisterGridView_DataSourceEditCompleted);
            this.m_RegisterGridViewPort.ShowBitsPropertyChanged += new System.EventHandler(this.RegisterGridView_ShowBitsPropertyChanged);
            // 
            // tabPageSearch
            // 
            this.tabPageSearch.Controls.Add(this.m_TableLayoutPanelSearchRoot);
            this.tabPageSearch.Location = new System.Drawing.Point(4, 26);
            this.tabPageSearch.Name = "tabPageSearch";
            this.tabPageSearch.Size = new System.Drawing.Size(792, 450);
            this.tabPageSearch.TabIndex = 2;
            this.tabPageSearch.Text = "Search";
            this.tabPageSearch.UseVisualStyleBackColor = true;
            // 
            // m_TableLayoutPanelSearchRoot
            // 
            this.m_TableLayoutPanelSearchRoot.AutoSize = true;
            this.m_TableLayoutPanelSearchRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelSearchRoot.ColumnCount = 1;
            this.m_TableLayoutPanelSearchRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelSearchRoot.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.m_TableLayoutPanelSearchRoot.Controls.Add(this.m_SplitContainerSearch, 0, 1);
            this.m_TableLayoutPanelSearchRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelSearchRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelSearchRoot.Name = "m_TableLayoutPanelSearchRoot";
            this.m_TableLayoutPanelSearchRoot.RowCount = 2;
            this.m_TableLayoutPanelSearchRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelSearchRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelSearchRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelSearchRoot.Size = new System.Drawing.Size(792, 450);
            this.m_TableLayoutPanelSearchRoot.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(786, 117);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.m_TextBoxFindWhat, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.m_SlaveSelectButton, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(628, 111);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(622, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Look in:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(3, 66);
            this.label2.Margin = new System.Windows.Forms.Padding(3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(622, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Find what:";
            // 
            // m_TextBoxFindWhat
            // 
            this.m_TextBoxFindWhat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxFindWhat.Location = new System.Drawing.Point(3, 87);
            this.m_TextBoxFindWhat.Name = "m_TextBoxFindWhat";
            this.m_TextBoxFindWhat.Size = new System.Drawing.Size(622, 21);
            this.m_TextBoxFindWhat.TabIndex = 3;
            this.m_TextBoxFindWhat.Text = "*";
            // 
            // m_SlaveSelectButton
            // 
            this.m_SlaveSelectButton.AutoSize = true;
            this.m_SlaveSelectButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SlaveSelectButton.Location = new System.Drawing.Point(3, 24);
            this.m_SlaveSelectButton.Name = "slaveSelectButton";
            this.m_SlaveSelectButton.Size = new System.Drawing.Size(622, 22);
            this.m_SlaveSelectButton.Slaves = new TelneVo.Data.ProgramData.Slave[0];
            this.m_SlaveSelectButton.TabIndex = 7;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.buttonFind, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.groupBoxFindOptions, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(637, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(146, 111);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // buttonFind
            // 
            this.buttonFind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonFind.Location = new System.Drawing.Point(3, 85);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Size = new System.Drawing.Size(140, 23);
            this.buttonFind.TabIndex = 6;
            this.buttonFind.Text = "Find";
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new System.EventHandler(this.ButtonFind_Click);
            // 
            // groupBoxFindOptions
            // 
            this.groupBoxFindOptions.AutoSize = true;
            this.groupBoxFindOptions.BackgroundColor = System.Drawing.Color.White;
            this.groupBoxFindOptions.Controls.Add(this.tableLayoutPanelFindOptions);
            this.groupBoxFindOptions.Location = new System.Drawing.Point(3, 3);
            this.groupBoxFindOptions.Name = "groupBoxFindOptions";
            this.groupBoxFindOptions.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.groupBoxFindOptions.Size = new System.Drawing.Size(140, 76);
            this.groupBoxFindOptions.TabIndex = 4;
            this.groupBoxFindOptions.TabStop = false;
            this.groupBoxFindOptions.Text = "Find Options";
            // 
            // tableLayoutPanelFindOptions
            // 
            this.tableLayoutPanelFindOptions.AutoSize = true;
            this.tableLayoutPanelFindOptions.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelFindOptions.ColumnCount = 1;
            this.tableLayoutPanelFindOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFindOptions.Controls.Add(this.m_CheckBoxMatchCase, 0, 0);
            this.tableLayoutPanelFindOptions.Controls.Add(this.checkBoxMatchWholeWord, 0, 1);
            this.tableLayoutPanelFindOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelFindOptions.Location = new System.Drawing.Point(3, 23);
            this.tableLayoutPanelFindOptions.Name = "tableLayoutPanelFindOptions";
            this.tableLayoutPanelFindOptions.RowCount = 3;
            this.tableLayoutPanelFindOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFindOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFindOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFindOptions.Size = new System.Drawing.Size(134, 50);
            this.tableLayoutPanelFindOptions.TabIndex = 0;
            // 
            // m_CheckBoxMatchCase
            // 
            this.m_CheckBoxMatchCase.AutoSize = true;
            this.m_CheckBoxMatchCase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CheckBoxMatchCase.Location = new System.Drawing.Point(3, 3);
            this.m_CheckBoxMatchCase.Name = "m_CheckBoxMatchCase";
            this.m_CheckBoxMatchCase.Size = new System.Drawing.Size(128, 19);
            this.m_CheckBoxMatchCase.TabIndex = 3;
            this.m_CheckBoxMatchCase.Text = "Match Case";
            this.m_CheckBoxMatchCase.UseVisualStyleBackColor = true;
            // 
            // checkBoxMatchWholeWord
            // 
            this.checkBoxMatchWholeWord.AutoSize = true;
            this.checkBoxMatchWholeWord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxMatchWholeWord.Location = new System.Drawing.Point(3, 28);
            this.checkBoxMatchWholeWord.Name = "checkBoxMatchWholeWord";
            this.checkBoxMatchWholeWord.Size = new System.Drawing.Size(128, 19);
            this.checkBoxMatchWholeWord.TabIndex = 4;
            this.checkBoxMatchWholeWord.Text = "Match Whole Word";
            this.checkBoxMatchWholeWord.UseVisualStyleBackColor = true;
            // 
            // m_SplitContainerSearch
            // 
            this.m_SplitContainerSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SplitContainerSearch.IsSplitterFixed = true;
            this.m_SplitContainerSearch.Location = new System.Drawing.Point(6, 126);
            this.m_SplitContainerSearch.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.m_SplitContainerSearch.Name = "m_SplitContainerSearch";
            this.m_SplitContainerSearch.Panel1.Controls.Add(this.slaveTreeViewSearch);
            this.m_SplitContainerSearch.Panel2.Controls.Add(this.m_RegisterGridViewSearch);
            this.m_SplitContainerSearch.Size = new System.Drawing.Size(780, 321);
            this.m_SplitContainerSearch.SplitterDistance = 200;
            this.m_SplitContainerSearch.TabIndex = 6;
            // 
            // slaveTreeViewSearch
            // 
            this.slaveTreeViewSearch.AutoSize = true;
            this.slaveTreeViewSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.slaveTreeViewSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.slaveTreeViewSearch.ContextMenuEnabled = true;
            this.slaveTreeViewSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slaveTreeViewSearch.Location = new System.Drawing.Point(0, 0);
            this.slaveTreeViewSearch.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.slaveTreeViewSearch.Name = "slaveTreeViewSearch";
            this.slaveTreeViewSearch.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.slaveTreeViewSearch.RegisterListView = this.m_RegisterGridViewSearch;
            this.slaveTreeViewSearch.Size = new System.Drawing.Size(200, 321);
            this.slaveTreeViewSearch.TabIndex = 6;
            // 
            // m_RegisterGridViewSearch
            // 
            this.m_RegisterGridViewSearch.AllowToggleShowingBits = false;
            this.m_RegisterGridViewSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RegisterGridViewSearch.Location = new System.Drawing.Point(0, 0);
            this.m_RegisterGridViewSearch.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.m_RegisterGridViewSearch.Name = "registerGridViewSearch";
            this.m_RegisterGridViewSearch.RowSortOrder = System.Windows.Forms.SortOrder.None;
            this.m_RegisterGridViewSearch.ShowingGroup = null;
            this.m_RegisterGridViewSearch.Size = new System.Drawing.Size(576, 321);
            this.m_RegisterGridViewSearch.SortColumnIndex = 0;
            this.m_RegisterGridViewSearch.TabIndex = 7;
            this.m_RegisterGridViewSearch.ValueEditable = false;
            this.m_RegisterGridViewSearch.ContextMenuOpening += new System.ComponentModel.CancelEventHandler(this.registerGridView_ContextMenuOpening);
            this.m_RegisterGridViewSearch.ContextMenuItemPrompt += new System.EventHandler<System.ComponentModel.CancelEventArgs>(this.registerGridView_ContextMenuItemPrompt);
            this.m_RegisterGridViewSearch.SelectionChanged += new System.EventHandler(this.RegisterGridView_SelectionChanged);
            this.m_RegisterGridViewSearch.DataSourceEditStarted += new System.EventHandler(this.registerGridView_DataSourceEditStarted);
            this.m_RegisterGridViewSearch.DataSourceEditCompleted += new System.EventHandler(this.RegisterGridView_DataSourceEditCompleted);
            this.m_RegisterGridViewSearch.ShowBitsPropertyChanged += new System.EventHandler(this.RegisterGridView_ShowBitsPropertyChanged);
            // 
            // contextMenuStripSave
            // 
            this.contextMenuStripSave.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSave,
            this.toolStripMenuItemSaveAs});
            this.contextMenuStripSave.Name = "contextMenuStripSave";
            this.contextMenuStripSave.ShowImageMargin = false;
            this.contextMenuStripSave.ShowItemToolTips = false;
            this.contextMenuStripSave.Size = new System.Drawing.Size(115, 48);
            // 
            // toolStripMenuItemSave
            // 
            this.toolStripMenuItemSave.Name = "toolStripMenuItemSave";
            this.toolStripMenuItemSave.Size = new System.Drawing.Size(114, 22);
            this.toolStripMenuItemSave.Text = "$SAVE";
            this.toolStripMenuItemSave.Click += new System.EventHandler(this.toolStripMenuItemSave_Click);
            // 
            // toolStripMenuItemSaveAs
            // 
            this.toolStripMenuItemSaveAs.Name = "toolStripMenuItemSaveAs";
            this.toolStripMenuItemSaveAs.Size = new System.Drawing.Size(114, 22);
            this.toolStripMenuItemSaveAs.Text = "Save list as...";
            this.toolStripMenuItemSaveAs.Click += new System.EventHandler(this.toolStripMenuItemSaveAs_Click);
            // 
            // contextMenuStripPortation
            // 
            this.contextMenuStripPortation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.selectToolStripMenuItem,
            this.deselectToolStripMenuItem});
            this.contextMenuStripPortation.Name = "contextMenuStripPortation";
            this.contextMenuStripPortation.Size = new System.Drawing.Size(248, 92);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            // 
            // selectToolStripMenuItem
            // 
            this.selectToolStripMenuItem.Name = "selectToolStripMenuItem";
            this.selectToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.selectToolStripMenuItem.Text = "Add to Import/Export";
            // 
            // deselectToolStripMenuItem
            // 
            this.deselectToolStripMenuItem.Name = "deselectToolStripMenuItem";
            this.deselectToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.deselectToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.deselectToolStripMenuItem.Text = "Remove from Import/Export";
            // 
            // RegExplorer2
            // 
            this.Controls.Add(this.tabControl);
            this.DesignedMinSize = new System.Drawing.Size(800, 480);
            this.Name = "RegExplorer2";
            this.Size = new System.Drawing.Size(800, 480);
            this.Load += new System.EventHandler(this.RegExplorer2_Load);
            this.VisibleChanged += new System.EventHandler(this.RegExplorer2_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RegExplorer2_KeyDown);
            this.tabControl.ResumeLayout(false);
            this.tabPageAll.ResumeLayout(false);
            this.m_TableLayoutPanelAll.ResumeLayout(false);
            this.m_SplitContainerAll.Panel1.ResumeLayout(false);
            this.m_SplitContainerAll.Panel1.PerformLayout();
            this.m_SplitContainerAll.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_SplitContainerAll)).EndInit();
            this.m_SplitContainerAll.ResumeLayout(false);
            this.tabPagePort.ResumeLayout(false);
            this.m_TableLayoutPanelPortRoot.ResumeLayout(false);
            this.m_TableLayoutPanelPortRoot.PerformLayout();
            this.m_TableLayoutPanelPortTop.ResumeLayout(false);
            this.m_TableLayoutPanelPortTop.PerformLayout();
            this.m_SplitContainerPort.Panel1.ResumeLayout(false);
            this.m_SplitContainerPort.Panel1.PerformLayout();
            this.m_SplitContainerPort.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_SplitContainerPort)).EndInit();
            this.m_SplitContainerPort.ResumeLayout(false);
            this.tabPageSearch.ResumeLayout(false);
            this.tabPageSearch.PerformLayout();
            this.m_TableLayoutPanelSearchRoot.ResumeLayout(false);
            this.m_TableLayoutPanelSearchRoot.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.groupBoxFindOptions.ResumeLayout(false);
            this.groupBoxFindOptions.PerformLayout();
            this.tableLayoutPanelFindOptions.ResumeLayout(false);
            this.tableLayoutPanelFindOptions.PerformLayout();
            this.m_SplitContainerSearch.Panel1.ResumeLayout(false);
            this.m_SplitContainerSearch.Panel1.PerformLayout();
            this.m_SplitContainerSearch.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_SplitContainerSearch)).EndInit();
            this.m_SplitContainerSearch.ResumeLayout(false);
            this.contextMenuStripSave.ResumeLayout(false);
            this.contextMenuStripPortation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private TelneVo.Library.GUI.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPagePort;
        private System.Windows.Forms.TabPage tabPageAll;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelAll;
        private RegisterGridView m_RegisterGridViewAll;
        private SlaveTreeView slaveTreeViewAll;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelPortRoot;
        private RegisterGridView m_RegisterGridViewPort;
        private SlaveTreeView slaveTreeViewPort;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelPortTop;
        private TelneVo.Library.GUI.PathTextBox m_PathTextBoxCSVFile;
        private System.Windows.Forms.TabPage tabPageSearch;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSave;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSave;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSaveAs;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelSearchRoot;
        private RegisterGridView m_RegisterGridViewSearch;
        private SlaveTreeView slaveTreeViewSearch;
        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel1;
        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox m_TextBoxFindWhat;
        private MaximStyle.MaximButton buttonFind;
        private TelneVo.Library.GUI.GroupBox groupBoxFindOptions;
        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanelFindOptions;
        private MaximStyle.MaximCheckBox m_CheckBoxMatchCase;
        private MaximStyle.MaximCheckBox checkBoxMatchWholeWord;
        private MaximStyle.MaximButton buttonExport;
        private MaximStyle.MaximButton buttonImport;
        private MaximStyle.MaximButton buttonNew;
        private MaximStyle.MaximButton buttonView;
        private MaximStyle.MaximButton buttonClear;
        private MaximStyle.MaximButton buttonReload;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPortation;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deselectToolStripMenuItem;
        private SlaveSelectButton m_SlaveSelectButton;
        private System.Windows.Forms.SplitContainer m_SplitContainerAll;
        private System.Windows.Forms.SplitContainer m_SplitContainerPort;
        private System.Windows.Forms.SplitContainer m_SplitContainerSearch;
        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel3;
    }
}
