// Opens a program data file and hands its tables to the register model (ProgramData.Importing).
//
// A data file is a list of named tables (one sheet each in the Xls form):
//   HEADER                 the header: column 0 key, column 1 value (ProgramData.HeaderData);
//                          its SLAVE rows describe the slaves.
//   <SLAVE>.REGISTERS      a slave's registers, and
//   <SLAVE>.DESCRIPTIONS   its bit fields: the first row names the columns
//                          (ProgramData.Importing.cs has their layout). <SLAVE> is the slave's
//                          NAME or ID.
//   <SLAVE>.UIDATA         UI data of a slave, found by FindUIData("<SLAVE>.UIDATA").
//   BATCHCMD...            one batch command each (BatchCmd: SCRIPT and LINE rows).
//   @ID                    ext UI data of the panel ID (UIData.cs has the layout).
//   any other name         UI data, its name the ID FindUIData looks for.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

using TelneVo.Data;
using TelneVo.Library;
using static TelneVo.Data.ProgramData;

namespace TelneVo.Setup
{
    /// <summary>
    /// The program data loader: reads a data file's tables (<see cref="OpenDataFile"/>), gives
    /// them to the register model slave by slave as MainForm loads, and converts and copies data
    /// files between the formats of <see cref="DataFileDescriptor"/>.
    /// </summary>
    public class DataLoad : IDisposable
    {
        #region Constants

        public const string HeaderTableName = "HEADER";
        public const string RegistersTableSuffix = ".REGISTERS";
        public const string DescriptionsTableSuffix = ".DESCRIPTIONS";
        public const string SlaveUIDataTableSuffix = ".UIDATA";
        public const string BatchCmdTablePrefix = "BATCHCMD";
        public const string ExtUIDataTablePrefix = "@";

        #endregion

        #region Fields

        private DataTable[] m_Tables = new DataTable[0];
        private string[] m_SlaveNames = new string[0];

        #endregion

        #region Public Properties

        /// <summary>
        /// The header table of the open file; null while no file is open.
        /// </summary>
        public DataTable HeaderTable { get; private set; }

        public IEnumerable<DataTable> BatchCmdTables
        {
            get { return m_Tables.Where(_table => _table.TableName.InsensitivelyPrefixed(BatchCmdTablePrefix)).ToArray(); }
        }

        public IEnumerable<DataTable> ExtUIDataTables
        {
            get { return m_Tables.Where(_table => _table.TableName.StartsWith(ExtUIDataTablePrefix)).ToArray(); }
        }

