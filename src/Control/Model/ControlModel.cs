/*
 * Reads one header-control definition row into typed values.
 */
using System.Data;

namespace Talsanix.Control.Model
{
    /// <summary>
    /// 表头控件定义
    /// </summary>
    public class ControlModel
    {
        public ControlModel(DataRow row)
        {
            FieldName = row["field_name"] + "";
            Caption = row["caption"] + "";
            int number;
            // A blank or non-numeric field_type leaves number at 0, which makes an ordinary text
            // field.
            int.TryParse(row["field_type"] + "", out number);
            FieldType = number;
            // Only the exact text "1" counts as true, so 1 gives true while 0 or null give false.
            IsSave = row["is_save"] + "" == "1";
            Required = row["required"] + "" == "1";
        }

        public string FieldName { get; }
        public string Caption { get; }
        /// <summary>
        /// 2:日期;99,100:非数据控件
        /// </summary>
        public int FieldType { get; }
        public bool IsSave { get; }
        public bool Required { get; }
    }
}
