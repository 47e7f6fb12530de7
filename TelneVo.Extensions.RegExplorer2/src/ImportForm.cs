// The dialog the Register Explorer shows before an import (Load, Reload, Paste): it lists each
// register with its current and imported value, all checked, and the user unchecks the ones to
// leave out. OK imports the checked ones.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TelneVo.Data;

namespace TelneVo.Extensions.RegExplorer2
{
    public partial class ImportForm : ExtFormBase
    {
        #region Constructor
        public ImportForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The items to offer; each becomes a checked row.
        /// </summary>
        public IEnumerable<RegisterNullablePair> ImportingItems
        {
            set
            {
                m_ListViewItems.BeginUpdate();
                m_ListViewItems.Items.Clear();
                foreach (RegisterNullablePair item in value)
                {
                    ListViewItem row = new ListViewItem(new string[] {
                        item.Register.Slave.GetAddressHexString(),
                        item.Register.GetAddressHexString(),
                        item.Register.Name,
                        item.Register.GetBitValueHexString(),
                        item.Value.HasValue ? item.Register.GetBitValueHexString(item.Value.Value) : string.Empty
                    });
                    row.Checked = true;
                    row.Tag = item;
                    m_ListViewItems.Items.Add(row);
                }
                m_ListViewItems.EndUpdate();
            }
        }

        /// <summary>
        /// The items whose rows are checked, in list order.
        /// </summary>
        public IEnumerable<RegisterNullablePair> ImportedItems
        {
            get { return m_ListViewItems.Items.Cast<ListViewItem>().Where(_row => _row.Checked).Select(_row => (RegisterNullablePair)_row.Tag).ToArray(); }
        }
        #endregion
    }
}
