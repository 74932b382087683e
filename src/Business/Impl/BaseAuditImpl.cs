/*
 * Read-only queries behind the audit screen, plus the call that runs an audit procedure. Grid
 * layouts come from grid_column rows keyed by a grid name. The record grids read flow rows, remind
 * rows (kind 'R') and countersign rows (kind 'C') for one bill. Audit passes twelve positional
 * values to a named stored procedure, and BaseModuleImpl reads per-module menu, layout and
 * row-colour settings. Every method goes through BaseImpl, so each call opens its own connection
 * and binds values as @p0, @p1 and so on.
 */
using System.Data;
using Talsanix.Model;

namespace Talsanix.Business.Impl
{
    public static class BaseAuditImpl
    {
        /// <summary>
        /// 表格列定义(fieldname,caption,width)
        /// </summary>
        public static DataTable GetColumns(string gridKey)
        {
            // Rows come back in seq order, which is the order in which
            // GridControlEx.SetEditColumns adds the columns.
            return BaseImpl.Query("select fieldname, caption, width from grid_column where grid_key = @p0 order by seq", gridKey);
        }

        /// <summary>
        /// This and the next two wrappers only fix the grid key, so each key must match a grid_key
        /// value in grid_column.
        /// </summary>
        public static DataTable GetFlowRecordColumn()
        {
            return GetColumns("flow_record");
        }

        public static DataTable GetRemindColumn()
        {
            return GetColumns("remind_record");
        }

        public static DataTable GetSignRecordCoulumn()
        {
            return GetColumns("sign_record");
        }

        public static DataTable GetFlowRecordData(string table, string billNo)
        {
            // The table name is spliced into the SQL text while the bill number is bound as @p0;
            // rows are ordered by id.
            return BaseImpl.Query("select * from " + table + " where bill_no = @p0 order by id", billNo);
        }

        public static DataTable GetRemindinRecord(string stepTable, string confirmTable, string billNo, string moduleCode)
        {
            // The left join keeps a remind record even when no step row matches its module and
            // step, in which case step_name is null.
            return BaseImpl.Query("select s.step_name, c.user_name, c.request_user, c.oper_time from " + confirmTable + " c left join " + stepTable
                + " s on s.module_code = c.module_code and s.step_code = c.step_code where c.bill_no = @p0 and c.module_code = @p1 and c.kind = 'R' order by c.id", billNo, moduleCode);
        }

        public static DataTable GetSignRecord(string confirmTable, string billNo, string moduleCode)
        {
            // A state of 1 is shown as confirmed, and every other value, including null, as
            // unconfirmed.
            return BaseImpl.Query("select user_name, request_user, case state when 1 then '已确认' else '未确认' end as state, remark, oper_time from " + confirmTable
                + " where bill_no = @p0 and module_code = @p1 and kind = 'C' order by id", billNo, moduleCode);
        }

        public static DataTable GetAttachTabs(string moduleCode, string stepCode)
        {
            // detail_sql is returned as stored, and form_key is aliased to formKey so callers read
            // it by that name.
            return BaseImpl.Query("select form_key as formKey, caption, detail_sql from attach_tab where module_code = @p0 and step_code = @p1 order by form_key", moduleCode, stepCode);
        }

        public static DataTable GetBottomBasicInformation(string formKey)
        {
            return GetColumns(formKey);
        }

        public static DataRow GetCurrentFlowRowData(string masterTable, string primaryKey, string billNo)
        {
            // Returns null through FirstRow when no master row has that key.
            return BaseImpl.FirstRow(BaseImpl.Query("select * from " + masterTable + " where " + primaryKey + " = @p0", billNo));
        }

        /// <summary>
        /// 执行审核存储过程,返回"1"或不能执行的原因
        /// </summary>
        public static string Audit(DynamicPubAccraditionPopModel model, string stepCode, string billNo, string extend, string procName, string flag,
            string remindSelect, string remark, string remindOpers, string confirmOpers, bool isForce, int backStep)
        {
            // Values bind in this order: p0 module, p1 step, p2 bill, p3 extend, p4 flag, p5
            // remind choice, p6 remark, p7 remind users, p8 countersign users, p9 force as 1 or 0,
            // p10 back step, p11 user name. The procedure's parameter list must follow the same
            // order. A null result becomes an empty string.
            return BaseImpl.Scalar("call " + procName + "(@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)",
                model.ModuleCode, stepCode, billNo, extend, flag, remindSelect, remark, remindOpers, confirmOpers, isForce ? 1 : 0, backStep, model.UserName) + "";
        }
    }

    public static class BaseModuleImpl
    {
        public static DataTable GetBaseGridRightMenus(string code, ModuleType moduleType)
        {
            // moduleType is bound as its string form, so module_type must hold that text.
            return BaseImpl.Query("select menuname, menu_sql from grid_menu where menu_code = @p0 and module_type = @p1 order by seq", code, moduleType + "");
        }

        public static DataTable GetControlLocation(string formKey, string moduleCode)
        {
            return BaseImpl.Query("select * from control_location where form_key = @p0 and module_code = @p1 order by seq", formKey, moduleCode);
        }

        public static DataTable GetBaseGridRowColors(string key)
        {
            // Each cond is later evaluated against every grid row by
            // GridControlEx.SetGridRowColors.
            return BaseImpl.Query("select cond, color from grid_row_color where grid_key = @p0", key);
        }
    }
}
