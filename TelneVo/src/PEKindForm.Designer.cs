// PE Kind / Module Version Test Form

using System.ComponentModel;
using System.Windows.Forms;

using TelneVo.Library.GUI;

namespace TelneVo
{
	/// <summary>
	/// Class for the PE Kind form.
	/// </summary>
	public partial class PEKindForm : TelneVoFormBase
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void
		Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		void
		InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tableLayoutPanel1 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
			this.m_ListView = new System.Windows.Forms.ListView();
			this.columnHeaderModule = (new System.Windows.Forms.ColumnHeader());
			this.columnHeaderVersion = (new System.Windows.Forms.ColumnHeader());
			this.columnHeaderNature = (new System.Windows.Forms.ColumnHeader());
			this.columnHeaderPlat = (new System.Windows.Forms.ColumnHeader());
			this.tableLayoutPanel2 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
			this.buttonClose = new MaximStyle.MaximButton();
			this.buttonCopyToClipboard = new MaximStyle.MaximButton();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			//
			// tableLayoutPanel1
			//
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.m_ListView, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(624, 446);
			this.tableLayoutPanel1.TabIndex = 0;
			//
			// m_ListView
			//
			this.m_ListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_ListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeaderModule,
				this.columnHeaderVersion,
				this.columnHeaderNature,
				this.columnHeaderPlat
			});
			this.m_ListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ListView.FullRowSelect = true;
			this.m_ListView.GridLines = true;
			this.m_ListView.Location = new System.Drawing.Point(3, 3);
			this.m_ListView.Name = "m_ListView";
			this.m_ListView.Size = new System.Drawing.Size(618, 403);
			this.m_ListView.TabIndex = 0;
			this.m_ListView.TabStop = false;
			this.m_ListView.UseCompatibleStateImageBehavior = false;
			this.m_ListView.View = System.Windows.Forms.View.Details;
			this.m_ListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
			//
			// columnHeaderModule
			//
			this.columnHeaderModule.Text = "Module";
			//
			// columnHeaderVersion
			//
			this.columnHeaderVersion.Text = "Version";
			//
			// columnHeaderNature
			//
			this.columnHeaderNature.Text = "Code Nature";
			//
			// columnHeaderPlat
			//
			this.columnHeaderPlat.Text = "Target Platform";
			//
			// tableLayoutPanel2
			//
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanel2.ColumnCount = 3;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.Controls.Add(this.buttonClose, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.buttonCopyToClipboard, 1, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 412);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(618, 31);
			this.tableLayoutPanel2.TabIndex = 1;
			//
			// buttonClose
			//
			this.buttonClose.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonClose.Location = new System.Drawing.Point(540, 3);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 25);
			this.buttonClose.TabIndex = 0;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			//
			// buttonCopyToClipboard
			//
			this.buttonCopyToClipboard.AutoSize = true;
			this.buttonCopyToClipboard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonCopyToClipboard.Location = new System.Drawing.Point(419, 3);
			this.buttonCopyToClipboard.Name = "buttonCopyToClipboard";
			this.buttonCopyToClipboard.Size = new System.Drawing.Size(115, 25);
			this.buttonCopyToClipboard.TabIndex = 0;
			this.buttonCopyToClipboard.Text = "Copy to Clipboard";
			this.buttonCopyToClipboard.UseVisualStyleBackColor = true;
			this.buttonCopyToClipboard.Click += new System.EventHandler(this.buttonCopyToClipboard_Click);
			//
			// PEKind Form
			//
			this.ClientSize = new System.Drawing.Size(624, 446);
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MinimumSize = new System.Drawing.Size(640, 480);
			this.Name = "PEKindForm";
			this.ShowInTaskbar = false;
			this.Text = "PE Kind";
			this.Load += new System.EventHandler(this.PEKindForm_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.ResumeLayout(false);
		}

		private IContainer components;
		private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel1;
		private MaximStyle.MaximButton buttonClose;
		private ListView m_ListView;
		private ColumnHeader columnHeaderModule;
		private ColumnHeader columnHeaderNature;
		private ColumnHeader columnHeaderPlat;
		private ColumnHeader columnHeaderVersion;
		private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel2;
		private MaximStyle.MaximButton buttonCopyToClipboard;

		#endregion
	}
}
