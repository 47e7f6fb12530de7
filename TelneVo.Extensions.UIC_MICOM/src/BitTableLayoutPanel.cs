// Bit table layout panels (the UIC panels' status and register tables): a column of bit cells,
// one per bit tuple, each showing its tuple's buffered value as it changes; a value the user
// edits goes to the buffer (the bits then hold it as an override until written).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.Base.UI
{
    public abstract class BitTableLayoutPanel : TelneVo.Library.GUI.TableLayoutPanel, IBitTableLayoutPanel
    {
        #region Fields

        private string m_TableName;
        private BoolCounter m_BusyCounter;
        private BitTuple[] m_BitTuples;
        private BitUICell[] m_BitUICells;

        #endregion

        #region Events

        public event EventHandler BusyChanged;
        public event EventHandler TableNameChanged;

        #endregion

        #region Properties

        public string TableName
        {
            get { return m_TableName; }
            set
            {
                if (m_TableName == value)
                    return;
                m_TableName = value;
                TableNameChanged.SafeInvoke(this);
            }
        }

        public IEnumerable<BitUICell> BitUICells { get { return m_BitUICells; } }

        public bool Busy
        {
            get { return m_BusyCounter.BoolValue; }
            set { m_BusyCounter.BoolValue = value; }
        }

        #endregion

        #region Constructor

        protected BitTableLayoutPanel(IEnumerable<BitTuple> bitTuples)
        {
            m_BusyCounter = new BoolCounter(this, onBusyCounterStatusChanged);

            SuspendLayout();
            BackColor = System.Drawing.Color.White;
            ColumnCount = 1;
            ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            m_BitTuples = bitTuples.ToArray();
            m_BitUICells = m_BitTuples.Select(_bitTuple => (BitUICell)new BitTupleUICell(_bitTuple)).ToArray();
            foreach (BitUICell cell in m_BitUICells)
            {
                cell.Margin = new Padding(0);
                cell.Dock = DockStyle.Fill;
                RowStyles.Add(new RowStyle(SizeType.AutoSize));
                // The post-increment gives each cell its own new row.
                Controls.Add(cell, 0, RowCount++);
            }
            if (m_BitUICells.NotEmpty())
                m_BitUICells.EvenlyDistributeDisplayColumns();
            // A trailing percent row takes the spare height, keeping the cells packed at the top.
            RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            RowCount++;

            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Methods

        public DisposableFlag GetBusyOneTimeFlag()
        {
            return m_BusyCounter.GetOneTimeFlag();
        }

        /// <summary>
        /// The bits of every cell.
        /// </summary>
        protected IEnumerable<ProgramData.Bit> Bits
        {
            get { return m_BitTuples.CollectBits().ToArray(); }
        }

        /// <summary>
        /// Adds a row at the bottom, under the cells and the spare height.
        /// </summary>
        protected void AddFooter(Control control)
        {
            RowStyles.Add(new RowStyle(SizeType.AutoSize));
            Controls.Add(control, 0, RowCount++);
        }

        protected virtual void OnBusyChanged(EventArgs e)
        {
            m_BitUICells.ForEach(_cell => _cell.Busy = Busy);
            BusyChanged.SafeInvoke(this);
        }

        private static void onBusyCounterStatusChanged(object sender, EventArgs e)
        {
            BitTableLayoutPanel owner = (BitTableLayoutPanel)((BoolCounter)sender).Owner;
            owner.BestInvokeSync(owner.OnBusyChanged, e);
        }

        #endregion

        #region BitTupleUICell

        /// <summary>
        /// A bit cell of a tuple: read-only when the tuple is.
        /// </summary>
        private class BitTupleUICell : BitUICell
        {
            private BitTuple m_BitTuple;

            public BitTupleUICell(BitTuple bitTuple)
            {
                m_BitTuple = bitTuple;
                using (UpdateTap.GetOneTimeFlag())
                {
                    BitUICellControl cellControl = new BitUICellControl(bitTuple, bitTuple.HasSignBit, bitTuple.BitShift, bitTuple.BitLength,
                        bitTuple.ValueDescriptor, bitTuple.ReadOnly() ? BitUICellControl.Attributes.ReadOnly : BitUICellControl.Attributes.None,
                        bitTuple.DisplayName);
                    using (cellControl.UpdateTap.GetOneTimeFlag())
                        CellControl = cellControl;
                }
                IndexVisible = false;
                Display = bitTuple.DisplayName;
                TipOnDisplay = bitTuple.TipText;
                updateValue();

                m_BitTuple.ValueChanged += onBitTupleValueChanged;
                ValueChanged += onValueChanged;
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                    m_BitTuple.ValueChanged -= onBitTupleValueChanged;
                base.Dispose(disposing);
            }

            private void updateValue()
            {
                Value = m_BitTuple.IntValue;
                ShowOvr = m_BitTuple.IsValueOvr;
            }

            /// <summary>
            /// Bits change on the thread that read them; the cell follows on its own.
            /// </summary>
            private void onBitTupleValueChanged(object sender, EventArgs e)
            {
                this.BestInvokeAsync(updateValue);
            }

            private void onValueChanged(object sender, EventArgs e)
            {
                if (m_BitTuple.Writeable && Value != m_BitTuple.IntValue)
                    m_BitTuple.IntValue = Value;
            }
        }

        #endregion
    }
}
