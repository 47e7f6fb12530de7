/*
 * Shows the features reported by the connected CMOD in a two-column list, filled from
 * AppData.CmodComm.ConnectedCMODFeatures when the query button is clicked. The first column holds
 * each feature's key and the second a dot for each true value. The base class's connect and
 * disconnect callbacks enable or disable the root panel, and the click handler also checks
 * AppData.IsCmodConnected itself before querying. Resizing the control refits the column widths.
 */
namespace TelneVo.Extensions.CMODAdvUI
{
    #region ========== USING NAMESPACES ==========

    //System
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    //Libraries
    using Library.GUI;
    using MaximStyle;
    //Application
    using Setup;

    using ErrMsgBox = Library.GUI.ErrMsgBox;
    using Resources;

    #endregion ====================

    internal class CmodFeatureBox : ExtUserControlBase
    {
        #region ========== CONTROL DECLARATIONS ==========

        private IContainer components;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private ListView m_ListViewFeatures;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private MaximButton m_ButtonQuery;

        #endregion ====================

        #region ---------- CONSTRUCTORS AND DESTRUCTORS ----------

        public CmodFeatureBox()
        {
            InitializeComponent();
        }

        #endregion ----------------------------------------

        #region ========== MODIFIED BASE FUNCTIONS ==========

        protected override void HandleCmodCommConnected()
        {
            base.HandleCmodCommConnected();
            // Enabling the root panel switches the button and the list on or off together.
            m_TableLayoutPanelRoot.Enabled = true;
        }
        protected override void HandleCmodCommDisconnected()
        {
            base.HandleCmodCommDisconnected();
            m_TableLayoutPanelRoot.Enabled = false;
        }

        #endregion ============================================

        #region ========== CONTROL EVENT HANDLERS ==========

        private void CmodFeatureBox_Resize(object sender, EventArgs e)
        {
            m_ListViewFeatures.AutoResizeColumns();
        }

        private void ButtonQuery_Click(object sender, EventArgs e)
        {
            const string CAPTION = "Query Features";
            // Returns before the list is cleared, so the rows from the previous query stay visible
            // after the error box.
            if (AppData.IsCmodConnected == false)
            {
                ErrMsgBox.NotConnException.Show(FindForm(), CAPTION);
                return;
            }

            // Set before the try so that the finally block always restores the cursor, even when
            // the query throws.
            SetServerWaitCursor(true);
            try
            {
                // Clearing first keeps repeated queries from duplicating rows; if enumeration
                // throws partway, only the rows added before the failure remain.
                m_ListViewFeatures.Items.Clear();
                foreach (var feature in AppData.CmodComm.ConnectedCMODFeatures)
                {
                    // Because Sorting is Ascending, rows are shown ordered by feature name rather
                    // than in enumeration order.
                    m_ListViewFeatures.Items.Add(feature.Key).SubItems.Add(feature.Value ? "  ●" : "");
                }
                m_ListViewFeatures.AutoResizeColumns();
            }
            catch (Exception ex)
            {
                // Any failure during the query is shown with the same caption as the not-connected
                // case.
                ErrMsgBox.Show(FindForm(), ex, CAPTION, TelneVoFontType.Status);
            }
            finally
            {
                SetServerWaitCursor(false);
            }
        }

        #endregion ====================

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_ListViewFeatures = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.m_ButtonQuery = new MaximStyle.MaximButton();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ListViewFeatures, 0, 1);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonQuery, 0, 0);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 2;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(371, 396);
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_ListViewFeatures
            // 
            this.m_ListViewFeatures.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.m_ListViewFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ListViewFeatures.FullRowSelect = true;
            this.m_ListViewFeatures.GridLines = true;
            this.m_ListViewFeatures.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_ListViewFeatures.HideSelection = false;
            this.m_ListViewFeatures.Location = new System.Drawing.Point(3, 32);
            this.m_ListViewFeatures.MultiSelect = false;
            this.m_ListViewFeatures.Name = "m_ListViewFeatures";
            this.m_ListViewFeatures.Size = new System.Drawing.Size(365, 361);
            this.m_ListViewFeatures.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.m_ListViewFeatures.TabIndex = 0;
            this.m_ListViewFeatures.UseCompatibleStateImageBehavior = false;
            this.m_ListViewFeatures.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Feature";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Supported";
            // 
            // m_ButtonQuery
            // 
            this.m_ButtonQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonQuery.Location = new System.Drawing.Point(3, 3);
            this.m_ButtonQuery.Name = "m_ButtonQuery";
            this.m_ButtonQuery.Size = new System.Drawing.Size(365, 23);
            this.m_ButtonQuery.TabIndex = 1;
            this.m_ButtonQuery.Text = "Query Features";
            this.m_ButtonQuery.UseVisualStyleBackColor = true;
            this.m_ButtonQuery.Click += new System.EventHandler(this.ButtonQuery_Click);
            // 
            // CmodFeatureBox
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "CmodFeatureBox";
            this.Size = new System.Drawing.Size(371, 396);
            this.Resize += new System.EventHandler(this.CmodFeatureBox_Resize);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
