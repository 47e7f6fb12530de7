// The data file's header: product, versions, release, slave descriptions and user config overrides.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using TelneVo.Library;

namespace TelneVo.Data
{
    public partial class ProgramData
    {
        /// <summary>
        /// Header table: column 0 is the key, column 1 the value (see ProgramData.Builder.cs).
        /// </summary>
        public class HeaderData
        {
            public const string KeyProduct = "PRODUCT";
            public const string KeyDataVersion = "DATA_VERSION";
            public const string KeyGardaRel = "GARDAREL";
            public const string KeyReleaseFileName = "RELEASE_FILE_NAME";
            public const string KeyReleaseGUID = "RELEASE_GUID";
            public const string KeySlave = "SLAVE";
            public const string KeyUsrCfgOvr = "USRCFGOVR";
            public const string KeyDevID = "DEVID";
            public const string KeyDevRev = "DEVREV";

            /// <summary>
            /// Also true for a null table or one whose rows all lack a key.
            /// </summary>
            public bool IsEmpty { get { return m_Rows.Count == 0; } }

            public string MaximProductName { get { return valueOf(KeyProduct); } }
            public string DataVersion { get { return valueOf(KeyDataVersion); } }
            public string GardaRel { get { return valueOf(KeyGardaRel); } }
            public string ReleaseFileName { get { return valueOf(KeyReleaseFileName); } }
            public string ReleaseGUID { get { return valueOf(KeyReleaseGUID); } }

            /// <summary>
            /// One description per SLAVE row, e.g. "NAME=CHGR, ADDRESS=0xD2, BUS=I2C".
            /// </summary>
            public IEnumerable<string> SlaveDescriptions { get { return valuesOf(KeySlave); } }

            /// <summary>
            /// User config overrides, one "KEY=VALUE" per USRCFGOVR row.
            /// </summary>
            public IEnumerable<KeyValuePair<string, string>> UsrCfgOvrs
            {
                // Rows without '=' are skipped. The split is at the first '=', so "A=B=C" gives
                // key "A" and value "B=C". Repeated keys are all kept, in file order.
                get
                {
                    // The value may hold commas itself, e.g. "TOOL CLIENTS=ADC,LDCTL".
                    return valuesOf(KeyUsrCfgOvr).Where(_value => _value.Contains('=')).Select(_value => new KeyValuePair<string, string>(
                        _value.Substring(0, _value.IndexOf('=')).Trim(), _value.Substring(_value.IndexOf('=') + 1).Trim())).ToArray();
                }
            }

            internal string DevIDExpr { get { return valueOf(KeyDevID); } }
            internal string DevRevExpr { get { return valueOf(KeyDevRev); } }

            /// <summary>
            /// Every key and its last value: the global variables of InlineFunction.SubstituteGEnvs.
            /// </summary>
            internal IEnumerable<KeyValuePair<string, string>> Values
            {
                get
                {
                    // Groups keep the order of each key's first row; the last row gives both the
                    // value and the key spelling.
                    return m_Rows.GroupBy(_row => _row.Key, StringComparer.InvariantCultureIgnoreCase)
                        .Select(_group => _group.Last()).ToArray();
                }
            }

            internal HeaderData(DataTable headerTable)
            {
                // A null table leaves the header empty.
                if (headerTable == null) return;
                foreach (DataRow row in headerTable.Rows)
                {
                    // Rows with no value column or a blank key are skipped; keys and values are
                    // trimmed.
                    if (row.ItemArray.Length < 2) continue;
                    string key = row[0].ToString().Trim();
                    if (key.IsNotMeaningful()) continue;
                    m_Rows.Add(new KeyValuePair<string, string>(key, row[1].ToString().Trim()));
                }
            }

            List<KeyValuePair<string, string>> m_Rows = new List<KeyValuePair<string, string>>();

            IEnumerable<string> valuesOf(string key)
            {
                // Keys match ignoring case. The result is a copy, so later rows do not show up in
                // it.
                return m_Rows.Where(_row => _row.Key.InsensitivelyEquals(key)).Select(_row => _row.Value).ToArray();
            }

            string valueOf(string key)
            {
                // The last row of a key wins; a key with no row gives "" rather than null.
                return valuesOf(key).LastOrDefault() ?? "";
            }
        }
    }
}
