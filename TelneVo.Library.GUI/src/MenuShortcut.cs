// Shortcut bar under the main menu: groups of shortcut controls (MenuShortcutGroup) side by side,
// split by thin separator columns.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
    /// <summary>
    /// Groups and separators fill the columns of one row, left to right, in the order added. The
    /// rows of every group keep one height: the tallest control's.
    /// </summary>
    public class MenuShortcut : TelneVoUserControlBase
    {
        static readonly Color SEPARATOR_COLOR = BradaTec.Outline;
        const int SEPARATOR_MARGIN = 3;
        const int SEPARATOR_WIDTH = 1;

        /// <summary>
        /// Separator column between groups.
        /// </summary>
        class Border : Panel
        {
            public static int ColumnWidth { get { return SEPARATOR_WIDTH + SEPARATOR_MARGIN * 2; } }

            public Border()
            {
                AutoSize = false;
                Dock = DockStyle.Fill;
                BackColor = SEPARATOR_COLOR;
                Margin = new Padding(SEPARATOR_MARGIN);
            }
        }

        public MenuShortcut()
        {
            // .....: Form Designer
            InitializeComponent();
        }

        /// <summary>
        /// The row of groups and separators, plus the padding.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            Size _size = m_TableLayoutPanel.GetPreferredSize(Size.Empty);
            return new Size(_size.Width + Padding.Horizontal, _size.Height + Padding.Vertical);
        }

        public MenuShortcutGroup AddGroup(string text)
        {
            var _group = new MenuShortcutGroup(text);
            _group.AutoSize = true;
            _group.Dock = DockStyle.Fill;
            _group.Margin = Padding.Empty;

            addColumn(_group, new ColumnStyle(SizeType.AutoSize));
            return _group;
        }

        public void AddSeparator()
        {
            addColumn(new Border(), new ColumnStyle(SizeType.Absolute, Border.ColumnWidth));
        }

        /// <summary>
        /// Adds the control to the group's last column (the group opens a new column when that one
        /// is full), then gives every group's rows the tallest control's height.
        /// </summary>
        public void AddGroupControl(MenuShortcutGroup group, Control control)
        {
            SuspendLayout();
            group.AddControl(control);

            var _groups = m_TableLayoutPanel.Controls.OfType<MenuShortcutGroup>().ToArray();
            int _rowHeight = _groups.Max(_group => _group.PreferredRowHeight);
            foreach (var _group in _groups)
            {
                if (_group.RowHeight < _rowHeight)
                {
                    _group.RowHeight = _rowHeight;
                }
            }
            ResumeLayout(false);
            PerformLayout();
        }

        void addColumn(Control control, ColumnStyle columnStyle)
        {
            SuspendLayout();
            m_TableLayoutPanel.SuspendLayout();

            m_TableLayoutPanel.ColumnStyles.Add(columnStyle);
            // Post-increment places the control at the old count and grows the count by one.
            m_TableLayoutPanel.Controls.Add(control, m_TableLayoutPanel.ColumnCount++, 0);

            m_TableLayoutPanel.ResumeLayout(false);
            m_TableLayoutPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel m_TableLayoutPanel;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanel = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.SuspendLayout();
            // 
            // m_TableLayoutPanel
            // 
            this.m_TableLayoutPanel.AutoSize = true;
            this.m_TableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_TableLayoutPanel.ColumnCount = 0;
            this.m_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanel.Name = "m_TableLayoutPanel";
            this.m_TableLayoutPanel.RowCount = 1;
            this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.m_TableLayoutPanel.Size = new System.Drawing.Size(0, 0);
            this.m_TableLayoutPanel.TabIndex = 0;
            // 
            // MenuShortcut
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.m_TableLayoutPanel);
            this.Name = "MenuShortcut";
            this.Size = new System.Drawing.Size(0, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
