/*
 * Small models and constants for detail and attachment grids. They cover a tab's caption, query,
 * column layout, layout key and editability; a bill's status and its print and collect marks read
 * from prefixed columns; module types and layout key prefixes; and singletons for the user and
 * configuration.
 */
using System.Data;

namespace Talsanix.Model
{
    /// <summary>
    /// 附件Tab
    /// </summary>
    public class GridDetailModel
    {
        public GridDetailModel(DataRow row, DataTable columns, string customKey, bool editable)
        {
            Caption = row["caption"] + "";
            DetailSql = row["detail_sql"] + "";
            Columns = columns;
            CustomKey = customKey;
            Editable = editable;
        }

        public string Caption { get; }
        public string DetailSql { get; }
        public DataTable Columns { get; }
        public string CustomKey { get; }
        public bool Editable { get; }
    }

    /// <summary>
    /// 单据状态及水印
    /// </summary>
    public class WaterMark
    {
        public WaterMark(string prefix, DataRow row)
        {
            // Each column name is the prefix plus a fixed suffix. For example, prefix "m_" reads
            // m_status, m_print and m_collect.
            Text = Read(row, prefix + "status");
            Print = Read(row, prefix + "print");
            Collect = Read(row, prefix + "collect");
        }

        public string Text { get; }
        public string Print { get; }
        public string Collect { get; }

        private static string Read(DataRow row, string column)
        {
            // A missing column gives empty text instead of throwing, so tables without these
            // columns still work.
            return row.Table.Columns.Contains(column) ? row[column] + "" : "";
        }
    }

    public enum ModuleType
    {
        AuditAccrad,
        BillDetailGrid
    }

    /// <summary>
    /// 表格布局键前缀
    /// </summary>
    public static class GridCustomColumnStruct
    {
        public const string AuditPopupAttachGridView = "audit_attach_";
        public const string AuditPopupDetailGridView = "audit_detail_";
    }

    /// <summary>
    /// 登录用户(由主程序设置)
    /// </summary>
    public class ERPInfo
    {
        /// <summary>
        /// One shared instance, created with the class. Its properties stay null until they are
        /// set.
        /// </summary>
        public static ERPInfo Instance { get; } = new ERPInfo();
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// 系统参数
    /// </summary>
    public class SystemInfo
    {
        public static SystemInfo Instance { get; } = new SystemInfo();
        /// <summary>
        /// "1":附件以网页查看
        /// </summary>
        public string BsAttachFlag { get; set; } = System.Configuration.ConfigurationManager.AppSettings["BsAttachFlag"] ?? "0";
    }

    public static class ModuleArgs
    {
        /// <summary>
        /// FormText~UserId~UserName~Privilege~ModuleCode
        /// </summary>
        public const string DefaultArgs = "{0}~{1}~{2}~{3}~{4}";
    }
}
