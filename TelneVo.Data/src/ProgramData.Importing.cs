// Builds slaves, registers and bits from the data file's tables; the data-file loader only
// reads the tables and hands them here.
//
// Table layouts (column names case-insensitive; a missing optional column takes its default):
//
// Header table (ProgramData.Initialize): column 0 KEY, column 1 VALUE; keys PRODUCT,
//   DATA_VERSION, GARDAREL, RELEASE_FILE_NAME, RELEASE_GUID, DEVID and DEVREV (register
//   expressions, "SLAVE.REGISTER"), SLAVE (one row per slave: its description, below) and
//   USRCFGOVR ("KEY=VALUE, ..."). Every key is also a $KEY global of InlineFunction.
//
// Slave description (CreateSlave), comma separated NAME=VALUE: NAME (required), ID (NAME),
//   ADDRESS (8-bit bus address, 0), BUS (I2C|SPI, I2C), REGADDRBITS (8), REGDATABITS (8),
//   LITTLEENDIAN (FALSE), PUBLIC (TRUE), VISIBLE (TRUE), RDFORMAT/WRFORMAT/BURSTRDFORMAT/
//   BURSTWRFORMAT (message formats, see TransferPhy.cs; "A D" on I2C), BURSTSIZE (bytes, 32),
//   SEQUENTIAL (burst replies back to back, TRUE), $NAME=VALUE (a variable in EnvVars).
//
// Register table (ImportRegisters), one row per register: ADDRESS (required), NAME (required),
//   TYPE (access: R, W, RW, RC clear on read, with C clearable, L lockable, U unlockable; RW),
//   FUNCTION, RESET_TYPE, RESET_VALUE, BLOCK, PUBLIC (TRUE), VISIBLE (TRUE), DEPRECATED (FALSE).
//
// Register description table (ImportRegisterDescriptions), one row per bit field: REGISTER
//   (name or address, required), BITS ("7:4" or "3", required), NAME (required), DESCRIPTION,
//   TYPE (the register's), RESET_VALUE (from the register's), VALUES (a value description, see
//   ValueDescriptor), SIGNED (FALSE), VISIBLE (TRUE), ATTRS ("KEY=VALUE, ..."), DEPRECATED (FALSE).
//   A register with no row here gets one bit of its own name spanning it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using TelneVo.Library;

namespace TelneVo.Data
{
    public partial class ProgramData
    {
        public static class Importing
        {
            /// <summary>
            /// A slave from its description (a header SLAVE row).
            /// </summary>
            public static Slave CreateSlave(string description)
            {
                return new Slave(parseItems(description));
            }

            /// <summary>
            /// Adds the registers of <paramref name="registerTable"/> to <paramref name="slave"/>.
            /// </summary>
            public static void ImportRegisters(Slave slave, DataTable registerTable)
            {
                foreach (DataRow row in registerTable.Rows)
                {
                    string name = cell(row, "NAME", null), address = cell(row, "ADDRESS", null);
                    if (name.IsNotMeaningful() && address.IsNotMeaningful()) continue;
                    if (name.IsNotMeaningful() || address.IsNotMeaningful())
                        throw Exceptions.New<FormatException>("{0}: a register row needs both NAME and ADDRESS.", slave.ID);

                    var register = new Register(slave, (int)address.ConvertUnsigned(), name);
                    register.Type = cell(row, "TYPE", "RW");
                    register.Function = cell(row, "FUNCTION", "");
                    register.ResetType = cell(row, "RESET_TYPE", "");
                    register.ResetValue = optionalInt(cell(row, "RESET_VALUE", null));
                    register.Block = cell(row, "BLOCK", "");
                    register.IsPublic = cell(row, "PUBLIC", "TRUE").StringToBool();
                    register.Secret = !cell(row, "VISIBLE", "TRUE").StringToBool();
                    register.Deprecated = cell(row, "DEPRECATED", "FALSE").StringToBool();
                    slave.AddRegister(register);
                }
            }

            /// <summary>
            /// Adds the bit fields of <paramref name="descriptionTable"/> to <paramref name="slave"/>'s
            /// registers; registers left without bits get one spanning them.
            /// </summary>
            public static void ImportRegisterDescriptions(Slave slave, DataTable descriptionTable)
            {
                foreach (DataRow row in descriptionTable.Rows)
                {
                    string regExpr = cell(row, "REGISTER", null);
                    if (regExpr.IsNotMeaningful()) continue;
                    Register register = ProgramData.TryParseRegisterExpression(regExpr, slave);
                    if (register == null) throw Exceptions.New<FormatException>("{0}: no register \"{1}\".", slave.ID, regExpr);

                    int position, length;
                    string bits = cell(row, "BITS", null);
                    if (bits.IsNotMeaningful() || !SyntaxTool.TryParseBitIndex(bits.Trim().TrimStart('[').TrimEnd(']'), out position, out length))
                        throw Exceptions.New<FormatException>("{0}: \"{1}\" is not a bit index.", register.FullID, bits);
                    if (position + length > register.BitLength)
                        throw Exceptions.New<FormatException>("{0}: bits {1} are outside the register.", register.FullID, bits);

                    var bit = new Bit(register, cell(row, "NAME", register.Name), position, length, cell(row, "TYPE", null), optionalInt(cell(row, "RESET_VALUE", null)));
                    bit.Description = cell(row, "DESCRIPTION", "");
                    bit.HasSignBit = cell(row, "SIGNED", "FALSE").StringToBool();
                    bit.Secret = !cell(row, "VISIBLE", "TRUE").StringToBool();
                    bit.Deprecated = cell(row, "DEPRECATED", "FALSE").StringToBool();
                    string values = cell(row, "VALUES", "");
                    if (values.IsMeaningful()) { bit.ValueDescriptor = new ValueDescriptor(values); bit.ValueDescriptor.AddSubstitutions(slave.EnvVars); }
                    bit.Attrs.SetValues(parseItems(cell(row, "ATTRS", "")), true);
                    register.AddBit(bit);
                }

                foreach (Register register in slave.Registers.Where(_register => _register.Bits.NullOrEmpty()))
                    register.AddBit(new Bit(register, register.Name, 0, register.BitLength, null, null));
            }

            /// <summary>
            /// Drops the registers and bits marked DEPRECATED.
            /// </summary>
            public static void RemoveDeprecated(Slave slave)
            {
                foreach (Register register in slave.Registers.Where(_register => _register.Deprecated).ToArray()) slave.RemoveRegister(register);
                foreach (Bit bit in slave.Registers.Bits().Where(_bit => _bit.Deprecated).ToArray()) bit.Register.RemoveBit(bit);
            }

            static Dictionary<string, string> parseItems(string text)
            {
                var items = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
                if (text.IsNotMeaningful()) return items;
                foreach (string item in text.NakedSplitByComma())
                {
                    int eq = item.IndexOf('=');
                    if (eq <= 0) throw Exceptions.New<FormatException>("\"{0}\" is not NAME=VALUE.", item);
                    items[item.Substring(0, eq).Trim()] = item.Substring(eq + 1).Trim().TrimDoubleQutoes();
                }
                return items;
            }

            static string cell(DataRow row, string column, string defaultValue)
            {
                if (!row.Table.Columns.Contains(column) || row.IsNull(column)) return defaultValue;
                string value = row[column].ToString().Trim();
                return value.IsMeaningful() ? value : defaultValue;
            }

            static int? optionalInt(string text)
            {
                return text.IsMeaningful() ? text.ConvertSigned() : (int?)null;
            }
        }
    }
}
