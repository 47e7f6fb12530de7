// Base of the load-control algorithms a DACControl offers (LoadControlSteady, LoadControlTransient,
// LoadControlRandom): each is a panel with an Enable check box, current sliders and a time slice,
// and tells the worker which current to hold in the slice it is in. A slider keeps a current as
// its milliamperes times LoadCurrentCoeff.
using System;
using System.Windows.Forms;
using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.LDCTL
{
    public abstract class LoadControlAlgo : UserControl
    {
        #region Nested types
        public class DACCodeToolTipOpeningEventArgs : EventArgs
        {
            public DACCodeToolTipOpeningEventArgs( double current_mA )
            {
                this.Current_mA = current_mA;
            }

            /// <summary>
            /// The current whose DAC code the tool tip is to show.
            /// </summary>
            public double Current_mA { get; private set; }
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised when the user clicks the Enable check box, not when EnableChecked is set.
        /// </summary>
        public event EventHandler EnableCheckedChanged;

        /// <summary>
        /// Raised when the user clicks the toggle button, not when ToggleButtonChecked is set.
        /// </summary>
        public event EventHandler ToggleButtonCheckedChanged;

        /// <summary>
        /// Raised before the DAC code tool tip shows; a handler sets DACCodeToolTipText.
        /// </summary>
        public event EventHandler< DACCodeToolTipOpeningEventArgs > DACCodeToolTipOpening;
        #endregion

        #region Fields
        private Observable< double > m_MinCurrent_mA = new Observable< double >( 0.0 );
        private Observable< double > m_MaxCurrent_mA = new Observable< double >( 40.0 );
        private ToolTip m_ToolTipDACCode = new ToolTip();
        private Control m_ToolTipDACCodeOwner;
        #endregion

        #region Constructors
        protected LoadControlAlgo()
        {
            this.m_MinCurrent_mA.ValueChanged += ( _sender, _e ) => this.OnMinCurrentValueChanged( this, _e );
            this.m_MaxCurrent_mA.ValueChanged += ( _sender, _e ) => this.OnMaxCurrentValueChanged( this, _e );
        }
        #endregion

        #region Abstract members
        public abstract string AlgoName { get; }
        public abstract string StatusText { get; }
        /// <summary>
        /// Slider positions per milliampere.
        /// </summary>
        public abstract double LoadCurrentCoeff { get; set; }
        /// <summary>
        /// The numeric format currents are shown in, e.g. "F1".
        /// </summary>
        public abstract string LoadCurrentFloating { get; set; }
        public abstract int PreferredLabelWidth { get; set; }
        public abstract int PreferredRowHeight { get; set; }
        public abstract bool EnableChecked { get; set; }
        public abstract bool ToggleButtonChecked { get; set; }
        public abstract ToggleButton SetToggleButton { get; set; }
        public abstract double LoadCurrentLowerLimit_mA { get; set; }
        public abstract double LoadCurrentUpperLimit_mA { get; set; }
        /// <summary>
        /// The current to hold in this time slice.
        /// </summary>
        public abstract double LoadCurrent_mA { get; }
        public abstract int TimeSlice_ms { get; }

        /// <summary>
        /// Shows the sliders' values again and takes typed text into them.
        /// </summary>
        public abstract void UpdateHTrackBar();
        #endregion

        #region Public members
        /// <summary>
        /// The lowest current a slider reaches.
        /// </summary>
        public double MinCurrent_mA
        {
            get { return this.m_MinCurrent_mA.Value; }
            set { this.m_MinCurrent_mA.Value = value; }
        }

        /// <summary>
        /// The highest current a slider reaches.
        /// </summary>
        public double MaxCurrent_mA
        {
            get { return this.m_MaxCurrent_mA.Value; }
            set { this.m_MaxCurrent_mA.Value = value; }
        }

        /// <summary>
        /// Set by a DACCodeToolTipOpening handler.
        /// </summary>
        public string DACCodeToolTipText { get; set; }

        /// <summary>
        /// Moves on to the next time slice. The base holds one current throughout.
        /// </summary>
        public virtual void NextTimeSlice()
        {
        }
        #endregion

        #region Protected members
        protected virtual void OnMinCurrentValueChanged( object sender, EventArgs e )
        {
        }

        protected virtual void OnMaxCurrentValueChanged( object sender, EventArgs e )
        {
        }

        protected int LoadCurrentToTrackBarValue( double current_mA )
        {
            return (int) Math.Round( current_mA * this.LoadCurrentCoeff );
        }

        protected double TrackBarValueToLoadCurrent( int value )
        {
            return value / this.LoadCurrentCoeff;
        }

        protected string LoadCurrentString( double current_mA )
        {
            return current_mA.ToString( this.LoadCurrentFloating );
        }

        protected string TextBoxHTrackBarCurrentValueToTextCallback( TextBoxHTrackBar sender, int value )
        {
            return this.LoadCurrentString( this.TrackBarValueToLoadCurrent( value ) );
        }

        /// <summary>
        /// Text that is no number keeps the slider's value.
        /// </summary>
        protected int TextBoxHTrackBarCurrentTextToValueCallback( TextBoxHTrackBar sender, string text )
        {
            double _current_mA;
            if( !text.TryConvertSignedOrDouble( out _current_mA ) )
            {
                return sender.Value;
            }
            return this.LoadCurrentToTrackBarValue( _current_mA );
        }

        protected void HandleCheckBoxEnableClick()
        {
            this.EnableCheckedChanged.RaiseEvent( this );
        }

        protected void HandleToggleButtonClick()
        {
            this.ToggleButtonCheckedChanged.RaiseEvent( this );
        }

        /// <summary>
        /// Shows beside the control the DAC code a DACCodeToolTipOpening handler gives for the current.
        /// </summary>
        protected void ShowToolTipDACCode( Control control, double current_mA )
        {
            this.DACCodeToolTipText = null;
            try
            {
                this.DACCodeToolTipOpening.RaiseEvent( this, new DACCodeToolTipOpeningEventArgs( current_mA ) );
            }
            catch( Exception _e )
            {
                // No DAC driver loaded, for instance: the tool tip tells why.
                this.DACCodeToolTipText = _e.Message;
            }

            if( this.DACCodeToolTipText.IsNotMeaningful() )
            {
                return;
            }
            this.m_ToolTipDACCode.Show( this.DACCodeToolTipText, control, 0, control.Height );
            this.m_ToolTipDACCodeOwner = control;
        }

        protected void CloseToolTipDACCode()
        {
            if( this.m_ToolTipDACCodeOwner == null )
            {
                return;
            }
            this.m_ToolTipDACCode.Hide( this.m_ToolTipDACCodeOwner );
            this.m_ToolTipDACCodeOwner = null;
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                this.m_ToolTipDACCode.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion
    }
}
