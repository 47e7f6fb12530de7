/*
 * A captioned group that lays out child controls in columns of three fixed-height rows, with the
 * caption underneath. Each column is a nested TableLayoutPanel inside m_TableLayoutPanelCols.
 * AddControl fills the last column top to bottom. When that column is full, it adds a thin Border
 * separator and a new column, then retries. RowHeight is observable, so changing it resizes every
 * row and re-centres each control through ControlMargin. GetPreferredSize treats all content
 * columns as being as wide as the widest one, matching their equal percent styles.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
    public class MenuShortcutGroup : TelneVoUserControlBase
    {
        const int NUMBER_OF_ROWS = 3;
        static readonly Color SEPARATOR_COLOR = BradaTec.Outline;
        const int SEPARATOR_MARGIN = 3;
        const int SEPARATOR_WIDTH = 1;

        /// <summary>
        /// Vertical separator line. The `new` getter-only properties hide the base setters, so the
        /// layout values set in the constructor can't be changed through this type.
        /// </summary>
        class Border : System.Windows.Forms.Panel
        {
            /// <summary>
            /// 1 + 3 * 2 = 7 pixels. This must equal the absolute column style that AddSeparator
            /// gives the separator's column.
            /// </summary>
            public static int ColumnWidth { get { return SEPARATOR_WIDTH + SEPARATOR_MARGIN * 2; } }
            public new bool AutoSize { get { return base.AutoSize; } }
            public new DockStyle Dock { get { return base.Dock; } }
            public new BorderStyle BorderStyle { get { return base.BorderStyle; } }
            public new Color BackColor { get { return base.BackColor; } }
            public new Padding Margin { get { return base.Margin; } }

            public Border()
            {
                base.AutoSize = true;
                base.Dock = DockStyle.Fill;
                base.BorderStyle = BorderStyle.None;
                base.BackColor = SEPARATOR_COLOR;
                base.Margin = new Padding(SEPARATOR_MARGIN);
            }
        }

        Observable<int> m_RowHeight = new Observable<int>(20);
        public int RowHeight
        {
            get { return m_RowHeight.Value; }
            set { m_RowHeight.Value = value; }
        }
        public int PreferredRowHeight
        {
            get
            {
                // Stays 0 when no column holds any control.
                int _answer = 0;
                for (int _c = 0; _c < m_TableLayoutPanelCols.ColumnCount; _c++)
                {
                    var _tableLayoutPanelSub = m_TableLayoutPanelCols.GetControlFromPosition(_c, 0) as TableLayoutPanel;
                    if (_tableLayoutPanelSub != null)
                    {
                        for (int _r = 0; _r < NUMBER_OF_ROWS; _r++)
                        {
                            var _control = _tableLayoutPanelSub.GetControlFromPosition(0, _r);
                            if (_control != null)
                            {
                                int _controlHeight = _control.PreferredSize.Height;
                                // The margin includes the top offset from ControlMargin. For
                                // example, a control of height 16 in a 20-pixel row gets top 2 and
                                // counts as 18.
                                _controlHeight += _control.Margin.Vertical;

                                _answer = Math.Max(_answer, _controlHeight);
                            }
                        }
                    }
                }
                return _answer;
            }
        }

        public override string Text
        {
            get { return m_LabelText.Text; }
            set { m_LabelText.Text = value; }
        }

        /// <summary>
        /// Private, so callers use the text constructor. The designer's single column is removed
        /// and rebuilt by AddColumn, so column 0 holds a real sub-panel. The RowHeight handler is
        /// attached only after that first column exists.
        /// </summary>
        MenuShortcutGroup()
        {
            // .....: Form Designer
            InitializeComponent();

            // Initialize _tableLayoutPanelCols
            SuspendLayout();
            m_TableLayoutPanelRoot.SuspendLayout();
            m_TableLayoutPanelCols.SuspendLayout();
            // Resetting ColumnCount to 0 lets the post-increments in AddColumn and AddSeparator
            // hand out indexes from 0.
            m_TableLayoutPanelCols.ColumnCount = 0;
            m_TableLayoutPanelCols.Controls.Clear();
            m_TableLayoutPanelCols.ColumnStyles.Clear();
            AddColumn();
            m_TableLayoutPanelCols.ResumeLayout(false);
            m_TableLayoutPanelRoot.ResumeLayout(false);
            ResumeLayout(false);

            m_RowHeight.ValueChanged += OnRowHeightValueChanged;
        }

        public MenuShortcutGroup(string text)
            : this()
        {
            Text = text;
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            int _wAllBorders = 0;
            int _wMaxCol = 0;
            int _numberOfCols = 0;
            for (int _c = 0; _c < m_TableLayoutPanelCols.ColumnCount; _c++)
            {
                var _control = m_TableLayoutPanelCols.GetControlFromPosition(_c, 0);
                if (_control is Border)
                {
                    _wAllBorders += Border.ColumnWidth;
                }
                else if (_control is TableLayoutPanel)
                {
                    // Width is measured per column and only the maximum is kept, because every
                    // content column gets an equal 100 percent share.
                    var _wCol = ((TableLayoutPanel) _control).PreferredColumnWidth(0);

                    _wCol += _control.Margin.Horizontal;
                    _wCol += _control.Padding.Horizontal;

                    _numberOfCols++;
                    _wMaxCol = Math.Max(_wMaxCol, _wCol);
                }
                
            }

            // Example: widest column 40 and one separator give 7 + 2 * 40 = 87, before margins.
            int _wCols = _wAllBorders + _numberOfCols * _wMaxCol;
            _wCols += m_TableLayoutPanelCols.Margin.Horizontal;

            int _wLabel = m_LabelText.PreferredSize.Width;
            _wLabel += m_LabelText.Margin.Horizontal;

            int _w = Math.Max(_wCols, _wLabel);
            _w += m_TableLayoutPanelRoot.Margin.Horizontal;

            // Height is taken from the root panel as a whole, so it already includes the caption
            // row.
            int _h = m_TableLayoutPanelRoot.PreferredSize.Height;
            _h += m_TableLayoutPanelRoot.Margin.Vertical;

            return new Size(_w, _h);
        }
        public void AddSeparator()
        {
            SuspendLayout();
            m_TableLayoutPanelRoot.SuspendLayout();
            m_TableLayoutPanelCols.SuspendLayout();

            // Add Border
            m_TableLayoutPanelCols.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, Border.ColumnWidth));
            // The post-increment passes the current count as the new column's index, then grows
            // the count. The style is added first so the index has a style.
            m_TableLayoutPanelCols.Controls.Add(new Border(), m_TableLayoutPanelCols.ColumnCount++, 0);

            // Resume
            m_TableLayoutPanelCols.ResumeLayout(false);
            m_TableLayoutPanelRoot.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        public void AddColumn()
        {
            SuspendLayout();
            m_TableLayoutPanelRoot.SuspendLayout();
            m_TableLayoutPanelCols.SuspendLayout();

            // Do Internal Jobs
            var _tableLayoutPanelSub = new TableLayoutPanel();
            _tableLayoutPanelSub.SuspendLayout();
            _tableLayoutPanelSub.TabIndex = 0;
            _tableLayoutPanelSub.AutoSize = true;
            _tableLayoutPanelSub.Dock = DockStyle.Fill;

            _tableLayoutPanelSub.ColumnCount = 1;
            _tableLayoutPanelSub.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            // Only the first NUMBER_OF_ROWS rows are absolute at the current RowHeight. The extra
            // percent row absorbs leftover height, so the fixed rows stay packed at the top.
            _tableLayoutPanelSub.RowCount = NUMBER_OF_ROWS + 1;
            for (int _r = 0; _r < NUMBER_OF_ROWS; _r++)
            {
                _tableLayoutPanelSub.RowStyles.Add(new RowStyle(SizeType.Absolute, RowHeight));
            }
            _tableLayoutPanelSub.RowStyles.Add(new RowStyle(SizeType.Percent, 100.0f));

            // Do External Jobs
            m_TableLayoutPanelCols.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            // Same post-increment pattern as AddSeparator: the sub-panel lands in the new last
            // column.
            m_TableLayoutPanelCols.Controls.Add(_tableLayoutPanelSub, m_TableLayoutPanelCols.ColumnCount++, 0);

            // Resume
            _tableLayoutPanelSub.ResumeLayout(false);
            _tableLayoutPanelSub.PerformLayout();
            m_TableLayoutPanelCols.ResumeLayout(false);
            m_TableLayoutPanelCols.PerformLayout();
            m_TableLayoutPanelRoot.ResumeLayout(false);
            m_TableLayoutPanelRoot.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        // internal: Add to Last Column => May Add New Column
        internal Control AddControl(Control control)
        {
            // Pick last column, if not a valid column, add column and return AddControl(control)
            int _columnIndex = m_TableLayoutPanelCols.ColumnCount - 1;
            // The cast gives null when the last column holds a Border. That can happen after an
            // outside call to AddSeparator, and then a fresh column is created.
            var _tableLayoutPanelSub = m_TableLayoutPanelCols.GetControlFromPosition(_columnIndex, 0) as TableLayoutPanel;
            if (_tableLayoutPanelSub == null)
            {
                AddColumn();
                // The recursion ends because AddColumn leaves an empty sub-panel as the last
                // column.
                return AddControl(control);
            }

            // Find first empty row, if None, add separator, add column and return AddControl(control)
            int _rowIndex = 0;
            for (; _rowIndex < NUMBER_OF_ROWS; _rowIndex++)
            {
                if (_tableLayoutPanelSub.GetControlFromPosition(0, _rowIndex) == null)
                {
                    break;
                }
            }
            // All three rows are taken, so the control moves into a new column placed after a
            // separator.
            if (_rowIndex >= NUMBER_OF_ROWS)
            {
                AddSeparator();
                AddColumn();
                return AddControl(control);
            }

            SuspendLayout();
            m_TableLayoutPanelRoot.SuspendLayout();
            m_TableLayoutPanelCols.SuspendLayout();
            _tableLayoutPanelSub.SuspendLayout();

            // Fit to Row, when Adding
            control.Margin = ControlMargin(control);
            _tableLayoutPanelSub.Controls.Add(control, 0, _rowIndex);

            _tableLayoutPanelSub.ResumeLayout(false);
            m_TableLayoutPanelCols.ResumeLayout(false);
            m_TableLayoutPanelRoot.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
            return control;
        }
        Padding ControlMargin(Control control)
        {
            // Integer division splits the spare height. With RowHeight 20 and a control height of
            // 15, the top is (20 - 15) / 2 = 2. A taller control gives a negative value, which
            // then goes through LimitMin(0).
            int _top = (RowHeight - control.PreferredSize.Height) / 2;
            _top = _top.LimitMin(0);

            return new Padding(0, _top, 0, 0);
        }
        void OnRowHeightValueChanged(object sender, EventArgs e)
        {
            SuspendLayout();
            m_TableLayoutPanelRoot.SuspendLayout();
            m_TableLayoutPanelCols.SuspendLayout();

            for (int _c = 0; _c < m_TableLayoutPanelCols.ColumnCount; _c++)
            {
                var _tableLayoutPanelSub = m_TableLayoutPanelCols.GetControlFromPosition(_c, 0) as TableLayoutPanel;
                if (_tableLayoutPanelSub != null)
                {
                    for (int _r = 0; _r < NUMBER_OF_ROWS; _r++)
                    {
                        // Indexes 0..2 address the absolute row styles because AddColumn adds them
                        // before the filler row.
                        _tableLayoutPanelSub.RowStyles[_r].Height = RowHeight;

                        var _control = _tableLayoutPanelSub.GetControlFromPosition(0, _r);
                        if (_control != null)
                        {
                            // Fit to Row, when Value Changed
                            _control.Margin = ControlMargin(_control);
                        }
                    }
                }
            }

            m_TableLayoutPanelCols.ResumeLayout(false);
            m_TableLayoutPanelRoot.ResumeLayout(false);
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
        /// <summary>
        /// The root holds the column strip in row 0 and the caption label in row 1.
        /// </summary>
        private TableLayoutPanel m_TableLayoutPanelRoot;
        private System.Windows.Forms.Label m_LabelText;
        private TableLayoutPanel m_TableLayoutPanelCols;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_LabelText = new System.Windows.Forms.Label();
            this.m_TableLayoutPanelCols = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_LabelText, 0, 1);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelCols, 0, 0);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 2;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(103, 95);
            this.m_TableLayoutPanelRoot.TabIndex = 4;
            // 
            // m_LabelText
            // 
            this.m_LabelText.AutoSize = true;
            this.m_LabelText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.m_LabelText.Location = new System.Drawing.Point(3, 80);
            this.m_LabelText.Name = "m_LabelText";
            this.m_LabelText.Size = new System.Drawing.Size(97, 15);
            this.m_LabelText.TabIndex = 0;
            this.m_LabelText.Text = "$TEXT";
            this.m_LabelText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_TableLayoutPanelCols
            // 
            this.m_TableLayoutPanelCols.AutoSize = true;
            this.m_TableLayoutPanelCols.ColumnCount = 1;
            this.m_TableLayoutPanelCols.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelCols.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelCols.Location = new System.Drawing.Point(3, 3);
            this.m_TableLayoutPanelCols.Name = "m_TableLayoutPanelCols";
            this.m_TableLayoutPanelCols.RowCount = 1;
            this.m_TableLayoutPanelCols.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelCols.Size = new System.Drawing.Size(97, 74);
            this.m_TableLayoutPanelCols.TabIndex = 1;
            // 
            // ToolbarGroup
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "ToolbarGroup";
            this.Size = new System.Drawing.Size(103, 95);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
