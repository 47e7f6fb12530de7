/*
 * A tab page of bit boxes that turns header button clicks into device reads, writes, resets, locks
 * and unlocks on the bits behind its visible boxes. The constructor picks which header actions to
 * offer from the kinds of bits present. It also keeps the header's Enabled state in step with each
 * box's ButtonLock through a property-changed listener. Each click handler follows the same shape:
 * collect the bits, hold a one-time value-changed tap flag and a suspend flag, clear the
 * overrides, then call the device, with any exception shown in an error box. A background worker
 * polls the bits for auto-read until it is aborted.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Windows.Forms;
using TelneVo.Data;
using static TelneVo.Data.ProgramData;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;

namespace TelneVo.Extensions
{
    internal class BitBoxPage
            :
            UIBoxPage<BitBoxPageHeader, BitBoxLayoutTab, BitBoxLayoutRow, BitBox>
    {
        public BitBoxPage(BitBoxLayoutTab layoutTab)
                : base(layoutTab)
        {
            // Readable and IncludeRCRegisters look at every visible bit, while the writeable,
            // lockable, unlockable and resetable flags first filter through GeneralType. Each flag
            // is true when at least one matching bit exists.
            Header.Readable = LayoutTab.VisibleBitBoxes.CollectBits().Readable().NotEmpty();
            Header.Writeable = LayoutTab.VisibleBitBoxes.GeneralType().CollectBits().Writeable().NotEmpty();
            Header.Lockable = LayoutTab.VisibleBitBoxes.GeneralType().CollectBits().Lockable().NotEmpty();
            Header.Unlockable = LayoutTab.VisibleBitBoxes.GeneralType().CollectBits().Unlockable().NotEmpty();
            Header.Resetable = LayoutTab.VisibleBitBoxes.GeneralType().CollectBits().Resetable().NotEmpty();
            Header.IncludeRCRegisters = LayoutTab.VisibleBitBoxes.CollectBits().ClearOnRead().NotEmpty();

            if (Header.Lockable)
            {
                LayoutTab.VisibleBitBoxes.GeneralType().CollectBits().Lockable().ToArray();
                LayoutTab.VisibleBitBoxes.GeneralType().CollectBits().Lockable().ToArray();
            }

            // This sets the initial state before the listener is attached, because the listener
            // only reacts to later ButtonLock changes.
            updateHeaderEnabledStatus();
            LayoutTab.VisibleBitBoxes.AddPropertyChangedEventListener(onBitBoxPropertyChanged);
        }

        protected override void OnReadClick(object sender, EventArgs e)
        {
            // The bits are put into an array so the tap, the override reset and the read all work
            // on the same set.
            var _bits = LayoutTab.VisibleBitBoxes.CollectBits().ToArray();
            // The tap flag wraps the try block, so it stays held while the error box is shown. The
            // inner suspend flag is disposed before the catch runs.
            using (_bits.ValueChangedEventTap().GetOneTimeFlag())
            {
                try
                {
                    using (GetSuspendOneTimeFlag())
                    {
                        // Each bit's override is cleared before the device is accessed.
                        _bits.SetValueOvr(false);
                        _bits.NonBurstReadDev();
                    }
                }
                catch (Exception ex)
                {
                    // The dialog title joins the action verb and the quoted tab name, for example
                    // Read "Tab1".
                    ErrMsgBox.Show(this.FindForm(), ex, "Read " + LayoutTab.Name.EncloseDoubleQutoes(), TelneVoFontType.MessageBoxText);
                }
            }
        }

        protected override void OnWriteClick(object sender, EventArgs e)
        {
            var _bits = LayoutTab.VisibleBitBoxes.CollectBits().ToArray();
            using (_bits.ValueChangedEventTap().GetOneTimeFlag())
            {
                try
                {
                    using (GetSuspendOneTimeFlag())
                    {
                        _bits.SetValueOvr(false);
                        _bits.NonBurstWriteDev();
                    }

                }
                catch (Exception ex)
                {
                    ErrMsgBox.Show(this.FindForm(), ex, "Write " + LayoutTab.Name.EncloseDoubleQutoes(), TelneVoFontType.MessageBoxText);
                }
            }
        }

        /// <summary>
        /// Unlock works row by row and acts only on rows whose first UI box has a non-empty
        /// EnableIfDictionary. The bits come from InlineIf.SelectIfBits, given the entry keyed by
        /// that box's first bit tuple, or null when the key is absent.
        /// </summary>
        protected override void OnUnlockClick(object sender, EventArgs e)
        {
            var _bits = LayoutTab.VisibleBitBoxes.CollectBits().ToArray();
            var _boxes = LayoutTab.Rows.ToArray();
            foreach (var _box in _boxes)
            {
                var _uiBoxes = _box.UIBoxes.ToArray();
                var _tuples = _uiBoxes[0].BitTuples.ToArray();
                var _enableIfDic = _uiBoxes[0].EnableIfDictionary;
                if (_enableIfDic.Count > 0)
                {
                    _bits = InlineIf.SelectIfBits(_enableIfDic.ContainsKey(_tuples[0]) ? _enableIfDic[_tuples[0]] : null).ToArray();
                    // The first selected bit is set to 3 before the write; lock writes 0 at the
                    // same point. Each row is written separately, so an error in one row is shown
                    // and the loop goes on to the next row.
                    _bits[0].IntValue = 3;
                    using (_bits.ValueChangedEventTap().GetOneTimeFlag())
                    {
                        try
                        {
                            using (GetSuspendOneTimeFlag())
                            {
                                _bits.SetValueOvr(false);
                                _bits.NonBurstWriteDev();
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrMsgBox.Show(this.FindForm(), ex, "Unlock " + LayoutTab.Name.EncloseDoubleQutoes(), TelneVoFontType.MessageBoxText);
                        }
                    }
                }
            }
        }

        protected override void OnLockClick(object sender, EventArgs e)
        {
            var _bits = LayoutTab.VisibleBitBoxes.CollectBits().ToArray();
            var _boxes = LayoutTab.Rows.ToArray();
            foreach (var _box in _boxes)
            {
                var _uiBoxes = _box.UIBoxes.ToArray();
                var _tuples = _uiBoxes[0].BitTuples.ToArray();
                var _enableIfDic = _uiBoxes[0].EnableIfDictionary;
                if (_enableIfDic.Count > 0)
                {
                    _bits = InlineIf.SelectIfBits(_enableIfDic.ContainsKey(_tuples[0]) ? _enableIfDic[_tuples[0]] : null).ToArray();
                    // This is the same path as unlock, except that the first selected bit gets 0.
                    _bits[0].IntValue = 0;
                    using (_bits.ValueChangedEventTap().GetOneTimeFlag())
                    {
                        try
                        {
                            using (GetSuspendOneTimeFlag())
                            {
                                _bits.SetValueOvr(false);
                                _bits.NonBurstWriteDev();
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrMsgBox.Show(this.FindForm(), ex, "Lock " + LayoutTab.Name.EncloseDoubleQutoes(), TelneVoFontType.MessageBoxText);
                        }
                    }
                }
            }
        }

        protected override void OnResetClick(object sender, EventArgs e)
        {
            var _bits = LayoutTab.VisibleBitBoxes.CollectBits().ToArray();
            using (_bits.ValueChangedEventTap().GetOneTimeFlag())
            {
                try
                {
                    using (GetSuspendOneTimeFlag())
                    {
                        _bits.SetValueOvr(false);
                        // The reset mirrors read and write: same flags, same override clearing,
                        // same error reporting.
                        _bits.NonBurstResetDev();
                    }
                }
                catch (Exception ex)
                {
                    ErrMsgBox.Show(this.FindForm(), ex, "Reset " + LayoutTab.Name.EncloseDoubleQutoes(), TelneVoFontType.MessageBoxText);
                }
            }
        }

        #region GeneralSuspend

        protected override void OnGeneralSuspendSuspended(object sender, EventArgs e)
        {
            // Every visible box is marked busy, and the parent is repainted at once so the change
            // shows.
            LayoutTab.VisibleBitBoxes.SetBusy(true);
            Parent.Refresh();
        }

        protected override void OnGeneralSuspendResumed(object sender, EventArgs e)
        {
            LayoutTab.VisibleBitBoxes.SetBusy(false);
            Parent.Refresh();
        }

        #endregion

        #region AutoRead

        protected override void OnAutoReadWorkerDoWork(object sender, EventArgs e)
        {
            // The bit set is fixed once when the worker starts; later changes to the header option
            // do not change it until the next run.
            Bit[] _bits = null;
            if (Header.AutoReadIncludeRCRegisters)
            {
                _bits = LayoutTab.VisibleBitBoxes.CollectBits().ToArray();
            }
            else
            {
                // Unless the header option includes them, bits reported by ClearOnRead are removed
                // with Except.
                _bits = LayoutTab.VisibleBitBoxes.CollectBits().Except(LayoutTab.VisibleBitBoxes.CollectBits().ClearOnRead().ToArray()).ToArray();
            }

            var _autoReadWorker = (Worker)sender;
            // A read runs when AutoReadFreq milliseconds have passed since TimeStamp; otherwise
            // the loop sleeps 100 ms. For example, with a frequency of 500, a read at .000 makes
            // the next one due at .500, checked in 100 ms steps. TimeStamp is set before the read,
            // so the read's own duration counts toward the interval.
            while (!(_autoReadWorker.Aborting))
            {
                if (_autoReadWorker.TimeStamp.AddMilliseconds(Header.AutoReadFreq) <= DateTime.Now)
                {
                    _autoReadWorker.TimeStamp = DateTime.Now;
                    // The callback returns false once Aborting is set, which gives the read a way
                    // to stop partway.
                    _bits.NonBurstReadDev(_percentage => !_autoReadWorker.Aborting);
                }
                else
                {
                    Thread.Sleep(100);
                }
            }
        }

        #endregion

        #region Private Methods

        private void updateHeaderEnabledStatus()
        {
            // The header is enabled when at least one visible box is not ButtonLock. With no
            // boxes, or with every box locked, it is disabled.
            Header.Enabled = LayoutTab.VisibleBitBoxes.Where(_bitBox => !_bitBox.ButtonLock).NotEmpty();
        }

        #endregion

        #region Event Handlers

        private void onBitBoxPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var _bitBox = (BitBox)sender;
            // Only a ButtonLock change triggers a recalculation; changes to other properties are
            // ignored.
            if (((INotifyPropertyChanged)_bitBox).CheckPropertyChanged(e.PropertyNames(), () => _bitBox.ButtonLock))
            {
                updateHeaderEnabledStatus();
            }
        }

        #endregion
    }
}
