/*
 * Turns each unnamed configuration item into one interrupt row. The items are read by position: a
 * bit group, then the interrupt, mask and clear values, and an optional display name. Each row is
 * handed to the base ConnectBits before the panel is installed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelneVo.Data;
using TelneVo.Library;

namespace TelneVo.Extensions
{
  public class InterruptBitBox : InterruptTypeBitBox
  {
    #region Public Constructors

    public
    InterruptBitBox( UIBoxProperty property, IEnumerable<ExtUIDataItem> extUIDataItems ) : base( property, extUIDataItems )
    {
    }

    #endregion

    #region Protected Methods

    protected override void
    Initialize( IEnumerable<ExtUIDataItem> extUIDataItems )
    {
      List<Exception> _exceptions = new List<Exception>();

      foreach ( ExtUIDataItem _extUIDataItem in extUIDataItems.NoNamed() )
      {
        // Items with fewer than four children are skipped silently rather than reported as errors.
        if ( _extUIDataItem.NumberOfChildren < 4 )
          continue;

        try
        {
          ProgramData.Bit[] _bitGroup = _extUIDataItem[0].ValueToBitGroup();
          int _intVal = _extUIDataItem[1].Int32Value;
          int _maskVal = _extUIDataItem[2].Int32Value;
          int _clrVal = _extUIDataItem[3].Int32Value;
          string _displayName = _extUIDataItem.Children.Count() > 4 ? _extUIDataItem[4].Value : null;

          // Group positions 0, 1 and 2 map to the interrupt, mask and clear bits; a two-bit group,
          // for example, leaves the clear bit null.
          ProgramData.Bit _intBit = _bitGroup.ElementAtOrDefault( 0 );
          ProgramData.Bit _maskBit = _bitGroup.ElementAtOrDefault( 1 );
          ProgramData.Bit _clrBit = _bitGroup.ElementAtOrDefault( 2 );

          ConnectBits( _displayName, _intBit, _maskBit, _clrBit, _intVal, _maskVal, _clrVal );
        }
        catch ( Exception _e )
        {
          _exceptions.Add( _e );
        }
      }

      _exceptions.ThrowIfNotEmpty();

      InstallBitsPanel();
    }

    #endregion
  }
}
