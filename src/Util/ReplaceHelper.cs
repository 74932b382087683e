/*
 * Fills [name] placeholders, either for one name or for every column of a data row. It can then
 * evaluate the result as a DataTable expression, where empty or whitespace text counts as true.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;

namespace Talsanix.Util
{
    /// <summary>
    /// 替换SQL及条件中的[参数]
    /// </summary>
    public static class ReplaceHelper
    {
        /// <summary>
        /// 以值替换[name](不区分大小写)
        /// </summary>
        public static string ReplaceParam(string text, string name, string value)
        {
            // Escaping makes the brackets match literally. Doubling $ stops Regex.Replace from
            // reading the value as a group reference, so the value "$1" is inserted as "$1".
            return Regex.Replace(text, Regex.Escape("[" + name + "]"), value.Replace("$", "$$"), RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// 以行的各列值替换[列名]
        /// </summary>
        public static string ReplaceRowParam(DataRow row, string text)
        {
            if (row == null || string.IsNullOrEmpty(text)) return text;
            foreach (DataColumn column in row.Table.Columns)
            {
                // Columns are replaced in table order, so a value that itself contains a later
                // column's [name] gets replaced again.
                text = ReplaceParam(text, column.ColumnName, row[column] + "");
            }
            return text;
        }

        /// <summary>
        /// 以单据号替换[billno]
        /// </summary>
        public static string ReplaceParamToValue(string sql, string value)
        {
            return ReplaceParam(sql, "billno", value);
        }

        /// <summary>
        /// 计算条件,空条件为真
        /// </summary>
        public static bool EvalCond(string cond)
        {
            if (string.IsNullOrWhiteSpace(cond)) return true;
            // Compute evaluates expressions such as "1 = 1" and returns a Boolean. A text result
            // other than "True" or "False" makes ToBoolean throw.
            return Convert.ToBoolean(new DataTable().Compute(cond, ""));
        }

        public static bool ReplaceRowParamCond(DataRow row, string cond)
        {
            return EvalCond(ReplaceRowParam(row, cond));
        }
    }
}
