/*
 * Saves the audit form's header and detail edits, and checks what the save button refuses. A
 * successful save must update both the header and the edited detail line, keep the detail count at
 * two, and leave t_purchase_detail_temp empty. An empty required field or a bill with no detail
 * rows gives a single message, and nothing is written.
 */
using Talsanix.Data;
using Xunit;

namespace Tests
{
    public class SaveTests
    {
        private const string Supplier = "select pu_supplier from t_purchase where pu_billno = 'PO2026080001'";

        public SaveTests()
        {
            Ui.LoadDb();
        }

        [Fact]
        public void SaveWritesHeaderAndDetail()
        {
            using (var form = Ui.Open("purchase", "100", "PO2026080001", "u01", "张三"))
            {
                Ui.Field(form, "pu_supplier").EditText = "华东钢铁";
                Assert.True(Ui.EditCell(form, 0, "pd_qty", "20"));
                Assert.Equal(new[] { ResourceKeys.SaveSuccess }, Ui.Click(form, "btnSave"));
            }
            Assert.Equal("华东钢铁", Ui.Scalar(Supplier));
            Assert.Equal(20m, Ui.Scalar("select pd_qty from t_purchase_detail where pd_billdocument_id = 'PO2026080001' and pd_goods = '螺丝'"));
            Assert.Equal(2L, Ui.Scalar("select count(*) from t_purchase_detail where pd_billdocument_id = 'PO2026080001'"));
            // The detail edits pass through t_purchase_detail_temp, which must be empty after the
            // save.
            Assert.Equal(0L, Ui.Scalar("select count(*) from t_purchase_detail_temp"));
        }

        [Fact]
        public void EmptyRequiredFieldIsNotSaved()
        {
            using (var form = Ui.Open("purchase", "100", "PO2026080001", "u01", "张三"))
            {
                Ui.Field(form, "pu_supplier").EditText = "";
                // The text means "supplier must not be empty". Nothing is written, so the original
                // supplier remains.
                Assert.Equal(new[] { "供应商不能为空!" }, Ui.Click(form, "btnSave"));
            }
            Assert.Equal("华东五金", Ui.Scalar(Supplier));
        }

        [Fact]
        public void BillWithoutDetailIsRefused()
        {
            // Removes every detail row of the second bill, so saving it must give
            // BillDetailIsNotNull.
            Ui.Scalar("delete from t_purchase_detail where pd_billdocument_id = 'PO2026080002'");
            using (var form = Ui.Open("purchase", "100", "PO2026080002", "u01", "张三"))
            {
                Assert.Equal(new[] { ResourceKeys.BillDetailIsNotNull }, Ui.Click(form, "btnSave"));
            }
        }
    }
}
