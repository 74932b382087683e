/*
 * Holds the fixed message texts shown to users, the DLL file names of modules loaded at run time,
 * and a log category. Some texts are composite format strings and need matching arguments.
 * BillNoTitle and ForcedFail take one argument. SpliterBillFail and OperateFail take two: {0} goes
 * inside the parentheses and {1} after them.
 */
namespace Talsanix.Data
{
    /// <summary>
    /// 提示信息
    /// </summary>
    public static class ResourceKeys
    {
        public const string BaseModule = "单据审批";
        public const string BillNoTitle = "单据号:{0}";
        public const string DataNotFount = "没有找到数据!";
        public const string DisSatisfyPrintCond = "单据不满足打印条件!";
        public const string NotFindAuditRecord = "没有找到审核单据!";
        public const string NotSetFlowType = "单据没有设置流程类型!";
        public const string FlowStepConfigError = "流程步骤配置错误!";
        public const string CloseSuccess = "关闭成功!";
        public const string CloseFail = "关闭失败!";
        public const string NoFindAntiauditBill = "没有找到要返退的单据!";
        public const string ConfirmSuccess = "确认成功!";
        public const string ConfirmFail = "确认失败!";
        public const string ConfirmIsAudit = "确定审核该单据吗?";
        public const string AuditSuccess = "审核成功!";
        public const string AuditFail = "审核失败!";
        public const string SpliterBillSuccess = "分单成功!";
        public const string SpliterBillFail = "分单失败!({0}){1}";
        public const string ConfimAuditFailAndReturnBill = "确定返退该单据吗?";
        public const string ForcedSuccess = "返退成功!";
        public const string ForcedFail = "返退失败!{0}";
        public const string BillDetailIsNotNull = "单据明细不能为空!";
        public const string SaveSuccess = "保存成功!";
        public const string OperateFail = "操作失败!({0}){1}";
        public const string NotFoundBillNo = "没有找到单据号!";
    }

    /// <summary>
    /// 动态加载的模块
    /// </summary>
    public static class ResourceDynamic
    {
        public const string PhotoView = "PhotoView.dll";
        public const string PubBrower = "PubBrower.dll";
    }

    /// <summary>
    /// LogHelper concatenates this value into each log line, so its name, "Observable", appears in
    /// the log.
    /// </summary>
    public enum LogType
    {
        Observable
    }
}
