/*
 * Moves notifications forward after an audit step. The constructor captures the bill, the step
 * just handled and the to-do that brought the bill there. Push_Bill_Oper_Message closes that
 * to-do, finds the bill's active flow row, and raises a new to-do plus one message per operator of
 * that step.
 */
using System.Data;
using Talsanix.Business.Impl;

namespace Talsanix.Business
{
    /// <summary>
    /// 审核后推送消息及邮件待办
    /// </summary>
    public class PushHelper
    {
        private readonly string _billNo;
        private readonly string _stepCode;
        private readonly string _moduleCode;
        private readonly string _beforeUsers;
        private readonly string _beforeMenuName;
        private readonly int _beforeId;

        public PushHelper(string billNo, string stepCode, string moduleCode, string beforeUsers, string beforeMenuName, int beforeId)
        {
            _billNo = billNo;
            _stepCode = stepCode;
            _moduleCode = moduleCode;
            _beforeUsers = beforeUsers;
            _beforeMenuName = beforeMenuName;
            _beforeId = beforeId;
        }

        /// <summary>
        /// 结束原待办,给新步骤的操作员发消息及待办
        /// </summary>
        public void Push_Bill_Oper_Message()
        {
            // The old to-do is closed first, so it is closed even when no active step follows.
            BaseImpl.Execute("update todo set state = 1 where id = @p0", _beforeId);
            var flow = BaseImpl.FirstRow(BaseImpl.Query("select step_code, operators from bill_flow where module_code = @p0 and bill_no = @p1 and state = 0", _moduleCode, _billNo));
            // No flow row with state 0 means no step is waiting, so nothing new is pushed.
            if (flow == null) return;
            var operators = flow["operators"] + "";
            BaseImpl.Execute("insert into todo (module_code, bill_no, step_code, menuname, operators, state) values (@p0, @p1, @p2, @p3, @p4, 0)",
                _moduleCode, _billNo, flow["step_code"], _beforeMenuName, operators);
            // operators is a comma-separated list. For example, "u1,u2" inserts two messages, each
            // naming the handled step and the previous handlers.
            foreach (var user in operators.Split(','))
            {
                BaseImpl.Execute("insert into message (user_name, bill_no, content, create_time) values (@p0, @p1, @p2, now())",
                    user, _billNo, string.Format("单据{0}({1})已由{2}在步骤{3}处理,请审核", _billNo, _beforeMenuName, _beforeUsers, _stepCode));
            }
        }
    }
}
