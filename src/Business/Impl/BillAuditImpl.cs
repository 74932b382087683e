using System;
using System.Data;
using Talsanix.Model;

namespace Talsanix.Business.Impl
{
    public static class BillAuditImpl
    {
        public static DataRow GetBillFlowData(string moduleCode, string stepCode)
        {
            // Returns null when the module has no such step.
            return BaseImpl.FirstRow(BaseImpl.Query("select * from audit_step where module_code = @p0 and step_code = @p1", moduleCode, stepCode));
        }

        /// <summary>
        /// 单据表头字段
        /// </summary>
        public static DataTable GetBillInfoData(string moduleCode)
        {
            return BaseImpl.Query("select field_name as fieldName from control_location where module_code = @p0", moduleCode);
        }

        public static DataRow GetBillFlowStep(string moduleCode, string flowType, string stepCode)
        {
            return BaseImpl.FirstRow(BaseImpl.Query("select * from flow_step where module_code = @p0 and flow_type = @p1 and step_code = @p2", moduleCode, flowType, stepCode));
        }

        /// <summary>
        /// 当前可审核单据的操作员:流转中步骤的操作员及未确认的会签人
        /// </summary>
        public static DataRow GetOperators(string moduleCode, string billNo)
        {
            // concat_ws skips nulls, so the step operators appear only while bill_flow.state is 0,
            // and pending countersigners follow them. For example, operators "u1,u2" plus one
            // pending signer u3 give "u1,u2,u3". The returned row is null when the bill has no
            // flow record.
            return BaseImpl.FirstRow(BaseImpl.Query("select concat_ws(',', if(state = 0, operators, null), (select group_concat(user_name) from confirm_record where module_code = @p0 and bill_no = @p1 and kind = 'C' and state = 0)) as operators from bill_flow where module_code = @p0 and bill_no = @p1",
                moduleCode, billNo));
        }

        /// <summary>
        /// 会签状态,未确认或不存在时小于0
        /// </summary>
        public static int GetBillComfirm(string confirmId)
        {
            var state = BaseImpl.Scalar("select state from confirm_record where id = @p0 and kind = 'C'", confirmId);
            // Any state other than 1, and a missing record, both map to -1.
            return state != null && Convert.ToInt32(state) == 1 ? 1 : -1;
        }

        public static int ConfirmAudit(string userId, string remark, string confirmId)
        {
            // Only a still-pending countersign row (state 0) belonging to the user with this
            // user_id is changed. The affected row count is therefore 0 when the row is already
            // confirmed or the user is not that signer.
            return BaseImpl.Execute("update confirm_record c join sys_user u on u.user_name = c.user_name set c.state = 1, c.remark = @p1, c.oper_time = now() where c.id = @p2 and c.kind = 'C' and c.state = 0 and u.user_id = @p0",
                userId, remark, confirmId);
        }

        /// <summary>
        /// 推送到本步骤的待办
        /// </summary>
        public static DataRow GetPushedOpers(string billNo, string stepCode)
        {
            // Takes the newest open to-do for this bill and step, chosen by highest id.
            return BaseImpl.FirstRow(BaseImpl.Query("select id, menuname, operators from todo where bill_no = @p0 and step_code = @p1 and state = 0 order by id desc limit 1", billNo, stepCode));
        }

        /// <summary>
        /// 主表添加来源单号列
        /// </summary>
        public static void CreateSourceBillId(string masterTable)
        {
            // The column prefix comes from the table's first column, so po_ gives
            // po_source_billno. The statement changes nothing if that column already exists.
            BaseImpl.Execute("alter table " + masterTable + " add column if not exists " + BaseImpl.GetColumnPrefix(masterTable) + "source_billno varchar(50)");
        }

        /// <summary>
        /// 分单:插入新单表头,转移明细,记录来源并开始新单流程
        /// </summary>
        public static int SpliteBill(out string msg, string headerSql, string detailSql, string newBillNo, string moduleCode, string billNo)
        {
            msg = string.Empty;
            try
            {
                // The master table and key are read before the transaction starts, on their own
                // connection.
                var bill = new BillAuditModel(BillImpl.GetBillInfo(moduleCode));
                // Bound values are p0 new bill, p1 original bill, p2 module. The update stamps the
                // new header with the original number, and the insert copies the original bill's
                // flow rows under the new number. headerSql and detailSql receive the same three
                // values.
                BaseImpl.ExecuteTransaction(new[]
                {
                    headerSql,
                    detailSql,
                    "update " + bill.MasterTable + " set " + BaseImpl.GetColumnPrefix(bill.MasterTable) + "source_billno = @p1 where " + bill.PrimaryKey + " = @p0",
                    "insert into bill_flow (module_code, bill_no, flow_type, step_code, operators, maker, state) select module_code, @p0, flow_type, step_code, operators, maker, state from bill_flow where module_code = @p2 and bill_no = @p1"
                }, newBillNo, billNo, moduleCode);
                return 1;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                // Any failure, including a rolled-back transaction, is reported as -1 with the
                // exception message in msg.
                return -1;
            }
        }

        /// <summary>
        /// 当前步骤之前的步骤
        /// </summary>
        public static DataTable GetBackSteps(string moduleCode, string billNo, string stepCode)
        {
            // Returns the steps of the bill's flow type whose step_code compares below the current
            // one, with their names from audit_step.
            return BaseImpl.Query("select s.step_code, a.step_name from bill_flow b join flow_step s on s.module_code = b.module_code and s.flow_type = b.flow_type join audit_step a on a.module_code = s.module_code and a.step_code = s.step_code where b.module_code = @p0 and b.bill_no = @p1 and s.step_code < @p2 order by s.step_code",
                moduleCode, billNo, stepCode);
        }
    }
}
