/*
 * Keeps a log of transfers in a details-view list, one row per AddHistory call: a timestamp, an
 * optional address, the Tx text and the Rx text. Properties show or hide the address column and
 * rename its headers. AutoResizeColumns is called after load, resize, each added row and each
 * clear, and the Clear button empties the list.
 */
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TelneVo.Extensions.CMODAdvUI
{
    internal partial class TransferHistoryBox : ExtUserControlBase
    {
        /// <summary>
        /// True while the address header is in the list's column collection; setting it removes the
        /// header or puts it back.
        /// </summary>
        public bool AddrColumnVisible
        {
            get
            {
                return m_ListViewHistory.Columns.Contains(m_ColumnHeaderAddr);
            }
            set
            {
                // Returning here stops a second Insert of a header that is already present.
                if (AddrColumnVisible == value)
                    return;

                if (!value)
                {
                    m_ListViewHistory.Columns.Remove(m_ColumnHeaderAddr);
                    return;
                }

                // Index 1 puts the address column back between Time and Tx, which is the order
                // AddHistory writes sub-items in.
                m_ListViewHistory.Columns.Insert(1, m_ColumnHeaderAddr);
            }
        }
        public string AddrColumnText
        {
            get
            {
                // A null header reads as an empty string, and the setter below ignores the value.
                if (m_ColumnHeaderAddr == null)
                    return "";

                return m_ColumnHeaderAddr.Text;
            }
            set
            {
                if (m_ColumnHeaderAddr == null)
                    return;

                m_ColumnHeaderAddr.Text = value;
            }
        }
        public string TxColumnText
        {
            get
            {
                if (m_ColumnHeaderTx == null)
                    return "";

                return m_ColumnHeaderTx.Text;
            }
            set
            {
                if (m_ColumnHeaderTx == null)
                    return;

                m_ColumnHeaderTx.Text = value;
            }
        }
        public string RxColumnText
        {
            get
            {
                if (m_ColumnHeaderRx == null)
                    return "";

                return m_ColumnHeaderRx.Text;
            }
            set
            {
                if (m_ColumnHeaderRx == null)
                    return;

                m_ColumnHeaderRx.Text = value;
            }
        }

        public TransferHistoryBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sub-items fill columns by position, so the address is added only while its column is
        /// shown. Otherwise Tx would sit under Addr and Rx under Tx.
        /// </summary>
        public void AddHistory(string tx, string rx, string addr = null)
        {
            // Drawing is paused until EndUpdate, so the new row, the resize and the scroll show
            // together.
            m_ListViewHistory.BeginUpdate();
            var item = m_ListViewHistory.Items.Add(SyntaxTool.TimeStamp(DateTime.Now));

            if(AddrColumnVisible)
                item.SubItems.Add(addr);

            item.SubItems.Add(tx);
            item.SubItems.Add(rx);
            
            m_ListViewHistory.AutoResizeColumns();

            if(m_CheckBoxAutoScroll.Checked)
                m_ListViewHistory.EnsureVisible(m_ListViewHistory.Items.Count - 1);

            m_ListViewHistory.EndUpdate();
        }

        public void AddHistory(IEnumerable<byte> tx, IEnumerable<byte> rx, string addr = null)
        {
            // Both byte sequences are turned into text by SyntaxTool before the string overload
            // runs.
            AddHistory(SyntaxTool.ByteArrayToString(tx), SyntaxTool.ByteArrayToString(rx), addr);
        }

        private void TransferHistoryBox_Load(object sender, EventArgs e)
        {
            // The font is set before the first resize.
            m_ListViewHistory.SetPrivateMonospaceFont(1f);
            m_ListViewHistory.AutoResizeColumns();
        }

        private void TransferHistoryBox_Resize(object sender, EventArgs e)
        {
            m_ListViewHistory.AutoResizeColumns();
        }

        private void ButtonClear_Click(object sender, EventArgs e)
        {
            m_ListViewHistory.Items.Clear();
            m_ListViewHistory.AutoResizeColumns();
        }
    }
}
