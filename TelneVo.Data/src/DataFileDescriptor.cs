using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

using TelneVo.Library;

namespace TelneVo.Setup
{
    /// <summary>
    /// A program data file format. A data file is a list of named tables of text cells (see
    /// <see cref="DataLoad"/> for the tables a device needs). <see cref="Xls"/> is the editable
    /// workbook, one sheet per table; <see cref="EncZip2"/> is the released form, the tables
    /// zipped and AES-encrypted. Each format is told apart by the first bytes of its files.
    /// </summary>
    public abstract class DataFileDescriptor
    {
        #region Static Members

        public static readonly DataFileDescriptor Xls = new XlsDescriptor();
        public static readonly DataFileDescriptor EncZip2 = new EncZip2Descriptor();

        /// <summary>
        /// The format data files are written and edited in.
        /// </summary>
        public static DataFileDescriptor DefaultFrontEnd { get { return Xls; } }

        /// <summary>
        /// The format data files are released and published in.
        /// </summary>
        public static DataFileDescriptor DefaultBackEnd { get { return EncZip2; } }

        /// <summary>
        /// All formats, in the order of <see cref="FileFilters"/>.
        /// </summary>
        public static IEnumerable<DataFileDescriptor> AllDescriptors { get { return new[] { Xls, EncZip2 }; } }

        /// <summary>
        /// One file dialog filter per format, in the order of <see cref="AllDescriptors"/>.
        /// </summary>
        public static IEnumerable<string> FileFilters { get { return AllDescriptors.Select(_desc => _desc.FileFilter).ToArray(); } }

        /// <summary>
        /// Returns the format whose magic string leads the file, or null when none does or the
        /// file does not exist.
        /// </summary>
        public static DataFileDescriptor MatchFileHeader(string path)
        {
            if (!File.Exists(path)) return null;

            byte[] head = new byte[AllDescriptors.Max(_desc => _desc.m_Magic.Length)];
            int length;
            using (FileStream stream = File.OpenRead(path))
            {
                length = stream.Read(head, 0, head.Length);
            }
            return AllDescriptors.FirstOrDefault(_desc => _desc.m_Magic.Length <= length && head.Take(_desc.m_Magic.Length).SequenceEqual(_desc.m_Magic));
        }

        /// <summary>
        /// Returns the format named <paramref name="type"/> (case-insensitive), or null.
        /// </summary>
        public static DataFileDescriptor MatchType(string type)
        {
            return AllDescriptors.FirstOrDefault(_desc => _desc.Type.InsensitivelyEquals(type));
        }

        #endregion

        #region Fields

        private readonly byte[] m_Magic;
        private readonly string m_Description;

        #endregion

        #region Public Properties

        /// <summary>
        /// The format's name, as stored in the DataFileType option.
        /// </summary>
        public string Type { get; private set; }

        /// <summary>
        /// The file name extension with its dot, e.g. ".xls".
        /// </summary>
        public string Extension { get; private set; }

        public string FileFilter { get { return MyString.Format("{0} (*{1})|*{1}", m_Description, Extension); } }

        #endregion

        #region Constructors

