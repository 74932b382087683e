/*
 * Builds a copy of a table with the same schema, holding only the rows not marked Deleted.
 */
using System.Data;

namespace Talsanix.Data
{
    public static class DataTableExtend
    {
        /// <summary>
        /// 去掉已删除的行
        /// </summary>
        public static DataTable TrimDeleteRows(DataTable table)
        {
            var result = table.Clone();
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                    result.ImportRow(row);
            }
            return result;
        }
    }
}
