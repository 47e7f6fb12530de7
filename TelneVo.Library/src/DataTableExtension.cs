using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace TelneVo.Library
{
    public static partial class DataTableExtension
    {
        /// <summary>
        /// Gets all column names from a DataTable instance
        /// </summary>
        public static IEnumerable<string> ColumnNames(this DataTable source)
        {
            // Names are yielded lazily and in column order.
            foreach (var column in source.Columns.Cast<DataColumn>().Select(_column => _column.ColumnName))
                yield return column;
        }

        /// <summary>
        /// Copies rows from the merging table and insert them to the index in the source table
        /// ColumnNames: Both DataTable's column names will be merged by using the case-insensitive comparer
        ///              Only the rows with the same column name as the source table will be merged
        ///              If unmergeable data exists, they will be ignored
        /// </summary>
        public static void MergeAt(this DataTable source, int index, DataTable merging)
        {
            // The shared names are materialized once, before any row is inserted into source.
            var _collConjName = ColumnNames(source).InsensitivelyIntersect(ColumnNames(merging)).ToArray();

            foreach (DataRow mergingRow in merging.Rows)
            {
                var newRow = source.NewRow();
                // Columns only in source keep their default values, and columns only in merging
                // are dropped.
                foreach (var col in _collConjName) newRow[col] = mergingRow[col];
                // The post-increment keeps merged rows in their original order: three rows merged
                // at 2 land at positions 2, 3 and 4.
                source.Rows.InsertAt(newRow, index++);
            }
        }
    }

    public static partial class DataTableExtension
    {
        /// <summary>
        /// The pattern is matched as a regular expression against TableName. Filtering is lazy.
        /// </summary>
        public static IEnumerable<DataTable> FilterByNamePattern(this IEnumerable<DataTable> sources, string pattern, bool ignoreCase = false)
            { return sources.Where(_source => _source.TableName.RegexMatchSuccess(pattern, ignoreCase)); }


        /// <summary>
        /// Splits the data rows in a data table into the multiple sub groups by using a target key
        /// </summary>
        /// <param name="keySelector">The target key information from a data row to group upon</param>
        /// <returns>IGrouping instances (the Key property indicates a key information used for grouping)</returns>
        public static IGrouping<TKey, DataRow>[] GroupRowsBy<TKey>(this DataTable source, Func<DataRow, TKey> keySelector)
            { return source.Rows.Cast<DataRow>().GroupRowsBy(keySelector); }

        /// <summary>
        /// Splits the data rows in a sequence into the multiple sub groups by using a target key
        /// </summary>
        /// <param name="keySelector">The target key information from a data row to group upon</param>
        /// <returns>IGrouping instances (the Key property indicates a key information used for grouping)</returns>
        public static IGrouping<TKey, DataRow>[] GroupRowsBy<TKey>(this IEnumerable<DataRow> sources, Func<DataRow, TKey> keySelector)
            { return sources.GroupBy(keySelector).ToArray(); }
    }
}
