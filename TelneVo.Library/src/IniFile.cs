// An INI file: "KEY = VALUE" lines, optionally under "[SECTION]" headings that only group them;
// blank lines and lines starting with ';' or '#' are skipped. Keys are case-insensitive and may
// appear only once. What the items mean is up to the parts of the class that use them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TelneVo.Library
{
    public partial class IniFile
    {
        #region Properties

        public string FilePath { get; private set; }

        #endregion

        #region Fields

        private class Item
        {
            public string Key;
            public string Value;
            public int LineNumber;
        }

        /// <summary>
        /// The items in file order.
        /// </summary>
        private readonly List<Item> m_Items = new List<Item>();

        #endregion

        #region Constructors

        /// <summary>
        /// Reads the file; throws FormatException, naming the line, when a line is none of the
        /// above or repeats a key.
        /// </summary>
        public IniFile(string path)
        {
            FilePath = Path.GetFullPath(path);

            string[] lines = File.ReadAllLines(FilePath);
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("#"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                    continue;

                int equal = line.IndexOf('=');
                string key = equal > 0 ? line.Substring(0, equal).Trim() : "";
                if (key.Length == 0)
                    throw Exceptions.New<FormatException>("{0}, line {1}: \"{2}\" is not KEY = VALUE.", Path.GetFileName(FilePath), i + 1, line);
                if (m_Items.Any(_item => _item.Key.InsensitivelyEquals(key)))
                    throw Exceptions.New<FormatException>("{0}, line {1}: {2} is given again.", Path.GetFileName(FilePath), i + 1, key);

                m_Items.Add(new Item { Key = key, Value = line.Substring(equal + 1).Trim(), LineNumber = i + 1 });
            }
        }

        #endregion
    }
}
