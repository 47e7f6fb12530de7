/*
 * Shows one GPIO pin as an LED button. Its color and tooltip reflect the connection, whether the
 * pin is enabled, and the pin's High or Low state. A box may wrap no pin info; it then stays gray,
 * cannot be enabled and ignores configuration. The box listens to CmodComm.GPIOStatusChanged and
 * to its own enabled flag, and both redraw the LED through UpdatePinState. ReadPinState issues a
 * read for input pins, and clicking the LED toggles the enabled flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TelneVo.Cmod;
using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.CMODPinMon
{
  //============================================================================
  internal partial class PinUIBox : ExtUserControlBase, IBusyFlagContainer
  {
    /// <summary>
    /// Creates a new disabled box with no pin on every access.
    /// </summary>
    public static PinUIBox Empty { get { return new PinUIBox(null) { PinEnabled = false }; } }

    private CmodComm.PinInfo m_PinInfo;
    private Observable<bool> m_PinEnabled = new Observable<bool>(true);
    private bool m_Busy;

    //==========================================================================

    [System.ComponentModel.DefaultValue(false)]
    public bool Busy { get { return m_Busy; } set { m_Busy = value; } }

    [System.ComponentModel.DefaultValue(true)]
    public bool PinEnabled
    {
      get { return m_PinEnabled; }
      // Without pin info the flag is forced to false, so such a box can never be enabled.
      set { m_PinEnabled.Value = m_PinInfo != null && value; }
    }

    //--------------------------------------------------------------------------

    private string PinName { get { return m_PinInfo == null ? "Empty" : m_PinInfo.Name; } }

    private string PinAlias
    {
      get { return m_PinInfo == null ? null : m_PinInfo.Alias; }
      set { if (m_PinInfo != null) { m_PinInfo.Alias = value; } }
    }

    private string PinDir
    {
      // Any direction other than Input reports as OUTPUT. A box with no pin reports INPUT.
      get { return m_PinInfo == null ? "INPUT" : m_PinInfo.Dir != CmodComm.PinDir.Input ? "OUTPUT" : "INPUT"; }
      set
      {
        if (m_PinInfo == null) { return; }
        // Only INPUT or OUTPUT, compared case-insensitively, change the direction through SetDir.
        // Any other string, including an empty one, is ignored.
        if (value.InsensitivelyEquals("INPUT")) { m_PinInfo.SetDir(CmodComm, CmodComm.PinDir.Input); return; }
        if (value.InsensitivelyEquals("OUTPUT")) { m_PinInfo.SetDir(CmodComm, CmodComm.PinDir.Output); return; }
      }
    }

    private CmodComm.PinState PinState
    {
      get { return !IsCmodConnected ? CmodComm.PinState.NotSet : m_PinInfo == null ? CmodComm.PinState.NotSet : m_PinInfo.State; }
    }

    //==========================================================================

    #region Setup

    private PinUIBox()
    {
      InitializeComponent();
      // Sizes the box to the LED button's preferred size, since GetPreferredSize below delegates
      // to that button.
      Size = this.GetPreferredSize(Size.Empty);
    }

    public PinUIBox(CmodComm.PinInfo pinInfo)
      : this()
    {
      m_PinInfo = pinInfo;
      // Every box subscribes, but the handler compares the event's PinInfo with this box's by
      // reference, so only the matching box redraws.
      CmodComm.GPIOStatusChanged += new EventHandler<CmodCommGPIOStatusChangedEventArgs>(CmodComm_CmodCommGPIOStatusChanged);
      m_PinEnabled.ValueChanged += new EventHandler((_sender, _e) => { UpdatePinState(); });
      UpdatePinState();
    }

    public override Size GetPreferredSize(Size proposedSize)
    {
      return m_LEDButton.GetPreferredSize(proposedSize);
    }

    public bool MatchPin(string hint)
    {
      return m_PinInfo != null && m_PinInfo.MatchName(hint);
    }

    public void ConfigPin(bool enable, string alias, string direction)
    {
      if (m_PinInfo == null) { return; }
      // Alias and direction are set while the pin's PropertyChangedEventTap flag is held.
      // PinEnabled is set afterwards, outside the flag, and its ValueChanged handler redraws the
      // LED.
      using (m_PinInfo.PropertyChangedEventTap.GetOneTimeFlag())
      {
        PinAlias = alias;
        PinDir = direction;
      }
      PinEnabled = enable;
    }

    #endregion

    #region GUI

    public void UpdatePinState()
    {
      if (m_LEDButton == null) { return; }
      if (PinAlias.IsNotMeaningful())
      {
        m_ToolTip.ToolTipTitle = PinName;
      }
      else
      {
        m_ToolTip.ToolTipTitle = "{0}: {1}".FormatBy(PinName, PinAlias);
      }
      // Checks run in priority order: no connection, no pin, disabled, then High (red), Low (blue)
      // and anything else (green). The first three cases all show gray, with different tooltips.
      if (!IsCmodConnected)
      {
        m_ToolTip.SetToolTip(m_LEDButton, "Not Available");
        m_LEDButton.LEDState = LEDButton.BitmapIndex.Gray;
      }
      else if (m_PinInfo == null)
      {
        m_ToolTip.SetToolTip(m_LEDButton, "Not Available");
        m_LEDButton.LEDState = LEDButton.BitmapIndex.Gray;
      }
      else if (!PinEnabled)
      {
        m_ToolTip.SetToolTip(m_LEDButton, "Disabled (Click to enable)");
        m_LEDButton.LEDState = LEDButton.BitmapIndex.Gray;
      }
      else if (m_PinInfo.State == CmodComm.PinState.High)
      {
        m_ToolTip.SetToolTip(m_LEDButton, "High");
        m_LEDButton.LEDState = LEDButton.BitmapIndex.Red;
      }
      else if (m_PinInfo.State == CmodComm.PinState.Low)
      {
        m_ToolTip.SetToolTip(m_LEDButton, "Low");
        m_LEDButton.LEDState = LEDButton.BitmapIndex.Blue;
      }
      else
      {
        m_ToolTip.SetToolTip(m_LEDButton, "NotSet");
        m_LEDButton.LEDState = LEDButton.BitmapIndex.Green;
      }
    }

    public void ReadPinState()
    {
      UpdatePinState();
      // Output pins are not read back. The LED is first redrawn from the pin's current cached
      // state.
      if (m_PinInfo != null && m_PinInfo.Dir == CmodComm.PinDir.Input) { m_PinInfo.Read(CmodComm, false); }
    }

    private void CmodComm_CmodCommGPIOStatusChanged(object sender, CmodCommGPIOStatusChangedEventArgs e)
    {
      if (m_PinInfo == null || m_PinInfo != e.PinInfo) { return; }
      UpdatePinState();
    }

    #endregion

    #region Control Events

    private void Button_Click(object sender, EventArgs e)
    {
      // On a box with no pin, the PinEnabled setter keeps the result false, so clicking it does
      // nothing visible.
      PinEnabled = PinEnabled.Toggle();
      MoveFocusToParent();
    }

    #endregion
  }
}
