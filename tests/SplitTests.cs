/*
 * Covers splitting chosen detail rows into a new bill. The new bill number is PO, today's date as
 * yyyyMMdd, and 0001, taken from the database's clock so it matches the date the split uses. The
 * tests check the new bill's header, details and flow step, a cancelled split, and a split whose
 * insert the database rejects.
 */
using System.Linq;
using System.Windows.Forms;
using Talsanix.Data;
using Xunit;

namespace Tests
{
    public class SplitTests
    {
        private readonly string _newBillNo;

        public SplitTests()
        {
            Ui.LoadDb();
            // curdate() gives the server's date, not the test machine's. Adding "" turns the
            // scalar into a string.
            _newBillNo = Ui.Scalar("select concat('PO', date_format(curdate(), '%Y%m%d'), '0001')") + "";
        }

        private static void MoveSecondRow(Form dialog)
        {
            // Selects only the second row of the dialog's first grid, moves it across with >, and
            // confirms with 确定(&Y).
            var source = dialog.Controls.OfType<DataGridView>().First();
            source.ClearSelection();
            source.Rows[1].Selected = true;
            dialog.Controls.OfType<Button>().First(b => b.Text == ">").PerformClick();
            dialog.Controls.OfType<Button>().First(b => b.Text == "确定(&Y)").PerformClick();
        }

        [Fact]
        public void SplitMovesTheChosenRowToANewBill()
        {
            using (var form = Ui.Open("purchase", "100", "PO2026080001", "u01", "张三"))
            {
                Assert.Equal(new[] { ResourceKeys.SpliterBillSuccess }, Ui.Click(form, "btnSpare", DialogResult.OK, MoveSecondRow));
            }
            // The new bill has flow type 1, keeps the supplier and names the original as its
            // source. @p0 is bound to the expected number.
            Assert.Equal("1 华东五金 PO2026080001", Ui.Scalar("select concat_ws(' ', pu_flowtype, pu_supplier, pu_source_billno) from t_purchase where pu_billno = @p0", _newBillNo));
            Assert.Equal("钢板", Ui.Scalar("select group_concat(pd_goods) from t_purchase_detail where pd_billdocument_id = @p0", _newBillNo));
            // 钢板 moves to the new bill and 螺丝 stays on the original. The new bill starts its flow
            // at step 100.
            Assert.Equal("螺丝", Ui.Scalar("select group_concat(pd_goods) from t_purchase_detail where pd_billdocument_id = 'PO2026080001'"));
            Assert.Equal(100, Ui.Scalar("select step_code from bill_flow where bill_no = @p0", _newBillNo));
        }

        [Fact]
        public void CancelledSplitChangesNothing()
        {
            using (var form = Ui.Open("purchase", "100", "PO2026080001", "u01", "张三"))
            {
                Assert.Empty(Ui.Click(form, "btnSpare"));
            }
            // With the dialog not confirmed, t_purchase still has its three seeded bills.
            Assert.Equal(3L, Ui.Scalar("select count(*) from t_purchase"));
        }

        [Fact]
        public void SplitRefusedByTheDatabaseSaysWhy()
        {
            // Taking the expected number first makes the split's own insert fail as a duplicate.
            // The message is SpliterBillFail with -1 and the database's "Duplicate entry" text,
            // followed by further detail.
            Ui.Scalar("insert into t_purchase (pu_billno) values (@p0)", _newBillNo);
            using (var form = Ui.Open("purchase", "100", "PO2026080001", "u01", "张三"))
            {
                var texts = Ui.Click(form, "btnSpare", DialogResult.OK, MoveSecondRow);
                Assert.StartsWith(string.Format(ResourceKeys.SpliterBillFail, -1, "Duplicate entry"), texts.Single());
            }
            // The original bill keeps both detail rows.
            Assert.Equal(2L, Ui.Scalar("select count(*) from t_purchase_detail where pd_billdocument_id = 'PO2026080001'"));
        }
    }
}
