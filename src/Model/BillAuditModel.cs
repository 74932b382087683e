/*
 * Turns one bill definition row into a BillAuditModel, and names the fixed flow tables and stored
 * procedure. Each column is read as text by concatenating it with an empty string, so DBNull
 * becomes empty text. Every listed column must exist in the row's table, or the indexer throws.
 * MasterPreFix is not read from the row and stays null until a caller sets it.
 */
using System.Data;

namespace Talsanix.Model
{
    /// <summary>
    /// 单据结构
    /// </summary>
    public class BillAuditModel
    {
        public BillAuditModel(DataRow row)
        {
            AuditLoadDetailFlag = row["audit_load_detail_flag"] + "";
            MasterTable = row["master_table"] + "";
            // One variable serves three parses. TryParse writes it every time, including 0 on
            // failure, so a bad panel_width gives 0 rather than reusing the dir_id value.
            int number;
            int.TryParse(row["dir_id"] + "", out number);
            DirId = number;
            FormKey = row["form_key"] + "";
            int.TryParse(row["panel_width"] + "", out number);
            PanelWidth = number;
            int.TryParse(row["parent_height"] + "", out number);
            ParentHeight = number;
            DetailSql = row["detail_sql"] + "";
            UpdateDetailCond = row["update_detail_cond"] + "";
            PrintFile = row["print_file"] + "";
            MasterSql = row["master_sql"] + "";
            PrintCond = row["print_cond"] + "";
            PrintSql = row["print_sql"] + "";
            PrintSql1 = row["print_sql1"] + "";
            PrintSql2 = row["print_sql2"] + "";
            PrintFileType = row["print_file_type"] + "";
            PrimaryKey = row["primary_key"] + "";
            BillType = row["bill_type"] + "";
            BackSelected = row["back_selected"] + "";
            BillSeq = row["bill_seq"] + "";
            DetailTable = row["detail_table"] + "";
            // Concatenation binds before ==, so the column's text is compared. Only the exact text
            // "1" is true; "true", " 1" and DBNull all give false.
            SaveNullDetail = row["save_null_detail"] + "" == "1";
            NewVer = row["new_ver"] + "";
        }

        public string AuditLoadDetailFlag { get; }
        public string MasterTable { get; }
        public string MasterPreFix { get; set; }
        public int DirId { get; }
        public string FormKey { get; }
        public int PanelWidth { get; }
        public int ParentHeight { get; }
        public string DetailSql { get; }
        public string UpdateDetailCond { get; }
        /// <summary>
        /// 打印文件,以"|"分隔
        /// </summary>
        public string PrintFile { get; }
        public string MasterSql { get; }
        public string PrintCond { get; }
        public string PrintSql { get; }
        public string PrintSql1 { get; }
        public string PrintSql2 { get; }
        public string PrintFileType { get; }
        public string PrimaryKey { get; }
        /// <summary>
        /// 流程类型字段
        /// </summary>
        public string BillType { get; }
        /// <summary>
        /// "0":不选择返退步骤,退回上一步
        /// </summary>
        public string BackSelected { get; }
        public string BillSeq { get; }
        public string DetailTable { get; }
        public bool SaveNullDetail { get; }
        public string NewVer { get; }
    }

    /// <summary>
    /// 审核通用模型(流程系统表及存储过程)
    /// </summary>
    public class BillAuditCommonModel
    {
        /// <summary>
        /// These names are fixed. Every instance returns the same four values.
        /// </summary>
        public string SystemTabFlowStep { get; } = "flow_record";
        public string FlowStepTable { get; } = "audit_step";
        public string ComfrimTable { get; } = "confirm_record";
        public string ProcedureName { get; } = "p_BillAudit";
    }
}
