// The program's register model: header, device (slaves, registers, bits), batch commands and
// UI data, as loaded from the data file's tables (see ProgramData.Builder.cs for their layout).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using TelneVo.Library;

namespace TelneVo.Data
{
    public partial class ProgramData
    {
        #region implements singleton

        /// <summary>
        /// The one program data of the application (AppData.ProgramData).
        /// </summary>
        public static ProgramData Current
        {
            get;
            private set;
        }

        static ProgramData()
        {
            Current = new ProgramData();
        }

        private ProgramData()
        {
            Header = new HeaderData(null);
            Device = new DeviceData();
        }

        #endregion

        #region Properties

        public HeaderData Header { get; private set; }
        public DeviceData Device { get; private set; }

        public IEnumerable<BatchCmd> BatchCmds { get { return m_BatchCmds; } }

        /// <summary>
        /// The register the connected device identifies itself by (header key DEVID), or null.
        /// </summary>
        public Register DevIDReference { get { return findReference(Header.DevIDExpr); } }

        /// <summary>
        /// The register holding the device revision (header key DEVREV), or null.
        /// </summary>
        public Register DevRevReference { get { return findReference(Header.DevRevExpr); } }

        /// <summary>
        /// The identity read from the device: product name with the ID and revision register values.
        /// </summary>
        public string ConnectedTo
        {
            get { return identity(_register => _register.IntValue); }
        }

        /// <summary>
        /// The identity the data file is made for: the reset values of the ID and revision registers.
        /// </summary>
        public string DesignedFor
        {
            get { return identity(_register => _register.ResetValue); }
        }

        #endregion

        #region Initialize

        /// <summary>
        /// Starts over with the header read from <paramref name="headerTable"/> (null for no data file).
        /// </summary>
        public void Initialize(DataTable headerTable)
        {
            Deinitialize();
            Header = new HeaderData(headerTable);
        }

        /// <summary>
        /// Drops every slave, batch command and UI data; the header is kept.
        /// </summary>
        public void Deinitialize()
        {
            Device = new DeviceData();
            m_BatchCmds.Clear();
            m_UIData.Clear();
            m_ExtUIData.Clear();
        }

        public void ImportBatchCmd(IEnumerable<DataTable> tables)
        {
            if (tables.NullOrEmpty()) return;
            m_BatchCmds.AddRange(tables.Select(_table => new BatchCmd(_table)));
        }

        public void ImportUIData(IEnumerable<DataTable> tables)
        {
            if (tables.NullOrEmpty()) return;
            foreach (DataTable table in tables) m_UIData[table.TableName] = new UIData(table);
        }

        public void ImportExtUIData(IEnumerable<DataTable> tables)
        {
            if (tables.NullOrEmpty()) return;
            foreach (DataTable table in tables) m_ExtUIData[table.TableName] = new ExtUIData(table, Device);
        }

        /// <summary>
        /// The UI data whose table is named <paramref name="id"/> (case-insensitive), or null.
        /// </summary>
        public UIData FindUIData(string id)
        {
            return m_UIData.Where(_pair => _pair.Key.InsensitivelyEquals(id)).Select(_pair => _pair.Value).FirstOrDefault();
        }

        /// <summary>
        /// Ext UI data whose table names ("@ID") match the regular expression <paramref name="pattern"/>.
        /// </summary>
        public IEnumerable<KeyValuePair<string, ExtUIData>> SearchExtUIData(string pattern)
        {
            // Keyed by the client ID, the table name less its "@", which is what MainForm creates
            // clients from and what ExtClientExtUIDataBased searches as "@ID$".
            return m_ExtUIData.Where(_pair => _pair.Key.RegexMatchSuccess(pattern, true))
                .Select(_pair => new KeyValuePair<string, ExtUIData>(_pair.Key.TrimStart('@'), _pair.Value)).ToArray();
        }

        #endregion

        #region Expressions

        /// <summary>
        /// Finds the bit written "SLAVE.REGISTER.BIT", or "REGISTER.BIT" within <paramref name="slave"/>
        /// (within any slave when null). Throws FormatException when there is no such bit.
        /// </summary>
        public static Bit ParseBitExpression(string expr, Slave slave)
        {
            Bit bit = TryParseBitExpression(expr, slave);
            if (bit == null) throw Exceptions.New<FormatException>("\"{0}\" is not a bit.", expr);
            return bit;
        }

        /// <summary>
        /// Finds the register written "SLAVE.REGISTER" or "REGISTER" (within <paramref name="slave"/>,
        /// or any slave when null); the register's address works in place of its name.
        /// Throws FormatException when there is no such register.
        /// </summary>
        public static Register ParseRegisterExpression(string expr, Slave slave)
        {
            Register register = TryParseRegisterExpression(expr, slave);
            if (register == null) throw Exceptions.New<FormatException>("\"{0}\" is not a register.", expr);
            return register;
        }

        internal static Bit TryParseBitExpression(string expr, Slave slave)
        {
            if (expr.IsNotMeaningful()) return null;
            string[] parts = expr.Trim().Split('.');
            if (parts.Length < 2) return null;

            string regExpr = string.Join(".", parts.Take(parts.Length - 1));
            Register register = TryParseRegisterExpression(regExpr, slave);
            if (register == null) return null;
            return register.Bits.FirstOrDefault(_bit => _bit.Name.InsensitivelyEquals(parts.Last()));
        }

        internal static Register TryParseRegisterExpression(string expr, Slave slave)
        {
            if (expr.IsNotMeaningful()) return null;
            string[] parts = expr.Trim().Split('.');
            if (parts.Length > 2) return null;

            IEnumerable<Slave> slaves = slave != null ? new[] { slave } : Current.Device.Slaves;
            if (parts.Length == 2)
            {
                if (slave != null && !slave.MatchName(parts[0])) return null;
                slaves = slaves.Where(_slave => _slave.MatchName(parts[0]));
            }

            string name = parts.Last();
            uint address;
            bool byAddress = name.TryConvertUnsigned(out address);
            return slaves.SelectMany(_slave => _slave.Registers)
                .FirstOrDefault(_register => _register.Name.InsensitivelyEquals(name) || (byAddress && _register.Address == (int)address));
        }

        #endregion

        #region Private

        List<BatchCmd> m_BatchCmds = new List<BatchCmd>();
        Dictionary<string, UIData> m_UIData = new Dictionary<string, UIData>(StringComparer.InvariantCultureIgnoreCase);
        Dictionary<string, ExtUIData> m_ExtUIData = new Dictionary<string, ExtUIData>(StringComparer.InvariantCultureIgnoreCase);

        Register findReference(string expr)
        {
            return TryParseRegisterExpression(expr, null);
        }

        string identity(Func<Register, int?> valueOf)
        {
            var parts = new List<string>();
            if (Header.MaximProductName.IsMeaningful()) parts.Add(Header.MaximProductName);
            Register id = DevIDReference, rev = DevRevReference;
            if (id != null) parts.Add("ID " + (valueOf(id).HasValue ? id.GetBitValueHexString(valueOf(id).Value) : "N/A"));
            if (rev != null) parts.Add("REV " + (valueOf(rev).HasValue ? rev.GetBitValueHexString(valueOf(rev).Value) : "N/A"));
            return parts.JoinWithSpace();
        }

        #endregion
    }
}
