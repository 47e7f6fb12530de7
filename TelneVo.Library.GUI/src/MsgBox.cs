/*
 * Modal dialog that shows a message, an optional description, an icon, a progress bar and
 * collapsible error details, with a button row picked by format. The constructor only records the
 * format and defaults, and nothing is arranged until OnLoad runs initializeLayout, which reads
 * Format, Message, Description, ErrorDetails and Caption. Those values should therefore be set
 * before calling Show(owner), the only way left open to display the form. Progress reports pass
 * through UpdateProgress and BestInvokeAsync to handleProgressUpdated, which updates the bar and
 * details label until the dialog is cancelled or disposing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq.Expressions;
using System.Drawing;
using MaximStyle;
using TelneVo.Resources;
using TelneVo.Library.GUI.Properties;
namespace TelneVo.Library.GUI;

/// <summary>
/// A message box that can be used to convey information to the user, get confirmation, or display errors.
/// </summary>
public partial class MsgBox : TelneVoFormBase
{
	/// <summary>
	/// Chosen in initializeLayout to set the buttons, the icon and the default title; Progression
	/// also shows the bar and sets no icon.
	/// </summary>
	public enum FormFormat
	{
		Progression,
		Information,
		Confirmation,
		YesNo,
		Error
	}

	/// <summary>
	/// Each bit maps to one button in VisibleButton, and the combined members are unions; for
	/// example YesNo is 4 | 8 = 12.
	/// </summary>
	[Flags]
	public enum FormButton
	{
		None		= 0,
		Cancel		= 1 << 0,
		OK			= 1 << 1,
		No			= 1 << 2,
		Yes			= 1 << 3,
		ReportBug	= 1 << 4,
		Details		= 1 << 5,
		YesNo		= No | Yes,
		OKCancel	= OK | Cancel
	}

	/// <summary>
	/// The numeric value is the target outer width of the form in pixels, read by setSize;
	/// NoConstraint (0) lets the content decide the width.
	/// </summary>
	public enum FormWidthType
	{
		NoConstraint	= 0,
		Small		 	= 320,
		Medium			= 480,
		Large			= 640
	}

	/// <summary>
	/// Filled per format in initializeLayout and copied into Text only when no usable caption was
	/// given.
	/// </summary>
	private string s_DefaultTitle = string.Empty;

	#region Properties

	/// <summary>
	/// Static, so it applies to every MsgBox; when true, the Error format never adds the Details
	/// button, even when details text exists.
	/// </summary>
	public static bool HideDetailsButton { get; set; } = false;

	/// <summary>
	/// Takes effect only together with a non-zero WidthType; then the form width is exactly that
	/// WidthType value.
	/// </summary>
	[DefaultValue(false)]
	public bool FixedWidth { get; set; }

	[DefaultValue(FormWidthType.NoConstraint)]
	public FormWidthType WidthType { get; set; }

	/// <summary>
	/// Read at the end of initializeLayout to choose between the sizable and fixed tool-window
	/// borders.
	/// </summary>
	[DefaultValue(false)]
	public bool Sizable { get; set; }

	[Browsable(false)]
	public FormFormat Format { get; private set; }

	[Browsable(false)]
	public TelneVoFontType DescriptionFontType { get; private set; }

	#region Visible button

	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public FormButton VisibleButton
	{
		get =>	(buttonYes.Visible			? FormButton.Yes		: FormButton.None) |
				(buttonNo.Visible			? FormButton.No			: FormButton.None) |
				(buttonOK.Visible			? FormButton.OK			: FormButton.None) |
				(m_ButtonCancel.Visible		? FormButton.Cancel		: FormButton.None) |
				(m_ButtonReportBug.Visible	? FormButton.ReportBug	: FormButton.None) |
				(m_ButtonShowDetails.Visible? FormButton.Details	: FormButton.None) ;

		// Assignment replaces the whole set: any button whose flag is absent is hidden, so adding
		// a button needs |= on the current value.
		set
		{
			buttonYes.Visible			= value.HasFlag(FormButton.Yes);
			buttonNo.Visible			= value.HasFlag(FormButton.No);
			buttonOK.Visible			= value.HasFlag(FormButton.OK);
			m_ButtonCancel.Visible		= value.HasFlag(FormButton.Cancel);
			m_ButtonReportBug.Visible	= value.HasFlag(FormButton.ReportBug);
			m_ButtonShowDetails.Visible	= value.HasFlag(FormButton.Details);
		}
	}

	#endregion

	#region Form text properties

	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public string Caption { get => Text; set => Text = value; }

	[Browsable(false)]
	public Image? MsgIcon { get => pictureBox.Image; private set => pictureBox.Visible = (pictureBox.Image = value) is not null; }

	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public string Message { get => m_LabelMessage.Text; set => m_LabelMessage.Text = value; }

	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public string Description { get => m_LabelDescription.Text; set => m_LabelDescription.Text = value; }
	
	#endregion

	#region Progress properties

	/// <summary>
	/// Hiding also zeroes the heights of top-panel rows 1–3, so no blank band remains; showing
	/// restores the layout heights of 20, 15 and 20.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public bool BarVisible
	{
		get => m_ProgressBar.Visible;
		set
		{
			m_ProgressBar.			Visible							= value;
			m_LabelProgressDetails. Visible							= value;
			m_TableLayoutPanelTop.	RowStyles[1].Height				= value ? 20 : 0;
			m_TableLayoutPanelTop.	RowStyles[2].Height				= value ? 15 : 0;
			m_TableLayoutPanelTop.	RowStyles[3].Height				= value ? 20 : 0;
		}
	}

	/// <summary>
	/// BarStyle keeps its value in this flag and does not set anything on m_ProgressBar.
	/// </summary>
	bool m_MarqueeBar = false;

	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public ProgressBarStyle BarStyle
	{
		set { m_MarqueeBar = (value == ProgressBarStyle.Marquee); }
		get { return m_MarqueeBar ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous; }
	}

	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public int BarMinimum { get => m_ProgressBar.Minimum; set => m_ProgressBar.Minimum = value; }

	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public int BarMaximum { get => m_ProgressBar.Maximum; set => m_ProgressBar.Maximum = value; }

	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public int BarStep { get => m_ProgressBar.Step; set => m_ProgressBar.Step = value; }

	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public int BarValue
	{
		get => m_ProgressBar.Value;

		// Cancel is disabled once the value reaches BarMaximum; with a maximum of 100, a value of
		// 99 leaves it enabled and 100 disables it.
		set
		{
			m_ProgressBar.							Value				= value;
			m_ButtonCancel.							Enabled				= (value < BarMaximum);
		}
	}

	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public string ProgressDetails { get => m_LabelProgressDetails.Text; set => m_LabelProgressDetails.Text = value; }

	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public string ErrorDetails { get => m_TextBoxErrorDetails.Text; set => m_TextBoxErrorDetails.Text = value; }

	#endregion

	#region Override properties

	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public new FormStartPosition StartPosition { get => base.StartPosition; private set => base.StartPosition = value; }

	#endregion

	#endregion

	/// <summary>
	/// StartPosition is set to Manual because OnLoad computes the location itself.
	/// </summary>
	public MsgBox(FormFormat format = FormFormat.Information, TelneVoFontType descriptionFontType = TelneVoFontType.Main)
	{
		InitializeComponent();
		
		this.ResetPropertyDefault(() => FixedWidth);
		this.ResetPropertyDefault(() => WidthType);
		this.ResetPropertyDefault(() => Sizable);

		Format					= format;
		DescriptionFontType		= descriptionFontType;
		StartPosition			= FormStartPosition.Manual;

	}

	/// <summary>
	/// The compile-time error from Obsolete(…, true) blocks the inherited entry points, so callers
	/// must use Show(owner).
	/// </summary>
	[Obsolete("Don't use this", true)]
	public new void Show() => throw Exceptions.Unreachable;

	[Obsolete("Don't use this", true)]	
	public new DialogResult ShowDialog() => throw Exceptions.Unreachable;

	[Obsolete("Don't use this", true)]
	public new DialogResult ShowDialog(IWin32Window? owner) => throw Exceptions.Unreachable;

	/// <summary>
	/// Show the message box and wait for the user to close it.
	/// </summary>
	public DialogResult Show(IWin32Window? owner) => base.ShowDialog(owner);

	/// <summary>
	/// Update the progress bar and details.
	/// </summary>
	/// <param name="details">The details text.</param>
	/// <param name="progress">The progress value.</param>
	public void UpdateProgress(string? details, int? progress = null)
	{
		// Controls are not touched here; the update is handed to BestInvokeAsync and the actual
		// work runs in handleProgressUpdated.
		this.BestInvokeAsync(handleProgressUpdated, details, progress);
	}

	/// <summary>
	/// Complete the progress bar and details.
	/// </summary>
	/// <param name="details">The details text.</param>
	public void CompleteProgress(string details)
	{
		// Setting the bar to BarMaximum also disables Cancel through the BarValue setter.
		UpdateProgress(details, progress: BarMaximum);
	}

	/// <summary>
	/// Lay out the form and position it when it is loaded.
	/// </summary>
	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);

		// Layout is suspended so that the font, visibility and size changes below end in a single
		// PerformLayout.
		this.SuspendLayout();

		// Define the font after the form has loaded so that the font is available.
		m_TextBoxErrorDetails.SetWelrevexMonospaceFont(0.9f);
		
		// This must run before centering, because setSize fixes the Size that the centering
		// arithmetic uses.
		initializeLayout();

		// Center the form on the owner, or on the primary screen without an owner
		if (Owner is null)
		{
			// For a 1920×1040 working area and a 624×446 form, the location becomes (648, 297).
			int locationX = (Screen.PrimaryScreen.WorkingArea.Width - Size.Width) / 2;
			int locationY = (Screen.PrimaryScreen.WorkingArea.Height - Size.Height) / 2;
			Location = new Point(locationX, locationY);
		}
		else
		{
			// For an owner at (100, 100) of size 800×600 and a 624×446 form, the location becomes
			// (100 + 88, 100 + 77) = (188, 177).
			int locationX = Owner.Location.X + (Owner.Size.Width - Size.Width) / 2;
			int locationY = Owner.Location.Y + (Owner.Height - Size.Height) / 2;
			Location = new Point(locationX, locationY);
		}

		this.ResumeLayout(performLayout: false);
		this.PerformLayout();
	}

	/// <summary>
	/// The size is computed from the panels' preferred sizes, and the difference between the form
	/// and the root panel is the border and title overhead. For WidthType Medium (480) with a
	/// 16-pixel overhead, the content is measured against width 464. A positive limitedWidth
	/// replaces that limit and the final width.
	/// </summary>
	void setSize(int limitedWidth = 0)
	{
		var size		= this.Size - m_TableLayoutPanelRoot.Size;
		int formWidth	= ((int)this.WidthType == 0) ? 0 : (int)WidthType - size.Width;

		Size maxSize			= new(limitedWidth > 0 ? limitedWidth : formWidth, 0);
		// The details box is sized first so that the bottom panel's preferred size includes its
		// measured size.
		Size prefErrorDetails	= m_TextBoxErrorDetails	. GetPreferredSize(maxSize);
		m_TextBoxErrorDetails.Size = prefErrorDetails;
		Size prefTopPanel		= m_TableLayoutPanelTop	. GetPreferredSize(maxSize);
		Size prefBottomPanel	= tableLayoutPanelBottom. GetPreferredSize(maxSize);

		int formHeight = prefTopPanel.Height + prefBottomPanel.Height + size.Height;
		int formWidth2;

		if (FixedWidth && ((int)WidthType != 0))
		{
			formWidth2 = (int)WidthType;
		}
		else
		{
			// Without a fixed width, the wider of the two panels plus the overhead sets the width.
			formWidth2 = Math.Max(prefTopPanel.Width, prefBottomPanel.Width) + size.Width;
		}

		// Making the minimum equal to the computed size stops the user from shrinking the form
		// below its content.
		MinimumSize = new Size((limitedWidth > 0) ? limitedWidth : formWidth2, formHeight);
		Size = MinimumSize;
	}

	void initializeLayout()
	{
		// Text that is not meaningful, or that begins with "$", counts as absent and its label is
		// hidden.
		bool noMessage		= m_LabelMessage		.Text.IsNotMeaningful() || m_LabelMessage	.Text.StartsWith("$");
		bool noDescription	= m_LabelDescription	.Text.IsNotMeaningful() || m_LabelDescription.Text.StartsWith("$");

		m_LabelMessage		.Visible = noMessage		is false;
		m_LabelDescription	.Visible = noDescription	is false;

		// With only one label shown, the message uses the main colour at normal size; with both,
		// it becomes a 1.4× heading in the link colour.
		if (noMessage || noDescription)
		{
			m_LabelMessage		.ForeColor	= BradaTec.MainText;
			m_LabelMessage		.Font		= FontManager.InheritFont(TelneVoFontType.Main, 1.0f, FontStyle.Regular);
			m_LabelDescription	.Font		= FontManager.InheritFont(DescriptionFontType, 1.0f, FontStyle.Regular);
		}
		else
		{
			m_LabelMessage		.ForeColor	= BradaTec.Link;
			m_LabelMessage		.Font		= FontManager.InheritFont(TelneVoFontType.Main, 1.4f, FontStyle.Regular);
			m_LabelDescription	.Font		= FontManager.InheritFont(DescriptionFontType, 1.0f, FontStyle.Regular);
		}

		// These reset the bar, the icon and the extra buttons, so each format below starts from
		// the same plain state.
		BarVisible							= false;
		MsgIcon								= null;
		
		m_ButtonShowDetails					.Visible = false;
		m_ButtonReportBug					.Visible = false;

		// https://learn.microsoft.com/nb-no/windows/win32/api/winuser/nf-winuser-messageboxw

		switch (Format)
		{
			case FormFormat.Progression:
				VisibleButton = FormButton.Cancel;
				s_DefaultTitle = "Progress";
				BarVisible = true;
				break;

			case FormFormat.Information:
				VisibleButton = FormButton.OK;
				s_DefaultTitle	= "Information";
				MsgIcon			= Properties.Resources.INFO_48X48;
				break;

			case FormFormat.Confirmation:
				VisibleButton = FormButton.OK;
				s_DefaultTitle	= "Confirmation";
				MsgIcon			= Properties.Resources.ATTENTION_48X48;
				break;

			case FormFormat.YesNo:
				VisibleButton = FormButton.YesNo;
				s_DefaultTitle	= "Attention";
				MsgIcon			= Properties.Resources.ATTENTION_48X48;
				break;

			case FormFormat.Error:
				VisibleButton = FormButton.OK;
				// Details is added only when ErrorDetails has meaningful text and the static
				// HideDetailsButton is off.
				if (HideDetailsButton is false && ErrorDetails.IsMeaningful())
				{
					VisibleButton |= FormButton.Details;
				}
				s_DefaultTitle = "Error";
				MsgIcon = Properties.Resources.ERROR_48X48;
				break;
		}

		// The same "$" rule as for the labels makes the caption fall back to the format's default
		// title.
		if (Text.IsNotMeaningful() || Text.StartsWith("$"))
			Text = s_DefaultTitle;

		// The details box always starts collapsed; ButtonShowDetails_Click toggles it and resizes
		// the form.
		m_TextBoxErrorDetails.Visible = false;
		setSize(0);
		FormBorderStyle = Sizable ? FormBorderStyle.SizableToolWindow : FormBorderStyle.FixedToolWindow;
	}

	/// <summary>
	/// Update the progress bar and details.
	/// </summary>
	/// <param name="details">The details text.</param>
	/// <param name="progress">The progress value.</param>
	void handleProgressUpdated(string? details, int? progress = null)
	{
		// Updates that arrive after Cancel, or during disposal, are dropped so that a closing form
		// is not changed.
		if (Disposing || DialogResult == DialogResult.Cancel)
		{
			return;
		}
	
		if (details is not null)
		{
			ProgressDetails = details;
		}

		if (progress.HasValue)
		{
			BarValue = progress.Value;
		}

		// Repaints at once, so the new text and bar value show even when updates come in quickly.
		Refresh();
	}

	void ButtonShowDetails_Click(object sender, EventArgs e)
	{
		// The new visibility comes from Toggle on the current state; while open, the button takes
		// the text box's back colour so the two read as one area.
		bool isVisible						= m_TextBoxErrorDetails.Visible.Toggle();
		m_ButtonShowDetails.BackColor		= isVisible ? m_TextBoxErrorDetails.BackColor : BradaTec.Background;
		m_TextBoxErrorDetails.Visible		= isVisible;

		// Passing the current width keeps the form as wide as it is and only recomputes the height
		// to add or remove the details box.
		setSize(Size.Width);
	}

	void ButtonReportBug_Click(object sender, EventArgs e)
	{
	}
}
