/*
 * Lists the active workers, mirrors the CMOD communication QoS flag in a checkbox, and lets the
 * user kill selected workers after a confirmation. OnLoad draws the current state and then
 * subscribes to QoSChanged and ActiveListChanged. The handlers for those events pass the matching
 * refresh method to BestInvokeAsync on the affected control. The list refresh matches rows to
 * Worker.ActiveWorkers by the worker ID stored in each item's Tag, and the Kill button reads those
 * IDs back from the selected rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Setup;

namespace TelneVo
{
    public partial class JobManagerForm : TelneVoFormBase
    {
        public JobManagerForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Show the current state first, then subscribe, so the checkbox is right before any
            // change event arrives.
            OnCmodCommQoSChanged();
            AppData.CmodComm.QoSChanged += CmodComm_QoSChanged;

            OnActiveWorkerListChanged();
            Worker.ActiveListChanged += Worker_ActiveListChanged;

            listView.AutoResizeColumns();
        }

        /// <summary>
        /// Re-fits the columns after each resize, as OnLoad and every list refresh also do.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            listView.AutoResizeColumns();
        }

        /// <summary>
        /// Every item gets its Tag from SetWorkerID, so Tag always holds a boxed int worker ID.
        /// </summary>
        private int GetWorkerID(ListViewItem listViewItem)
        {
            return (int)listViewItem.Tag;
        }

        /// <summary>
        /// This is the only place Tag is set, and it runs for each row as it is added, so the cast
        /// in GetWorkerID holds.
        /// </summary>
        private void SetWorkerID(ListViewItem listViewItem, int id)
        {
            listViewItem.Tag = id;
        }

        private void OnCmodCommQoSChanged()
        {
            // The checkbox has AutoCheck off, so user clicks never toggle it and only this line
            // changes its state.
            m_CheckBoxCmodCommQos.Checked = AppData.CmodComm.QoS;
        }

        /// <summary>
        /// Rather than setting Checked here, the handler hands OnCmodCommQoSChanged to
        /// BestInvokeAsync on the checkbox, in the same way the list handler hands off its refresh.
        /// </summary>
        private void CmodComm_QoSChanged(object sender, EventArgs e)
        {
            m_CheckBoxCmodCommQos.BestInvokeAsync(OnCmodCommQoSChanged);
        }

        /// <summary>
        /// Reconciles the rows with ActiveWorkers, which is keyed by ID and holds descriptions as
        /// values. For example, rows 3 and 5 with active workers {5, 7} remove 3, keep 5 and add 7.
        /// The Any check scans every row for each worker, so the cost grows with rows times
        /// workers.
        /// </summary>
        private void OnActiveWorkerListChanged()
        {
            // BeginUpdate and EndUpdate wrap the removals, additions and resize, so the list
            // redraws once per refresh.
            listView.BeginUpdate();

            var activeWorkers = Worker.ActiveWorkers;

            // ToArray copies the items first so removing from listView.Items does not change the
            // collection being enumerated.
            foreach (var listViewItem in listView.Items.Cast<ListViewItem>().ToArray())
            {
                if (!activeWorkers.ContainsKey(GetWorkerID(listViewItem)))
                {
                    listView.Items.Remove(listViewItem);
                }
            }

            foreach (var activeWorker in activeWorkers)
            {
                // Add only workers not already listed, so existing rows keep their selection
                // across updates.
                if (!listView.Items.Cast<ListViewItem>().Any(_listViewItem => GetWorkerID(_listViewItem) == activeWorker.Key))
                {
                    // The item text is the ID and the sub item is the description, while the Tag
                    // keeps the int for later lookups.
                    var item = listView.Items.Add((activeWorker.Key).ToString());
                    item.SubItems.Add(activeWorker.Value);
                    SetWorkerID(item, activeWorker.Key);
                }
            }
            
            listView.AutoResizeColumns();
            listView.EndUpdate();
        }

        private void Worker_ActiveListChanged(object sender, EventArgs e)
        {
            listView.BestInvokeAsync(OnActiveWorkerListChanged);
        }

        private void buttonKill_Click(object sender, EventArgs e)
        {
            // Snapshot the selection before the modal dialog, because the list keeps updating
            // live; the IDs killed are the ones counted and shown at confirmation.
            var listViewItems = listView.SelectedItems.Cast<ListViewItem>().ToArray();
            // With nothing selected, the method returns before any dialog is shown.
            if (listViewItems.NullOrEmpty())
            {
                return;
            }

            var msg = MyString.Format("{0} job(s) will be killed.\r\nAre you sure you want to this?", listViewItems.Length);
            var title = "Kill Jobs";
            // SubItems[1] is the Description column.
            var label = listViewItems.Select(_listViewItem => _listViewItem.SubItems[1].Text).JoinWithNewLine();
            // Answering no leaves every worker running.
            if (!YesNoMsgBox.Show(this, msg, title, label))
            {
                return;
            }

            // The IDs come from the snapshot rather than from the current rows.
            foreach (var listViewItem in listViewItems)
            {
                Worker.Kill(GetWorkerID(listViewItem));
            }
        }

        #region Designer

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a root table holding the "Active Jobs" group box. The group box's inner table
        /// places the list view above a row with the QoS checkbox on the left and the Kill button
        /// on the right.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.groupBox = new TelneVo.Library.GUI.GroupBox();
            this.tableLayoutPanelBottom = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeaderID = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDesc = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanelListViewButtons = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_CheckBoxCmodCommQos = new MaximStyle.MaximCheckBox();
            this.buttonKill = new MaximStyle.MaximButton();
            this.tableLayoutPanelRoot.SuspendLayout();
            this.groupBox.SuspendLayout();
            this.tableLayoutPanelBottom.SuspendLayout();
            this.tableLayoutPanelListViewButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelRoot
            // 
            this.tableLayoutPanelRoot.AutoSize = true;
            this.tableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelRoot.ColumnCount = 1;
            this.tableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRoot.Controls.Add(this.groupBox, 0, 0);
            this.tableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelRoot.Name = "tableLayoutPanelRoot";
            this.tableLayoutPanelRoot.RowCount = 1;
            this.tableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelRoot.Size = new System.Drawing.Size(304, 286);
            this.tableLayoutPanelRoot.TabIndex = 0;
            // 
            // groupBox
            // 
            this.groupBox.BackgroundColor = System.Drawing.Color.White;
            this.groupBox.Controls.Add(this.tableLayoutPanelBottom);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(3, 3);
            this.groupBox.Name = "groupBox";
            this.groupBox.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.groupBox.Size = new System.Drawing.Size(298, 280);
            this.groupBox.TabIndex = 2;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Active Jobs";
            // 
            // tableLayoutPanelBottom
            // 
            this.tableLayoutPanelBottom.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelBottom.ColumnCount = 1;
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelBottom.Controls.Add(this.listView, 0, 0);
            this.tableLayoutPanelBottom.Controls.Add(this.tableLayoutPanelListViewButtons, 0, 1);
            this.tableLayoutPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelBottom.Location = new System.Drawing.Point(3, 23);
            this.tableLayoutPanelBottom.Name = "tableLayoutPanelBottom";
            this.tableLayoutPanelBottom.RowCount = 2;
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBottom.Size = new System.Drawing.Size(292, 254);
            this.tableLayoutPanelBottom.TabIndex = 1;
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderID,
            this.columnHeaderDesc});
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(3, 3);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(286, 211);
            this.listView.TabIndex = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderID
            // 
            this.columnHeaderID.Text = "ID";
            // 
            // columnHeaderDesc
            // 
            this.columnHeaderDesc.Text = "Description";
            // 
            // tableLayoutPanelListViewButtons
            // 
            this.tableLayoutPanelListViewButtons.AutoSize = true;
            this.tableLayoutPanelListViewButtons.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelListViewButtons.ColumnCount = 2;
            this.tableLayoutPanelListViewButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelListViewButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelListViewButtons.Controls.Add(this.m_CheckBoxCmodCommQos, 0, 0);
            this.tableLayoutPanelListViewButtons.Controls.Add(this.buttonKill, 1, 0);
            this.tableLayoutPanelListViewButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelListViewButtons.Location = new System.Drawing.Point(3, 220);
            this.tableLayoutPanelListViewButtons.Name = "tableLayoutPanelListViewButtons";
            this.tableLayoutPanelListViewButtons.RowCount = 1;
            this.tableLayoutPanelListViewButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelListViewButtons.Size = new System.Drawing.Size(286, 31);
            this.tableLayoutPanelListViewButtons.TabIndex = 1;
            // 
            // m_CheckBoxCmodCommQos
            // 
            this.m_CheckBoxCmodCommQos.AutoCheck = false;
            this.m_CheckBoxCmodCommQos.AutoSize = true;
            this.m_CheckBoxCmodCommQos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CheckBoxCmodCommQos.Location = new System.Drawing.Point(3, 3);
            this.m_CheckBoxCmodCommQos.Name = "m_CheckBoxCmodCommQos";
            this.m_CheckBoxCmodCommQos.Size = new System.Drawing.Size(199, 25);
            this.m_CheckBoxCmodCommQos.TabIndex = 0;
            this.m_CheckBoxCmodCommQos.TabStop = false;
            this.m_CheckBoxCmodCommQos.Text = "CMOD I/O QoS";
            this.m_CheckBoxCmodCommQos.UseVisualStyleBackColor = true;
            // 
            // buttonKill
            // 
            this.buttonKill.AutoSize = true;
            this.buttonKill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonKill.Location = new System.Drawing.Point(208, 3);
            this.buttonKill.Name = "buttonKill";
            this.buttonKill.Size = new System.Drawing.Size(75, 25);
            this.buttonKill.TabIndex = 0;
            this.buttonKill.Text = "Kill";
            this.buttonKill.UseVisualStyleBackColor = true;
            this.buttonKill.Click += new System.EventHandler(this.buttonKill_Click);
            // 
            // JobManagerForm
            // 
            this.ClientSize = new System.Drawing.Size(304, 286);
            this.Controls.Add(this.tableLayoutPanelRoot);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new System.Drawing.Size(320, 320);
            this.Name = "JobManagerForm";
            this.Text = "Job Manager";
            this.tableLayoutPanelRoot.ResumeLayout(false);
            this.groupBox.ResumeLayout(false);
            this.tableLayoutPanelBottom.ResumeLayout(false);
            this.tableLayoutPanelBottom.PerformLayout();
            this.tableLayoutPanelListViewButtons.ResumeLayout(false);
            this.tableLayoutPanelListViewButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanelRoot;
        private TelneVo.Library.GUI.GroupBox groupBox;
        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanelBottom;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader columnHeaderID;
        private System.Windows.Forms.ColumnHeader columnHeaderDesc;
        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanelListViewButtons;
        private MaximStyle.MaximCheckBox m_CheckBoxCmodCommQos;
        private MaximStyle.MaximButton buttonKill;
    }
}
