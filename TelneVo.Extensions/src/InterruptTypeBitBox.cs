/*
 * Base box for interrupt panels. Each row pairs an interrupt bit with optional mask and clear bits
 * and the values that mean active. Subclasses call ConnectBits once per row, then
 * InstallBitsPanel, which creates one InterruptBitControl per row in connection order.
 * UpdateBitsPanel copies the bit values into those controls. The clear, mask and mask-all buttons
 * write the configured values back through WriteIntBit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Library.GUI;
using MaximStyle;
using TableLayoutPanel = TelneVo.Library.GUI.TableLayoutPanel;

namespace TelneVo.Extensions
{
  public abstract class InterruptTypeBitBox : BitBox
  {
    #region Bit Tuple

    /// <summary>
    /// Row record that keeps the three bits with their active values; the base tuple only receives
    /// the non-null bits.
    /// </summary>
    protected class IntBitTuple : BitTuple
    {
      #region Public Properties

      /// <summary>
      /// These accessors return the constructor arguments as given, so a missing bit reads as null.
      /// </summary>
      public ProgramData.Bit IntBit { get; private set; }

      public ProgramData.Bit MaskBit { get; private set; }

      public ProgramData.Bit ClrBit { get; private set; }

      public int IntVal { get; private set; }

      public int MaskVal { get; private set; }

      public int ClrVal { get; private set; }

      public string IntBitName => IntBit?.Name;

      public string IntBitDesc => IntBit?.Description;

      public string MaskBitName => MaskBit?.Name;

      public string MaskBitDesc => MaskBit?.Description;

      public string ClrBitName => ClrBit?.Name;

      public string ClrBitDesc => ClrBit?.Description;

      #endregion

      #region Public Constructors

      /// <summary>
      /// Missing bits are allowed, and the values default to 1.
      /// </summary>
      public IntBitTuple( string displayName, ProgramData.Bit intBit, ProgramData.Bit maskBit, ProgramData.Bit clrBit, int intVal = 1, int maskVal = 1, int clrVal = 1 ) : base( displayName, null, interruptBitSet( intBit, maskBit, clrBit ).ToArray() )
      {
        IntBit = intBit;
        MaskBit = maskBit;
        ClrBit = clrBit;
        IntVal = intVal;
        MaskVal = maskVal;
        ClrVal = clrVal;
      }

      #endregion

      #region Protected Properties

      /// <summary>
      /// The interrupt bit heads the tuple, so a row without one has a null head.
      /// </summary>
      protected override ProgramData.Bit HeadBit => IntBit;

      #endregion

      #region Private Methods

      /// <summary>
      /// Yields the non-null bits in the fixed order interrupt, mask, clear, so a tuple with only a
      /// mask bit has a single entry.
      /// </summary>
      private static IEnumerable<TelneVo.Data.ProgramData.Bit>
      interruptBitSet( TelneVo.Data.ProgramData.Bit intBit, TelneVo.Data.ProgramData.Bit maskBit, TelneVo.Data.ProgramData.Bit clrBit )
      {
        if ( intBit != null )
          yield return intBit;

        if ( maskBit != null )
          yield return maskBit;

        if ( clrBit != null )
          yield return clrBit;
      }

      #endregion
    }

    #endregion

    #region Private Fields

    /// <summary>
    /// Starts as an empty array so UpdateBitsPanel, SetBusy and mask-all loop harmlessly before
    /// InstallBitsPanel runs.
    /// </summary>
    private InterruptBitControl[] m_BitControls = new InterruptBitControl[0];

    private MaximButton m_ButtonMaskAll = new MaximButton();

    private MaximButton m_ButtonUnmaskAll = new MaximButton();

    /// <summary>
    /// Rows in the order ConnectBits received them; InstallBitsPanel builds its controls in this
    /// same order.
    /// </summary>
    private List<IntBitTuple> m_IntBitTuples = new List<IntBitTuple>();

    #endregion

    #region Protected Constructors

    /// <summary>
    /// Field initializers run before the base constructor, so the tuple list and buttons already
    /// exist if it calls overrides. m_BitControls is read below; it stays empty unless
    /// InstallBitsPanel filled it before this body runs.
    /// </summary>
    protected
    InterruptTypeBitBox( UIBoxProperty property, IEnumerable<ExtUIDataItem> extUIDataItems ) : base( null, false, false, false, false, property, extUIDataItems )
    {
      this.SuspendLayout();

      ReadButtonText = "Refresh";
      // Mask All and Unmask All buttons are added only when more than one control is maskable; a
      // single maskable row uses its own button.
      if ( m_BitControls.Count( _bitControl => _bitControl.Maskable ) > 1 )
      {
        m_ButtonMaskAll.Text = "Mask";
        m_ButtonMaskAll.Dock = DockStyle.Fill;
        m_ButtonMaskAll.Click += ButtonMaskAll_Click;
        ToolTip.SetToolTip( m_ButtonMaskAll, "Click to mask all " + Title.EncloseDoubleQutoes() + "." );
        AddUserButton( m_ButtonMaskAll );

        m_ButtonUnmaskAll.Text = "Unmask";
        m_ButtonUnmaskAll.Dock = DockStyle.Fill;
        m_ButtonUnmaskAll.Click += ButtonUnmaskAll_Click;
        ToolTip.SetToolTip( m_ButtonUnmaskAll, "Click to unmask all " + Title.EncloseDoubleQutoes() + "." );
        AddUserButton( m_ButtonUnmaskAll );
      }
      this.ResumeLayout( false );
      this.PerformLayout();
    }

    #endregion

    #region Protected Methods

    protected override void
    HandleButtonLockChanged()
    {
      base.HandleButtonLockChanged();
    }

    protected override void
    HandleBusyOrButtonLockChanged()
    {
      base.HandleBusyOrButtonLockChanged();

      // Every row control follows the box's busy state.
      m_BitControls.SetBusy( Busy );
    }

    protected override void
    UpdateBitsPanel()
    {
      foreach ( InterruptBitControl _bitControl in m_BitControls )
      {
        IntBitTuple _bitTuple = (IntBitTuple) _bitControl.Bit;
        // Override and dirty flags consider only the interrupt and mask bits; the clear bit is
        // ignored.
        bool _bitOvr = ( ( _bitTuple.IntBit != null && _bitTuple.IntBit.IsValueOvr ) || ( _bitTuple.MaskBit != null && _bitTuple.MaskBit.IsValueOvr ) );
        bool _bitDirty = ( ( _bitTuple.IntBit != null && _bitTuple.IntBit.IsValueDirty ) || ( _bitTuple.MaskBit != null && _bitTuple.MaskBit.IsValueDirty ) );

        _bitControl.Ovr = _bitOvr;
        _bitControl.Dirty = _bitDirty;

        // Without an interrupt bit, Detected and ValueText keep their previous values.
        if ( _bitTuple.IntBit != null )
        {
          // Detected means the bit reads exactly IntVal. With IntVal 1, a reading of 1 is detected
          // and 0 is not.
          _bitControl.Detected = ( _bitTuple.IntBit.IntValue == _bitTuple.IntVal );

          string _valueDescriptorString = _bitTuple.IntBit.DecodedBitValueToHumanValueString( true );
          // Shows the raw value alone when no decoded text is meaningful; otherwise the raw value,
          // then " = ", then the decoded text.
          if ( _valueDescriptorString.IsNotMeaningful() )
            _bitControl.ValueText = _bitTuple.IntBit.IntValue.ToString();
          else
            _bitControl.ValueText = _bitTuple.IntBit.IntValue + " = " + _valueDescriptorString;
        }

        if ( _bitTuple.MaskBit != null )
          _bitControl.Masked = ( _bitTuple.MaskBit.IntValue == _bitTuple.MaskVal );
      }
    }

    /// <summary>
    /// Hiding the base connect methods with error-level Obsolete makes calls to them from derived
    /// boxes a compile error, so rows go through the interrupt-specific ConnectBits.
    /// </summary>
    [Obsolete( "Don't use this", true )]
    protected new BitTuple ConnectBits( IEnumerable<ProgramData.Bit> bits, string displayName = null, IEnumerable<ValueDescriptor> valueDescriptors = null )
    {
      throw Exceptions.Unreachable;
    }

    [Obsolete( "Don't use this", true )]
    protected new BitTuple ConnectBit( ProgramData.Bit bit, string displayName = null, IEnumerable<ValueDescriptor> valueDescriptors = null )
    {
      throw Exceptions.Unreachable;
    }

    [Obsolete( "Don't use this", true )]
    protected new OrderedBitTuple ConnectOrderedBits( IEnumerable<ProgramData.Bit> bits, OrderedBitTuple.Order order, string displayName = null, IEnumerable<ValueDescriptor> valueDescriptors = null )
    {
      throw Exceptions.Unreachable;
    }

    protected BitTuple
    ConnectBits( string displayName, ProgramData.Bit intBit, ProgramData.Bit maskBit, ProgramData.Bit clrBit, int intVal = 1, int maskVal = 1, int clrVal = 1 )
    {
      // The tuple is recorded here for building controls later, while the base receives only its
      // non-null bits; the returned tuple is the base's, not the IntBitTuple.
      IntBitTuple _bitTuple = new IntBitTuple( displayName, intBit, maskBit, clrBit, intVal, maskVal, clrVal );
      m_IntBitTuples.Add( _bitTuple );

      return base.ConnectBits( _bitTuple.Bits );
    }

    protected void
    InstallBitsPanel()
    {
      // With no rows connected, no panel is installed and m_BitControls stays empty.
      if ( m_IntBitTuples.NullOrEmpty() )
        return;

      m_BitControls =
      (
        from _bitTuple in m_IntBitTuples
        select createBitControl( _bitTuple )
      ).ToArray();

      TableLayoutPanel _tableLayoutPanel = new TableLayoutPanel();
      _tableLayoutPanel.SuspendLayout();
      _tableLayoutPanel.ColumnCount = 1;
      _tableLayoutPanel.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100 ) );
      foreach ( InterruptBitControl _bitControl in m_BitControls )
      {
        _bitControl.SuspendLayout();
        _bitControl.Margin = new Padding( 0 );
        _bitControl.AutoSize = true;
        _bitControl.Dock = DockStyle.Fill;

        _tableLayoutPanel.RowStyles.Add( new RowStyle( SizeType.AutoSize ) );
        // The post-increment uses the current RowCount as the row index and then grows it, so each
        // control gets its own auto-sized row.
        _tableLayoutPanel.Controls.Add( _bitControl, 0, _tableLayoutPanel.RowCount++ );

        _bitControl.ResumeLayout( false );
        _bitControl.PerformLayout();
      }
      m_BitControls.DistributeNameColumns();
      // A final percent row takes up the leftover height, so the auto-sized rows stay packed at
      // the top.
      _tableLayoutPanel.RowCount++;
      _tableLayoutPanel.RowStyles.Add( new RowStyle( SizeType.Percent, 100 ) );

      InstallBitsPanel( _tableLayoutPanel );
      _tableLayoutPanel.ResumeLayout( false );
      _tableLayoutPanel.PerformLayout();
    }

    protected void
    WriteIntBit( ProgramData.Bit bit, int value )
    {
      // A null or read-only bit is skipped silently, while a writeable bit that is offline raises
      // the not-connected exception.
      if ( bit == null || !bit.Writeable )
        return;
      if ( !bit.Online )
        throw Exceptions.CMODNotConnException;

      bit.WriteDev( value );
    }

    #endregion

    #region Private Methods

    private InterruptBitControl
    createBitControl( IntBitTuple intBitTuple )
    {
      InterruptBitControl _bitControl = new InterruptBitControl( intBitTuple );
      _bitControl.IndexVisible = false;
      _bitControl.NameVisible = true;
      _bitControl.Name = intBitTuple.DisplayName;
      // Clear-on-write is set only when a writeable clear bit exists; maskability only needs a
      // mask bit to be present.
      _bitControl.ClearOnWrite = ( intBitTuple.ClrBit != null && intBitTuple.ClrBit.Writeable );
      _bitControl.Maskable = ( intBitTuple.MaskBit != null );
      _bitControl.ClearButtonClick += onBitControlClearButtonClick;
      _bitControl.MaskButtonClick += onBitControlMaskButtonClick;

      return _bitControl;
    }

    private void
    clearInt( InterruptBitControl bitControl )
    {
      IntBitTuple _bitTuple = (IntBitTuple) bitControl.Bit;

      if ( _bitTuple.ClrBit == null )
        return;
      if ( !_bitTuple.ClrBit.Writeable )
        return;
      if ( !_bitTuple.ClrBit.Online )
        throw Exceptions.CMODNotConnException;

      WriteIntBit( _bitTuple.ClrBit, _bitTuple.ClrVal );
    }

    private void
    maskInt( InterruptBitControl bitControl, bool mask )
    {
      IntBitTuple _bitTuple = (IntBitTuple) bitControl.Bit;

      if ( _bitTuple.MaskBit == null )
        return;
      if ( !_bitTuple.MaskBit.Writeable )
        return;
      if ( !_bitTuple.MaskBit.Online )
        throw Exceptions.CMODNotConnException;

      // Masking writes MaskVal and unmasking writes its bitwise complement; for MaskVal 1 that is
      // ~1, which is -2.
      WriteIntBit( _bitTuple.MaskBit, mask ? _bitTuple.MaskVal : ~_bitTuple.MaskVal );
    }

    private void
    maskAllInt( bool mask )
    {
      // The connection is checked once before any row is written, then maskInt runs for each
      // control in panel order.
      if ( !base.IsCmodConnected )
        throw Exceptions.CMODNotConnException;

      m_BitControls.ForEach( _bitControl => maskInt( _bitControl, mask ) );
    }

    private void
    onBitControlClearButtonClick( object sender, EventArgs e )
    {
      InterruptBitControl _bitControl = (InterruptBitControl) sender;

      try
      {
        clearInt( _bitControl );
      }
      catch ( Exception _e)
      {
        // Errors are shown to the user in a message box titled with the row name instead of
        // leaving the click handler.
        ErrMsgBox.Show( this.FindForm(), _e, "Clear " + _bitControl.Name );
      }
    }

    private void
    onBitControlMaskButtonClick( object sender, EventArgs e )
    {
      InterruptBitControl _bitControl = (InterruptBitControl) sender;

      try
      {
        // The requested state is taken from Masked.Toggle(), so the write depends on the masked
        // state the control currently shows.
        maskInt( _bitControl, _bitControl.Masked.Toggle() );
      }
      catch ( Exception _e )
      {
        ErrMsgBox.Show( this.FindForm(), _e, "Mask/Unmask " + _bitControl.Name );
      }
    }

    private void
    ButtonMaskAll_Click( object sender, EventArgs e )
    {
      try
      {
        maskAllInt( true );
      }
      catch ( Exception _e )
      {
        // Mask-all errors are reported under the box title, not under a single row.
        ErrMsgBox.Show( this.FindForm(), _e, "Mask All " + Title.EncloseDoubleQutoes() );
      }
    }

    private void
    ButtonUnmaskAll_Click( object sender, EventArgs e )
    {
      try
      {
        maskAllInt( false );
      }
      catch ( Exception _e )
      {
        ErrMsgBox.Show( this.FindForm(), _e, "Unmask All " + Title.EncloseDoubleQutoes() );
      }
    }

    #endregion
  }
}
