/*
 * Covers returning a bill to an earlier step and closing it. Every test starts with the seeded
 * bill at step 200 under 李四. A return either lets the user pick a step and type a reason in a
 * dialog, or, when back_selected is '0', goes back one step. Results are read from bill_flow,
 * flow_record and message.
 */
using System.Linq;
using System.Windows.Forms;
using Talsanix.Data;
using Xunit;

namespace Tests
{
    public class ReturnCloseTests
    {
        /// <summary>
        /// concat_ws skips NULLs but keeps empty strings. An empty operators value therefore shows
        /// as two spaces, as in "100  2".
        /// </summary>
        private const string Flow = "select concat_ws(' ', step_code, operators, state) from bill_flow where bill_no = 'PO2026080001'";

        public ReturnCloseTests()
        {
            Ui.LoadDb();
            Ui.Scalar("update bill_flow set step_code = 200, operators = '李四' where bill_no = 'PO2026080001'");
        }

        private static void ChooseStep(Form dialog, int step)
        {
            // Picks the target step by value in the dialog's only combo box, types "quantity is
            // wrong" as the reason, and presses 确定(&Y).
            dialog.Controls.OfType<ComboBox>().Single().SelectedValue = step;
            dialog.Controls.OfType<TextBox>().Single().Text = "数量不对";
            dialog.Controls.OfType<Button>().First(b => b.Text == "确定(&Y)").PerformClick();
        }

        [Fact]
        public void ReturnToAChosenStep()
        {
            using (var form = Ui.Open("purchase", "200", "PO2026080001", "u02", "李四"))
            {
                // Returning to step 100 gives the confirm text, then ForcedSuccess. The bill then
                // waits at step 100 for 张三, 退 is logged by 李四 with the reason, and 张三 gets one
                // message.
                Assert.Equal(new[] { ResourceKeys.ConfimAuditFailAndReturnBill, ResourceKeys.ForcedSuccess },
                    Ui.Click(form, "btnBack", DialogResult.Yes, dialog => ChooseStep(dialog, 100)));
            }
            Assert.Equal("100 张三 0", Ui.Scalar(Flow));
            Assert.Equal("退 李四 数量不对", Ui.Scalar("select concat_ws(' ', sh, user_name, remark) from flow_record"));
            Assert.Equal(1L, Ui.Scalar("select count(*) from message where user_name = '张三'"));
        }

        [Fact]
        public void CancelledStepDialogReturnsNothing()
        {
            using (var form = Ui.Open("purchase", "200", "PO2026080001", "u02", "李四"))
            {
                // Without the Yes answer and step handler, there are no texts and the flow stays
                // at "200 李四 0".
                Assert.Empty(Ui.Click(form, "btnBack"));
            }
            Assert.Equal("200 李四 0", Ui.Scalar(Flow));
        }

        [Fact]
        public void ReturnWithoutChoiceGoesBackOneStepAndFromTheFirstToTheMaker()
        {
            // With back_selected '0' no step dialog is needed, and step 200 goes back to step 100
            // under 张三.
            Ui.Scalar("update bill_module set back_selected = '0'");
            using (var form = Ui.Open("purchase", "200", "PO2026080001", "u02", "李四"))
            {
                Assert.Equal(new[] { ResourceKeys.ConfimAuditFailAndReturnBill, ResourceKeys.ForcedSuccess }, Ui.Click(form, "btnBack"));
            }
            Assert.Equal("100 张三 0", Ui.Scalar(Flow));
            Ui.Scalar("update bill_module set back_selected = '1'");
            using (var form = Ui.Open("purchase", "100", "PO2026080001", "u01", "张三"))
            {
                // From step 100 the bill moves to step 0 under 王五. This happens even though
                // back_selected is '1' again and no step is chosen.
                Assert.Equal(new[] { ResourceKeys.ConfimAuditFailAndReturnBill, ResourceKeys.ForcedSuccess }, Ui.Click(form, "btnBack"));
            }
            Assert.Equal("0 王五 0", Ui.Scalar(Flow));
        }

        [Fact]
        public void CloseAsksFirst()
        {
            using (var form = Ui.Open("purchase", "100", "PO2026080002", "u01", "张三"))
            {
                Assert.True(Ui.Get<Button>(form, "btnClose").Visible);
                // Answering No to "close this bill?" shows only the question and writes no
                // flow_record.
                Assert.Equal(new[] { "确定关闭该单据吗?" }, Ui.Click(form, "btnClose", DialogResult.No));
                Assert.Equal(0L, Ui.Scalar("select count(*) from flow_record"));
                Assert.Equal(new[] { "确定关闭该单据吗?", ResourceKeys.CloseSuccess }, Ui.Click(form, "btnClose"));
            }
            // The second bill ends at state 2 with empty operators. concat_ws keeps the empty
            // string, which gives the double space.
            Assert.Equal("100  2", Ui.Scalar(Flow.Replace("PO2026080001", "PO2026080002")));
            Assert.Equal("关", Ui.Scalar("select sh from flow_record"));
        }
    }
}
