using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Talsanix.Control;
using Talsanix.Data;
using Xunit;

namespace Tests
{
    public class ApproveTests
    {
        public ApproveTests()
        {
            // xUnit builds a new instance for every fact, so this runs before each test. Exact
            // counts such as the single flow_record row depend on starting from the same seeded
            // data.
            Ui.LoadDb();
        }

        [Fact]
        public void ApproveMovesTheBillToTheNextStep()
        {
            using (var form = Ui.Open("purchase", "100", "PO2026080001", "u01", "张三"))
            {
                // The expected texts are ConfirmIsAudit followed by AuditSuccess, in that order,
                // and the form must close with OK.
                Assert.Equal(new[] { ResourceKeys.ConfirmIsAudit, ResourceKeys.AuditSuccess }, Ui.Click(form, "btnAccradit"));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // concat_ws joins with spaces. A step of 200, operator 李四 and state 0 give "200 李四 0",
            // so the bill now waits at step 200 for 李四.
            Assert.Equal("200 李四 0", Ui.Scalar("select concat_ws(' ', step_code, operators, state) from bill_flow where bill_no = 'PO2026080001'"));
            // No remark is typed in this test, yet the stored record reads 审 by 张三 with remark 同意.
            Assert.Equal("审 张三 同意", Ui.Scalar("select concat_ws(' ', sh, user_name, remark) from flow_record where bill_no = 'PO2026080001'"));
            Assert.Equal(1L, Ui.Scalar("select count(*) from message where user_name = '李四' and bill_no = 'PO2026080001'"));
            Assert.Equal("1 0", Ui.Scalar("select group_concat(state order by id separator ' ') from todo where bill_no = 'PO2026080001'"));
        }

        [Fact]
        public void ApproveAtTheLastStepAsksWhomToRemindAndFinishesTheFlow()
        {
            // Moves the seeded bill to step 200 under 李四, which the test name treats as the last
            // step.
            Ui.Scalar("update bill_flow set step_code = 200, operators = '李四' where bill_no = 'PO2026080001'");
            using (var form = Ui.Open("purchase", "200", "PO2026080001", "u02", "李四"))
            {
                // A click without the Yes answer and dialog handler used below yields no texts,
                // and step_code stays 200. Nothing is approved.
                Assert.Empty(Ui.Click(form, "btnAccradit"));
                Assert.Equal(200, Ui.Scalar("select step_code from bill_flow where bill_no = 'PO2026080001'"));
                // Answers Yes, then in the reminder dialog ticks 会签 on 王五's row of the bound table
                // and presses the first button of the dialog's only panel.
                var texts = Ui.Click(form, "btnAccradit", DialogResult.Yes, dialog =>
                {
                    var users = (DataTable)dialog.Controls.OfType<DataGridView>().Single().DataSource;
                    users.Select("操作员 = '王五'")[0]["会签"] = true;
                    ((Button)dialog.Controls.OfType<Panel>().Single().Controls[0]).PerformClick();
                });
                Assert.Equal(new[] { ResourceKeys.ConfirmIsAudit, ResourceKeys.AuditSuccess }, texts);
            }
            // After the last step the flow state is 1. The countersign request below is a kind C
            // record for 王五, requested by 李四 and still at state 0.
            Assert.Equal(1, Ui.Scalar("select state from bill_flow where bill_no = 'PO2026080001'"));
            Assert.Equal("王五 李四 0", Ui.Scalar("select concat_ws(' ', user_name, request_user, state) from confirm_record where kind = 'C'"));
        }

        [Fact]
        public void CountersignerConfirms()
        {
            // Calls p_BillAudit directly to leave a countersign request for 王五 without using the
            // form. Adding "" turns the scalar id into the string the form is opened with, and a
            // null would become "".
            Ui.Scalar("call p_BillAudit('purchase', 100, 'PO2026080001', '', 'F', '0', '同意', '', '王五', 0, 0, '张三')");
            var id = Ui.Scalar("select id from confirm_record") + "";
            using (var form = Ui.Open("purchase", "100", "PO2026080001", "u03", "王五", "1", id))
            {
                var button = Ui.Get<Button>(form, "btnAccradit");
                // Opened for confirmation, the same button stays usable but reads 确认(&Y). The &
                // makes Y its mnemonic.
                Assert.True(button.Visible && button.Enabled);
                Assert.Equal("确认(&Y)", button.Text);
                // In this mode the print button must sit inside p_right_bottom.
                Assert.Same(Ui.Get<Panel>(form, "p_right_bottom"), Ui.Get<Button>(form, "btnPrint").Parent);
                var grid = Ui.Get<GridControlEx>(form, "gridBillInfo").GridControl;
                // Renders the bill grid to a bitmap and scans one pixel row, 16 pixels above the
                // vertical middle, for pure red. This shows that some painted row uses red.
                using (var bitmap = new Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(bitmap, new Rectangle(0, 0, grid.Width, grid.Height));
                    Assert.Contains(Color.Red.ToArgb(), Enumerable.Range(0, grid.Width).Select(x => bitmap.GetPixel(x, grid.Height / 2 - 16).ToArgb()));
                }
                Assert.Equal(new[] { ResourceKeys.ConfirmSuccess }, Ui.Click(form, "btnAccradit"));
            }
            // Confirming sets the confirm_record state to 1 with remark 确认.
            Assert.Equal("1 确认", Ui.Scalar("select concat_ws(' ', state, remark) from confirm_record"));
        }

        [Fact]
        public void ApproveOfABillMovedOnFails()
        {
            using (var form = Ui.Open("purchase", "100", "PO2026080001", "u01", "张三"))
            {
                // A second form on the same bill approves first. This moves the bill to step 200
                // while the outer form still shows step 100.
                using (var other = Ui.Open("purchase", "100", "PO2026080001", "u01", "张三"))
                {
                    Ui.Click(other, "btnAccradit");
                }
                // The stale click still asks first. It then fails with AuditFail, a CRLF, and "the
                // bill is not at the current step, cannot operate".
                Assert.Equal(new[] { ResourceKeys.ConfirmIsAudit, ResourceKeys.AuditFail + "\r\n单据不在当前步骤,不能操作" }, Ui.Click(form, "btnAccradit"));
            }
            // Only the second form's approval took effect: the bill stays at step 200 and has
            // exactly one flow_record.
            Assert.Equal(200, Ui.Scalar("select step_code from bill_flow where bill_no = 'PO2026080001'"));
            Assert.Equal(1L, Ui.Scalar("select count(*) from flow_record"));
        }
    }
}
