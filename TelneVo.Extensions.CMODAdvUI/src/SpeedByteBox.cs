/*
 * Shows I2C target clock speeds in a drop-down and raises SetButtonClick when the user presses
 * Set. Each entry pairs an index into CmodComm.I2C_ClcokSpeed with a speed code byte. The
 * constructor lists every clock speed and selects the first. Assigning PresetSpeedBytes replaces
 * that list with one entry per distinct code, and SpeedByte then reads or picks the selected
 * entry. Programmatic changes run inside one-time flag scopes from m_UpdateSuspendResumeControl,
 * whose Suspended and Resumed events suspend and resume layout. The selection handler returns
 * early while IsSuspended is set.
 */
namespace TelneVo.Extensions.CMODAdvUI
{
	using Cmod;
	using Library;
	using Library.GUI;
	using MaximStyle;
	using Resources;
	
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Windows.Forms;

	class SpeedByteBox : ExtUserControlBase
	{
		/// <summary>
		/// One combo box entry holding both a clock speed index and its speed code, so either can
		/// be read without another CmodComm lookup.
		/// </summary>
		private class ComboBoxTargetItem
		{
			/// <summary>
			/// Table that every item's ClockSpeedIndex points into; the SpeedByteBox constructor
			/// builds one default entry per element.
			/// </summary>
			public static double[] ClockSpeeds
			{
				get { return CmodComm.I2C_ClcokSpeed; }
			}



			public int ClockSpeedIndex
			{
				get;
				private set;
			}

			public byte SpeedByte
			{
				get;
				private set;
			}



			/// <summary>
			/// ClockSpeedIndex must be a valid index into ClockSpeeds, or reading this throws.
			/// </summary>
			public double TargetFrequency
			{
				get { return SpeedByteBox.ComboBoxTargetItem.ClockSpeeds[this.ClockSpeedIndex]; }
			}



			/// <summary>
			/// The index comes back from CmodComm.FindSpeedIndex through its out parameter, while
			/// SpeedByte keeps the given code as passed rather than one recomputed from that index.
			/// </summary>
			public ComboBoxTargetItem(bool custom, byte speedByte)
			{
				var clkSpeedIndex = 0;
				
				CmodComm.FindSpeedIndex(speedByte, out clkSpeedIndex);

				this.ClockSpeedIndex = clkSpeedIndex;
				this.SpeedByte = speedByte;
			}

			/// <summary>
			/// The reverse lookup: the index is taken as given and the code comes from
			/// CmodComm.FindByte.
			/// </summary>
			public ComboBoxTargetItem(bool custom, int speedindex)
			{
				this.ClockSpeedIndex = speedindex;
				this.SpeedByte = CmodComm.FindByte(speedindex);
			}



			/// <summary>
			/// This text is what the combo box shows for each entry.
			/// </summary>
			public override string ToString()
			{
				return this.TargetFrequency.FrequencyFriendlyString("F2", 10);
			}
		}



		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Its Suspended and Resumed events are wired to the layout handlers in the constructor,
		/// and each GetOneTimeFlag scope marks a programmatic update.
		/// </summary>
		private Tap m_UpdateSuspendResumeControl = new Tap(null, null, null);

		/// <summary>
		/// Backing list for PresetSpeedBytes, changed only by that property's setter.
		/// </summary>
		private List<byte> m_PresetSpeedBytes = new List<byte>();

		public event EventHandler SetButtonClick;

