/*
 * Two mutable holders: the module context, and a subclass that adds the current step, confirmation
 * and bill document being audited.
 */
namespace Talsanix.Model
{
    /// <summary>
    /// 模块公共属性(由主程序传入)
    /// </summary>
    public class DynamicModel
    {
        public string ModuleCode { get; set; }
        public string FormText { get; set; }
        public string UserId { get; set; }
        public string UserName { get; set; }
        public string Privilege { get; set; }
    }

    /// <summary>
    /// 单据审核公共属性
    /// </summary>
    public class DynamicPubAccraditionPopModel : DynamicModel
    {
        public string StepCode { get; set; }
        /// <summary>
        /// "1":会签确认
        /// </summary>
        public string StepOver { get; set; }
        public string ConfirmId { get; set; }
        /// <summary>
        /// BillDocumentId is a public field, not a property, so data binding and property
        /// reflection do not see it.
        /// </summary>
        public string BillDocumentId;
    }
}
