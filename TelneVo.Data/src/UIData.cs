// UI data and ext UI data: the data file's tables that describe panels.
//
// Table layout (one table per UI data; the table's name is its ID, "@ID" for ext UI data):
// column 0 is a key; each row with a key is an item of that key, the rows of one key in table
// order. Column 1 is the item, columns 2.. its children; empty cells are skipped. A cell is
// "NAME=VALUE" (a named item) or "VALUE". Ext UI data's keys NAME, VERSION and SLAVE give its
// name, version and default slave.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

using TelneVo.Library;
using static TelneVo.Data.ProgramData;

namespace TelneVo.Data
{
    public abstract class DataItem<TSite, TItem> : INameable, IHasChildren<TItem>
        where TItem : DataItem<TSite, TItem>, new()
    {
        public string Name { get; private set; }
        public string Value { get; private set; }
        public int Int32Value { get { return Value.ConvertSigned(); } }
        public TSite Site { get; private set; }

        public IEnumerable<TItem> Children { get { return m_Children; } }
        public int NumberOfChildren { get { return m_Children.Length; } }
        public TItem this[int index] { get { return m_Children[index]; } }
        /// <summary>
        /// The first child named <paramref name="name"/>, or null.
        /// </summary>
        public TItem this[string name] { get { return m_Children.FirstOrDefault(_child => _child.Name.InsensitivelyEquals(name)); } }

        /// <summary>
        /// The value of the child named <paramref name="name"/>, or <paramref name="defaultValue"/>.
        /// </summary>
        public string ValueOrDefaultOfChild(string name, string defaultValue = null)
        {
            TItem child = m_Children.FirstOrDefault(_child => _child.Name.InsensitivelyEquals(name));
            return child == null ? defaultValue : child.Value;
        }

        public int Int32ValueOrDefaultOfChild(string name, int defaultValue)
        {
            string value = ValueOrDefaultOfChild(name);
            return value.IsMeaningful() ? value.ConvertSigned() : defaultValue;
        }

        public override string ToString() { return Name.IsMeaningful() ? Name + "=" + Value : Value; }

        internal static TItem Parse(TSite site, string cell, IEnumerable<string> childCells)
        {
            var item = new TItem();
            item.Site = site;
            Match named = Regex.Match(cell, @"^\s*([A-Za-z_]\w*)\s*=(?!=)(.*)$", RegexOptions.Singleline);
            item.Name = named.Success ? named.Groups[1].Value : null;
            item.Value = (named.Success ? named.Groups[2].Value : cell).Trim();
            item.m_Children = childCells.Select(_cell => Parse(site, _cell, new string[0])).ToArray();
            return item;
        }

        /// <summary>
        /// The items of each key of <paramref name="table"/>.
        /// </summary>
        internal static IEnumerable<KeyValuePair<string, TItem[]>> ParseTable(TSite site, DataTable table)
        {
            var rows = new List<KeyValuePair<string, TItem>>();
            foreach (DataRow row in table.Rows)
            {
                string key = row[0].ToString().Trim();
                string[] cells = row.ItemArray.Skip(1).Select(_cell => _cell.ToString().Trim()).Where(_cell => _cell.IsMeaningful()).ToArray();
                if (key.IsNotMeaningful() || cells.Length == 0) continue;
                rows.Add(new KeyValuePair<string, TItem>(key, Parse(site, cells[0], cells.Skip(1))));
            }
            return rows.GroupBy(_row => _row.Key, StringComparer.InvariantCultureIgnoreCase)
                .Select(_group => new KeyValuePair<string, TItem[]>(_group.Key, _group.Select(_row => _row.Value).ToArray())).ToArray();
        }

        TItem[] m_Children = new TItem[0];
    }

    public class UIDataItem : DataItem<UIData, UIDataItem>
    {
    }

    public class UIData : PublicStringIndexedDictionaryType<UIDataItem[]>
    {
        public string ID { get; private set; }

        public UIData(DataTable table)
            : base(true, null, null)
        {
            ID = table.TableName;
            foreach (var pair in UIDataItem.ParseTable(this, table)) SetValue(pair.Key, pair.Value);
        }
    }