		private ComboBoxTargetItem ComboBoxTargetSelectedItem
		{
			get { return m_ComboBoxTarget.SelectedItem as ComboBoxTargetItem; }
			// Setting the selection through here keeps the Set button enabled exactly when an item
			// is chosen.
			set
			{
				m_ComboBoxTarget.SelectedItem = value;
				m_ButtonSet.Enabled = (value != null);
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IEnumerable<byte> PresetSpeedBytes
		{
			get { return m_PresetSpeedBytes; }
			set
			{
				// The preset list is rebuilt from scratch on every assignment. Duplicates are
				// dropped so each speed code appears in the list once.
				m_PresetSpeedBytes.Clear();
				if (value.NotEmpty())
				{
					m_PresetSpeedBytes.AddRange(value.Distinct());
				}



				using (m_UpdateSuspendResumeControl.GetOneTimeFlag())
				{
					m_ComboBoxTarget.BeginUpdate();

					// Clearing the items resets SelectedIndex to -1, so updateComboBoxTarget below
					// leaves nothing selected. Assign SpeedByte after the presets to pick an
					// entry.
					m_ComboBoxTarget.Items.Clear();
					// Items are built from the stored distinct list, so presets 5, 5, 7 yield two
					// entries.
					m_ComboBoxTarget.Items.AddRange(
						this.PresetSpeedBytes
							.Select(_speedByte => new ComboBoxTargetItem(false, _speedByte))
							.ToArray()
						);
					updateComboBoxTarget();

					m_ComboBoxTarget.EndUpdate();
				}
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public byte SpeedByte
		{
			// With nothing selected this reports speed code 1 rather than failing, so callers
			// always get a byte back.
			get { return (this.ComboBoxTargetSelectedItem != null) ? this.ComboBoxTargetSelectedItem.SpeedByte : (byte)1; }
			set
			{
				// The first item whose speed code matches wins. If none match, the selection is
				// cleared, which also disables the Set button.
				foreach (var _item in m_ComboBoxTarget.Items.Cast<ComboBoxTargetItem>())
				{
					if (_item.SpeedByte == value)
					{
						this.ComboBoxTargetSelectedItem = _item;
						return;
					}
				}
				this.ComboBoxTargetSelectedItem = null;
			}
		}



		public SpeedByteBox()
		{
			InitializeComponent();

			m_UpdateSuspendResumeControl.Suspended += onUpdateSuspended;
			m_UpdateSuspendResumeControl.Resumed += onUpdateResumed;



			using (m_UpdateSuspendResumeControl.GetOneTimeFlag())
			{
				m_ComboBoxTarget.BeginUpdate();

				for (var _i = 0; _i < ComboBoxTargetItem.ClockSpeeds.Length; _i++)
				{
					m_ComboBoxTarget.Items.Add(new ComboBoxTargetItem(false, _i));
				}
				m_ComboBoxTarget.SelectedIndex = 0;

				m_ComboBoxTarget.EndUpdate();
			}

			// Runs with index 0 already selected, so the selection is routed through
			// ComboBoxTargetSelectedItem and the Set button starts enabled.
			handleCheckBoxAllowCustomCheckedChanged();
		}

		/// <summary>
		/// base.OnLoad and the font change run inside a flag scope, so any selection change they
		/// raise is ignored by ComboBoxTarget_SelectedIndexChanged.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			using (m_UpdateSuspendResumeControl.GetOneTimeFlag())
			{
				base.OnLoad(e);

				m_ComboBoxTarget.SetPrivateMonospaceFont();
			}
		}



		/// <summary>
		/// Re-applies the current selection through ComboBoxTargetSelectedItem so the Set button
		/// follows it. A negative index returns before BeginUpdate, so no update is left pending.
		/// </summary>
		private void updateComboBoxTarget()
		{
			using (m_UpdateSuspendResumeControl.GetOneTimeFlag())
			{
				var _index = m_ComboBoxTarget.SelectedIndex;
				if (_index < 0)
				{
					this.ComboBoxTargetSelectedItem = null;
					return;
				}



				m_ComboBoxTarget.BeginUpdate();



				ComboBoxTargetItem _selectedItem = this.ComboBoxTargetSelectedItem;

				// A custom entry is built from the current index and put at the top only when the
				// selection is not a ComboBoxTargetItem and custom frequencies are allowed.
				if ((_selectedItem == null) && m_CheckBoxAllowCustom.Checked)
				{
					_selectedItem = new ComboBoxTargetItem(false, _index);
					m_ComboBoxTarget.Items.Insert(0, _selectedItem);
					m_ComboBoxTarget.SelectedIndex = 0;
				}



				if (_selectedItem == null)
				{
					this.ComboBoxTargetSelectedItem = null;
				}
				else
				{
					this.ComboBoxTargetSelectedItem = _selectedItem;
				}



				m_ComboBoxTarget.EndUpdate();
			}
		}



		private void handleCheckBoxAllowCustomCheckedChanged()
		{
			using (m_UpdateSuspendResumeControl.GetOneTimeFlag())
			{
				updateComboBoxTarget();
			}
		}



		/// <summary>
		/// Suspends from the outermost control inward while items are changed programmatically.
		/// </summary>
		private void onUpdateSuspended(object sender, EventArgs e)
		{
			this.SuspendLayout();
			m_TableLayoutPanelRoot.SuspendLayout();
			m_TableLayoutPanelComboBoxes.SuspendLayout();
			m_TableLayoutPanelLabels.SuspendLayout();
		}

		private void onUpdateResumed(object sender, EventArgs e)
		{
			// Layout resumes from the innermost panel outward, the reverse of the order in
			// onUpdateSuspended.
			m_TableLayoutPanelLabels.ResumeLayout(false);
			m_TableLayoutPanelLabels.PerformLayout();
			m_TableLayoutPanelComboBoxes.ResumeLayout(false);
			m_TableLayoutPanelComboBoxes.PerformLayout();
			m_TableLayoutPanelRoot.ResumeLayout(false);
			m_TableLayoutPanelRoot.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}



		private void ComboBoxTarget_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Changes made inside a one-time flag scope are ignored here, so programmatic updates
			// do not re-enter this handler.
			if (m_UpdateSuspendResumeControl.IsSuspended)
			{
				return;
			}



			// Only user-driven changes reach here; Set is enabled exactly when a
			// ComboBoxTargetItem is selected.
			if (this.ComboBoxTargetSelectedItem == null)
			{
				m_ButtonSet.Enabled = false;
				return;
			}



			m_ButtonSet.Enabled = true;



			using (m_UpdateSuspendResumeControl.GetOneTimeFlag())
			{
			}
		}



		/// <summary>
		/// The control itself is the sender, so handlers can read SpeedByte from it.
		/// </summary>
		private void ButtonSet_Click(object sender, EventArgs e)
		{
			GUIThreading.RaiseEvent(this.SetButtonClick, this);
		}

		/// <summary>
		/// components owns the table layout panels created in InitializeComponent, so disposing it
		/// releases them.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if ((disposing) && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The root table puts the label panel in row 0 and the combo box panel in row 1. That
		/// panel holds the Target Frequency label, the combo box, a spacer label and the Set button
		/// in columns 0 to 3.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_ButtonSet = new MaximButton();
			this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
			this.m_TableLayoutPanelComboBoxes = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
			this.m_LabelMultiplication = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.m_ComboBoxTarget = new TelneVo.Library.GUI.ComboBox();
			this.m_TableLayoutPanelLabels = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.m_CheckBoxAllowCustom = new TelneVo.Library.GUI.CheckBox();
			this.m_TableLayoutPanelRoot.SuspendLayout();
			this.m_TableLayoutPanelComboBoxes.SuspendLayout();
			this.m_TableLayoutPanelLabels.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ButtonSet
			// 
			this.m_ButtonSet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ButtonSet.Location = new System.Drawing.Point(610, 48);
			this.m_ButtonSet.Name = "m_ButtonSet";
			this.m_ButtonSet.Size = new System.Drawing.Size(90, 23);
			this.m_ButtonSet.TabIndex = 1;
			this.m_ButtonSet.Text = "Set";
			this.m_ButtonSet.UseVisualStyleBackColor = true;
			this.m_ButtonSet.Click += new System.EventHandler(this.ButtonSet_Click);
			// 
			// m_TableLayoutPanelRoot
			// 
			this.m_TableLayoutPanelRoot.AutoSize = true;
			this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
			this.m_TableLayoutPanelRoot.ColumnCount = 2;
			this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,
			                                                                                   100F));
			this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
			this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelComboBoxes, 0, 1);
			this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelLabels, 0, 0);
			this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
			this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
			this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
			this.m_TableLayoutPanelRoot.RowCount = 5;
			this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
			this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
			this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
			this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
			this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(703, 214);
			this.m_TableLayoutPanelRoot.TabIndex = 2;
			// 
			// m_TableLayoutPanelComboBoxes
			// 
			this.m_TableLayoutPanelComboBoxes.AutoSize = true;
			this.m_TableLayoutPanelComboBoxes.BackColor = System.Drawing.Color.White;
			this.m_TableLayoutPanelComboBoxes.ColumnCount = 4;
			this.m_TableLayoutPanelComboBoxes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.m_TableLayoutPanelComboBoxes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute,
			                                                                                         304F));
			this.m_TableLayoutPanelComboBoxes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute,
			                                                                                         20F));
			this.m_TableLayoutPanelComboBoxes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,
			                                                                                         100F));
			this.m_TableLayoutPanelComboBoxes.Controls.Add(this.label4, 0, 0);
			this.m_TableLayoutPanelComboBoxes.Controls.Add(this.m_ButtonSet, 3, 0);
			this.m_TableLayoutPanelComboBoxes.Controls.Add(this.label1, 2, 0);
			this.m_TableLayoutPanelComboBoxes.Controls.Add(this.m_ComboBoxTarget, 1, 0);
			this.m_TableLayoutPanelComboBoxes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TableLayoutPanelComboBoxes.Location = new System.Drawing.Point(0, 16);
			this.m_TableLayoutPanelComboBoxes.Margin = new System.Windows.Forms.Padding(0);
			this.m_TableLayoutPanelComboBoxes.Name = "m_TableLayoutPanelComboBoxes";
			this.m_TableLayoutPanelComboBoxes.RowCount = 1;
			this.m_TableLayoutPanelComboBoxes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanelComboBoxes.Size = new System.Drawing.Size(607, 29);
			this.m_TableLayoutPanelComboBoxes.TabIndex = 3;
			// 
			// m_LabelMultiplication
			// 
			this.m_LabelMultiplication.AutoSize = true;
			this.m_LabelMultiplication.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_LabelMultiplication.Location = new System.Drawing.Point(115, 0);
			this.m_LabelMultiplication.Name = "m_LabelMultiplication";
			this.m_LabelMultiplication.Size = new System.Drawing.Size(14, 29);
			this.m_LabelMultiplication.TabIndex = 3;
			this.m_LabelMultiplication.Text = "x";
			this.m_LabelMultiplication.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Location = new System.Drawing.Point(247, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(14, 29);
			this.label1.TabIndex = 5;
			this.label1.Text = " ";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// m_ComboBoxTarget
			// 
			this.m_ComboBoxTarget.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ComboBoxTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboBoxTarget.FormattingEnabled = true;
			this.m_ComboBoxTarget.Location = new System.Drawing.Point(267, 3);
			this.m_ComboBoxTarget.Name = "m_ComboBoxTarget";
			this.m_ComboBoxTarget.ReadOnlyTextField = false;
			this.m_ComboBoxTarget.Size = new System.Drawing.Size(218, 23);
			this.m_ComboBoxTarget.TabIndex = 6;
			this.m_ComboBoxTarget.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_ComboBoxTarget.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_ComboBoxTarget.SelectedIndexChanged += new System.EventHandler(this.ComboBoxTarget_SelectedIndexChanged);
			// 
			// m_TableLayoutPanelLabels
			// 
			this.m_TableLayoutPanelLabels.AutoSize = true;
			this.m_TableLayoutPanelLabels.BackColor = System.Drawing.Color.White;
			this.m_TableLayoutPanelLabels.ColumnCount = 6;
			this.m_TableLayoutPanelLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute,
			                                                                                     112F));
			this.m_TableLayoutPanelLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.m_TableLayoutPanelLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute,
			                                                                                     112F));
			this.m_TableLayoutPanelLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.m_TableLayoutPanelLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute,
			                                                                                     224F));
			this.m_TableLayoutPanelLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,
			                                                                                     100F));
			this.m_TableLayoutPanelLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanelLabels.Size = new System.Drawing.Size(607, 16);
			this.m_TableLayoutPanelLabels.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label2.Location = new System.Drawing.Point(3, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(106, 16);
			this.label2.TabIndex = 0;
			this.label2.Text = "Multiplier";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label3.Location = new System.Drawing.Point(135, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(106, 16);
			this.label3.TabIndex = 1;
			this.label3.Text = "Base Frequency";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label4.Location = new System.Drawing.Point(3, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(218, 29);
			this.label4.TabIndex = 0;
			this.label4.Text = "Target Frequency";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// m_CheckBoxAllowCustom
			// 
			this.m_CheckBoxAllowCustom.AutoSize = true;
			this.m_CheckBoxAllowCustom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_CheckBoxAllowCustom.Location = new System.Drawing.Point(3, 51);
			this.m_CheckBoxAllowCustom.Margin = new System.Windows.Forms.Padding(3);
			this.m_CheckBoxAllowCustom.Name = "m_CheckBoxAllowCustom";
			this.m_CheckBoxAllowCustom.Size = new System.Drawing.Size(601, 20);
			this.m_CheckBoxAllowCustom.TabIndex = 5;
			this.m_CheckBoxAllowCustom.Text = "Allow Custom Frequencies";
			this.m_CheckBoxAllowCustom.UseVisualStyleBackColor = true;
			// 
			// SpeedByteBox
			// 
			this.Controls.Add(this.m_TableLayoutPanelRoot);
			this.Name = "SpeedByteBox";
			this.Size = new System.Drawing.Size(703, 214);
			this.m_TableLayoutPanelLabels.ResumeLayout(false);
			this.m_TableLayoutPanelLabels.PerformLayout();
			this.m_TableLayoutPanelComboBoxes.ResumeLayout(false);
			this.m_TableLayoutPanelComboBoxes.PerformLayout();
			this.m_TableLayoutPanelRoot.ResumeLayout(false);
			this.m_TableLayoutPanelRoot.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private MaximButton m_ButtonSet;
		private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
		private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelComboBoxes;
		private System.Windows.Forms.Label m_LabelMultiplication;
		private System.Windows.Forms.Label label1;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelLabels;
		/// <summary>
		/// Every item must be a ComboBoxTargetItem, because the SpeedByte setter casts each entry
		/// and would throw on any other type.
		/// </summary>
		private TelneVo.Library.GUI.ComboBox m_ComboBoxTarget;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private TelneVo.Library.GUI.CheckBox m_CheckBoxAllowCustom;
	}
}
