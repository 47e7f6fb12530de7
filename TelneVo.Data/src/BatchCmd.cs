/*
 * Builds a named batch command from a DataTable whose rows are tagged in the first column: header
 * rows set the name, description and visibility, and line rows each append one command line. Rows
 * with any other tag are skipped, and Text joins the collected lines back together, one per line.
 */
using System;
using System.Collections.Generic;
using System.Text;

using TelneVo.Library;
using System.Data;

#pragma warning disable 0649 /// Ignore warnings like "CS0649: Field '...' is never assigned to, and will always have its default value null"
namespace TelneVo.Data
{
    public class BatchCmd : IHideable, INameable
    {
        public string Name { get; private set; }
        public bool Secret { get; private set; }
        public string Description { get; private set; }

        public string Text
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLineRange(m_Lines);
                return sb.ToString();
            }
        }

        public BatchCmd(DataTable dataTable)
        {
            foreach (DataRow row in dataTable.Rows)
            {
                // The tag match ignores case, and each header row overwrites the values set by an
                // earlier one.
                if (row[0].ToString().InsensitivelyEquals("SCRIPT")) parseHeaderRow(row);
                else if (row[0].ToString().InsensitivelyEquals("LINE")) parseLineRow(row);
            }
        }

        public override string ToString()
        {
            return Name;
        }


        void parseHeaderRow(DataRow dataRow)
        {
            Dictionary<String, String> dic = dataRow[1].ToString().CommaedToDictionary();
            Name = dic.ContainsKey("NAME") ? dic["NAME"] : "";
            Description = dic.ContainsKey("DESCRIPTION") ? dic["DESCRIPTION"] : "";
            // Secret is the inverse of PUBLIC; without a PUBLIC entry the command is not secret.
            Secret = dic.ContainsKey("PUBLIC") ? !dic["PUBLIC"].StringToBool(false) : false ;
        }

        void parseLineRow(DataRow dataRow)
        {
            // A row with only the tag column still adds an empty line.
            String line = dataRow.ItemArray.Length > 1 ? dataRow[1].ToString() : "" ;
            // Newlines become spaces, so each row stays a single line in Text.
            m_Lines.Add(line.ReplaceNewLine(' ').Trim().VerbatimToRegular());
        }

        List<String> m_Lines = new List<string>();

    }
}
#pragma warning restore
