/*
 * Implements the "Steady" load-control algorithm as a user control: one load current chosen with a
 * text box and horizontal trackbar, under an Enable checkbox and an optional toggle button. The
 * trackbar holds an integer value, and each current read or written passes through the base
 * class's LoadCurrentToTrackBarValue and TrackBarValueToLoadCurrent. As a result, LoadCurrent_mA,
 * both limit properties and StatusText all report that one value. The constructor wires the base's
 * click handlers and text callbacks, then sets the trackbar range from MinCurrent_mA and
 * MaxCurrent_mA. The base's min/max change overrides keep that range in step afterwards.
 */
using System;
using System.Windows.Forms;

using TelneVo.Library;

using static TelneVo.Library.GUI.TableLayoutPanelExtension;

// Load Control - Steady
namespace TelneVo.Extensions.LDCTL
{
	public partial class LoadControlSteady
		: LoadControlAlgo
	{
		#region Algorithm

		public override string AlgoName => "Steady";

		#endregion

		#region StatusText

		/// <summary>
		/// Appends the unit to whatever LoadCurrentString produces for the current trackbar-derived
		/// value.
		/// </summary>
		public override string StatusText => LoadCurrentString(LoadCurrent_mA) + "mA";

		#endregion

		#region LoadCurrentCoeff

		[
			System.ComponentModel.Browsable ( false ),
			System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Hidden )
		]
		public override double LoadCurrentCoeff { get => m_LoadCurrent_Coeff; set => m_LoadCurrent_Coeff = value; }

		/// <summary>
		/// Backing store for LoadCurrentCoeff; starts at 10.0 until a caller sets it.
		/// </summary>
		private double m_LoadCurrent_Coeff = 10.0;

		#endregion

		#region LoadCurrentFloating

