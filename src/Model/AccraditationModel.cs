/*
 * Reads an audit step row and a step permission row into objects. Every column is read as text by
 * concatenating it with an empty string, so DBNull becomes empty text. Numeric columns go through
 * int.TryParse, so empty, non-numeric or out-of-range values become 0 instead of throwing. A
 * column that is missing from the table still throws.
 */
using System.Data;

namespace Talsanix.Model
{
    /// <summary>
    /// 审核步骤结构
    /// </summary>
    public class AccraditationModel
    {
        public AccraditationModel(DataRow row)
        {
            CurstepName = row["step_name"] + "";
            StepApplyText = row["apply_text"] + "";
            StepBackText = row["back_text"] + "";
            StepCloseText = row["close_text"] + "";
            int divide;
            // For example, "2" gives 2, while "" or "x" leaves divide at 0.
            int.TryParse(row["step_divide"] + "", out divide);
            StepDivide = divide;
            DetailModifyFields = row["detail_modify_fields"] + "";
            BillModifyFields = row["bill_modify_fields"] + "";
            BillGridMenuFlag = row["bill_grid_menu_flag"] + "";
            SuggestionSql = row["suggestion_sql"] + "";
            StepCloseTip = row["step_close_tip"] + "";
        }

        public string CurstepName { get; }
        public string StepApplyText { get; }
        public string StepBackText { get; }
        public string StepCloseText { get; }
        public int StepDivide { get; }
        /// <summary>
        /// This is the only property that can be replaced after construction.
        /// </summary>
        public string DetailModifyFields { get; set; }
        public string BillModifyFields { get; }
        public string BillGridMenuFlag { get; }
        public string SuggestionSql { get; }
        public string StepCloseTip { get; }
    }

    /// <summary>
    /// 单据步骤权限
    /// </summary>
    public class FlowTypeStepModel
    {
        public FlowTypeStepModel(DataRow row)
        {
            OperUser = row["oper_user"] + "";
            RemindSelect = row["remind_select"] + "";
            int closed;
            // StepClosed is 1 only when step_closed parses as the integer 1. For example, "1.0"
            // fails TryParse and gives 0.
            int.TryParse(row["step_closed"] + "", out closed);
            StepClosed = closed;
        }

        public string OperUser { get; }
        /// <summary>
        /// "1":弹出提醒操作员选择窗口
        /// </summary>
        public string RemindSelect { get; }
        /// <summary>
        /// 1:可关闭
        /// </summary>
        public int StepClosed { get; }
    }
}
