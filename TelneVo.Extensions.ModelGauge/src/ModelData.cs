// The fuel gauge's model tables: the registers that hold the model, table by table, and the
// writes that unlock and lock them.
//
// It reads the panel's ext UI data (table "@<ID>"):
//   MODEL_TABLE      one row per table; its cells name the table's registers in order (name or
//                    address within the slave)
//   MODEL_UNLOCK     cells REGISTER=VALUE, written in order to unlock the model tables
//   MODEL_LOCK       cells REGISTER=VALUE, written in order to lock them again
using System;
using System.Collections.Generic;
using System.Linq;
using TelneVo.Data;
using static TelneVo.Data.ProgramData;
using TelneVo.Library;

namespace TelneVo.Extensions.ModelGauge
{
    public static class ModelData
    {
        #region Properties

        /// <summary>
        /// The model's registers: [table][index].
        /// </summary>
        public static Register[][] RegisterTable { get; private set; } = new Register[0][];

        #endregion

        #region Fields

        private static KeyValuePair<Register, int>[] s_UnlockWrites = new KeyValuePair<Register, int>[0];
        private static KeyValuePair<Register, int>[] s_LockWrites = new KeyValuePair<Register, int>[0];
        private static int s_UnlockCount;

        #endregion

        #region Methods

        public static void Initialize(ExtUIData extUIData)
        {
            Slave slave = extUIData.DefaultSlave;

            RegisterTable = rows(extUIData, "MODEL_TABLE")
                .Select(_row => cells(_row).Select(_cell => ParseRegisterExpression(_cell.Value, slave)).ToArray())
                .ToArray();
            s_UnlockWrites = registerWrites(extUIData, "MODEL_UNLOCK", slave);
            s_LockWrites = registerWrites(extUIData, "MODEL_LOCK", slave);
            s_UnlockCount = 0;
        }

        /// <summary>
        /// Reads every register of the model tables from the device.
        /// </summary>
        public static void ReadRegisters()
        {
            foreach (Register register in RegisterTable.SelectMany(_table => _table))
                register.ReadDev();
        }

        /// <summary>
        /// Unlocks the model tables until the returned flag is disposed, which locks them again.
        /// Only the outermost of nested flags writes.
        /// </summary>
        public static DisposableFlag GetUnlockOneTimeFlag()
        {
            if (s_UnlockCount == 0)
                write(s_UnlockWrites);
            s_UnlockCount++;
            return new DisposableFlag(null, null, onUnlockFlagDisposed);
        }

        private static void onUnlockFlagDisposed(object sender, EventArgs e)
        {
            if (--s_UnlockCount == 0)
                write(s_LockWrites);
        }

        private static void write(IEnumerable<KeyValuePair<Register, int>> writes)
        {
            foreach (var registerWrite in writes)
                registerWrite.Key.WriteDev(registerWrite.Value);
        }

        private static IEnumerable<ExtUIDataItem> rows(ExtUIData extUIData, string key)
        {
            return extUIData.ContainsKey(key) ? extUIData[key] : new ExtUIDataItem[0];
        }

        /// <summary>
        /// A row's cells: its item, then the item's children.
        /// </summary>
        private static IEnumerable<ExtUIDataItem> cells(ExtUIDataItem row)
        {
            return new[] { row }.Concat(row.Children);
        }

        private static KeyValuePair<Register, int>[] registerWrites(ExtUIData extUIData, string key, Slave slave)
        {
            return rows(extUIData, key).SelectMany(cells)
                .Select(_cell => new KeyValuePair<Register, int>(ParseRegisterExpression(_cell.Name, slave), (int)_cell.Value.ConvertUnsigned()))
                .ToArray();
        }

        #endregion
    }
}