		[
			System.ComponentModel.Browsable ( false ),
			System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Hidden )
		]
		public override string LoadCurrentFloating { get => m_LoadCurrent_Floating; set => m_LoadCurrent_Floating = value; }

		/// <summary>
		/// Numeric format string kept for LoadCurrentFloating; starts as "F1".
		/// </summary>
		private string m_LoadCurrent_Floating = "F1";

		#endregion

		#region PreferredWidth

		/// <summary>
		/// Reads the preferred width of column 0 (the label column), but writes straight into that
		/// column's style width, which the designer made absolute at 120.
		/// </summary>
		[
			System.ComponentModel.Browsable ( false ),
			System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Hidden )
		]
		public override int PreferredLabelWidth { get => m_TableLayoutPanel.PreferredColumnWidth(0); set => m_TableLayoutPanel.ColumnStyles[0].Width = value; }

		#endregion

		#region PreferredRowHeight

		/// <summary>
		/// Getter asks the trackbar control for its natural height plus its top and bottom margins.
		/// </summary>
		[
			System.ComponentModel.Browsable ( false ),
			System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Hidden )
		]
		public override int PreferredRowHeight {	get => m_TextBoxHTrackBar.PreferredSize.Height + m_TextBoxHTrackBar.Margin.Vertical;
													// Only absolute rows are resized, which are the two
													// 27-pixel rows; the last, percent-sized row keeps
													// filling the rest.
													set
													{	foreach (RowStyle style in m_TableLayoutPanel.RowStyles)
														{	if (style.SizeType == SizeType.Absolute)
																style.Height = value;
														}
													}
												}
		#endregion

		#region EnableChecked

		[
			System.ComponentModel.Browsable ( false ),
			System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Hidden )
		]
		public override bool EnableChecked { get => m_CheckBoxEnable.Checked; set => m_CheckBoxEnable.Checked = value; }

		#endregion

		#region ToggleButtonChecked

		[
			System.ComponentModel.Browsable ( false ),
			System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Hidden )
		]
		public override bool ToggleButtonChecked { get => m_ToggleButton.Checked; set => m_ToggleButton.Checked = value; }

		#endregion

		#region SetToggleButton

		/// <summary>
		/// The getter hands out the internal button itself. The setter copies state from a
		/// template, so the value must be non-null.
		/// </summary>
		[
			System.ComponentModel.Browsable ( false ),
			System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Hidden )
		]
		public override TelneVo.Library.GUI.ToggleButton SetToggleButton
		{	get => m_ToggleButton;
			// The designer starts the button hidden and disabled, so it only appears after a
			// template with Visible and Enabled set is assigned.
			set
			{	m_ToggleButton.Enabled = value.Enabled;
				m_ToggleButton.Visible = value.Visible;
				m_ToggleButton.Checked = value.Checked;
				// Label texts are copied only when IsMeaningful accepts them, so the template can
				// leave either text out and the current one is kept.
				if (value.TextOnChecked.IsMeaningful())
					m_ToggleButton.TextOnChecked = value.TextOnChecked;
				if (value.TextOnUnchecked.IsMeaningful())
					m_ToggleButton.TextOnUnchecked = value.TextOnUnchecked;
			}
		}

		#endregion

		#region LoadCurrentLowerLimit_mA

		/// <summary>
		/// With a single steady current, the lower and upper limits both read and write the same
		/// trackbar value.
		/// </summary>
		[
			System.ComponentModel.Browsable ( false ),
			System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Hidden )
		]
		public override double LoadCurrentLowerLimit_mA { get => LoadCurrent_mA; set => m_TextBoxHTrackBar.Value = LoadCurrentToTrackBarValue ( value ); }

		#endregion

		#region LoadCurrentUpperLimit_mA

		[
			System.ComponentModel.Browsable ( false ),
			System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Hidden )
		]
		public override double LoadCurrentUpperLimit_mA { get => LoadCurrent_mA; set => m_TextBoxHTrackBar.Value = LoadCurrentToTrackBarValue ( value ); }

		#endregion

		#region LoadCurrent_mA

		[ System.ComponentModel.Browsable ( false ) ]
		public override double LoadCurrent_mA => TrackBarValueToLoadCurrent ( m_TextBoxHTrackBar.Value );

		#endregion

		#region TimeSlice_ms

		/// <summary>
		/// Fixed period of 500 ms regardless of the current or range.
		/// </summary>
		[ System.ComponentModel.Browsable ( false ) ]
		public override int TimeSlice_ms => 500;

		#endregion

		#region Public Methods

		// Constructor
		public LoadControlSteady ()
		{
			// Builds the designer controls first; the fields below are null until this runs.
			InitializeComponent ();

			m_CheckBoxEnable.Click += ( _sender, _e ) => HandleCheckBoxEnableClick ();

			m_ToggleButton.Click += ( _sender, _e ) => HandleToggleButtonClick ();

			// Text conversion callbacks come from the base, so typed and displayed values use its
			// current format.
			m_TextBoxHTrackBar.ValueToTextCallback	= TextBoxHTrackBarCurrentValueToTextCallback;
			m_TextBoxHTrackBar.TextToValueCallback	= TextBoxHTrackBarCurrentTextToValueCallback;
			// Replaces the designer's raw range of 2 to 400 and start value of 2 with values
			// converted from the base's current limits.
			m_TextBoxHTrackBar.Maximum				= LoadCurrentToTrackBarValue(MaxCurrent_mA);
			m_TextBoxHTrackBar.Minimum				= LoadCurrentToTrackBarValue(MinCurrent_mA);
			m_TextBoxHTrackBar.LargeChange			= LoadCurrentToTrackBarValue(1.0);
			// Starts at 0.0 mA converted to trackbar units.
			m_TextBoxHTrackBar.Value				= LoadCurrentToTrackBarValue(0.0);
		}

		// UpdateHTrackBar()
		public override void UpdateHTrackBar ()
		{	m_TextBoxHTrackBar.UpdateText();
			// Refreshes the text first, then the value.
			m_TextBoxHTrackBar.UpdateValue();
		}

		#endregion

		#region LoadControlAlgo overrides

		/// <summary>
		/// Re-derives the trackbar bound whenever the base's minimum or maximum current changes.
		/// </summary>
		protected override void OnMinCurrentValueChanged(object sender, EventArgs e)
		{	m_TextBoxHTrackBar.Minimum	= LoadCurrentToTrackBarValue(MinCurrent_mA);
		}

		protected override void OnMaxCurrentValueChanged(object sender, EventArgs e)
		{	m_TextBoxHTrackBar.Maximum	= LoadCurrentToTrackBarValue(MaxCurrent_mA);
		}

		#endregion

		#region Private Methods

		#region Events Handle

		// LabelCurrent_MouseEnter
		private void LabelCurrent_MouseEnter ( object sender, EventArgs e )
		=>	ShowToolTipDACCode ( (Control)sender, LoadCurrent_mA );

		// LabelCurrent_MouseLeave
		private void LabelCurrent_MouseLeave ( object sender, EventArgs e )
		=>	CloseToolTipDACCode ();

		#endregion

		#endregion
	}
}
