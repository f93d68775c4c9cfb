/*
 * Pairs a column name with the sequence of strings in that column.
 */
using System.Collections.Generic;

namespace LorleFen.Spotlight.Reporting
{
    class SingleColumn
    {
        internal string ColumnName;
        internal IEnumerable<string> ColumnData;
    }
}