        /// <summary>
        /// The tables that are none of the others.
        /// </summary>
        public IEnumerable<DataTable> UIDataTables
        {
            get
            {
                return m_Tables.Except(new[] { HeaderTable }).Except(BatchCmdTables).Except(ExtUIDataTables)
                    .Where(_table => !isSlaveTable(_table.TableName)).ToArray();
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Reads every table of the file at <paramref name="path"/>, of format
        /// <paramref name="descriptor"/>. A file without a header table throws
        /// <see cref="FormatException"/>.
        /// </summary>
        public void OpenDataFile(DataFileDescriptor descriptor, string path)
        {
            DataTable[] tables = descriptor.ReadTables(path);
            DataTable header = findHeaderTable(tables);
            if (header == null)
            {
                throw Exceptions.New<FormatException>("Header table \"{0}\" was not found in \"{1}\".", HeaderTableName, path);
            }//if

            m_Tables = tables;
            HeaderTable = header;
            m_SlaveNames = new HeaderData(header).SlaveDescriptions.Select(_description => Importing.CreateSlave(_description))
                .SelectMany(_slave => new[] { _slave.Name, _slave.ID }).ToArray();
        }

        public IEnumerable<Slave> CreateSlaves(IEnumerable<string> slaveDescriptions)
        {
            return slaveDescriptions.Select(_description => Importing.CreateSlave(_description)).ToArray();
        }

        public void ImportRegisters(Slave slave)
        {
            DataTable table = findSlaveTable(slave, RegistersTableSuffix);
            if (table != null) Importing.ImportRegisters(slave, namedColumns(table));
        }

        public void ImportRegisterDescriptions(Slave slave)
        {
            DataTable table = findSlaveTable(slave, DescriptionsTableSuffix);
            // Registers without descriptions still get their one spanning bit.
            Importing.ImportRegisterDescriptions(slave, table == null ? new DataTable() : namedColumns(table));
        }

        public void ImportUIData(Slave slave)
        {
            DataTable table = findSlaveTable(slave, SlaveUIDataTableSuffix);
            if (table != null) ProgramData.Current.ImportUIData(new[] { table });
        }

        public void RemoveDeprecated(Slave slave)
        {
            Importing.RemoveDeprecated(slave);
        }

        public void Dispose()
        {
            m_Tables = new DataTable[0];
            m_SlaveNames = new string[0];
            HeaderTable = null;
        }

        #endregion

        #region Public Static Methods

        /// <summary>
        /// The header table of a data file; a file without one throws <see cref="FormatException"/>.
        /// </summary>
        public static DataTable GetHeaderTable(DataFileDescriptor descriptor, string path)
        {
            using (DataLoad loader = new DataLoad())
            {
                loader.OpenDataFile(descriptor, path);
                return loader.HeaderTable;
            }//using
        }

        /// <summary>
        /// True when the file, read as <paramref name="descriptor"/>, has a header table; false for
        /// no descriptor.
        /// </summary>
        public static bool ContainsHeaderTable(DataFileDescriptor descriptor, string path)
        {
            return descriptor != null && findHeaderTable(descriptor.ReadTables(path)) != null;
        }

        public static void Convert(DataFileDescriptor sourceDescriptor, string sourcePath, DataFileDescriptor targetDescriptor, string targetDirectory)
        {
            string[] inputFiles, outputFiles;
            Convert(sourceDescriptor, sourcePath, targetDescriptor, targetDirectory, out inputFiles, out outputFiles);
        }

        /// <summary>
        /// Writes the tables of <paramref name="sourcePath"/> in the target format into
        /// <paramref name="targetDirectory"/>, named by <see cref="DataFileDescriptor.DefaultFileName"/>.
        /// <paramref name="inputFiles"/> lists the other files the source included (none: a data
        /// file is whole), <paramref name="outputFiles"/> the files written.
        /// </summary>
        public static void Convert(DataFileDescriptor sourceDescriptor, string sourcePath, DataFileDescriptor targetDescriptor, string targetDirectory, out string[] inputFiles, out string[] outputFiles)
        {
            DataTable[] tables = sourceDescriptor.ReadTables(sourcePath);
            string targetPath = Path.Combine(targetDirectory, targetDescriptor.DefaultFileName(sourcePath));
            targetDescriptor.WriteTables(tables, targetPath);

            inputFiles = new string[0];
            outputFiles = new[] { targetPath };
        }

        /// <summary>
        /// Copies a data file of format <paramref name="descriptor"/> through its tables.
        /// </summary>
        public static void Copy(DataFileDescriptor descriptor, string sourcePath, string targetPath)
        {
            descriptor.WriteTables(descriptor.ReadTables(sourcePath), targetPath);
        }

        #endregion

        #region Private Methods

        private static DataTable findHeaderTable(IEnumerable<DataTable> tables)
        {
            return tables.FirstOrDefault(_table => _table.TableName.InsensitivelyEquals(HeaderTableName));
        }

        private bool isSlaveTable(string tableName)
        {
            return new[] { RegistersTableSuffix, DescriptionsTableSuffix, SlaveUIDataTableSuffix }
                .Any(_suffix => m_SlaveNames.Any(_name => tableName.InsensitivelyEquals(_name + _suffix)));
        }

        private DataTable findSlaveTable(Slave slave, string suffix)
        {
            return m_Tables.FirstOrDefault(_table =>
                _table.TableName.InsensitivelyEquals(slave.Name + suffix) || _table.TableName.InsensitivelyEquals(slave.ID + suffix));
        }

        /// <summary>
        /// The table with its first row as the column names.
        /// </summary>
        private static DataTable namedColumns(DataTable table)
        {
            DataTable result = new DataTable(table.TableName);
            if (table.Rows.Count == 0) return result;

            foreach (object name in table.Rows[0].ItemArray)
            {
                string columnName = name.ToString().Trim();
                // Blank or repeated titles get the sheet's column name, so no column is lost.
                if (columnName.IsNotMeaningful() || result.Columns.Contains(columnName)) columnName = table.Columns[result.Columns.Count].ColumnName + "#";
                result.Columns.Add(columnName, typeof(string));
            }//foreach
            foreach (DataRow row in table.Rows.Cast<DataRow>().Skip(1))
            {
                result.Rows.Add(row.ItemArray);
            }//foreach
            return result;
        }

        #endregion
    }
}