    public class ExtUIDataItem : DataItem<ExtUIData, ExtUIDataItem>
    {
        /// <summary>
        /// The bits the value names, separated by '|': "REGISTER.BIT" (within the default slave) or
        /// "SLAVE.REGISTER.BIT"; a register stands for all its bits. Empty when one is not found.
        /// </summary>
        public Bit[] ValueToBitGroup()
        {
            var bits = new List<Bit>();
            foreach (string part in Value.TrimDoubleQutoes().Split('|').Select(_part => _part.Trim()).Where(_part => _part.IsMeaningful()))
            {
                Bit bit = ProgramData.TryParseBitExpression(part, Site.DefaultSlave) ?? ProgramData.TryParseBitExpression(part, null);
                Register register = bit == null ? ProgramData.TryParseRegisterExpression(part, Site.DefaultSlave) : null;
                if (bit != null) bits.Add(bit);
                else if (register != null) bits.AddRange(register.Bits);
                else return new Bit[0];
            }
            return bits.ToArray();
        }
    }

    public class ExtUIData : PublicStringIndexedDictionaryType<ExtUIDataItem[]>, INameable
    {
        public string ID { get; private set; }
        public string Name { get { return valueOf("NAME"); } }
        public string Version { get { return valueOf("VERSION"); } }

        /// <summary>
        /// The slave named by the SLAVE row, or null.
        /// </summary>
        public Slave DefaultSlave { get { return m_Device.Slave(valueOf("SLAVE")); } }

        public ExtUIData(DataTable table, DeviceData device)
            : base(true, null, null)
        {
            ID = table.TableName.TrimStart('@');
            m_Device = device;
            foreach (var pair in ExtUIDataItem.ParseTable(this, table)) SetValue(pair.Key, pair.Value);
        }

        DeviceData m_Device;

        string valueOf(string key)
        {
            return ContainsKey(key) && this[key].NotEmpty() ? this[key][0].Value : null;
        }
    }

    public static class ExtUIDataExtension
    {
        public static Register ValueToRegister(ExtUIDataItem item)
        {
            return ProgramData.ParseRegisterExpression(item.Value.TrimDoubleQutoes(), item.Site.DefaultSlave);
        }

        /// <summary>
        /// The value descriptors of the items named DESC.
        /// </summary>
        public static ValueDescriptor[] CreateValueDescriptors(this IEnumerable<ExtUIDataItem> items)
        {
            return items.Select(_item => ValueDescriptor.Create(_item.Name, _item.Value, "DESC")).NotNull().ToArray();
        }

        /// <summary>
        /// Name to value of the named items; a later name replaces an earlier one.
        /// </summary>
        public static Dictionary<string, string> NameValueDictionary<TSite, TItem>(this IEnumerable<DataItem<TSite, TItem>> items)
            where TItem : DataItem<TSite, TItem>, new()
        {
            var dic = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
            foreach (var item in items.Where(_item => _item.Name.IsMeaningful())) dic[item.Name] = item.Value;
            return dic;
        }

        /// <summary>
        /// The bits the items' values name (within the default slave, else by full name); items
        /// naming no bit are left out.
        /// </summary>
        public static IEnumerable<Bit> ValueToBit(this IEnumerable<ExtUIDataItem> items)
        {
            return items.Select(_item => ProgramData.TryParseBitExpression(_item.Value.TrimDoubleQutoes(), _item.Site.DefaultSlave)
                ?? ProgramData.TryParseBitExpression(_item.Value.TrimDoubleQutoes(), null)).NotNull();
        }

        public static IEnumerable<UIDataItem> ChildrenOrEmpty(this UIDataItem item)
        {
            return item == null ? new UIDataItem[0] : item.Children;
        }

        public static string ValueOrDefaultOfNamedSingle(this IEnumerable<UIDataItem> items, string name, string defaultValue)
        {
            UIDataItem item = items.NamedSingle(name);
            return item == null ? defaultValue : item.Value;
        }
    }
}
