/*
 * Builds a bit panel from whole registers. Each unnamed configuration item names a register in its
 * first child. Every bit of that register is connected with the "$BITDESC" display name. An
 * optional LSBFIRST child sets the order of the bits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelneVo.Data;
using TelneVo.Library;

namespace TelneVo.Extensions
{
  public class GeneralTypeRegBox : GeneralTypeBitBox
  {
    #region Protected Constructors

    protected
    GeneralTypeRegBox( bool? supportsRead, bool? supportsWrite, bool? supportsLock, bool? supportsUnlock, bool? supportsReset, UIBoxProperty property, IEnumerable<ExtUIDataItem> extUIDataItems ) : base( supportsRead, supportsWrite, supportsLock, supportsUnlock, supportsReset, property, extUIDataItems )
    {
    }

    #endregion

    #region Protected Methods

    protected override void
    Initialize( IEnumerable<ExtUIDataItem> extUIDataItems )
    {
      // Failures are collected per item, so one bad entry does not stop the others from being
      // connected.
      List<Exception> _exceptions = new List<Exception>();

      foreach ( ExtUIDataItem _extUIDataItem in extUIDataItems.NoNamed() )
      {
        try
        {
          IEnumerable<ExtUIDataItem> _children = _extUIDataItem.Children;
          // A missing first child makes ElementAt throw, and that lands in the same catch as an
          // unknown register name.
          ProgramData.Register _register = ExtUIDataExtension.ValueToRegister( _children.ElementAt( 0 ) );
          if ( _register == null )
            throw Exceptions.New<FormatException>( "\"{0}\" register is not found.", _children.ElementAt( 0 ).Value );

          IEnumerable<ProgramData.Bit> _bits;
          // With no LSBFIRST child, the register's own bit order is kept; a true value sorts the
          // bits by ascending address, and any other value sorts them by descending address.
          ExtUIDataItem _option_item_lsbfirst = _children.Named( "LSBFIRST" ).SingleOrDefault();
          if ( _option_item_lsbfirst == null )
            _bits = _register.Bits;
          else if ( _option_item_lsbfirst.Value.StringToBool( false ) )
            _bits = _register.Bits.OrderBy( _bit => _bit.Address );
          else
            _bits = _register.Bits.OrderByDescending( _bit => _bit.Address );

          foreach ( ProgramData.Bit _bit in _bits )
            ConnectBit( _bit, "$BITDESC" );
        }
        catch ( Exception _e )
        {
          _exceptions.Add( _e );
        }
      }

      // The panel is only installed when every item connected cleanly; otherwise all collected
      // exceptions surface together.
      _exceptions.ThrowIfNotEmpty();

      InstallBitsPanel();
    }

    #endregion
  }
}