        protected DataFileDescriptor(string type, string extension, string description, byte[] magic)
        {
            Type = type;
            Extension = extension;
            m_Description = description;
            m_Magic = magic;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The files of this format in <paramref name="directory"/>, by extension (any case) and
        /// magic string.
        /// </summary>
        public IEnumerable<string> EnumerateFiles(string directory)
        {
            return Directory.EnumerateFiles(directory)
                .Where(_file => Path.GetExtension(_file).InsensitivelyEquals(Extension) && MatchFileHeader(_file) == this);
        }

        /// <summary>
        /// The file name of this format for a name or path: "DIR/ABC.xls" gives "ABC.DAT" for
        /// <see cref="EncZip2"/>.
        /// </summary>
        public string DefaultFileName(string name)
        {
            return Path.GetFileNameWithoutExtension(name) + Extension;
        }

        public override string ToString()
        {
            return Type;
        }

        /// <summary>
        /// Reads all tables of the file, in file order. A file of another format throws
        /// <see cref="FormatException"/>.
        /// </summary>
        public DataTable[] ReadTables(string path)
        {
            if (MatchFileHeader(path) != this)
            {
                throw Exceptions.New<FormatException>("\"{0}\" is not a {1} data file.", path, Type);
            }//if

            using (FileStream stream = File.OpenRead(path))
            {
                return Read(stream);
            }//using
        }

        /// <summary>
        /// Writes <paramref name="tables"/> to <paramref name="path"/>, replacing the file.
        /// </summary>
        public void WriteTables(IEnumerable<DataTable> tables, string path)
        {
            using (FileStream stream = File.Create(path))
            {
                Write(tables, stream);
            }//using
        }

        #endregion

        #region Protected Methods

        protected abstract DataTable[] Read(Stream stream);

        protected abstract void Write(IEnumerable<DataTable> tables, Stream stream);

        /// <summary>
        /// A table of <paramref name="columns"/> text columns named A, B, C, ... like a sheet's.
        /// </summary>
        protected static DataTable NewTable(string name, int columns)
        {
            DataTable table = new DataTable(name);
            for (int i = 0; i < columns; i++)
            {
                table.Columns.Add(ColumnName(i), typeof(string));
            }//for
            return table;
        }

        protected static string ColumnName(int index)
        {
            string name = "";
            for (index++; index > 0; index = (index - 1) / 26)
            {
                name = (char)('A' + (index - 1) % 26) + name;
            }//for
            return name;
        }

        #endregion

        #region Formats

        /// <summary>
        /// Excel 97-2003 workbook (NPOI): one sheet per table, every cell read as its shown text.
        /// </summary>
        private class XlsDescriptor : DataFileDescriptor
        {
            public XlsDescriptor()
                : base("Xls", ".xls", "Excel 97-2003 Workbook", new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 })
            {
            }

            protected override DataTable[] Read(Stream stream)
            {
                IWorkbook workbook = new HSSFWorkbook(stream);
                IFormulaEvaluator evaluator = workbook.GetCreationHelper().CreateFormulaEvaluator();
                DataFormatter formatter = new DataFormatter(CultureInfo.InvariantCulture);
                List<DataTable> tables = new List<DataTable>();

                for (int i = 0; i < workbook.NumberOfSheets; i++)
                {
                    ISheet sheet = workbook.GetSheetAt(i);
                    IRow[] rows = Enumerable.Range(0, sheet.LastRowNum + 1).Select(_r => sheet.GetRow(_r)).ToArray();
                    // An empty sheet still has row 0 as its last row, with no cells.
                    int columns = rows.Max(_row => _row == null ? 0 : Math.Max((int)_row.LastCellNum, 0));
                    DataTable table = NewTable(sheet.SheetName, columns);

                    foreach (IRow row in rows)
                    {
                        DataRow dataRow = table.NewRow();
                        for (int c = 0; c < columns; c++)
                        {
                            ICell cell = row == null ? null : row.GetCell(c);
                            dataRow[c] = cell == null ? "" : formatter.FormatCellValue(cell, evaluator);
                        }//for
                        table.Rows.Add(dataRow);
                    }//foreach

                    // Blank rows at the end are no data.
                    while (table.Rows.Count > 0 && table.Rows[table.Rows.Count - 1].ItemArray.All(_cell => _cell.ToString().Length == 0))
                    {
                        table.Rows.RemoveAt(table.Rows.Count - 1);
                    }//while

                    tables.Add(table);
                }//for

                return tables.ToArray();
            }

            protected override void Write(IEnumerable<DataTable> tables, Stream stream)
            {
                HSSFWorkbook workbook = new HSSFWorkbook();

                foreach (DataTable table in tables)
                {
                    ISheet sheet = workbook.CreateSheet(table.TableName);
                    for (int r = 0; r < table.Rows.Count; r++)
                    {
                        IRow row = sheet.CreateRow(r);
                        for (int c = 0; c < table.Columns.Count; c++)
                        {
                            string text = table.Rows[r][c].ToString();
                            if (text.Length > 0)
                            {
                                row.CreateCell(c, CellType.String).SetCellValue(text);
                            }//if
                        }//for
                    }//for
                }//foreach

                workbook.Write(stream);
            }
        }

        /// <summary>
        /// Released form: a magic string, then a zip archive of one XML entry per table, in table
        /// order, encrypted with <see cref="StreamExtension.Encrypt"/>.
        /// </summary>
        private class EncZip2Descriptor : DataFileDescriptor
        {
            private const string CryptionKey = "TelneVo.Setup.EncZip2";

            public EncZip2Descriptor()
                : base("EncZip2", ".DAT", "Encrypted Data File", Encoding.ASCII.GetBytes("TELNEVO ENCZIP2\n"))
            {
            }

            protected override DataTable[] Read(Stream stream)
            {
                stream.Seek(m_Magic.Length, SeekOrigin.Begin);
                List<DataTable> tables = new List<DataTable>();

                using (MemoryStream zip = stream.Decrypt(CryptionKey))
                using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        DataTable table = new DataTable();
                        using (Stream entryStream = entry.Open())
                        {
                            table.ReadXml(entryStream);
                        }//using
                        tables.Add(table);
                    }//foreach
                }//using

                return tables.ToArray();
            }

            protected override void Write(IEnumerable<DataTable> tables, Stream stream)
            {
                using (MemoryStream zip = new MemoryStream())
                {
                    using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
                    {
                        foreach (DataTable table in tables)
                        {
                            using (Stream entryStream = archive.CreateEntry(table.TableName).Open())
                            {
                                table.WriteXml(entryStream, XmlWriteMode.WriteSchema);
                            }//using
                        }//foreach
                    }//using

                    zip.Position = 0;
                    stream.Write(m_Magic, 0, m_Magic.Length);
                    zip.Encrypt(CryptionKey).CopyTo(stream);
                }//using
            }
        }

        #endregion
    }
}
