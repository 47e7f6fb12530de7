/*
 * Declares the contract for a panel of bit UI cells that manage bit fields, with a renameable
 * table name that raises a change event and a busy state reported through BusyChanged and a
 * one-time busy flag.
 */
using System;
using System.Collections.Generic;

using TelneVo.Library;


namespace TelneVo.Extensions
{
    public interface IBitTableLayoutPanel : IBusyFlagContainer
    {
        // ------------------------------------------------------------------

        event EventHandler BusyChanged;

        event EventHandler TableNameChanged;

        string TableName { get; set; }

        // ------------------------------------------------------------------

        /// <summary>
        /// Get a collection of bit ui cells that manages bit-field.
        /// </summary>
        /// 
        IEnumerable<BitUICell> BitUICells { get; }

        DisposableFlag GetBusyOneTimeFlag();
    }
}
