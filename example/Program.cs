/*
 * Starts the bill audit window from the command line. Main checks that at least five arguments
 * were given. CreateForm then fills the shared ERPInfo instance and a
 * DynamicPubAccraditionPopModel from those arguments, attaches the model to a new
 * FrmAccraditation, and Main shows that form as a modal dialog.
 */
using System;
using System.Windows.Forms;
using Talsanix.Model;
using Talsanix.PubAccraditation2;

namespace Example
{
    /// <summary>
    /// 主程序部分:打开单据审核窗体
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// 参数:模块 步骤 单据号 用户编号 用户名 [会签("1") 会签记录号]
        /// </summary>
        public static FrmAccraditation CreateForm(string[] args)
        {
            ERPInfo.Instance.UserName = args[4];
            ERPInfo.Instance.Password = "";
            // Positions 0 to 4 are required. Position 5, the countersign flag, defaults to "0" and
            // position 6, the countersign record id, defaults to an empty string when they are
            // absent; for example, five arguments give StepOver "0".
            var model = new DynamicPubAccraditionPopModel
            {
                ModuleCode = args[0],
                StepCode = args[1],
                BillDocumentId = args[2],
                UserId = args[3],
                UserName = args[4],
                StepOver = args.Length > 5 ? args[5] : "0",
                ConfirmId = args.Length > 6 ? args[6] : "",
                FormText = "采购单审核",
                Privilege = "1"
            };
            return new FrmAccraditation { SysModel = model };
        }

        [STAThread]
        public static void Main(string[] args)
        {
            // With fewer than five arguments, args[4] in CreateForm would throw, so the usage line
            // is printed instead.
            if (args.Length < 5)
            {
                Console.WriteLine("example.exe 模块 步骤 单据号 用户编号 用户名 [会签(1) 会签记录号]");
                return;
            }
            Application.EnableVisualStyles();
            CreateForm(args).ShowDialog();
        }
    }
}
