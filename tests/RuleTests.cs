/*
 * Checks the placeholder and condition helpers on an in-memory DataTable, and checks that a
 * failing BillSave writes nothing. Only the save test needs the database, so it loads it itself;
 * there is no constructor.
 */
using System.Data;
using Talsanix.Business.Impl;
using Talsanix.Util;
using Xunit;

namespace Tests
{
    public class RuleTests
    {
        [Fact]
        public void PlaceholdersAndConditions()
        {
            var table = new DataTable();
            table.Columns.Add("PD_Qty", typeof(decimal));
            table.Columns.Add("pd_goods");
            var row = table.Rows.Add(150m, "A$1");
            // Placeholders match columns regardless of case, and decimals are inserted bare, so
            // 150m becomes 150. The value A$1 comes through literally, so a $ in data is not
            // treated as a substitution token.
            Assert.Equal("150 > 100 and 'A$1'='A$1'", ReplaceHelper.ReplaceRowParam(row, "[pd_qty] > 100 and '[PD_GOODS]'='A$1'"));
            // With a null row, the text is returned unchanged.
            Assert.Equal("[pd_qty]", ReplaceHelper.ReplaceRowParam(null, "[pd_qty]"));
            // A blank condition evaluates to true.
            Assert.True(ReplaceHelper.EvalCond(" "));
            // 150 < 100 is false for this row, so the condition fails.
            Assert.False(ReplaceHelper.ReplaceRowParamCond(row, "[pd_qty] < 100"));
            Assert.Equal("x='B1'", ReplaceHelper.ReplaceParamToValue("x='[BillNo]'", "B1"));
        }

        [Fact]
        public void FailedSaveChangesNothing()
        {
            Ui.LoadDb();
            var billNo = "PO2026080001";
            string msg;
            // The temp-table insert puts text into pd_qty. The call returns -1 with a message, and
            // the header update issued with it is not kept either.
            var result = BillImpl.BillSave("update t_purchase set pu_supplier = 'X' where pu_billno = 'PO2026080001'",
                "insert into t_purchase_detail_temp(sysstr,pd_id,pd_qty) values('s',1,'not a number')", "t_purchase_detail", ref billNo, "s", "PO", 2, 0, out msg, 1, "1");
            Assert.Equal(-1, result);
            Assert.NotEmpty(msg);
            Assert.Equal("华东五金", Ui.Scalar("select pu_supplier from t_purchase where pu_billno = 'PO2026080001'"));
            Assert.Equal(2L, Ui.Scalar("select count(*) from t_purchase_detail where pd_billdocument_id = 'PO2026080001'"));
        }
    }
}
