/*
 * Shows the device's registers in three tabs: every visible register, an import/export working
 * list, and the results of a wildcard search. Each tab pairs a slave tree with the register grid
 * it is linked to. Toolbar buttons are kept in one case-insensitive dictionary that Initialize
 * fills. Most of them are dispatched by building a handler method name from the button text. They
 * are enabled from the state of the grid on the selected tab, and grid events from tabs that are
 * not shown are ignored. The export list moves in and out as four-field text rows (slave, address,
 * name, hex value) through a CSV file, the clipboard or an Excel worksheet, and the user options
 * live in UserConfigs under ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Setup;
using TelneVo.User;
using TelneVo.Extensions;
using TelneVo.Extensions.RegExplorer2.Properties;
using TelneVo.Resources;
using Excel = Microsoft.Office.Interop.Excel;

namespace TelneVo.Extensions.RegExplorer2
{
    public partial class RegExplorer2 : ExtClient
    {
        #region Properties
        /// <summary>
        /// ID also serves as the section key into UserConfigs for every persisted option below, so
        /// changing it orphans the stored settings.
        /// </summary>
        public override string ID
        {
            get { return "REGEXPLORER"; }
        }
        public override string Version
        {
            get { return "2.0"; }
        }
        public override string ButtonName
        {
            get { return "Register Explorer"; }
        }
        /// <summary>
        /// Empty until Initialize has run CreateExtClientButtons. Any later key lookup into the
        /// dictionary depends on that call having happened.
        /// </summary>
        public override IEnumerable<ExtClientButton> Buttons
        {
            get { return m_ExtClientButtonInfos.Values; }
        }
        #endregion

        #region Fields
        /// <summary>
        /// Both comma and tab are accepted when parsing, so text written with either CSV_SEPARATOR
        /// or EXCEL_SEPARATOR can be read back by ParseClipboardBuffer.
        /// </summary>
        private const string CLIPBOARD_SEPARATORS = ",\t";
        private const string CSV_SEPARATOR = ",";
        private const string EXCEL_SEPARATOR = "\t";

        private ControlTipPopUp m_TextBoxFindWhatTip = new ControlTipPopUp();

        /// <summary>
        /// Its length of four is also the split limit in ParseClipboardBuffer. Its first entry is
        /// the marker used to recognise and skip header rows, compared without regard to case.
        /// </summary>
        private readonly string[] CLIPBOARD_HEADER = new string[] { "Slave", "Address", "Name", "Hex" };

        /// <summary>
        /// Keys are the button texts, such as "Copy", and the separators. OnExtClientButtonClick
        /// turns a button's text into a handler name, so a key must stay in step with its
        /// On…ButtonClick method.
        /// </summary>
        private Dictionary<string, ExtClientButton> m_ExtClientButtonInfos = new Dictionary<string, ExtClientButton>(StringComparer.InvariantCultureIgnoreCase);
        #endregion

        #region Constructor
        /// <summary>
        /// The shared menu items are registered with the grids that use them. All and Search get
        /// Copy and "Add to Import/Export"; the port grid gets Copy, Paste and Remove. TextChanged
        /// is hooked before setExportFilePath, so the default path already drives
        /// UpdatePortButtonStatus. The search box starts at "*", which matches everything.
        /// </summary>
        public RegExplorer2()
        {
            InitializeComponent();

            m_RegisterGridViewAll.ContextMenuStrip.AddItem(copyToolStripMenuItem, copyToolStripMenuItem_Click);
            m_RegisterGridViewAll.ContextMenuStrip.AddItem(selectToolStripMenuItem, selectToolStripMenuItem_Click);

            m_RegisterGridViewPort.ContextMenuStrip.AddItem(copyToolStripMenuItem, copyToolStripMenuItem_Click);
            m_RegisterGridViewPort.ContextMenuStrip.AddItem(pasteToolStripMenuItem, pasteToolStripMenuItem_Click);
            m_RegisterGridViewPort.ContextMenuStrip.AddItem(deselectToolStripMenuItem, deselectToolStripMenuItem_Click);
            m_PathTextBoxCSVFile.TextChanged += pathTextBoxCSVFile_PathTextChanged;
            setExportFilePath();

            m_RegisterGridViewSearch.ContextMenuStrip.AddItem(copyToolStripMenuItem, copyToolStripMenuItem_Click);
            m_RegisterGridViewSearch.ContextMenuStrip.AddItem(selectToolStripMenuItem, selectToolStripMenuItem_Click);

            // The slave picker offers only visible slaves, the same filter the Find search applies
            // to registers.
            m_SlaveSelectButton.Slaves = ProgramData.Device.Slaves.Visible();

            m_TextBoxFindWhat.Text = "*";
            m_TextBoxFindWhat.GotFocus += TextBoxFindWhat_GotFocus;
            m_TextBoxFindWhat.LostFocus += TextBoxFindWhat_LostFocus;
            m_TextBoxFindWhat.KeyDown += TextBoxFindWhat_KeyDown;
        }
        #endregion

        #region ExtClient Members
        /// <summary>
        /// The extension is available only when the base checks pass and the device holds data.
        /// </summary>
        public override bool Prereq(string id)
        {
            return base.Prereq(id) && !AppData.ProgramData.Device.IsEmpty;
        }

        /// <summary>
        /// The buttons are created first, because the ShowBits handler called at the end reads
        /// m_ExtClientButtonInfos["ShowHideBits"]. The All grid is filled once here with every
        /// register and bit, sorted by ascending address. The Port and Search grids start empty and
        /// only get their tree roots.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();

            CreateExtClientButtons();

            slaveTreeViewAll.TopNode(AppData.ProgramData.Header.GardaRel);
            m_RegisterGridViewAll.BeginDataSourceEdit();
            m_RegisterGridViewAll.AddSource(Registers.Bits());
            m_RegisterGridViewAll.SortRowByRegisterAddress(SortOrder.Ascending);
            m_RegisterGridViewAll.EndDataSourceEdit();
            slaveTreeViewAll.SyncRegisterListView();

            slaveTreeViewPort.TopNode(AppData.ProgramData.Header.GardaRel);

            slaveTreeViewSearch.TopNode(AppData.ProgramData.Header.GardaRel);

            // Making sure a tab is selected keeps CurrentRegisterGridView non-null, so the direct
            // handler call that follows passes its sender check.
            if (tabControl.SelectedTab == null)
            {
                tabControl.SelectedTab = tabPageAll;
            }

            // Calls the handler with the current grid as sender so the Show/Hide Bits button text
            // matches that grid before any property change event occurs.
            RegisterGridView_ShowBitsPropertyChanged(CurrentRegisterGridView, EventArgs.Empty);
        }

        public override void Deinitialize()
        {
            base.Deinitialize();

            // Releases any Excel worksheet, workbook and application still held by this client
            // when the extension shuts down.
            StopExcelInterop();
        }
        #endregion

        #region Event Handling
        /// <summary>
        /// Re-enables Read, Write, Reset and Paste from whatever the current grid now shows.
        /// </summary>
        private void handleRegisterGridViewDataSourceEditCompleted()
        {
            updateExtClientButtonStatusOnBoundChanged(CurrentRegisterGridView);
        }

        /// <summary>
        /// The status line shows the selection count only when two or more rows are selected. With
        /// 1 of 40 it reads "40 Row(s)"; with 3 of 40 it reads "3 selected / 40 Row(s)".
        /// </summary>
        private void handleRegisterGridViewSelectionChanged()
        {
            if (CurrentRegisterGridView.SelectedCount < 2)
            {
                SetServerStatusMessage("{0} Row(s)", CurrentRegisterGridView.ShowingCount);
            }
            else
            {
                SetServerStatusMessage("{0} selected / {1} Row(s)", CurrentRegisterGridView.SelectedCount, CurrentRegisterGridView.ShowingCount);
            }

            updateExtClientButtonStatusOnSelectedChanged(CurrentRegisterGridView);
        }

        /// <summary>
        /// Returns early while the dictionary is still empty, before Initialize. The text and
        /// tooltip are set while a one-time flag from the button's PropertyChangedEventTap counter
        /// is held, and the flag is released at the end of the using block.
        /// </summary>
        private void handleRegisterGridViewShowBitsPropertyChanged()
        {
            if (m_ExtClientButtonInfos.NullOrEmpty())
            {
                return;
            }

            using (((BoolCounter)m_ExtClientButtonInfos["ShowHideBits"].PropertyChangedEventTap).GetOneTimeFlag())
            {
                if (CurrentRegisterGridView.ShowBits)
                {
                    m_ExtClientButtonInfos["ShowHideBits"].Text = "Hide Bits";
                    m_ExtClientButtonInfos["ShowHideBits"].ToolTip = "Hide register bit rows";
                }
                else
                {
                    m_ExtClientButtonInfos["ShowHideBits"].Text = "Show Bits";
                    m_ExtClientButtonInfos["ShowHideBits"].ToolTip = "Show register bit rows";
                }
            }
        }

        /// <summary>
        /// After a tab switch all three refreshes run against the newly selected grid, because the
        /// buttons are shared by the tabs.
        /// </summary>
        private void handleTabControlSelectedIndexChanged()
        {
            handleRegisterGridViewDataSourceEditCompleted();
            handleRegisterGridViewSelectionChanged();
            handleRegisterGridViewShowBitsPropertyChanged();
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// The global hooks for Ctrl+C, Ctrl+V and Delete exist only while the control is visible.
        /// Hiding it removes every hook this control registered.
        /// </summary>
        private void RegExplorer2_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                GlobalKeyHook.AddHook(this, Keys.C | Keys.Control);
                GlobalKeyHook.AddHook(this, Keys.V | Keys.Control);
                GlobalKeyHook.AddHook(this, Keys.Delete);
            }
            else
            {
                GlobalKeyHook.RemoveHook(this);
            }
        }

        /// <summary>
        /// Delete without modifiers and Ctrl+C or Ctrl+V are routed to the same toolbar buttons a
        /// mouse click would use. Any other combination, such as Shift+Delete, passes through
        /// untouched.
        /// </summary>
        private void RegExplorer2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.None)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    m_ExtClientButtonInfos["Deselect"].PerformClick();
                    e.Handled = true;
                }
            }
            else if (e.Modifiers == Keys.Control)
            {
                if (e.KeyCode == Keys.C)
                {
                    m_ExtClientButtonInfos["Copy"].PerformClick();
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.V)
                {
                    m_ExtClientButtonInfos["Paste"].PerformClick();
                    e.Handled = true;
                }
            }

            // Suppressing the key press stops the handled key from also reaching the focused
            // control as a character.
            if (e.Handled)
            {
                e.SuppressKeyPress = true;
            }
        }

        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            handleTabControlSelectedIndexChanged();
        }

        /// <summary>
        /// Items whose key has a ByMask flag skip the confirmation when the "no prompt to IO"
        /// option is on. Otherwise the tree view asks, and a refusal cancels the item.
        /// </summary>
        private void slaveTreeView_ContextMenuItemPrompt(object sender, CancelEventArgs e)
        {
            ToolStripItem menuItem = (ToolStripItem)sender;
            RegisterExplorerView.SlaveTreeViewContextMenu menu = (RegisterExplorerView.SlaveTreeViewContextMenu)menuItem.Owner;
            SlaveTreeView.ContextMenuKey menuItemKey = menu.GetItemKey(menuItem);

            if ((menuItemKey & SlaveTreeView.ContextMenuKey.ByMask) != 0 && NoPromptToIO)
            {
                return;
            }

            SlaveTreeView slaveTreeView = menu.SlaveTreeView;
            e.Cancel = !slaveTreeView.PromptContextMenuItem(menuItemKey, menu.TreeNode);
        }

        /// <summary>
        /// Every grid view shares these handlers. The sender check drops events from grids on tabs
        /// that are not selected, and it also drops them when no tab is selected and
        /// CurrentRegisterGridView is null.
        /// </summary>
        private void RegisterGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (CurrentRegisterGridView != (RegisterGridView)sender)
            {
                return;
            }

            handleRegisterGridViewSelectionChanged();
        }

        private void RegisterGridView_ShowBitsPropertyChanged(object sender, EventArgs e)
        {
            if (CurrentRegisterGridView != (RegisterGridView)sender)
            {
                return;
            }

            handleRegisterGridViewShowBitsPropertyChanged();
        }

        /// <summary>
        /// The wait cursor set here is cleared in RegisterGridView_DataSourceEditCompleted. Both
        /// handlers apply the same current-grid check, so only the visible grid toggles the cursor.
        /// </summary>
        private void registerGridView_DataSourceEditStarted(object sender, EventArgs e)
        {
            if (CurrentRegisterGridView != (RegisterGridView)sender)
            {
                return;
            }

            SetServerWaitCursor(true);
        }

        private void RegisterGridView_DataSourceEditCompleted(object sender, EventArgs e)
        {
            if (CurrentRegisterGridView != (RegisterGridView)sender)
            {
                return;
            }

            handleRegisterGridViewDataSourceEditCompleted();

            SetServerWaitCursor(false);
        }

        /// <summary>
        /// Runs on every opening, adding the shared Import/Export items to the menu being shown.
        /// Copy, Select and Deselect also need the right-clicked row to be part of the selection;
        /// Paste follows only its toolbar button.
        /// </summary>
        private void registerGridView_ContextMenuOpening(object sender, CancelEventArgs e)
        {
            RegisterExplorerView.RegisterGridViewContextMenu menu = (RegisterExplorerView.RegisterGridViewContextMenu)sender;

            // Add items of Import/Export context menu
            menu.SeparateItem();
            menu.IncludeItem(copyToolStripMenuItem);
            menu.IncludeItem(pasteToolStripMenuItem);

            menu.SeparateItem();
            menu.IncludeItem(selectToolStripMenuItem);
            menu.IncludeItem(deselectToolStripMenuItem);

            // Apply item statuses
            copyToolStripMenuItem.Enabled = menu.DataGridViewRow.Selected && m_ExtClientButtonInfos["Copy"].Enabled;
            pasteToolStripMenuItem.Enabled = m_ExtClientButtonInfos["Paste"].Enabled;
            selectToolStripMenuItem.Enabled = menu.DataGridViewRow.Selected && m_ExtClientButtonInfos["Select"].Enabled;
            deselectToolStripMenuItem.Enabled = menu.DataGridViewRow.Selected && m_ExtClientButtonInfos["Deselect"].Enabled;
        }

        /// <summary>
        /// Mirrors slaveTreeView_ContextMenuItemPrompt. ByGroup and ByName items skip the
        /// confirmation when prompts for IO are turned off, and anything else is cancelled if the
        /// grid's prompt is refused.
        /// </summary>
        private void registerGridView_ContextMenuItemPrompt(object sender, CancelEventArgs e)
        {
            ToolStripItem menuItem = (ToolStripItem)sender;
            RegisterExplorerView.RegisterGridViewContextMenu menu = (RegisterExplorerView.RegisterGridViewContextMenu)menuItem.Owner;
            RegisterGridView.ContextMenuKey menuItemKey = menu.GetItemKey(menuItem);

            if ((menuItemKey & (RegisterGridView.ContextMenuKey.ByGroup | RegisterGridView.ContextMenuKey.ByName)) != 0 && NoPromptToIO)
            {
                return;
            }

            RegisterGridView registerGridView = menu.RegisterGridView;
            e.Cancel = !registerGridView.PromptContextMenuItem(menuItemKey);
        }

        private void pathTextBoxCSVFile_PathTextChanged(object sender, EventArgs e)
        {
            UpdatePortButtonStatus();
        }

        private void TextBoxFindWhat_LostFocus(object sender, EventArgs e)
        {
            m_TextBoxFindWhatTip.Hide();
        }

        /// <summary>
        /// The wildcard hint is shown each time the box gains focus, and TextBoxFindWhat_LostFocus
        /// hides it.
        /// </summary>
        private void TextBoxFindWhat_GotFocus(object sender, EventArgs e)
        {
            m_TextBoxFindWhatTip.TipTitle = "Wildcard characters are capable.";
            string tipText = "Asterisk (*) matches zero or more characters.\r\n" + "Question mark (?) matches exactly one character.";
            m_TextBoxFindWhatTip.Show(m_TextBoxFindWhat, tipText);
        }

        /// <summary>
        /// Only a bare Enter starts a search. Moving focus to Find first commits the text box
        /// before its click runs.
        /// </summary>
        private void TextBoxFindWhat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt || e.Control || e.Shift)
            {
                return;
            }

            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;

                buttonFind.Focus();
                buttonFind.PerformClick();
            }
        }
        #endregion

        #region    Import/Export Event Handlers
        /// <summary>
        /// Empties only the port list; the file path and any file on disk are left alone. The tree
        /// is resynced after EndDataSourceEdit so it reflects the now empty grid.
        /// </summary>
        private void buttonClear_Click(object sender, EventArgs e)
        {
            m_RegisterGridViewPort.BeginDataSourceEdit();
            m_RegisterGridViewPort.Clear();
            m_RegisterGridViewPort.EndDataSourceEdit();
            slaveTreeViewPort.SyncRegisterListView();
            SetServerStatusMessage("Cleared");
        }

        /// <summary>
        /// On confirmation the only step here is to reset the working path to a fresh timestamped
        /// name, which in turn refreshes the port buttons through TextChanged.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            string msg = "Current list will be abandoned and new empty list and working file will be created.\r\n" +
                "Are you sure want to continue?";
            if (!YesNoMsgBox.Show(FindForm(), msg, "Create New"))
            {
                return;
            }

            setExportFilePath();
        }

        /// <summary>
        /// The chosen path is stored before reading, so the path box shows the selected file even
        /// when parsing then fails. Import always reads the CSV file, whatever the Excel setting.
        /// </summary>
        private void buttonImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Open";
            openFileDialog.Filter = "CSV File|*.csv";
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Multiselect = false;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            setExportFilePath(openFileDialog.FileName);
            try
            {
                // ParseClipboardBuffer is lazy, so parse errors are thrown while ToArray runs,
                // inside this try. A file with no usable rows returns silently without a status
                // message.
                RegisterNullablePair[] imports = ParseClipboardBuffer(File.ReadAllText(m_PathTextBoxCSVFile.FullPath)).ToArray();
                if (imports.NullOrEmpty())
                {
                    return;
                }

                SetServerStatusMessage("Imported {0} registers", imports.Length);
                ImportRegisterValuePairToExportList(imports);
            }
            catch (Exception ex)
            {
                string caption;
                if (!DisableExcelInterop)
                {
                    caption = "Load From Microsoft Excel";
                }
                else
                {
                    caption = "Load " + m_PathTextBoxCSVFile.FileName.EncloseDoubleQutoes();
                }
                ErrMsgBox.Show(FindForm(), ex, caption, TelneVoFontType.ControlText);
            }
        }

        /// <summary>
        /// Works as a toggle: a second click while the Save menu is open closes it. Otherwise the
        /// menu opens just below the button.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            if (contextMenuStripSave.Visible)
            {
                contextMenuStripSave.Close();
            }
            else
            {
                contextMenuStripSave.Show(buttonExport, 0, buttonExport.Height);
            }
        }

        /// <summary>
        /// Writes the rows the port grid is showing, as comma-separated UTF-8 text with a header
        /// row, to the current path. The finally block refreshes the buttons whether or not the
        /// write worked, since a new file can enable Reload and View.
        /// </summary>
        private void toolStripMenuItemSave_Click(object sender, EventArgs e)
        {
            try
            {
                string clipboardBuffer = CreateClipboardBuffer(m_RegisterGridViewPort.ShowingRegisters, CSV_SEPARATOR);
                File.WriteAllText(m_PathTextBoxCSVFile.FullPath, clipboardBuffer, Encoding.UTF8);
                SetServerStatusMessage("{0} registers exported to file", m_RegisterGridViewPort.ShowingRegisters.Count());
            }
            catch (Exception ex)
            {
                ErrMsgBox.Show(FindForm(), ex, "Save " + m_PathTextBoxCSVFile.FileName.EncloseDoubleQutoes(), TelneVoFontType.ControlText);
            }
            finally
            {
                UpdatePortButtonStatus();
            }
        }

        /// <summary>
        /// Setting the path raises TextChanged, and UpdatePortButtonStatus then enables the Save
        /// item before its click is performed, so Save As reuses the ordinary save path.
        /// </summary>
        private void toolStripMenuItemSaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Title = "Save As";
            saveFileDialog.Filter = "CSV File|*.csv";
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.OverwritePrompt = true;
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            setExportFilePath(saveFileDialog.FileName);
            toolStripMenuItemSave.PerformClick();
        }

        /// <summary>
        /// Reads from the connected Excel worksheet when interop is on, and from the CSV file at
        /// the current path otherwise. The error caption follows the same choice.
        /// </summary>
        private void buttonReload_Click(object sender, EventArgs e)
        {
            try
            {
                RegisterNullablePair[] imports = !DisableExcelInterop ? ReadExcelWorksheet().ToArray() : ParseClipboardBuffer(File.ReadAllText(m_PathTextBoxCSVFile.FullPath)).ToArray();
                if (imports.NullOrEmpty())
                {
                    return;
                }

                SetServerStatusMessage("Imported {0} registers", imports.Length);
                ImportRegisterValuePairToExportList(imports);
            }
            catch (Exception ex)
            {
                string caption;
                if (!DisableExcelInterop)
                {
                    caption = "Load From Microsoft Excel";
                }
                else
                {
                    caption = "Load " + m_PathTextBoxCSVFile.FileName.EncloseDoubleQutoes();
                }
                ErrMsgBox.Show(FindForm(), ex, caption, TelneVoFontType.ControlText);
            }
        }

        /// <summary>
        /// With interop on, the list opens in an Excel worksheet and the buttons are refreshed, so
        /// View turns off and Reload turns on. Without interop, the saved CSV is handed to the
        /// shell, which opens it with the default viewer.
        /// </summary>
        private void buttonView_Click(object sender, EventArgs e)
        {
            if (!DisableExcelInterop)
            {
                try
                {
                    OpenExcelWorksheet(m_RegisterGridViewPort.ShowingRegisters);
                    UpdatePortButtonStatus();
                }
                catch (Exception ex)
                {
                    ErrMsgBox.Show(FindForm(), ex, "View With Microsoft Excel", TelneVoFontType.ControlText);
                }
            }
            else
            {
                try
                {
                    System.Diagnostics.Process.Start(m_PathTextBoxCSVFile.FullPath);
                }
                catch (Exception ex)
                {
                    ErrMsgBox.Show(FindForm(), ex, "View " + m_PathTextBoxCSVFile.FileName.EncloseDoubleQutoes(), TelneVoFontType.ControlText);
                }
            }
        }
        #endregion

        #region Search Event Handlers
        /// <summary>
        /// The searched text is the register name followed by a space and the description of its
        /// delegable bit, when it has one. So a search for a word in that bit's description finds
        /// the register row.
        /// </summary>
        private bool MatchRegister(ProgramData.Register register)
        {
            string s = register.Name;
            if (register.HasDelegableBit)
            {
                s += " " + register.DelegableBit.Description;
            }

            // The pattern is trimmed first. Case is ignored unless Match Case is ticked, and
            // whole-word matching follows its check box.
            return SyntaxTool.WildcardMatch(s, m_TextBoxFindWhat.Text.Trim(), checkBoxMatchWholeWord.Checked, !m_CheckBoxMatchCase.Checked);
        }

        /// <summary>
        /// Delegable bits are never listed on their own; their descriptions are already searched
        /// through MatchRegister. Other bits match on name plus description, joined by a space.
        /// </summary>
        private bool MatchBit(ProgramData.Bit bit)
        {
            if (bit.IsDelegableBit)
            {
                return false;
            }

            return SyntaxTool.WildcardMatch(bit.Name + " " + bit.Description, m_TextBoxFindWhat.Text.Trim(), checkBoxMatchWholeWord.Checked, !m_CheckBoxMatchCase.Checked);
        }

        /// <summary>
        /// When no slave is picked, or the text is not meaningful, the result grid is emptied
        /// rather than left holding the previous results.
        /// </summary>
        private void ButtonFind_Click(object sender, EventArgs e)
        {
            IEnumerable<ProgramData.Slave> slaves = m_SlaveSelectButton.SelectedSlaves;
            if (slaves.NullOrEmpty() || m_TextBoxFindWhat.Text.IsNotMeaningful())
            {
                m_RegisterGridViewSearch.BeginDataSourceEdit();
                m_RegisterGridViewSearch.Clear();
                m_RegisterGridViewSearch.EndDataSourceEdit();
                slaveTreeViewSearch.SyncRegisterListView();
                return;
            }

            // The Where filters are lazy; the pattern and check boxes are read while AddSource
            // enumerates them, inside the data source edit.
            IEnumerable<ProgramData.Register> registers = slaves.Registers().Visible();
            IEnumerable<ProgramData.Bit> bits = registers.Bits();
            IEnumerable<ProgramData.Register> matchedRegisters = registers.Where(MatchRegister);
            IEnumerable<ProgramData.Bit> matchedBits = bits.Where(MatchBit);

            m_RegisterGridViewSearch.BeginDataSourceEdit();
            m_RegisterGridViewSearch.Clear();
            m_RegisterGridViewSearch.AddSource(matchedRegisters);
            m_RegisterGridViewSearch.AddSource(matchedBits);
            m_RegisterGridViewSearch.SortList();
            m_RegisterGridViewSearch.EndDataSourceEdit();
            slaveTreeViewSearch.SyncRegisterListView();
        }
        #endregion

        #region Context Menu Item Clicked Handlers
        /// <summary>
        /// The context menu items act only as proxies for the toolbar buttons, so menu, keyboard
        /// and toolbar all end up in the same On…ButtonClick handler.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_ExtClientButtonInfos["Copy"].PerformClick();
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_ExtClientButtonInfos["Paste"].PerformClick();
        }

        private void selectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_ExtClientButtonInfos["Select"].PerformClick();
        }

        private void deselectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_ExtClientButtonInfos["Deselect"].PerformClick();
        }
        #endregion

        #region Form Level Event Handlers
        /// <summary>
        /// When CmodComm.QoS is set, the whole control and every toolbar button are disabled and
        /// the status reads "Suspended". Otherwise everything is enabled again.
        /// </summary>
        private void RegExplorer2_Load(object sender, EventArgs e)
        {
            if (CmodComm.QoS)
            {
                SetServerStatusMessage("Suspended");
                this.Enabled = false;
                m_ExtClientButtonInfos.Values.ForEach(_extClientButton => _extClientButton.Enabled = false);
            }
            else
            {
                SetServerStatusMessage("Ready");
                this.Enabled = true;
                m_ExtClientButtonInfos.Values.ForEach(_extClientButton => _extClientButton.Enabled = true);

                // When extension reconnected, in RegisterGridView, sometimes the columns don't refresh well as row status.
                // So refresh all controls here.
                handleTabControlSelectedIndexChanged();
            }
        }
        #endregion

        #region Other Methods
        /// <summary>
        /// Unless the import prompt is switched off, ImportForm shows the rows and the user may
        /// cancel or narrow them to ImportedItems. Rows that carry a value write it into the
        /// register's IntValue before the registers are added to the port list. Rows without a
        /// value only add the register.
        /// </summary>
        private void ImportRegisterValuePairToExportList(IEnumerable<RegisterNullablePair> items)
        {
            if (!NoPromptToImport)
            {
                ImportForm importForm = new ImportForm();
                importForm.ImportingItems = items;
                if (importForm.ShowDialog(FindForm()) != DialogResult.OK)
                {
                    return;
                }

                items = importForm.ImportedItems;
            }

            items.Where(_item => _item.Value.HasValue).ForEach(_item => _item.Register.IntValue = _item.Value.Value);

            AddRegistersToExportList(items.Registers());

            SetServerStatusMessage("{0} registers imported", items.Count());
        }

        /// <summary>
        /// Turns one row of fields into a register with an optional value, or returns null if the
        /// row can't be resolved. Field 0 is the slave, given as an address when it converts
        /// unsigned and as a name otherwise. Field 1 is the register address and may be blank.
        /// Field 2 is the name, and field 3 the value.
        /// </summary>
        private RegisterNullablePair ParseImportData(IEnumerable<string> data)
        {
            if (data.Count() < 2)
            {
                return null;
            }

            ProgramData.Slave slave = null;
            ProgramData.Register register = null;

            uint slaveAddr;
            // Export writes addresses with GetAddressHexString, so they are read unsigned: read
            // signed, "0x90" would be negative and match no slave.
            if (data.ElementAt(0).TryConvertUnsigned(out slaveAddr))
            {
                slave = AppData.ProgramData.Device.Slave((int)slaveAddr);
            }
            else
            {
                slave = AppData.ProgramData.Device.Slave(data.ElementAt(0));
            }

            if (slave == null)
            {
                return null;
            }

            // A non-blank address that fails to convert rejects the whole row; there is no
            // fallback to the name.
            if (data.ElementAt(1).IsMeaningful())
            {
                uint regAddr;
                if (!data.ElementAt(1).TryConvertUnsigned(out regAddr))
                {
                    return null;
                }

                register = slave[(int)regAddr];
            }

            // When both address and name are given, they must refer to the same register, compared
            // without regard to case. For example, an address resolving to a register named "GAIN"
            // alongside a name "OFFSET" yields null.
            if (data.ElementAtOrDefault(2).IsMeaningful())
            {
                if (register == null)
                {
                    register = slave[data.ElementAt(2)];
                }
                else if (!register.Name.InsensitivelyEquals(data.ElementAt(2)))
                {
                    return null;
                }
            }

            // Covers an unknown address or name, and a row whose address and name fields are both
            // blank, such as "Main,," with a known slave "Main".
            if (register == null)
            {
                return null;
            }

            // The value is optional: a missing fourth field, or one that does not convert as
            // signed, still yields the register, just without a value to write.
            int value;
            if (data.Count() > 3 && data.ElementAt(3).TryConvertSigned(out value))
            {
                return new RegisterNullablePair(register, value);
            }

            return new RegisterNullablePair(register);
        }

        /// <summary>
        /// Writes the header row and then one row per register: slave address and register address
        /// as hex strings, the name, and the bit value in hex. The caller picks the separator,
        /// comma for files and tab for the clipboard.
        /// </summary>
        private string CreateClipboardBuffer(IEnumerable<ProgramData.Register> registers, string separator)
        {
            StringBuilder clipboardBuffer = new StringBuilder();

            // Headers
            clipboardBuffer.AppendLine(string.Join(separator, CLIPBOARD_HEADER));

            foreach (ProgramData.Register register in registers)
            {
                clipboardBuffer.AppendLine(
                    string.Join(separator,
                    new string[] { 
                        register.Slave.GetAddressHexString(),
                        register.GetAddressHexString(),
                        register.Name, 
                        register.GetBitValueHexString()
                    }));
            }

            return clipboardBuffer.ToString();
        }

        /// <summary>
        /// Lazy iterator: nothing is parsed until the caller enumerates, and with errors not
        /// suppressed the first bad line ends the whole sequence with a FormatException. Blank
        /// lines and header rows are skipped.
        /// </summary>
        private IEnumerable<RegisterNullablePair> ParseClipboardBuffer(string text)
        {
            foreach (string line in text.SplitByNewLine())
            {
                if (line.IsNotMeaningful())
                {
                    continue;
                }

                // With a split limit of four, a line such as "Main,1,NAME,5,x" keeps "5,x" as its
                // fourth field. Splitting on both comma and tab means a comma inside a name also
                // starts a new field.
                string[] fields = line.Split(CLIPBOARD_SEPARATORS.ToCharArray(), CLIPBOARD_HEADER.Length);
                if (fields.Length > 0 && fields[0].InsensitivelyEquals(CLIPBOARD_HEADER[0]))
                {
                    continue;
                }

                RegisterNullablePair item = ParseImportData(fields);
                if (item == null)
                {
                    // With suppression on, lines that can't be parsed are dropped without notice,
                    // so an import may bring in fewer rows than the source holds.
                    if (!SuppressImportErrors)
                    {
                        throw Exceptions.New<FormatException>(
                            "Can't parse text " + line.Replace('\t', ' ').EncloseDoubleQutoes() + ".\r\n" +
                            "Please check if the line in the buffer has one of the below violations." + "\r\n" +
                            "• It doesn't consist of fields \"slave, register address, register name, value\"." + "\r\n" +
                            "• Slave or register is not found." + "\r\n" +
                            "• There is a mismatch of register address/name.");
                    }
                    continue;
                }

                yield return item;
            }
        }
        #endregion

        #region Excel Interop
        private bool ExcelAppSupported
        {
            // Evaluated on every access. It is null when no Excel.Application ProgID is
            // registered; Mono has no COM and throws NotImplementedException, the same answer.
            get { try { return Type.GetTypeFromProgID("Excel.Application") != null; } catch (NotImplementedException) { return false; } }
        }

        private bool ExcelWorksheetOpened
        {
            get { return ExcelWorksheet != null; }
        }

        /// <summary>
        /// ExcelApp, ExcelWorkbook and ExcelWorksheet are the COM objects of one Excel session.
        /// ExcelWorksheetOpened depends only on the worksheet, and StopExcelInterop releases all
        /// three.
        /// </summary>
        private Excel.Application ExcelApp
        {
            get;
            set;
        }

        private Excel.Workbook ExcelWorkbook
        {
            get;
            set;
        }

        private Excel.Worksheet ExcelWorksheet
        {
            get;
            set;
        }

        /// <summary>
        /// The range from Value2 is 1-based, so a row past GetLength(0) gives an empty sequence
        /// instead of indexing outside the array.
        /// </summary>
        private IEnumerable<object> GetCellValues(int row, object[,] range)
        {
            if (row > range.GetLength(0))
            {
                return Enumerable.Empty<object>();
            }

            return range.CopyRow(row);
        }

        /// <summary>
        /// Excel cells are 1-based, so values[0] goes to column 1 of the given row, values[1] to
        /// column 2, and so on.
        /// </summary>
        private void SetCellValues(int row, params object[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                ExcelWorksheet.Cells[row, i + 1] = values[i];
            }
        }

        /// <summary>
        /// Yields nothing while no worksheet is held. Rows are numbered from 1 to match both the
        /// Value2 array and the row number shown in the error message.
        /// </summary>
        private IEnumerable<RegisterNullablePair> ReadExcelWorksheet()
        {
            if (ExcelWorksheetOpened)
            {
                // Excel has problem with .ToString(), multiple indexing on Range object
                // when handling empty cells, so use .Value2 to be able to distinguish
                // null and empty string.
                object[,] range = (object[,])ExcelWorksheet.UsedRange.Value2;
                for (int row = 1; row <= range.GetLength(0); row++)
                {
                    // The first read of the row only checks for a header; the row's values are
                    // read again for parsing, since the first sequence is not kept.
                    IEnumerable<string> data = GetCellValues(row, range).Cast<string>();
                    if (data.Count() > 0 && data.ElementAt(0).InsensitivelyEquals(CLIPBOARD_HEADER[0]))
                    {
                        continue;
                    }

                    RegisterNullablePair item = ParseImportData(GetCellValues(row, range).Cast<string>());
                    if (item == null)
                    {
                        if (!SuppressImportErrors)
                        {
                            throw Exceptions.New<FormatException>(
                                "Can't import data from the connected Microsoft Excel worksheet." + "\r\n" +
                                string.Format("Row {0} seems to have one of the below violations.\r\n\r\n", row) +
                                "• It doesn't consist of fields \"slave, register address, register name, value\"." + "\r\n" +
                                "• Slave or register is not found." + "\r\n" +
                                "• There is a mismatch of register address/name.");
                        }
                        continue;
                    }

                    yield return item;
                }
            }
        }

        /// <summary>
        /// Does nothing when no worksheet is held. Otherwise the sheet's cells are cleared and the
        /// workbook released, then Excel is quit and released, with each reference set to null so
        /// ExcelWorksheetOpened turns false.
        /// </summary>
        private void StopExcelInterop()
        {
            if (ExcelWorksheet == null)
            {
                return;
            }

            ExcelWorksheet.Cells.ClearContents();
            ExcelWorksheet = null;

            ReleaseComObject(ExcelWorkbook);
            ExcelWorkbook = null;

            if (ExcelApp != null)
            {
                ExcelApp.Quit();
                ReleaseComObject(ExcelApp);
                ExcelApp = null;
            }
        }

        /// <summary>
        /// Releases the wrapper only for real COM objects, so null or plain objects just trigger
        /// the two collect-and-finalize passes.
        /// </summary>
        private void ReleaseComObject(object obj)
        {
            // http://support.microsoft.com/kb/317109
            // NEVER use two dots or more. you'll get a pointer that will never be released!!!
            // Use this method to release objects like Worksheets, Workbooks, Ranges, ....
            // Don't forget to set all your temporary variables to null/nothing !!
            // It's recommended to use at least 2 garbage collector passes.
            if (obj != null && Marshal.IsComObject(obj))
            {
                Marshal.ReleaseComObject(obj);
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Called by Excel before the workbook closes. The session is torn down, and the button
        /// refresh is queued through BestInvokeAsync instead of being run directly.
        /// </summary>
        private void OnWorkbookBeforeClose(Microsoft.Office.Interop.Excel.Workbook workbook, ref bool cancel)
        {
            StopExcelInterop();
            this.BestInvokeAsync(UpdatePortButtonStatus);
        }
        #endregion

        #region Context Menu
        /// <summary>
        /// Entries added before the loop get their key as Text, a tooltip from the resource
        /// "&lt;key&gt;_BUTTON_TOOLTIP", and dispatch by name through OnExtClientButtonClick. That
        /// includes the separators, whose names find no handler. ShowHideBits and Settings are
        /// added after the loop, so they have their own handlers instead.
        /// </summary>
        private void CreateExtClientButtons()
        {
            m_ExtClientButtonInfos.Add("Read", new ExtClientButton());
            m_ExtClientButtonInfos.Add("Write", new ExtClientButton());
            m_ExtClientButtonInfos.Add("Reset", new ExtClientButton());
            m_ExtClientButtonInfos.Add("separator0", new ExtClientButtonSeparator());
            m_ExtClientButtonInfos.Add("Copy", new ExtClientButton());
            m_ExtClientButtonInfos.Add("Paste", new ExtClientButton());
            m_ExtClientButtonInfos.Add("separator1", new ExtClientButtonSeparator());
            m_ExtClientButtonInfos.Add("Deselect", new ExtClientButton());
            m_ExtClientButtonInfos.Add("Select", new ExtClientButton());
            m_ExtClientButtonInfos.Add("separator2", new ExtClientButtonSeparator());

            foreach (KeyValuePair<string, ExtClientButton> info in m_ExtClientButtonInfos.Where(_info => _info.Value != null))
            {
                string text = info.Key;
                m_ExtClientButtonInfos[text].Text = text;
                m_ExtClientButtonInfos[text].ToolTip = Properties.Resources.ResourceManager.FindString(text + "_BUTTON_TOOLTIP", StringComparison.OrdinalIgnoreCase);
                m_ExtClientButtonInfos[text].Click += OnExtClientButtonClick;
            }

            m_ExtClientButtonInfos.Add("ShowHideBits", new ExtClientButton());
            m_ExtClientButtonInfos["ShowHideBits"].Click += OnShowHideBitsButtonClick;

            // The Settings menu mirrors the persisted options. The Excel item starts disabled when
            // Excel isn't registered, and the three check marks are stored inverted because the
            // underlying settings are "no prompt" flags.
            ExtClientButton settings = new ExtClientButton();
            settings.Text = "Settings";

            ExtClientMenu excelInterop = new ExtClientMenu();
            excelInterop.Text = "Interact with Microsoft Excel";
            excelInterop.CheckBox = true;
            excelInterop.Checked = !DisableExcelInterop;
            excelInterop.Enabled = ExcelAppSupported;
            excelInterop.Click += OnToggleExcelInterop;

            ExtClientMenu importErrors = new ExtClientMenu();
            importErrors.Text = "Suppress importing errors";
            importErrors.CheckBox = true;
            importErrors.Checked = SuppressImportErrors;
            importErrors.Click += OnToggleSuppressImportErrors;

            ExtClientMenu importPrompt = new ExtClientMenu();
            importPrompt.Text = "Prompt user to import";
            importPrompt.CheckBox = true;
            importPrompt.Checked = !NoPromptToImport;
            importPrompt.Click += OnTogglePromptToImport;

            ExtClientMenu ioPrompt = new ExtClientMenu();
            ioPrompt.Text = "Prompt user to read/write/reset";
            ioPrompt.CheckBox = true;
            ioPrompt.Checked = !NoPromptToIO;
            ioPrompt.Click += OnTogglePromptToIO;

            settings.MenuItems.Add(excelInterop);
            settings.MenuItems.Add(new ExtClientMenuSeparator());
            settings.MenuItems.Add(importErrors);
            settings.MenuItems.Add(importPrompt);
            settings.MenuItems.Add(new ExtClientMenuSeparator());
            settings.MenuItems.Add(ioPrompt);

            m_ExtClientButtonInfos.Add("separator3", new ExtClientButtonSeparator());
            m_ExtClientButtonInfos.Add("Settings", settings);

            // Read, Write and Reset get "selected" and "all in list" sub-items; ReinforceOpButton
            // parses each button's text as a ButtonTypes name, so these texts must match the enum.
            ReinforceOpButton(m_ExtClientButtonInfos["Read"]);
            ReinforceOpButton(m_ExtClientButtonInfos["Write"]);
            ReinforceOpButton(m_ExtClientButtonInfos["Reset"]);
        }

        /// <summary>
        /// The low four bits, OpMask, select the operation, and the upper bits select the scope.
        /// For example "Write all in list" is tagged Write | AllInList, which is 0x22.
        /// </summary>
        [Flags]
        private enum ButtonTypes
        {
            Read = 0x01,
            Write = 0x02,
            Reset = 0x04,
            OpMask = 0x0F,

            Selected = 0x10,
            AllInList = 0x20
        }

        /// <summary>
        /// The enum value is parsed from the button's text, and the tag on each sub-item combines
        /// it with the scope for OnOpButtonClick. Only the "selected" item gets an Opening check;
        /// "all in list" follows the parent button, which tracks the rows being shown.
        /// </summary>
        private void ReinforceOpButton(ExtClientButton opButton)
        {
            string buttonType = opButton.Text;
            ButtonTypes type = (ButtonTypes)Enum.Parse(typeof(ButtonTypes), buttonType);

            ExtClientMenu selected = new ExtClientMenu();
            selected.Text = buttonType + " selected";
            selected.Tag = type | ButtonTypes.Selected;
            selected.Opening += OnOpSelectedOpening;
            selected.Click += OnOpButtonClick;
            opButton.MenuItems.Add(selected);

            ExtClientMenu allInList = new ExtClientMenu();
            allInList.Text = buttonType + " all in list";
            allInList.Tag = type | ButtonTypes.AllInList;
            allInList.Click += OnOpButtonClick;
            opButton.MenuItems.Add(allInList);
        }

        /// <summary>
        /// Enables "Read/Write/Reset selected" only when at least one selected register or bit
        /// supports that operation, and disables it when no grid is current.
        /// </summary>
        private void OnOpSelectedOpening(object sender, EventArgs e)
        {
            ExtClientMenu menu = (ExtClientMenu)sender;
            if (CurrentRegisterGridView == null)
            {
                menu.Enabled = false;
                return;
            }

            switch ((ButtonTypes)menu.Tag & ButtonTypes.OpMask)
            {
                case ButtonTypes.Read:
                    menu.Enabled = CurrentRegisterGridView.SelectedRegistersAndBits.Any(_devElement => _devElement.Readable);
                    break;

                case ButtonTypes.Write:
                    menu.Enabled = CurrentRegisterGridView.SelectedRegistersAndBits.Any(_devElement => _devElement.Writeable);
                    break;

                case ButtonTypes.Reset:
                    menu.Enabled = CurrentRegisterGridView.SelectedRegistersAndBits.Any(_devElement => _devElement.Resetable);
                    break;
            }
        }

        /// <summary>
        /// Converts the tag back to a grid menu key by name. A tag of 0x22 masks to Write, "Write"
        /// parses case-insensitively to ContextMenuKey.Write, and AllInList adds AppendAll. Then
        /// the grid's own menu action runs.
        /// </summary>
        private void OnOpButtonClick(object sender, EventArgs e)
        {
            ExtClientMenu menu = (ExtClientMenu)sender;
            ButtonTypes type = (ButtonTypes)menu.Tag;
            string menuItemText = Enum.GetName(typeof(ButtonTypes), type & ButtonTypes.OpMask);
            RegisterGridView.ContextMenuKey key = (RegisterGridView.ContextMenuKey)Enum.Parse(typeof(RegisterGridView.ContextMenuKey), menuItemText, true);
            if (type.HasFlag(ButtonTypes.AllInList))
            {
                key |= RegisterGridView.ContextMenuKey.AppendAll;
            }

            CurrentRegisterGridView.ContextMenuStrip.PerformClick(key);
        }

        /// <summary>
        /// The wait cursor is held around the grid's Bits menu action, which toggles the bit rows
        /// of the current grid.
        /// </summary>
        private void OnShowHideBitsButtonClick(object sender, EventArgs e)
        {
            Server.SetWaitCursor(true);
            CurrentRegisterGridView.ContextMenuStrip.PerformClick(RegisterGridView.ContextMenuKey.Bits);
            Server.SetWaitCursor(false);
        }

        /// <summary>
        /// Read, Write and Reset are enabled when any row shown in the grid supports the operation,
        /// not just selected rows. Paste is allowed only on the Import/Export tab.
        /// </summary>
        private void updateExtClientButtonStatusOnBoundChanged(RegisterGridView registerGridView)
        {
            if (m_ExtClientButtonInfos.NullOrEmpty())
            {
                return;
            }

            m_ExtClientButtonInfos["Read"].Enabled = registerGridView != null && registerGridView.ShowingRegistersAndBits.Any(_devElement => _devElement.Readable);
            m_ExtClientButtonInfos["Write"].Enabled = registerGridView != null && registerGridView.ShowingRegistersAndBits.Any(_devElement => _devElement.Writeable);
            m_ExtClientButtonInfos["Reset"].Enabled = registerGridView != null && registerGridView.ShowingRegistersAndBits.Any(_devElement => _devElement.Resetable);
            m_ExtClientButtonInfos["Paste"].Enabled = InTabPort;
        }

        /// <summary>
        /// Copy, Deselect and Select are disabled while bit rows are shown. Deselect needs the port
        /// tab and Select needs All or Search. For example, on the port tab with ShowBits off and
        /// three rows selected, Copy and Deselect are on and Select is off.
        /// </summary>
        private void updateExtClientButtonStatusOnSelectedChanged(RegisterGridView registerGridView)
        {
            if (m_ExtClientButtonInfos.NullOrEmpty())
            {
                return;
            }

            bool rowSelected = registerGridView != null && registerGridView.SelectedCount > 0;
            bool definitelyShowRegisters = registerGridView != null && registerGridView.ShowBits;

            m_ExtClientButtonInfos["Copy"].Enabled = !definitelyShowRegisters & rowSelected;
            m_ExtClientButtonInfos["Deselect"].Enabled = InTabPort && !definitelyShowRegisters & rowSelected;
            m_ExtClientButtonInfos["Select"].Enabled = (InTabAll || InTabSearch) && !definitelyShowRegisters & rowSelected;
        }
        #endregion

        #region Button Clicked Handler
        /// <summary>
        /// Turns a click on a button with text "Copy" into a call to OnCopyButtonClick, found by
        /// reflection among the non-public methods. Texts with no matching method, such as the
        /// separators, are ignored.
        /// </summary>
        private void OnExtClientButtonClick(object sender, EventArgs e)
        {
            string callerName = "On" + ((ExtClientMenuItem)sender).Text + "ButtonClick";
            Delegate handler = TypeTool.CreateNonPublicDelegate<EventHandler>(this, callerName);
            if (handler == null)
            {
                return;
            }

            ((EventHandler)handler)(sender, e);
        }

        /// <summary>
        /// Reaches this only from the All or Search tab, since Select is enabled only there. The
        /// selected registers are added to the port list and selected in it.
        /// </summary>
        private void OnSelectButtonClick(object sender, EventArgs e)
        {
            IEnumerable<ProgramData.Register> registers = CurrentRegisterGridView.SelectedRegisters;
            SetServerStatusMessage("{0} registers selected", registers.Count());
            AddRegistersToExportList(registers);
        }

        /// <summary>
        /// Always works on the port grid's selection, whichever grid raised the command.
        /// </summary>
        private void OnDeselectButtonClick(object sender, EventArgs e)
        {
            IEnumerable<ProgramData.Register> registers = m_RegisterGridViewPort.SelectedRegisters;
            SetServerStatusMessage("{0} registers deselected", registers.Count());
            RemoveRegistersFromExportList(registers);
        }

        /// <summary>
        /// The copy is tab-separated with a header row, and ParseClipboardBuffer accepts tabs, so
        /// copying from one list and pasting into the port list round-trips.
        /// </summary>
        private void OnCopyButtonClick(object sender, EventArgs e)
        {
            if (CurrentRegisterGridView.SelectedCount <= 0)
            {
                return;
            }

            Clipboard.SetText(CreateClipboardBuffer(CurrentRegisterGridView.SelectedRegisters, EXCEL_SEPARATOR));

            SetServerStatusMessage("Copied {0} registers to clipboard", CurrentRegisterGridView.SelectedRegisters.Count());
        }

        /// <summary>
        /// Non-text clipboard content is ignored. Parse errors and import failures are shown in one
        /// error box captioned for paste.
        /// </summary>
        private void OnPasteButtonClick(object sender, EventArgs e)
        {
            if (!Clipboard.ContainsText())
            {
                return;
            }

            try
            {
                RegisterNullablePair[] imports = ParseClipboardBuffer(Clipboard.GetText()).ToArray();
                if (imports.NullOrEmpty())
                {
                    return;
                }

                SetServerStatusMessage("Pasted {0} data from clipboard", imports.Count());
                ImportRegisterValuePairToExportList(imports);
            }
            catch (Exception ex)
            {
                ErrMsgBox.Show(FindForm(), ex, "Paste Clipboard Data", TelneVoFontType.ControlText);
            }
        }

        /// <summary>
        /// Each toggle flips the stored setting and then sets the check mark from the stored value,
        /// not from the old check state.
        /// </summary>
        private void OnTogglePromptToIO(object sender, EventArgs e)
        {
            NoPromptToIO = !NoPromptToIO;
            ((ExtClientMenu)sender).Checked = !NoPromptToIO;
        }

        private void OnTogglePromptToImport(object sender, EventArgs e)
        {
            NoPromptToImport = !NoPromptToImport;
            ((ExtClientMenu)sender).Checked = !NoPromptToImport;
        }

        private void OnToggleSuppressImportErrors(object sender, EventArgs e)
        {
            SuppressImportErrors = !SuppressImportErrors;
            ((ExtClientMenu)sender).Checked = SuppressImportErrors;
        }

        /// <summary>
        /// On a machine without Excel the setter stores true whatever is asked, so after this
        /// toggle the check mark stays off.
        /// </summary>
        private void OnToggleExcelInterop(object sender, EventArgs e)
        {
            DisableExcelInterop = !DisableExcelInterop;
            ((ExtClientMenu)sender).Checked = !DisableExcelInterop;
        }
        #endregion

        #region Private Properties
        /// <summary>
        /// Every visible register across all slaves, read from the device again on each access.
        /// </summary>
        private IEnumerable<ProgramData.Register> Registers
        {
            get { return AppData.ProgramData.Device.Slaves.Registers().Visible(); }
        }

        private bool InTabAll
        {
            get { return tabControl.SelectedTab == tabPageAll; }
        }

        private bool InTabPort
        {
            get { return tabControl.SelectedTab == tabPagePort; }
        }

        private bool InTabSearch
        {
            get { return tabControl.SelectedTab == tabPageSearch; }
        }

        /// <summary>
        /// All three tab tests are false when no tab is selected, so this and
        /// CurrentRegisterGridView return null and callers must handle that.
        /// </summary>
        private SlaveTreeView CurrentSlaveTreeView
        {
            get { return InTabAll ? slaveTreeViewAll : (InTabPort ? slaveTreeViewPort : (InTabSearch ? slaveTreeViewSearch : null)); }
        }

        private RegisterGridView CurrentRegisterGridView
        {
            get { return InTabAll ? m_RegisterGridViewAll : (InTabPort ? m_RegisterGridViewPort : (InTabSearch ? m_RegisterGridViewSearch : null)); }
        }

        /// <summary>
        /// Reads as true whenever Excel isn't registered, ignoring the stored value. Its setter
        /// also refreshes the port buttons, because Reload and View depend on the mode.
        /// </summary>
        private bool DisableExcelInterop
        {
            get { return !ExcelAppSupported || UserConfigs[ID]["DISABLE EXCEL INTEROP"].StringToBool(false); }
            set { UserConfigs[ID]["DISABLE EXCEL INTEROP"] = (!ExcelAppSupported | value).BoolToString(); UpdatePortButtonStatus(); }
        }

        /// <summary>
        /// The four option properties are stored as strings in UserConfigs under this extension's
        /// ID, and each one defaults to false when unset.
        /// </summary>
        private bool SuppressImportErrors
        {
            get { return UserConfigs[ID]["SUPPRESS IMPORT ERRORS"].StringToBool(false); }
            set { UserConfigs[ID]["SUPPRESS IMPORT ERRORS"] = value.BoolToString(); }
        }

        private bool NoPromptToImport
        {
            get { return UserConfigs[ID]["NO PROMPT TO IMPORT"].StringToBool(false); }
            set { UserConfigs[ID]["NO PROMPT TO IMPORT"] = value.BoolToString(); }
        }

        private bool NoPromptToIO
        {
            get { return UserConfigs[ID]["NO PROMPT TO IO"].StringToBool(false); }
            set { UserConfigs[ID]["NO PROMPT TO IO"] = value.BoolToString(); }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// A meaningful path is used as given. Otherwise a bare name
        /// "RegisterDump_&lt;timestamp&gt;.csv" is built from the current time. Either way the
        /// TextChanged handler refreshes the port buttons.
        /// </summary>
        private void setExportFilePath(string filepath = null)
        {
            if (filepath.IsMeaningful())
            {
                m_PathTextBoxCSVFile.Text = filepath;
                return;
            }

            m_PathTextBoxCSVFile.Text = MyString.Format("RegisterDump_{0}.csv", SyntaxTool.FilenameTimeStamp(DateTime.Now));
        }

        /// <summary>
        /// The Save item is named after the current file and enabled only when a path is set. In
        /// Excel mode Reload needs an open worksheet and View needs none, so only one session
        /// exists at a time. In CSV mode both need the file to exist on disk.
        /// </summary>
        private void UpdatePortButtonStatus()
        {
            bool filepathMeaningful = m_PathTextBoxCSVFile.FullPath.IsMeaningful();
            bool fileExists = filepathMeaningful && File.Exists(m_PathTextBoxCSVFile.FullPath);
            string filename = filepathMeaningful ? m_PathTextBoxCSVFile.FileName : string.Empty;

            if (filepathMeaningful)
            {
                toolStripMenuItemSave.Enabled = true;
                toolStripMenuItemSave.Text = string.Concat("Save ", filename);
            }
            else
            {
                toolStripMenuItemSave.Enabled = false;
                toolStripMenuItemSave.Text = "Save";
            }

            if (!DisableExcelInterop)
            {
                buttonReload.Enabled = ExcelWorksheetOpened;
                toolTip.SetToolTip(buttonReload, "Reload list from interacting Microsoft Excel");
                buttonView.Enabled = !ExcelWorksheetOpened;
                toolTip.SetToolTip(buttonView, "View current list with Microsoft Excel");
            }
            else
            {
                if (fileExists)
                {
                    buttonReload.Enabled = true;
                    toolTip.SetToolTip(buttonReload, "Reload " + filename);
                    buttonView.Enabled = true;
                    toolTip.SetToolTip(buttonView, "View " + filename + " with system default CSV viewer");
                }
                else
                {
                    buttonReload.Enabled = false;
                    buttonView.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Updates are suspended across the edit and the selection of the added rows, and the tree
        /// is synced only after they resume, so it sees the final list.
        /// </summary>
        private void AddRegistersToExportList(IEnumerable<ProgramData.Register> registers)
        {
            m_RegisterGridViewPort.UpdateTap.Suspend();
            m_RegisterGridViewPort.BeginDataSourceEdit();
            m_RegisterGridViewPort.AddSource(registers);
            m_RegisterGridViewPort.EndDataSourceEdit();
            m_RegisterGridViewPort.SelectRow(registers);
            m_RegisterGridViewPort.UpdateTap.Resume();
            slaveTreeViewPort.SyncRegisterListView();
        }

        /// <summary>
        /// Follows the same suspend, edit, resume and sync order as AddRegistersToExportList, but
        /// leaves no rows selected afterwards.
        /// </summary>
        private void RemoveRegistersFromExportList(IEnumerable<ProgramData.Register> registers)
        {
            m_RegisterGridViewPort.UpdateTap.Suspend();
            m_RegisterGridViewPort.BeginDataSourceEdit();
            m_RegisterGridViewPort.RemoveSource(registers);
            m_RegisterGridViewPort.EndDataSourceEdit();
            m_RegisterGridViewPort.UpdateTap.Resume();
            slaveTreeViewPort.SyncRegisterListView();
        }
        #endregion
    }
}
