/*
 * Sets a load current through one DAC channel. The control opens the DAC driver named in the
 * channel's configuration and hosts three load-control algorithm panels. A background worker turns
 * the checked panel's current in mA into DAC codes. Each time slice the worker reports the current
 * as a progress string. The progress handler converts it to amperes, maps it through Ciout, gain
 * and offset in GetDACCode, writes changed codes to the device and raises DACCodeChanged. m_Mutex
 * guards the algorithm list shared by the UI thread and the worker, and the DecHexPair table keeps
 * the Ciout, gain and offset hex/decimal boxes in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TelneVo.Data;
using TelneVo.Devices;
using TelneVo.Extensions;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;
using TelneVo.Setup;
using TelneVo.User;

namespace TelneVo.Extensions.LDCTL {
  public class DACControl : LDCTLControl {
    /// <summary>
    /// One Ciout, gain or offset row: the hex box holds the raw code, the decimal box the value,
    /// and the two delegates convert between them. The visibility flags are kept by the *Visible
    /// setters so the sync methods can skip a row whose box is hidden.
    /// </summary>
    private class DecHexPair {
      public bool HexTextBoxVisible;
      public bool DecTextBoxVisible;
      
      public ByteTextBox HexTextBox;
      public FractionTextBox DecTextBox;
      
      public Func<int, double> HexToDec;
      public Func<double, int> DecToHex;
    }
    
    /// <summary>
    /// Guards m_LoadControlAlgos and the algorithms' settings, which both the UI thread and
    /// OnCtrlWorkerDo use. C# lock is re-entrant, so a member that locks and then reads
    /// SelectedAlgo on the same thread does not block itself.
    /// </summary>
    private object m_Mutex = new object();
    private List<LoadControlAlgo> m_LoadControlAlgos = new List<LoadControlAlgo>();
    
    private Driver m_DACDevDriver = null;
    /// <summary>
    /// The setter always closes and drops any open driver first, so a value that IsNotMeaningful
    /// leaves no driver at all. Otherwise it opens the named device on CmodComm. The getter gives
    /// null while no driver is open.
    /// </summary>
    private string DACDevName {
      get {
        if (m_DACDevDriver != null) {
          return m_DACDevDriver.Name;
        }
        return null;
      }
      set {
        if (m_DACDevDriver != null) {
          Device.Close(m_DACDevDriver);
          m_DACDevDriver = null;
        }

        if (value.IsNotMeaningful()) {
          return;
        }
        m_DACDevDriver = Device.Open(CmodComm, value);
      }
    }
    
    /// <summary>
    /// Gives an algorithm only when exactly one has EnableChecked. With none checked, or with two
    /// or more, it gives null, and the worker loop ends on null.
    /// </summary>
    private LoadControlAlgo SelectedAlgo {
      get {
        lock (m_Mutex) {
          if (LoadControlAlgos.Count(_algo => _algo.EnableChecked) != 1) {
            return null;
          }
          return LoadControlAlgos.Single(_algo => _algo.EnableChecked);
        }
      }
    }
    
    /// <summary>
    /// Non-null only while a run is active. StopLoadControl clears it before cancelling, so
    /// OnCtrlWorkerProgressChanged drops reports that arrive late.
    /// </summary>
    private Worker CtrlWorker {
      get;
      set;
    }
    
    /// <summary>
    /// Last code the progress handler sent. StartLoadControl resets it to null so that the first
    /// report of a run is always written.
    /// </summary>
    private int? CtrlWorkerDACCode {
      get;
      set;
    }
    
    private bool CtrlWorkerTickTock {
      get;
      set;
    }
    
    private long CtrlWorkerTicks {
      get;
      set;
    }
    
    protected IEnumerable<LoadControlAlgo> LoadControlAlgos {
      get {
        return m_LoadControlAlgos;
      }
    }
    
    /// <summary>
    /// First() needs a non-empty list. The private constructor guarantees this by adding the three
    /// panels, so the getters can read the first panel while the setters write all panels.
    /// </summary>
    protected double MinCurrent_mA {
      get {
        lock (m_Mutex) {
          return LoadControlAlgos.First().MinCurrent_mA;  // All LoadControlAlgos have same value.
        }
      }
      set {
        lock (m_Mutex) {
          foreach (LoadControlAlgo _algo in LoadControlAlgos) {
            _algo.MinCurrent_mA = value;
          }
        }
      }
    }
    
    protected double MaxCurrent_mA {
      get {
        lock (m_Mutex) {
          return LoadControlAlgos.First().MaxCurrent_mA;  // All LoadControlAlgos have same value.
        }
      }
      set {
        lock (m_Mutex) {
          foreach (LoadControlAlgo _algo in LoadControlAlgos) {
            _algo.MaxCurrent_mA = value;
          }
        }
      }
    }
    
    protected double LoadCurrentCoeff {
      get {
        lock (m_Mutex) {
          return LoadControlAlgos.First().LoadCurrentCoeff;  // All LoadControlAlgos have same value.
        }
      }
      set {
        lock (m_Mutex) {
          foreach (LoadControlAlgo _algo in LoadControlAlgos) {
            _algo.LoadCurrentCoeff = value;
          }
        }
      }
    }
    
    /// <summary>
    /// Write-only. It sets both the lower and the upper limit of every algorithm to the same mA
    /// value, so the allowed range collapses to that one current.
    /// </summary>
    protected double LoadCurrent_mA {
      set {
        lock (m_Mutex) {
          foreach (LoadControlAlgo _algo in LoadControlAlgos) {
            _algo.LoadCurrentLowerLimit_mA = value;
            _algo.LoadCurrentUpperLimit_mA = value;
          }
        }
      }
    }
    
    protected string LoadCurrent_Floating {
      get {
        lock (m_Mutex) {
          return LoadControlAlgos.First().LoadCurrentFloating;  // All LoadControlAlgos have same value.
        }
      }
      set {
        lock (m_Mutex) {
          foreach (LoadControlAlgo _algo in LoadControlAlgos) {
            _algo.LoadCurrentFloating = value;
          }
        }
      }
    }
    
    protected bool GainOffsetUIVisible {
      get {
        return m_TableLayoutPanelGainOffset.Visible;
      }
      set {
        m_TableLayoutPanelGainOffset.Visible = value;
      }
    }
    
    protected bool ButtonsVisible {
      set {
        LoadButtonVisible = value;
        SaveButtonVisible = value;
      }
    }
    
    protected bool LoadButtonVisible {
      set {
        m_ButtonLoad.Visible = value;
      }
    }
    
    protected bool SaveButtonVisible {
      set {
        m_ButtonSave.Visible = value;
      }
    }
    
    protected bool LoadButtonEnabled {
      get {
        return m_ButtonLoad.Enabled;
      }
      set {
        m_ButtonLoad.Enabled = value;
      }
    }
    
    protected bool SaveButtonEnabled {
      get {
        return m_ButtonSave.Enabled;
      }
      set {
        m_ButtonSave.Enabled = value;
      }
    }
    
    /// <summary>
    /// Composite setter: label, tail label and both boxes. The hex and decimal setters share the
    /// "=" label, so whichever of them runs last decides whether it shows.
    /// </summary>
    protected bool CioutVisible {
      set {
        m_LabelCiout.Visible = value;
        m_LabelCioutTail.Visible = value;
        CioutHexVisible = value;
        CioutDecVisible = value;
      }
    }
    
    /// <summary>
    /// Besides showing or hiding the box, this records the state in the matching DecHexPair. Single
    /// throws unless the box is in m_DecHexPairs, so these setters only work after the private
    /// constructor has filled the table.
    /// </summary>
    protected bool CioutHexVisible {
      set {
        m_DecHexPairs.Single(_pair => _pair.HexTextBox == m_TextBoxCioutHex).HexTextBoxVisible = value;
        m_TextBoxCioutHex.Visible = value;
        m_LabelCioutEq.Visible = value;
      }
    }
    
    protected bool CioutDecVisible {
      set {
        m_DecHexPairs.Single(_pair => _pair.DecTextBox == m_TextBoxCioutDec).DecTextBoxVisible = value;
        m_TextBoxCioutDec.Visible = value;
        m_LabelCioutEq.Visible = value;
      }
    }
    
    protected bool GainVisible {
      set {
        m_LabelGain.Visible = value;
        m_LabelGainTail.Visible = value;
        GainHexVisible = value;
        GainDecVisible = value;
      }
    }
    
    protected bool GainHexVisible {
      set {
        m_DecHexPairs.Single(_pair => _pair.HexTextBox == m_TextBoxGainHex).HexTextBoxVisible = value;
        m_TextBoxGainHex.Visible = value;
        m_LabelGainEq.Visible = value;
      }
    }
    
    protected bool GainDecVisible {
      set {
        m_DecHexPairs.Single(_pair => _pair.DecTextBox == m_TextBoxGainDec).DecTextBoxVisible = value;
        m_TextBoxGainDec.Visible = value;
        m_LabelGainEq.Visible = value;
      }
    }
    
    protected bool OfstVisible {
      set {
        m_LabelOfst.Visible = value;
        OfstHexVisible = value;
        OfstDecVisible = value;
      }
    }
    
    protected bool OfstHexVisible {
      set {
        m_DecHexPairs.Single(_pair => _pair.HexTextBox == m_TextBoxOfstHex).HexTextBoxVisible = value;
        m_TextBoxOfstHex.Visible = value;
        m_LabelOfstEq.Visible = value;
      }
    }
    
    protected bool OfstDecVisible {
      set {
        m_DecHexPairs.Single(_pair => _pair.DecTextBox == m_TextBoxOfstDec).DecTextBoxVisible = value;
        m_TextBoxOfstDec.Visible = value;
        m_LabelOfstEq.Visible = value;
      }
    }
    
    /// <summary>
    /// ReadOnly leaves the DecHexPair visibility flags alone, so read-only boxes still take part in
    /// hex/decimal syncing.
    /// </summary>
    protected bool CioutReadOnly {
      set {
        CioutHexReadOnly = value;
        CioutDecReadOnly = value;
      }
    }
    
    protected bool CioutHexReadOnly {
      get {
        return m_TextBoxCioutHex.ReadOnly;
      }
      set {
        m_TextBoxCioutHex.ReadOnly = value;
      }
    }
    
    protected bool CioutDecReadOnly {
      get {
        return m_TextBoxCioutDec.ReadOnly;
      }
      set {
        m_TextBoxCioutDec.ReadOnly = value;
      }
    }
    
    protected bool GainReadOnly {
      set {
        GainHexReadOnly = value;
        GainDecReadOnly = value;
      }
    }
    
    protected bool GainHexReadOnly {
      get {
        return m_TextBoxGainHex.ReadOnly;
      }
      set {
        m_TextBoxGainHex.ReadOnly = value;
      }
    }
    
    protected bool GainDecReadOnly {
      get {
        return m_TextBoxGainDec.ReadOnly;
      }
      set {
        m_TextBoxGainDec.ReadOnly = value;
      }
    }
    
    protected bool OfstReadOnly {
      set {
        OfstHexReadOnly = value;
        OfstDecReadOnly = value;
      }
    }
    
    protected bool OfstHexReadOnly {
      get {
        return m_TextBoxOfstHex.ReadOnly;
      }
      set {
        m_TextBoxOfstHex.ReadOnly = value;
      }
    }
    
    protected bool OfstDecReadOnly {
      get {
        return m_TextBoxOfstDec.ReadOnly;
      }
      set {
        m_TextBoxOfstDec.ReadOnly = value;
      }
    }
    
    protected string ToolTipOnCioutLabel {
      get {
        return m_ToolTip.GetToolTip(m_LabelCiout);
      }
      set {
        m_ToolTip.SetToolTip(m_LabelCiout, value);
      }
    }
    
    protected string ToolTipOnGainLabel {
      get {
        return m_ToolTip.GetToolTip(m_LabelGain);
      }
      set {
        m_ToolTip.SetToolTip(m_LabelGain, value);
      }
    }
    
    protected string ToolTipOnOffsetLabel {
      get {
        return m_ToolTip.GetToolTip(m_LabelOfst);
      }
      set {
        m_ToolTip.SetToolTip(m_LabelOfst, value);
      }
    }
    
    protected string ToolTipOnLoadButton {
      get {
        return m_ToolTip.GetToolTip(m_ButtonLoad);
      }
      set {
        m_ToolTip.SetToolTip(m_ButtonLoad, value);
      }
    }
    
    protected string ToolTipOnSaveButton {
      get {
        return m_ToolTip.GetToolTip(m_ButtonSave);
      }
      set {
        m_ToolTip.SetToolTip(m_ButtonSave, value);
      }
    }
    
    /// <summary>
    /// The DAC driver opened through DACDevName. It is null when the DAC config was empty or not
    /// meaningful.
    /// </summary>
    public override Driver Driver {
      get {
        return m_DACDevDriver;
      }
    }
    
    /// <summary>
    /// Dispatches on the driver name to the two supported driver types, and any other name throws
    /// NotImplementedException. DACDevVref_V, SwitchDevicePower, ResetDevice and LoadDACCode repeat
    /// this pattern.
    /// </summary>
    public int DACDevResolutionBits {
      get {
        Driver.AssertLoaded(Driver, "DAC");

        if (Driver.MatchName("MAX5815")) {
          return ((MAX5815)Driver).ResolutionBits;
        }
        if (Driver.MatchName("MAX5805")) {
          return ((MAX5805)Driver).ResolutionBits;
        }
        throw Exceptions.New<NotImplementedException>("\"{0}\" is unknown DAC.", Driver.Name);
      }
    }
    
    public double DACDevVref_V {
      get {
        Driver.AssertLoaded(Driver, "DAC");
        
        if (Driver.MatchName("MAX5815")) {
          return ((MAX5815)Driver).Vref;
        }
        if (Driver.MatchName("MAX5805")) {
          return ((MAX5805)Driver).Vref;
        }
        throw Exceptions.New<NotImplementedException>("\"{0}\" is unknown DAC.", Driver.Name);
      }
    }
    
    /// <summary>
    /// LSB voltage = Vref / BitTool.NumberOfRepresentable(resolution bits). Both parts run
    /// Driver.AssertLoaded, so this needs an open driver.
    /// </summary>
    public double DACDevLSB_V {
      get {
        return DACDevVref_V / BitTool.NumberOfRepresentable(DACDevResolutionBits);
      }
    }
    
    /// <summary>
    /// Set once in the protected constructor from R_SENSE, R_FEEDBACK and R_INPUT, and read by
    /// UpdateCiout.
    /// </summary>
    public double Rsense_ohm {
      get;
      private set;
    }
    
    public double Rfeedback_ohm {
      get;
      private set;
    }
    
    public double Rinput_ohm {
      get;
      private set;
    }
    
    /// <summary>
    /// Parsed from DAC_CHANNEL on every read, so LoadDACCode and DACCodeChanged use whatever the
    /// config holds at that moment.
    /// </summary>
    public int Channel {
      get {
        return Configs["DAC_CHANNEL"].ToString().ConvertSigned();
      }
    }
    
    public string ChannelName {
      get;
      private set;
    }

    /// <summary>
    /// Hidden from the designer and never serialized. The getter is true when any panel is checked.
    /// The false path stops the worker, clears every check and refreshes the status, which then
    /// reads "Off (0mA)" because SelectedAlgo is null.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override bool LoadControlEnabled {
      get {
        lock (m_Mutex) {
          return LoadControlAlgos.Any(_algo => _algo.EnableChecked);
        }
      }
      set {
        if (value) {
          return;  // Set() only works for false.
        }
        
        StopLoadControl();
        lock (m_Mutex) {
          foreach (LoadControlAlgo _algo in LoadControlAlgos) {
            _algo.EnableChecked = false;
          }
        }
        UpdateLoadControlAlgoStatus(SelectedAlgo);
      }
    }
    
    /// <summary>
    /// Bit width of the Ciout hex box, which is also the width CioutCodeToValue passes to
    /// ForceToSigned. The designer starts it at 16.
    /// </summary>
    public int CioutHexBits {
      get {
        return m_TextBoxCioutHex.BitLength;
      }
      protected set {
        m_TextBoxCioutHex.BitLength = value;
      }
    }
    
    public int CioutHex {
      get {
        return m_TextBoxCioutHex.Number;
      }
      set {
        m_TextBoxCioutHex.Number = value;
      }
    }
    
    public double CioutDec {
      get {
        return m_TextBoxCioutDec.Number;
      }
      set {
        m_TextBoxCioutDec.Number = value;
      }
    }
    
    public int GainHexBits {
      get {
        return m_TextBoxGainHex.BitLength;
      }
      protected set {
        m_TextBoxGainHex.BitLength = value;
      }
    }
    
    public int GainHex {
      get {
        return m_TextBoxGainHex.Number;
      }
      set {
        m_TextBoxGainHex.Number = value;
      }
    }
    
    public double GainDec {
      get {
        return m_TextBoxGainDec.Number;
      }
      set {
        m_TextBoxGainDec.Number = value;
      }
    }
    
    public int OfstHexBits {
      get {
        return m_TextBoxOfstHex.BitLength;
      }
      protected set {
        m_TextBoxOfstHex.BitLength = value;
      }
    }
    
    public int OfstHex {
      get {
        return m_TextBoxOfstHex.Number;
      }
      set {
        m_TextBoxOfstHex.Number = value;
      }
    }
    
    public double OfstDec {
      get {
        return m_TextBoxOfstDec.Number;
      }
      set {
        m_TextBoxOfstDec.Number = value;
      }
    }
    
    private List<DecHexPair> m_DecHexPairs = new List<DecHexPair>();
    
    /// <summary>
    /// Raised by HandleDACCodeChanged after each DAC write. This includes the code 0 sent when the
    /// worker completes.
    /// </summary>
    public event EventHandler<DACCodeChangedEventArgs> DACCodeChanged;
    
    /// <summary>
    /// Registers the three panels in the order Steady, Transient, Random, fills the DecHexPair
    /// table and subscribes to each panel's events. It must run before any *Visible setter, since
    /// those look up m_DecHexPairs.
    /// </summary>
    private DACControl() {
      InitializeComponent();
      
      m_LoadControlAlgos.Add(m_LoadControlSteady);
      m_LoadControlAlgos.Add(m_LoadControlTransient);
      m_LoadControlAlgos.Add(m_LoadControlRandom);
      
      m_DecHexPairs.Add(new DecHexPair() {
        HexTextBox = m_TextBoxCioutHex,
        DecTextBox = m_TextBoxCioutDec,
        HexToDec = CioutCodeToValue,
        DecToHex = CioutValueToCode,
      });
      m_DecHexPairs.Add(new DecHexPair() {
        HexTextBox = m_TextBoxGainHex,
        DecTextBox = m_TextBoxGainDec,
        HexToDec = GainCodeToValue,
        DecToHex = GainValueToCode,
      });
      m_DecHexPairs.Add(new DecHexPair() {
        HexTextBox = m_TextBoxOfstHex,
        DecTextBox = m_TextBoxOfstDec,
        HexToDec = OfstCodeToValue,
        DecToHex = OfstValueToCode,
      });
      
      foreach (LoadControlAlgo _algo in LoadControlAlgos) {
        _algo.EnableCheckedChanged += Algo_EnableCheckedChanged;
        _algo.DACCodeToolTipOpening += Algo_DACCodeToolTipOpening;
      }
      m_TextBoxEnableStatus.ResetText();
      UpdateLoadControlAlgoStatus(SelectedAlgo);
    }
    
    /// <summary>
    /// Order matters. Configs must be filled before TranslateConfig reads keys, and the driver and
    /// the R values must be set before UpdateCiout reads the LSB. The I_* keys are optional and
    /// given in amperes, so an I_MAX of 0.5 becomes 500 mA. DAC and the R_* keys are read without a
    /// presence check.
    /// </summary>
    protected DACControl(string name, IEnumerable<KeyValuePair<string, dynamic>> configs)
      : this() {
      // The Ciout hex box is hidden and the row is read-only: UpdateCiout computes the decimal
      // value, and the cleared hex flag makes both sync methods skip this row.
      CioutHexVisible = false;
      CioutReadOnly = true;
      CioutDec = 1.0;
      
      GainVisible = true;
      GainReadOnly = false;
      GainDec = 1.0;
      
      OfstVisible = true;
      OfstReadOnly = false;
      OfstDec = 0.0;
      
      // Clears the checks on all three panels, so no algorithm starts out enabled.
      LoadControlEnabled = false;
      
      TabIndex = 0;
      
      ChannelName = name;
      Configs.SetValues(configs, true);
      
      DACDevName = TranslateConfig("DAC");
      if (Configs.ContainsKey("I_FLOATING")) {
        LoadCurrent_Floating = TranslateConfig("I_FLOATING");
      }
      if (Configs.ContainsKey("I_COEFF")) {
        LoadCurrentCoeff = TranslateConfig("I_COEFF").ConvertSignedOrDouble();
      }
      if (Configs.ContainsKey("I_MIN")) {
        MinCurrent_mA = TranslateConfig("I_MIN").ConvertSignedOrDouble() * 1000.0;
      }
      if (Configs.ContainsKey("I_MAX")) {
        MaxCurrent_mA = TranslateConfig("I_MAX").ConvertSignedOrDouble() * 1000.0;
      }
      if (Configs.ContainsKey("I_DEFAULT")) {
        LoadCurrent_mA = TranslateConfig("I_DEFAULT").ConvertSignedOrDouble() * 1000.0;
      }
      Rsense_ohm = TranslateConfig("R_SENSE").ConvertSignedOrDouble();
      Rfeedback_ohm = TranslateConfig("R_FEEDBACK").ConvertSignedOrDouble();
      Rinput_ohm = TranslateConfig("R_INPUT").ConvertSignedOrDouble();

      UpdateCiout();
    }
    
    /// <summary>
    /// Does nothing without a Cmod connection. With one, Driver.AssertConnected runs before the
    /// command is chosen by driver name.
    /// </summary>
    public override void SwitchDevicePower(bool up) {
      if (!IsCmodConnected) {
        return;
      }
      
      Driver.AssertConnected(Driver, "DAC");

      if (Driver.MatchName("MAX5815")) {
        if (up) {
          Driver.IOControl(MAX5815.CMD_POWER_UP);
        } else {
          Driver.IOControl(MAX5815.CMD_POWER_DN);
        }
        return;
      }
      if (Driver.MatchName("MAX5805")) {
        if (up) {
          Driver.IOControl(MAX5805.CMD_POWER_UP);
        } else {
          Driver.IOControl(MAX5805.CMD_POWER_DN);
        }
        return;
      }
      throw Exceptions.New<NotImplementedException>("\"{0}\" is unknown DAC.", Driver.Name);
    }
    
    public override void ResetDevice() {
      if (!IsCmodConnected) {
        return;
      }
      
      Driver.AssertConnected(Driver, "DAC");
      
      if (Driver.MatchName("MAX5815")) {
        Driver.IOControl(MAX5815.CMD_SW_RESET);
        return;
      }
      if (Driver.MatchName("MAX5805")) {
        Driver.IOControl(MAX5805.CMD_SW_RESET);
        return;
      }
      throw Exceptions.New<NotImplementedException>("\"{0}\" is unknown DAC.", Driver.Name);
    }
    
    /// <summary>
    /// Writes the code to the configured Channel. It does nothing while disconnected.
    /// HandleDACCodeChanged calls it for every new code.
    /// </summary>
    public void LoadDACCode(int code) {
      if (!IsCmodConnected) {
        return;
      }
      
      Driver.AssertConnected(Driver, "DAC");
      
      if (Driver.MatchName("MAX5815")) {
        Driver.IOControl(MAX5815.CMD_CODE_LOAD, Channel, code);
        return;
      }
      if (Driver.MatchName("MAX5805")) {
        Driver.IOControl(MAX5805.CMD_CODE_LOAD, Channel, code);
        return;
      }
      throw Exceptions.New<NotImplementedException>("\"{0}\" is unknown DAC.", Driver.Name);
    }

    /// <summary>
    /// Gives every panel the largest label width and row height among the three, so that their
    /// columns line up.
    /// </summary>
    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);
      
      Resources.Extensions.SetMaximMonospaceFont(m_TextBoxEnableStatus);

      int _preferredLabelWidth = LoadControlAlgos.Max(_algo => _algo.PreferredLabelWidth);
      int _preferredRowHeight = LoadControlAlgos.Max(_algo => _algo.PreferredRowHeight);
      foreach (LoadControlAlgo _algo in LoadControlAlgos) {
        _algo.PreferredLabelWidth = _preferredLabelWidth;
        _algo.PreferredRowHeight = _preferredRowHeight;
      }
    }

    /// <summary>
    /// Reads the raw config text and substitutes references to other Configs entries into it.
    /// InlineFunction.Translate then evaluates the result, which is returned as a string.
    /// </summary>
    protected string TranslateConfig(string key) {
      string _instr = Configs[key].ToString();
      InlineFunction.Substitute(ref _instr, Configs);
      return InlineFunction.Translate(_instr).ToString();
    }

    /// <summary>
    /// Default code-to-value conversion: the code goes through ForceToSigned at the box's bit
    /// width. The matching value-to-code methods truncate toward zero, so 1.7 becomes 1 and −1.7
    /// becomes −1.
    /// </summary>
    protected virtual double CioutCodeToValue(int code) {
      return IntegerExtension.ForceToSigned(code, CioutHexBits);
    }
    
    protected virtual int CioutValueToCode(double value) {
      return (int)value;
    }
    
    /// <summary>
    /// Ciout = Rsense × (Rfeedback / Rinput) / LSB. Example: Rsense 0.1 Ω, Rfeedback equal to
    /// Rinput and an LSB of 0.001 V give Ciout 100. A zero Rinput or LSB shows NaN instead of
    /// dividing by zero.
    /// </summary>
    protected virtual void UpdateCiout() {
      double _I = Rfeedback_ohm;
      double _R = Rinput_ohm;
      double _r = Rsense_ohm;
      double _e = DACDevLSB_V;
      
      if (((_R) == 0) || (_e == 0)) {
        CioutDec = Double.NaN;
        return;
      }
      double _Gain = (_I / _R);
      CioutDec = _r * _Gain / _e;
    }
    
    protected virtual double GainCodeToValue(int code) {
      return IntegerExtension.ForceToSigned(code, GainHexBits);
    }
    
    protected virtual int GainValueToCode(double value) {
      return (int)value;
    }
    
    protected virtual double OfstCodeToValue(int code) {
      return IntegerExtension.ForceToSigned(code, OfstHexBits);
    }
    
    protected virtual int OfstValueToCode(double value) {
      return (int)value;
    }  
    
    /// <summary>
    /// Gain and offset each take the first source that has a value: the per-channel user setting,
    /// then the channel config key, then 1.0 for gain or 0.0 for offset.
    /// </summary>
    protected virtual void LoadErrorGainOffset() {
      if (GetUserConfig("EGAIN").IsMeaningful()) {
        GainDec = GetUserConfig("EGAIN").ConvertSignedOrDouble();
      } else if (Configs.ContainsKey("EGAIN")) {
        GainDec = Configs["EGAIN"].ToString().ConvertSignedOrDouble();
      } else {
        GainDec = 1.0;
      }
      if (GetUserConfig("EOFST").IsMeaningful()) {
        OfstDec = GetUserConfig("EOFST").ConvertSignedOrDouble();
      } else if (Configs.ContainsKey("EOFST")) {
        OfstDec = Configs["EOFST"].ToString().ConvertSignedOrDouble();
      } else {
        OfstDec = 0.0;
      }
    }
    
    /// <summary>
    /// Stores the current decimal values as text under the channel's user-setting keys, which
    /// LoadErrorGainOffset reads first.
    /// </summary>
    protected virtual void SaveErrorGainOffset() {
      SetUserConfig("EGAIN", GainDec);
      SetUserConfig("EOFST", OfstDec);
    }
    
    /// <summary>
    /// Code = Ciout × I[A] / Gain − Offset, limited to the DAC range 0 to 2^numOfBits − 1,
    /// truncated toward zero by the int cast and then passed through GetMasked(numOfBits). A zero
    /// gain gives code 0 instead of a division by zero. Example: Ciout 40, 0.5 A, gain 1.0 and
    /// offset 0 give 20; an offset of 2 gives 18.
    /// </summary>
    protected virtual int GetDACCode(double i_A, int numOfBits) {
      double _code = (GainDec == 0) ? 0.0 : (CioutDec * i_A / GainDec - OfstDec);
      // The upper bound is the top code, (1 << numOfBits) − 1. For 12 bits that is 4095, so a
      // computed 5000 becomes 4095 and a negative result becomes 0.
      return ((int)Math.Max(0.0, Math.Min(_code, (1 << numOfBits) - 1))).GetMasked(numOfBits);
    }
    
    /// <summary>
    /// Hook for derived classes. Algo_EnableCheckedChanged calls it just before it updates the
    /// status text and starts the worker. It does nothing here.
    /// </summary>
    protected virtual void NotifyEnableChecked(LoadControlAlgo algo) {
    }
      
    /// <summary>
    /// The key is the upper-cased channel name, a space and the key, so channel "ch1" with EGAIN
    /// reads "CH1 EGAIN". It gives null when the LDCTL section is absent.
    /// </summary>
    private string GetUserConfig(string key) {
      if (AppData.UserConfigs["LDCTL"] == null) {
        return null;
      }
      return AppData.UserConfigs["LDCTL"][ChannelName.ToUpperInvariant() + " " + key];
    }
    
    private void SetUserConfig(string key, object value) {
      UserConfigs["LDCTL"][ChannelName.ToUpperInvariant() + " " + key] = value.ToString();
    }

    /// <summary>
    /// Shows the algorithm's name and status only when connected and an algorithm is selected.
    /// Otherwise it shows the fixed off text.
    /// </summary>
    private void UpdateLoadControlAlgoStatus(LoadControlAlgo algo) {
      if (IsCmodConnected && (algo != null)) {
        m_TextBoxEnableStatus.Text = MyString.Format("On: {0} ({1})", algo.AlgoName, algo.StatusText);
      } else {
        m_TextBoxEnableStatus.Text = "Off (0mA)";
      }
    }
    
    /// <summary>
    /// Writes to the hardware first, then raises DACCodeChanged with the channel, the current in
    /// amperes and the code. While disconnected the write is skipped but the event still fires.
    /// </summary>
    private void HandleDACCodeChanged(double currentNow, int codeNow) {
      LoadDACCode(codeNow);
      
      DACCodeChangedEventArgs _eventArgs = new DACCodeChangedEventArgs(Channel, currentNow, codeNow);
      DACCodeChanged.RaiseEvent(this, _eventArgs);
    }

    /// <summary>
    /// Each pass stops on abort or disconnect. Under m_Mutex it takes SelectedAlgo, where null
    /// breaks out and so ends the worker. It reports the current in mA as text, advances with
    /// NextTimeSlice and waits out TimeSlice_ms. The lock is held through the wait, so UI members
    /// that lock m_Mutex block until the slice ends.
    /// </summary>
    private void OnCtrlWorkerDo(object sender, EventArgs e) {
      Worker _bgw = sender as Worker;
      
      Stopwatch _timer = new Stopwatch();
      while (true) {
        if (_bgw.Aborting) {
          return;
        }
        
        if (!IsCmodConnected) {
          return;
        }
        
        lock (m_Mutex) {
          LoadControlAlgo _algo = SelectedAlgo;
          if (_algo == null) {
            break;
          }
          _bgw.ReportProgressAsync(_algo.LoadCurrent_mA.ToString());
          _algo.NextTimeSlice();
          
          _timer.Restart();
          // A slice of zero or less never meets the exit test, so the current is held and polled
          // every 100 ms until abort or disconnect.
          do {
            if (_bgw.Aborting) {
              return;
            }
            
            if (!IsCmodConnected) {
              return;
            }
            
            {
              // Sleeps the remaining time in chunks of at most 1000 ms, so abort and disconnect
              // are checked at least once a second. Once the slice has run out it sleeps 100 ms. A
              // 2500 ms slice sleeps about 1000, 1000 and 500 ms.
              long _ms = _algo.TimeSlice_ms;
              long _elapsed_ms = _timer.ElapsedMilliseconds;
              if (_ms > _elapsed_ms) {
                Thread.Sleep(((int)(_ms - _elapsed_ms)).LimitMax(1000));
              } else {
                Thread.Sleep(100);
              }
            }
          } while ((_algo.TimeSlice_ms <= 0) || (_timer.ElapsedMilliseconds < _algo.TimeSlice_ms));
        }
      } // while (true)
    } // private void OnCtrlWorkerDo(sender, e)

    /// <summary>
    /// Converts the mA text to amperes and computes the code, writing it only when it differs from
    /// CtrlWorkerDACCode. Example: 500 mA is 0.5 A, and with Ciout 100, gain 1 and offset 0 it
    /// gives code 50. A later report that again gives 50 sends nothing.
    /// </summary>
    private void OnCtrlWorkerProgressChanged(object sender, Worker.ProgressChangedEventArgs e) {
      if (!IsCmodConnected || (CtrlWorker == null)) {
        return;
      }

      int _ResolutionBits = DACDevResolutionBits;
      
      double _I = e.Message.ConvertSignedOrDouble() / 1000.0;
      int _DACCode = GetDACCode(_I, _ResolutionBits);

      if (!CtrlWorkerDACCode.HasValue || (CtrlWorkerDACCode.Value != _DACCode)) {
        CtrlWorkerDACCode = _DACCode;

        HandleDACCodeChanged(_I, _DACCode);
      }
    } // private void OnCtrlWorkerProgressChanged(sender, e)

    /// <summary>
    /// CmodComm.QoS is on for the run and is switched off again in OnCtrlWorkerCompleted.
    /// </summary>
    private void OnCtrlWorkerStarted(object sender, EventArgs e) {
      CmodComm.QoS = true;
    }

    /// <summary>
    /// Always drives the DAC to code 0 and reports 0 A, whatever the last code was. It then clears
    /// every panel's check through LoadControlEnabled.
    /// </summary>
    private void OnCtrlWorkerCompleted(object sender, EventArgs e) {
      CmodComm.QoS = false;
      
      HandleDACCodeChanged(0.0, 0);
      LoadControlEnabled = false;
    }

    /// <summary>
    /// Clears CtrlWorker before the synchronous cancel, so handlers and later calls already see no
    /// active run while the cancel waits.
    /// </summary>
    private void StopLoadControl() {
      if (CtrlWorker == null) {
        return;
      }
      
      Worker _bgw = CtrlWorker;
      CtrlWorker = null;
      _bgw.CancelWorkerSync();
    }
    
    /// <summary>
    /// Always stops a previous run first. It resets the last-code cache so the first report is
    /// written, and it attaches all handlers before RunWorkerAsync.
    /// </summary>
    private void StartLoadControl() {
      StopLoadControl();
      
      CtrlWorkerDACCode = null;
      CtrlWorkerTickTock = false;
      CtrlWorkerTicks = 0;

      CtrlWorker = new Worker(ChannelName + " Load Control");

      CtrlWorker.DoWork += OnCtrlWorkerDo;
      CtrlWorker.ProgressChanged += OnCtrlWorkerProgressChanged;
      CtrlWorker.WorkStarted += OnCtrlWorkerStarted;
      CtrlWorker.WorkCompleted += OnCtrlWorkerCompleted;
      
      CtrlWorker.RunWorkerAsync();
    }

    /// <summary>
    /// Copies hex to decimal through HexToDec only when both boxes of the row are visible. The
    /// write is wrapped in the decimal box's NumberChangedEventLock.
    /// </summary>
    private void UpdatePairedTextBoxDec(ByteTextBox textBoxHex) {
      DecHexPair _pair = m_DecHexPairs.Single(_pair1 => (_pair1.HexTextBox == textBoxHex));
      if (!_pair.HexTextBoxVisible) {
        return;
      }
      
      if (_pair.DecTextBoxVisible) {
        using (_pair.DecTextBox.NumberChangedEventLock) {
          _pair.DecTextBox.Number = _pair.HexToDec(_pair.HexTextBox.Number);
        }
      }
    }

    /// <summary>
    /// Mirror of UpdatePairedTextBoxDec: copies decimal to hex through DecToHex only when both
    /// boxes of the row are visible.
    /// </summary>
    private void UpdatePairedTextBoxHex(FractionTextBox textBoxDec) {
      DecHexPair _pair = m_DecHexPairs.Single(_pair1 => (_pair1.DecTextBox == textBoxDec));
      if (!_pair.DecTextBoxVisible) {
        return;
      }
      
      if (_pair.HexTextBoxVisible) {
        using (_pair.HexTextBox.NumberChangedEventLock) {
          _pair.HexTextBox.Number = _pair.DecToHex(_pair.DecTextBox.Number);
        }
      }
    }

    /// <summary>
    /// Keeps at most one panel checked. The sender keeps its new state, every other panel is
    /// cleared, any running worker is stopped first, and a new run starts only if a single panel is
    /// then selected. Without a connection, all checks are cleared and a message is shown first, so
    /// _enable reads false and nothing starts.
    /// </summary>
    private void Algo_EnableCheckedChanged(object sender, EventArgs e) {
      if (!IsCmodConnected) {
        LoadControlEnabled = false;
        string _operation = MyString.Format("Enable {0} Load Control", ChannelName);
        ErrMsgBox.NotConnException.Show(this.FindForm(), _operation);
      }
      
      bool _enable = ((LoadControlAlgo)sender).EnableChecked;
      StopLoadControl();
      lock (m_Mutex) {
        foreach (LoadControlAlgo _algo in LoadControlAlgos) {
          _algo.EnableChecked = (_algo == sender) && _enable;
        }
      }
      LoadControlAlgo _selected = SelectedAlgo;
      if (_selected != null) {
        NotifyEnableChecked(_selected);
        UpdateLoadControlAlgoStatus(_selected);
        StartLoadControl();
      }
    }
    
    /// <summary>
    /// Fills the panel's tool tip for the hovered current with the inputs and the code GetDACCode
    /// gives. The code is shown in hex at the DAC's resolution, matching what the worker would
    /// write.
    /// </summary>
    private void Algo_DACCodeToolTipOpening(object sender, LoadControlAlgo.DACCodeToolTipOpeningEventArgs e) {
      int _ResolutionBits = DACDevResolutionBits;
      
      double _I = e.Current_mA / 1000.0;
      int _DACCode = GetDACCode(_I, _ResolutionBits);
      
      StringBuilder _builder = new StringBuilder();
      _builder.AppendLine(MyString.Format("Ciout\t= {0}", CioutDec));
      _builder.AppendLine(MyString.Format("I[A]\t= {0}", _I));
      _builder.AppendLine(MyString.Format("Gain\t= {0}", GainDec));
      _builder.AppendLine(MyString.Format("Offset\t= {0}", OfstDec));
      _builder.AppendLine(MyString.Format("Code\t= {0}", _DACCode.HexStringPrefixed0x(_ResolutionBits)));
      
      ((LoadControlAlgo)sender).DACCodeToolTipText = _builder.ToString();
    }
    
    private void TextBoxHex_NumberChanged(object sender, EventArgs e) {
      UpdatePairedTextBoxDec(sender as ByteTextBox);
    }
    
    /// <summary>
    /// Updates the hex box from the new decimal value, then rewrites the decimal from that hex. The
    /// decimal box therefore shows what the code represents: typing a gain of 1.7 gives hex 1, and
    /// the box then reads 1.0000.
    /// </summary>
    private void TextBoxDec_NumberChanged(object sender, EventArgs e) {
      FractionTextBox _textBoxDec = (sender as FractionTextBox);
      
      DecHexPair _pair = m_DecHexPairs.Single(_pair1 => (_pair1.DecTextBox == _textBoxDec));
      
      UpdatePairedTextBoxHex(_textBoxDec);
      UpdatePairedTextBoxDec(_pair.HexTextBox);
    }

    /// <summary>
    /// Errors from reading or parsing the settings are shown in a dialog instead of being thrown to
    /// the caller.
    /// </summary>
    private void ButtonLoad_Click(object sender, EventArgs e) {
      try {
        LoadErrorGainOffset();
      } catch(Exception _ex) {
        ErrMsgBox.Show(this.FindForm(), _ex, "Load Offset / Gain Errors", TelneVoFontType.CourierMaxim10);
      }
    }

    /// <summary>
    /// Asks for confirmation first. Answering no leaves the stored settings as they were.
    /// </summary>
    private void ButtonSave_Click(object sender, EventArgs e) {
      string _caption = "Save Offset / Gain Errors";
      try {
        string _msg = "Current offset / gain errors will be saved.";
        _msg += "\r\n\r\nAre you sure you want to save?";
        if (!YesNoMsgBox.Show(this.FindForm(), _msg, _caption)) {
          return;
        }
        
        SaveErrorGainOffset();
      } catch(Exception _ex) {
        ErrMsgBox.Show(this.FindForm(), _ex, _caption, TelneVoFontType.CourierMaxim10);
      }
    }

    private IContainer components;
    private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel1;
    private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel2;
    private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelGainOffset;
    private Label m_LabelOfst;
    private Label m_LabelGainEq;
    private Label m_LabelGain;
    private Label m_LabelOfstEq;
    private FractionTextBox m_TextBoxGainDec;
    private ByteTextBox m_TextBoxGainHex;
    private FractionTextBox m_TextBoxOfstDec;
    private ByteTextBox m_TextBoxOfstHex;
    private MaximStyle.MaximButton m_ButtonLoad;
    private MaximStyle.MaximButton m_ButtonSave;
    private ToolTip m_ToolTip;
    private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel3;
    private TextBox m_TextBoxEnableStatus;
    private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel5;
    private TelneVo.Library.GUI.GroupBox m_GroupBoxSteady;
    private LoadControlSteady m_LoadControlSteady;
    private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanel;
    private TelneVo.Library.GUI.GroupBox m_GroupBoxTransient;
    private LoadControlTransient m_LoadControlTransient;
    private TelneVo.Library.GUI.GroupBox m_GroupBoxRandom;
    private LoadControlRandom m_LoadControlRandom;
    private FractionTextBox m_TextBoxCioutDec;
    private Label m_LabelCioutEq;
    private ByteTextBox m_TextBoxCioutHex;
    private Label m_LabelCiout;
    private Label m_LabelCioutTail;
    private Label m_LabelGainTail;
    private Label m_LabelStatus;

    /// <summary>
    /// Disposes the designer container, which holds the tool tip and the layout panels created with
    /// it, before the base control.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// An outer one-column table holds the status row and the 17-column Ciout/Gain/Offset row at
    /// the top, with the three algorithm group boxes below. Each hex and decimal box's
    /// NumberChanged is wired to TextBoxHex_NumberChanged or TextBoxDec_NumberChanged.
    /// </summary>
    private void InitializeComponent() {
      this.components = new Container();
      this.tableLayoutPanel1 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
      this.tableLayoutPanel5 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
      this.m_GroupBoxSteady = new TelneVo.Library.GUI.GroupBox();
      this.m_LoadControlSteady = new LoadControlSteady();
      this.m_TableLayoutPanel = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
      this.m_GroupBoxTransient = new TelneVo.Library.GUI.GroupBox();
      this.m_LoadControlTransient = new LoadControlTransient();
      this.m_GroupBoxRandom = new TelneVo.Library.GUI.GroupBox();
      this.m_LoadControlRandom = new LoadControlRandom();
      this.tableLayoutPanel2 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
      this.tableLayoutPanel3 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
      this.m_TextBoxEnableStatus = new TextBox();
      this.m_LabelStatus = new Label();
      this.m_TableLayoutPanelGainOffset = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
      this.m_TextBoxCioutDec = new FractionTextBox();
      this.m_LabelCioutEq = new Label();
      this.m_TextBoxCioutHex = new ByteTextBox();
      this.m_LabelCiout = new Label();
      this.m_LabelOfst = new Label();
      this.m_LabelGainEq = new Label();
      this.m_LabelGain = new Label();
      this.m_LabelOfstEq = new Label();
      this.m_TextBoxGainDec = new FractionTextBox();
      this.m_TextBoxGainHex = new ByteTextBox();
      this.m_TextBoxOfstDec = new FractionTextBox();
      this.m_TextBoxOfstHex = new ByteTextBox();
      this.m_ButtonLoad = new MaximStyle.MaximButton();
      this.m_ButtonSave = new MaximStyle.MaximButton();
      this.m_LabelCioutTail = new Label();
      this.m_LabelGainTail = new Label();
      this.m_ToolTip = new ToolTip(this.components);
      this.tableLayoutPanel1.SuspendLayout();
      this.tableLayoutPanel5.SuspendLayout();
      this.m_GroupBoxSteady.SuspendLayout();
      this.m_LoadControlSteady.SuspendLayout();
      this.m_GroupBoxTransient.SuspendLayout();
      this.m_GroupBoxRandom.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      this.tableLayoutPanel3.SuspendLayout();
      this.m_TableLayoutPanelGainOffset.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.AutoSize = true;
      this.tableLayoutPanel1.BackColor = Color.White;
      this.tableLayoutPanel1.ColumnCount = 1;
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
      this.tableLayoutPanel1.Dock = DockStyle.Fill;
      this.tableLayoutPanel1.Location = new Point(0, 0);
      this.tableLayoutPanel1.Margin = new Padding(0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 2;
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
      this.tableLayoutPanel1.Size = new Size(954, 480);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // tableLayoutPanel5
      // 
      this.tableLayoutPanel5.AutoSize = true;
      this.tableLayoutPanel5.BackColor = Color.White;
      this.tableLayoutPanel5.ColumnCount = 1;
      this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel5.Controls.Add(this.m_GroupBoxSteady, 0, 0);
      this.tableLayoutPanel5.Controls.Add(this.m_GroupBoxTransient, 0, 1);
      this.tableLayoutPanel5.Controls.Add(this.m_GroupBoxRandom, 0, 2);
      this.tableLayoutPanel5.Dock = DockStyle.Fill;
      this.tableLayoutPanel5.Location = new Point(3, 79);
      this.tableLayoutPanel5.Name = "tableLayoutPanel5";
      this.tableLayoutPanel5.RowCount = 4;
      this.tableLayoutPanel5.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel5.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel5.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel5.Size = new Size(948, 398);
      this.tableLayoutPanel5.TabIndex = 2;
      // 
      // m_GroupBoxSteady
      // 
      this.m_GroupBoxSteady.AutoSize = true;
      this.m_GroupBoxSteady.BackgroundColor = Color.White;
      this.m_GroupBoxSteady.Controls.Add(this.m_LoadControlSteady);
      this.m_GroupBoxSteady.Dock = DockStyle.Fill;
      this.m_GroupBoxSteady.Location = new Point(3, 3);
      this.m_GroupBoxSteady.Name = "m_GroupBoxSteady";
      this.m_GroupBoxSteady.Padding = new Padding(3, 9, 3, 3);
      this.m_GroupBoxSteady.Size = new Size(942, 80);
      this.m_GroupBoxSteady.TabIndex = 0;
      this.m_GroupBoxSteady.TabStop = false;
      this.m_GroupBoxSteady.Text = "Steady State";
      // 
      // m_LoadControlSteady
      // 
      this.m_LoadControlSteady.AutoSize = true;
      this.m_LoadControlSteady.Controls.Add(this.m_TableLayoutPanel);
      this.m_LoadControlSteady.Dock = DockStyle.Fill;
      this.m_LoadControlSteady.Location = new Point(3, 23);
      this.m_LoadControlSteady.Name = "m_LoadControlSteady";
      this.m_LoadControlSteady.Size = new Size(936, 54);
      this.m_LoadControlSteady.TabIndex = 0;
      this.m_LoadControlSteady.TabStop = false;
      // 
      // m_TableLayoutPanel
      // 
      this.m_TableLayoutPanel.AutoSize = true;
      this.m_TableLayoutPanel.BackColor = Color.White;
      this.m_TableLayoutPanel.ColumnCount = 3;
      this.m_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
      this.m_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
      this.m_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      this.m_TableLayoutPanel.Dock = DockStyle.Fill;
      this.m_TableLayoutPanel.Location = new Point(0, 0);
      this.m_TableLayoutPanel.Margin = new Padding(0);
      this.m_TableLayoutPanel.Name = "m_TableLayoutPanel";
      this.m_TableLayoutPanel.RowCount = 2;
      this.m_TableLayoutPanel.RowStyles.Add(new RowStyle());
      this.m_TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.m_TableLayoutPanel.Size = new Size(936, 54);
      this.m_TableLayoutPanel.TabIndex = 0;
      // 
      // m_GroupBoxTransient
      // 
      this.m_GroupBoxTransient.AutoSize = true;
      this.m_GroupBoxTransient.BackgroundColor = Color.White;
      this.m_GroupBoxTransient.Controls.Add(this.m_LoadControlTransient);
      this.m_GroupBoxTransient.Dock = DockStyle.Fill;
      this.m_GroupBoxTransient.Location = new Point(3, 89);
      this.m_GroupBoxTransient.Name = "m_GroupBoxTransient";
      this.m_GroupBoxTransient.Padding = new Padding(3, 9, 3, 3);
      this.m_GroupBoxTransient.Size = new Size(942, 134);
      this.m_GroupBoxTransient.TabIndex = 0;
      this.m_GroupBoxTransient.TabStop = false;
      this.m_GroupBoxTransient.Text = "Transient";
      // 
      // m_LoadControlTransient
      // 
      this.m_LoadControlTransient.AutoSize = true;
      this.m_LoadControlTransient.Dock = DockStyle.Fill;
      this.m_LoadControlTransient.Location = new Point(3, 23);
      this.m_LoadControlTransient.Name = "m_LoadControlTransient";
      this.m_LoadControlTransient.Size = new Size(936, 108);
      this.m_LoadControlTransient.TabIndex = 0;
      this.m_LoadControlTransient.TabStop = false;
      // 
      // m_GroupBoxRandom
      // 
      this.m_GroupBoxRandom.AutoSize = true;
      this.m_GroupBoxRandom.BackgroundColor = Color.White;
      this.m_GroupBoxRandom.Controls.Add(this.m_LoadControlRandom);
      this.m_GroupBoxRandom.Dock = DockStyle.Fill;
      this.m_GroupBoxRandom.Location = new Point(3, 229);
      this.m_GroupBoxRandom.Name = "m_GroupBoxRandom";
      this.m_GroupBoxRandom.Padding = new Padding(3, 9, 3, 3);
      this.m_GroupBoxRandom.Size = new Size(942, 134);
      this.m_GroupBoxRandom.TabIndex = 0;
      this.m_GroupBoxRandom.TabStop = false;
      this.m_GroupBoxRandom.Text = "Random";
      // 
      // m_LoadControlRandom
      // 
      this.m_LoadControlRandom.AutoSize = true;
      this.m_LoadControlRandom.Dock = DockStyle.Fill;
      this.m_LoadControlRandom.Location = new Point(3, 23);
      this.m_LoadControlRandom.Name = "m_LoadControlRandom";
      this.m_LoadControlRandom.Size = new Size(936, 108);
      this.m_LoadControlRandom.TabIndex = 0;
      this.m_LoadControlRandom.TabStop = false;
      // 
      // tableLayoutPanel2
      // 
      this.tableLayoutPanel2.AutoSize = true;
      this.tableLayoutPanel2.BackColor = Color.White;
      this.tableLayoutPanel2.ColumnCount = 1;
      this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
      this.tableLayoutPanel2.Controls.Add(this.m_TableLayoutPanelGainOffset, 0, 1);
      this.tableLayoutPanel2.Dock = DockStyle.Fill;
      this.tableLayoutPanel2.Location = new Point(3, 3);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      this.tableLayoutPanel2.RowCount = 2;
      this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
      this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
      this.tableLayoutPanel2.Size = new Size(948, 70);
      this.tableLayoutPanel2.TabIndex = 1;
      // 
      // tableLayoutPanel3
      // 
      this.tableLayoutPanel3.AutoSize = true;
      this.tableLayoutPanel3.BackColor = Color.White;
      this.tableLayoutPanel3.ColumnCount = 3;
      this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
      this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
      this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel3.Controls.Add(this.m_TextBoxEnableStatus, 2, 0);
      this.tableLayoutPanel3.Controls.Add(this.m_LabelStatus, 0, 0);
      this.tableLayoutPanel3.Dock = DockStyle.Fill;
      this.tableLayoutPanel3.Location = new Point(3, 3);
      this.tableLayoutPanel3.Name = "tableLayoutPanel3";
      this.tableLayoutPanel3.RowCount = 1;
      this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel3.Size = new Size(942, 29);
      this.tableLayoutPanel3.TabIndex = 3;
      // 
      // m_TextBoxEnableStatus
      // 
      this.m_TextBoxEnableStatus.Dock = DockStyle.Fill;
      this.m_TextBoxEnableStatus.Location = new Point(71, 3);
      this.m_TextBoxEnableStatus.Name = "m_TextBoxEnableStatus";
      this.m_TextBoxEnableStatus.ReadOnly = true;
      this.m_TextBoxEnableStatus.Size = new Size(868, 21);
      this.m_TextBoxEnableStatus.TabIndex = 0;
      this.m_TextBoxEnableStatus.TabStop = false;
      // 
      // m_LabelStatus
      // 
      this.m_LabelStatus.AutoSize = true;
      this.m_LabelStatus.Dock = DockStyle.Fill;
      this.m_LabelStatus.Location = new Point(3, 0);
      this.m_LabelStatus.Name = "m_LabelStatus";
      this.m_LabelStatus.Size = new Size(42, 29);
      this.m_LabelStatus.TabIndex = 1;
      this.m_LabelStatus.Text = "Status";
      this.m_LabelStatus.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // m_TableLayoutPanelGainOffset
      // 
      this.m_TableLayoutPanelGainOffset.AutoSize = true;
      this.m_TableLayoutPanelGainOffset.BackColor = Color.White;
      this.m_TableLayoutPanelGainOffset.ColumnCount = 17;
      this.m_TableLayoutPanelGainOffset.ColumnStyles.Add(new ColumnStyle());
      this.m_TableLayoutPanelGainOffset.ColumnStyles.Add(new ColumnStyle());
      this.m_TableLayoutPanelGainOffset.ColumnStyles.Add(new ColumnStyle());
      this.m_TableLayoutPanelGainOffset.ColumnStyles.Add(new ColumnStyle());
      this.m_TableLayoutPanelGainOffset.ColumnStyles.Add(new ColumnStyle());
      this.m_TableLayoutPanelGainOffset.ColumnStyles.Add(new ColumnStyle());
      this.m_TableLayoutPanelGainOffset.ColumnStyles.Add(new ColumnStyle());
      this.m_TableLayoutPanelGainOffset.ColumnStyles.Add(new ColumnStyle());
      this.m_TableLayoutPanelGainOffset.ColumnStyles.Add(new ColumnStyle());
      this.m_TableLayoutPanelGainOffset.ColumnStyles.Add(new ColumnStyle());
      this.m_TableLayoutPanelGainOffset.ColumnStyles.Add(new ColumnStyle());
      this.m_TableLayoutPanelGainOffset.ColumnStyles.Add(new ColumnStyle());
      this.m_TableLayoutPanelGainOffset.ColumnStyles.Add(new ColumnStyle());
      this.m_TableLayoutPanelGainOffset.ColumnStyles.Add(new ColumnStyle());
      this.m_TableLayoutPanelGainOffset.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      this.m_TableLayoutPanelGainOffset.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 72F));
      this.m_TableLayoutPanelGainOffset.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 72F));
      this.m_TableLayoutPanelGainOffset.Controls.Add(this.m_TextBoxCioutDec, 3, 0);
      this.m_TableLayoutPanelGainOffset.Controls.Add(this.m_LabelCioutEq, 2, 0);
      this.m_TableLayoutPanelGainOffset.Controls.Add(this.m_TextBoxCioutHex, 1, 0);
      this.m_TableLayoutPanelGainOffset.Controls.Add(this.m_LabelCiout, 0, 0);
      this.m_TableLayoutPanelGainOffset.Controls.Add(this.m_LabelOfst, 10, 0);
      this.m_TableLayoutPanelGainOffset.Controls.Add(this.m_LabelGainEq, 7, 0);
      this.m_TableLayoutPanelGainOffset.Controls.Add(this.m_LabelGain, 5, 0);
      this.m_TableLayoutPanelGainOffset.Controls.Add(this.m_LabelOfstEq, 12, 0);
      this.m_TableLayoutPanelGainOffset.Controls.Add(this.m_TextBoxGainDec, 8, 0);
      this.m_TableLayoutPanelGainOffset.Controls.Add(this.m_TextBoxGainHex, 6, 0);
      this.m_TableLayoutPanelGainOffset.Controls.Add(this.m_TextBoxOfstDec, 13, 0);
      this.m_TableLayoutPanelGainOffset.Controls.Add(this.m_TextBoxOfstHex, 11, 0);
      this.m_TableLayoutPanelGainOffset.Controls.Add(this.m_ButtonLoad, 15, 0);
      this.m_TableLayoutPanelGainOffset.Controls.Add(this.m_ButtonSave, 16, 0);
      this.m_TableLayoutPanelGainOffset.Controls.Add(this.m_LabelCioutTail, 4, 0);
      this.m_TableLayoutPanelGainOffset.Controls.Add(this.m_LabelGainTail, 9, 0);
      this.m_TableLayoutPanelGainOffset.Dock = DockStyle.Fill;
      this.m_TableLayoutPanelGainOffset.Location = new Point(3, 38);
      this.m_TableLayoutPanelGainOffset.Name = "m_TableLayoutPanelGainOffset";
      this.m_TableLayoutPanelGainOffset.RowCount = 1;
      this.m_TableLayoutPanelGainOffset.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.m_TableLayoutPanelGainOffset.Size = new Size(942, 29);
      this.m_TableLayoutPanelGainOffset.TabIndex = 2;
      // 
      // m_TextBoxCioutDec
      // 
      this.m_TextBoxCioutDec.AcceptsReturn = true;
      this.m_TextBoxCioutDec.AcceptsTab = true;
      this.m_TextBoxCioutDec.BackColor = SystemColors.Window;
      this.m_TextBoxCioutDec.DisplayFormat = "F4";
      this.m_TextBoxCioutDec.Dock = DockStyle.Fill;
      this.m_TextBoxCioutDec.Location = new Point(155, 3);
      this.m_TextBoxCioutDec.Name = "m_TextBoxCioutDec";
      this.m_TextBoxCioutDec.Size = new Size(84, 21);
      this.m_TextBoxCioutDec.TabIndex = 0;
      this.m_TextBoxCioutDec.TabStop = false;
      this.m_TextBoxCioutDec.TextAlign = HorizontalAlignment.Right;
      this.m_TextBoxCioutDec.NumberChanged += new EventHandler(this.TextBoxDec_NumberChanged);
      // 
      // m_LabelCioutEq
      // 
      this.m_LabelCioutEq.AutoSize = true;
      this.m_LabelCioutEq.Dock = DockStyle.Fill;
      this.m_LabelCioutEq.Location = new Point(135, 0);
      this.m_LabelCioutEq.Name = "m_LabelCioutEq";
      this.m_LabelCioutEq.Size = new Size(14, 29);
      this.m_LabelCioutEq.TabIndex = 11;
      this.m_LabelCioutEq.Text = "=";
      this.m_LabelCioutEq.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // m_TextBoxCioutHex
      // 
      this.m_TextBoxCioutHex.AcceptsReturn = true;
      this.m_TextBoxCioutHex.AcceptsTab = true;
      this.m_TextBoxCioutHex.BackColor = SystemColors.Window;
      this.m_TextBoxCioutHex.BitLength = 16;
      this.m_TextBoxCioutHex.Dock = DockStyle.Fill;
      this.m_TextBoxCioutHex.Location = new Point(45, 3);
      this.m_TextBoxCioutHex.Name = "m_TextBoxCioutHex";
      this.m_TextBoxCioutHex.Size = new Size(84, 21);
      this.m_TextBoxCioutHex.TabIndex = 0;
      this.m_TextBoxCioutHex.TabStop = false;
      this.m_TextBoxCioutHex.TextAlign = HorizontalAlignment.Right;
      this.m_TextBoxCioutHex.NumberChanged += new EventHandler(this.TextBoxHex_NumberChanged);
      // 
      // m_LabelCiout
      // 
      this.m_LabelCiout.AutoSize = true;
      this.m_LabelCiout.Dock = DockStyle.Fill;
      this.m_LabelCiout.Location = new Point(3, 0);
      this.m_LabelCiout.Name = "m_LabelCiout";
      this.m_LabelCiout.Size = new Size(36, 29);
      this.m_LabelCiout.TabIndex = 9;
      this.m_LabelCiout.Text = "Ciout";
      this.m_LabelCiout.TextAlign = ContentAlignment.MiddleRight;
      // 
      // m_LabelOfst
      // 
      this.m_LabelOfst.AutoSize = true;
      this.m_LabelOfst.Dock = DockStyle.Fill;
      this.m_LabelOfst.Location = new Point(508, 0);
      this.m_LabelOfst.Name = "m_LabelOfst";
      this.m_LabelOfst.Size = new Size(39, 29);
      this.m_LabelOfst.TabIndex = 0;
      this.m_LabelOfst.Text = "Offset";
      this.m_LabelOfst.TextAlign = ContentAlignment.MiddleRight;
      // 
      // m_LabelGainEq
      // 
      this.m_LabelGainEq.AutoSize = true;
      this.m_LabelGainEq.Dock = DockStyle.Fill;
      this.m_LabelGainEq.Location = new Point(386, 0);
      this.m_LabelGainEq.Name = "m_LabelGainEq";
      this.m_LabelGainEq.Size = new Size(14, 29);
      this.m_LabelGainEq.TabIndex = 0;
      this.m_LabelGainEq.Text = "=";
      this.m_LabelGainEq.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // m_LabelGain
      // 
      this.m_LabelGain.AutoSize = true;
      this.m_LabelGain.Dock = DockStyle.Fill;
      this.m_LabelGain.Location = new Point(257, 0);
      this.m_LabelGain.Name = "m_LabelGain";
      this.m_LabelGain.Size = new Size(33, 29);
      this.m_LabelGain.TabIndex = 0;
      this.m_LabelGain.Text = "Gain";
      this.m_LabelGain.TextAlign = ContentAlignment.MiddleRight;
      // 
      // m_LabelOfstEq
      // 
      this.m_LabelOfstEq.AutoSize = true;
      this.m_LabelOfstEq.Dock = DockStyle.Fill;
      this.m_LabelOfstEq.Location = new Point(643, 0);
      this.m_LabelOfstEq.Name = "m_LabelOfstEq";
      this.m_LabelOfstEq.Size = new Size(14, 29);
      this.m_LabelOfstEq.TabIndex = 0;
      this.m_LabelOfstEq.Text = "=";
      this.m_LabelOfstEq.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // m_TextBoxGainDec
      // 
      this.m_TextBoxGainDec.AcceptsReturn = true;
      this.m_TextBoxGainDec.AcceptsTab = true;
      this.m_TextBoxGainDec.BackColor = SystemColors.Window;
      this.m_TextBoxGainDec.DisplayFormat = "F4";
      this.m_TextBoxGainDec.Dock = DockStyle.Fill;
      this.m_TextBoxGainDec.Location = new Point(406, 3);
      this.m_TextBoxGainDec.Name = "m_TextBoxGainDec";
      this.m_TextBoxGainDec.Size = new Size(84, 21);
      this.m_TextBoxGainDec.TabIndex = 0;
      this.m_TextBoxGainDec.TabStop = false;
      this.m_TextBoxGainDec.TextAlign = HorizontalAlignment.Right;
      this.m_TextBoxGainDec.NumberChanged += new EventHandler(this.TextBoxDec_NumberChanged);
      // 
      // m_TextBoxGainHex
      // 
      this.m_TextBoxGainHex.AcceptsReturn = true;
      this.m_TextBoxGainHex.AcceptsTab = true;
      this.m_TextBoxGainHex.BackColor = SystemColors.Window;
      this.m_TextBoxGainHex.BitLength = 16;
      this.m_TextBoxGainHex.Dock = DockStyle.Fill;
      this.m_TextBoxGainHex.Location = new Point(296, 3);
      this.m_TextBoxGainHex.Name = "m_TextBoxGainHex";
      this.m_TextBoxGainHex.Size = new Size(84, 21);
      this.m_TextBoxGainHex.TabIndex = 0;
      this.m_TextBoxGainHex.TabStop = false;
      this.m_TextBoxGainHex.TextAlign = HorizontalAlignment.Right;
      this.m_TextBoxGainHex.NumberChanged += new EventHandler(this.TextBoxHex_NumberChanged);
      // 
      // m_TextBoxOfstDec
      // 
      this.m_TextBoxOfstDec.AcceptsReturn = true;
      this.m_TextBoxOfstDec.AcceptsTab = true;
      this.m_TextBoxOfstDec.BackColor = SystemColors.Window;
      this.m_TextBoxOfstDec.DisplayFormat = "F4";
      this.m_TextBoxOfstDec.Dock = DockStyle.Fill;
      this.m_TextBoxOfstDec.Location = new Point(663, 3);
      this.m_TextBoxOfstDec.Name = "m_TextBoxOfstDec";
      this.m_TextBoxOfstDec.Size = new Size(84, 21);
      this.m_TextBoxOfstDec.TabIndex = 0;
      this.m_TextBoxOfstDec.TabStop = false;
      this.m_TextBoxOfstDec.TextAlign = HorizontalAlignment.Right;
      this.m_TextBoxOfstDec.NumberChanged += new EventHandler(this.TextBoxDec_NumberChanged);
      // 
      // m_TextBoxOfstHex
      // 
      this.m_TextBoxOfstHex.AcceptsReturn = true;
      this.m_TextBoxOfstHex.AcceptsTab = true;
      this.m_TextBoxOfstHex.BackColor = SystemColors.Window;
      this.m_TextBoxOfstHex.BitLength = 16;
      this.m_TextBoxOfstHex.Dock = DockStyle.Fill;
      this.m_TextBoxOfstHex.Location = new Point(553, 3);
      this.m_TextBoxOfstHex.Name = "m_TextBoxOfstHex";
      this.m_TextBoxOfstHex.Size = new Size(84, 21);
      this.m_TextBoxOfstHex.TabIndex = 0;
      this.m_TextBoxOfstHex.TabStop = false;
      this.m_TextBoxOfstHex.TextAlign = HorizontalAlignment.Right;
      this.m_TextBoxOfstHex.NumberChanged += new EventHandler(this.TextBoxHex_NumberChanged);
      // 
      // m_ButtonLoad
      // 
      this.m_ButtonLoad.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.m_ButtonLoad.Dock = DockStyle.Fill;
      this.m_ButtonLoad.Location = new Point(801, 0);
      this.m_ButtonLoad.Margin = new Padding(3, 0, 3, 0);
      this.m_ButtonLoad.Name = "m_ButtonLoad";
      this.m_ButtonLoad.Size = new Size(66, 29);
      this.m_ButtonLoad.TabIndex = 0;
      this.m_ButtonLoad.TabStop = false;
      this.m_ButtonLoad.Text = "Load";
      this.m_ToolTip.SetToolTip(this.m_ButtonLoad, "Load saved gain/offset errors");
      this.m_ButtonLoad.UseVisualStyleBackColor = true;
      this.m_ButtonLoad.Click += new EventHandler(this.ButtonLoad_Click);
      // 
      // m_ButtonSave
      // 
      this.m_ButtonSave.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.m_ButtonSave.Dock = DockStyle.Fill;
      this.m_ButtonSave.Location = new Point(873, 0);
      this.m_ButtonSave.Margin = new Padding(3, 0, 3, 0);
      this.m_ButtonSave.Name = "m_ButtonSave";
      this.m_ButtonSave.Size = new Size(66, 29);
      this.m_ButtonSave.TabIndex = 0;
      this.m_ButtonSave.TabStop = false;
      this.m_ButtonSave.Text = "Save";
      this.m_ToolTip.SetToolTip(this.m_ButtonSave, "Save current gain/offset errors");
      this.m_ButtonSave.UseVisualStyleBackColor = true;
      this.m_ButtonSave.Click += new EventHandler(this.ButtonSave_Click);
      // 
      // m_LabelCioutTail
      // 
      this.m_LabelCioutTail.Dock = DockStyle.Fill;
      this.m_LabelCioutTail.Location = new Point(245, 0);
      this.m_LabelCioutTail.Name = "m_LabelCioutTail";
      this.m_LabelCioutTail.Size = new Size(6, 29);
      this.m_LabelCioutTail.TabIndex = 12;
      // 
      // m_LabelGainTail
      // 
      this.m_LabelGainTail.Dock = DockStyle.Fill;
      this.m_LabelGainTail.Location = new Point(496, 0);
      this.m_LabelGainTail.Name = "m_LabelGainTail";
      this.m_LabelGainTail.Size = new Size(6, 29);
      this.m_LabelGainTail.TabIndex = 12;
      // 
      // m_ToolTip
      // 
      this.m_ToolTip.AutoPopDelay = 32767;
      this.m_ToolTip.InitialDelay = 500;
      this.m_ToolTip.ReshowDelay = 100;
      // 
      // DACControl
      // 
      this.Controls.Add(this.tableLayoutPanel1);
      this.Name = "DACControl";
      this.Size = new Size(954, 480);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.tableLayoutPanel5.ResumeLayout(false);
      this.tableLayoutPanel5.PerformLayout();
      this.m_GroupBoxSteady.ResumeLayout(false);
      this.m_GroupBoxSteady.PerformLayout();
      this.m_LoadControlSteady.ResumeLayout(false);
      this.m_LoadControlSteady.PerformLayout();
      this.m_GroupBoxTransient.ResumeLayout(false);
      this.m_GroupBoxTransient.PerformLayout();
      this.m_GroupBoxRandom.ResumeLayout(false);
      this.m_GroupBoxRandom.PerformLayout();
      this.tableLayoutPanel2.ResumeLayout(false);
      this.tableLayoutPanel2.PerformLayout();
      this.tableLayoutPanel3.ResumeLayout(false);
      this.tableLayoutPanel3.PerformLayout();
      this.m_TableLayoutPanelGainOffset.ResumeLayout(false);
      this.m_TableLayoutPanelGainOffset.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
