/*
 * Shows a five-row, two-column grid of cells, each holding either an "(Empty)" placeholder button
 * or a RegDashboardItem that watches one register or bit. Every cell control stores its cell index
 * in Tag, and the add, edit and remove actions read that index back to find their cell. The
 * placeholder button and the Add menu item open the one shared AddRegForm for a cell. When the
 * user closes that form with an element selected, the element is put in that cell. Cells are
 * swapped by disposing the old control and adding a new one at the same row and column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;

using TelneVo.Data;
using static TelneVo.Data.ProgramData;
using static TelneVo.Data.ProgramData.Importing;
using static TelneVo.Setup.AppData;
using static TelneVo.Setup.AppData.Importing;

using TelneVo.Library;
using TelneVo.Library.GUI;

using TelneVo.ExtensionBase;
using TelneVo.ExtensionBase.UI;

namespace TelneVo.Extensions.RegDashboard
{
    public partial class RegDashboard : ExtClient
    {
        /// <summary>
        /// The row count must match the RowCount and RowStyles of m_TableLayoutPanelItems. Cell
        /// indexes run from 0 to DASHBOARD_CELLS - 1, which is 0 to 9.
        /// </summary>
        const int DASHBOARD_ROWS = 5;
        const int DASHBOARD_COLS = 2;
        const int DASHBOARD_CELLS = DASHBOARD_ROWS * DASHBOARD_COLS;

        public override string ID => "REGDASHBOARD";
        public override string Version => "1.0";

        public override string ButtonName => "Register Dashboard";
        public override bool NonModal => true;

        /// <summary>
        /// One form instance is reused for every cell. Its closing handler cancels the close, so
        /// the form is never disposed.
        /// </summary>
        AddRegForm m_AddRegForm = new AddRegForm();

        public RegDashboard()
        {
            InitializeComponent();

            // At start every cell is empty, so each call only adds a placeholder button and there
            // is nothing to dispose.
            for (int i = 0; i < DASHBOARD_CELLS; i++)
            {
                RemoveDashboardItem(i);
            }

            m_AddRegForm.FormClosing += addRegForm_FormClosing;
        }

        public override bool Prereq(string id)
        {
            // The extension is only offered when a device is loaded.
            return base.Prereq(id) && !TelneVo.Setup.AppData.ProgramData.Device.IsEmpty;
        }

        void addRegForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes for any reason other than a user close go ahead normally.
            if (e.CloseReason != CloseReason.UserClosing) return;

            // The close is cancelled so the shared form can be shown again.
            e.Cancel = true;

            if (m_AddRegForm.Visible)
            {
                m_AddRegForm.Hide();
                return;
            }

            // A user close with no element selected leaves the dashboard unchanged.
            if (m_AddRegForm.SelectedDevElement == null) return;

            AddDashboardItem(m_AddRegForm.Cell, m_AddRegForm.SelectedDevElement);
        }

        void CellIDToCellPosition(int cell, out int row, out int column)
        {
            // Cells are numbered row by row. For example, cell 7 gives row 7 / 2 = 3 and column 7
            // % 2 = 1.
            row = cell / DASHBOARD_COLS;
            column = cell % DASHBOARD_COLS;
        }

        Control GetDashboardCellControl(int cell)
        {
            CellIDToCellPosition(cell, out int row, out int column);
            // This returns null when nothing sits at that row and column.
            return m_TableLayoutPanelItems.GetControlFromPosition(column, row);
        }

        void ClearDashboardCellControl(int cell)
        {
            var control = GetDashboardCellControl(cell);
            // The cell is empty before the first control is placed, so there is nothing to clear.
            if (control == null) return;

            m_ToolTip.SetToolTip(control, null);
            // Sets the control back into an empty table cell
            m_TableLayoutPanelItems.Controls.Remove(control);
            // The control doesnt actually exist anywhere at this point
            ((IDisposable)control).Dispose();
        }

        void SetDashboardCellControl(int cell, Control control)
        {
            if (control == null) return;

            CellIDToCellPosition(cell, out int row, out int column);
            // Adding the control into the table adds it back into its empty table cell
            m_TableLayoutPanelItems.Controls.Add(control, column, row);

            // The cell index is kept in Tag so handlers that only have the control can find its
            // cell again.
            SetControlCell(control, cell);
        }

        int GetControlCell(Control control)
        {
            // The control must have been placed through SetDashboardCellControl, or Tag will not
            // hold an int.
            return (int)control.Tag;
        }

        void SetControlCell(Control control, int cell)
        {
            control.Tag = cell;
        }

        void AddDashboardItem(int cell, IRegisterOrBit devElement)
        {
            // An item already in the cell keeps its control. Its DevElement setter drops the old
            // element's subscription and shows the new element.
            if (GetDashboardCellControl(cell) is RegDashboardItem dashboardItem)
            {
                dashboardItem.DevElement = devElement;
                return;
            }

            dashboardItem = new RegDashboardItem();
            dashboardItem.AutoSize = true;
            dashboardItem.BorderStyle = BorderStyle.FixedSingle;
            dashboardItem.Dock = DockStyle.Fill;
            dashboardItem.DevElement = devElement;

            // The placeholder button is removed and disposed before the new item takes its cell.
            ClearDashboardCellControl(cell);
            SetDashboardCellControl(cell, dashboardItem);
        }

        void RemoveDashboardItem(int cell)
        {
            var button = new Button();
            button.Dock = DockStyle.Fill;
            button.ForeColor = BradaTec.AlternateBackground;
            button.Text = "(Empty)";
            button.TabStop = false;
            button.TabIndex = 0;
            button.UseVisualStyleBackColor = true;
            button.FlatStyle = FlatStyle.Flat;
            // The hover and press colours equal the normal background, so the flat button shows no
            // highlight.
            button.FlatAppearance.BorderColor = button.ForeColor;
            button.FlatAppearance.MouseDownBackColor = button.BackColor;
            button.FlatAppearance.MouseOverBackColor = button.BackColor;
            m_ToolTip.SetToolTip(button, "Click to add a register/bit to monitor.");
            button.Click += ButtonAdd_Click;

            // Replacing a RegDashboardItem disposes it. Removing an item this way returns its cell
            // to the empty state.
            ClearDashboardCellControl(cell);
            SetDashboardCellControl(cell, button);
        }

        Control GetDashboardCellControl(Point ptScreen)
        {
            // The screen point is first converted to client coordinates of the items panel. The
            // result is null when the point is not over any cell control.
            return m_TableLayoutPanelItems.GetChildAtPoint(m_TableLayoutPanelItems.PointToClient(ptScreen));
        }

        void HandleAddButtonClick(Button button)
        {
            // A null value means the sender was not a placeholder button.
            if (button == null) return;
            // Only one cell can be edited at a time, because the form is shared.
            if (m_AddRegForm.Visible) return;

            m_AddRegForm.Show(FindForm(), GetControlCell(button));
        }

        void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            var contextMenu = (ContextMenuStrip)sender;
            // The menu's top-left screen corner, where it opens, is used to find the cell under
            // the pointer.
            var dashboardCell = GetDashboardCellControl(contextMenu.Bounds.Location);
            if (dashboardCell == null)
            {
                // Opening the menu outside any cell is cancelled, so no menu appears.
                e.Cancel = true;
                return;
            }

            // A filled cell offers Edit and Remove. A placeholder cell offers only Add.
            if (dashboardCell is RegDashboardItem)
            {
                m_ToolStripMenuItemAdd.Visible = false;
                m_ToolStripMenuItemEdit.Visible = true;
                m_ToolStripMenuItemRemove.Visible = true;
                return;
            }

            m_ToolStripMenuItemAdd.Visible = true;
            m_ToolStripMenuItemEdit.Visible = false;
            m_ToolStripMenuItemRemove.Visible = false;
        }

        void ToolStripMenuItemAdd_Click(object sender, EventArgs e)
        {
            var menuItem = (ToolStripMenuItem)sender;
            // This uses the same menu location that Opening used to pick the cell, so the action
            // goes to the cell the menu was opened over.
            HandleAddButtonClick(GetDashboardCellControl(menuItem.Owner.Location) as Button);
        }

        void ToolStripMenuItemEdit_Click(object sender, EventArgs e)
        {
            if (m_AddRegForm.Visible) return;

            var menuItem = (ToolStripMenuItem)sender;
            var dashboardCell = GetDashboardCellControl(menuItem.Owner.Location);
            if (dashboardCell == null) return;

            // This opens the shared form for the filled cell. Closing it with a selection replaces
            // the cell's element in place.
            m_AddRegForm.Show(FindForm(), GetControlCell(dashboardCell));
        }

        void ToolStripMenuItemRemove_Click(object sender, EventArgs e)
        {
            var menuItem = (ToolStripMenuItem)sender;
            var dashboardCell = GetDashboardCellControl(menuItem.Owner.Location);
            if (dashboardCell == null) return;

            // The item is replaced by a new placeholder button.
            RemoveDashboardItem(GetControlCell(dashboardCell));
        }
        
        void ButtonAdd_Click(object sender, EventArgs e)
        {
            HandleAddButtonClick(sender as Button);
        }
    }
}
