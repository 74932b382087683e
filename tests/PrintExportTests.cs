/*
 * Covers printing and export. Printing writes a report request file whose lines carry the bill's
 * SQL, unless the print condition fails. Export goes through a save dialog and writes the detail
 * rows to an .xls workbook that NPOI reads back. Each test starts without the print file, so a
 * file found afterwards can only have come from that test.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using NPOI.HSSF.UserModel;
using Talsanix.Data;
using Talsanix.PubAccraditation2;
using Xunit;

namespace Tests
{
    public class PrintExportTests
    {
        /// <summary>
        /// Deleted in the constructor. Otherwise a file left by an earlier test would make the
        /// not-printed check meaningless.
        /// </summary>
        private readonly string _printed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print", "采购单.rmf.txt");

        public PrintExportTests()
        {
            Ui.LoadDb();
            File.Delete(_printed);
        }

        private static System.Collections.Generic.List<string> Print(FrmAccraditation form)
        {
            // Clicks the first item of the pMprint menu.
            return Ui.Run(() => Ui.Get<PopupMenu>(form, "pMprint").Items[0].PerformClick());
        }

        [Fact]
        public void PrintHandsTheBillsSqlToTheReport()
        {
            using (var form = Ui.Open("purchase", "100", "PO2026080001", "u01", "张三"))
            {
                Assert.Empty(Print(form));
            }
            var lines = File.ReadAllLines(_printed);
            // The indices are zero-based, so these are the second, third and fifth lines. The
            // first and fourth lines are not checked.
            Assert.Equal("type=1", lines[1]);
            Assert.Equal("sql=select * from t_purchase where pu_billno = 'PO2026080001'", lines[2]);
            Assert.Equal("sql2=select '华东五金' as supplier", lines[4]);
        }

        [Fact]
        public void BillFailingThePrintConditionIsNotPrinted()
        {
            // With a zero amount on every bill, the print condition fails, only
            // DisSatisfyPrintCond is shown, and no file is written.
            Ui.Scalar("update t_purchase set pu_amount = 0");
            using (var form = Ui.Open("purchase", "100", "PO2026080001", "u01", "张三"))
            {
                Assert.Equal(new[] { ResourceKeys.DisSatisfyPrintCond }, Print(form));
            }
            Assert.False(File.Exists(_printed));
        }

        [Fact]
        public void ExportWritesTheDetailRows()
        {
            var file = Path.Combine(Path.GetTempPath(), "export.xls");
            File.Delete(file);
            using (var form = Ui.Open("purchase", "100", "PO2026080001", "u01", "张三"))
            {
                // The first export is cancelled from the save dialog, so it yields no texts and
                // creates no file. The second types the path into the combo box showing an .xls
                // name and presses Save.
                Assert.Empty(Ui.Click(form, "btnExport", DialogResult.Cancel, dialog => dialog.Controls.OfType<Button>().Single(b => b.Text == "Cancel").PerformClick()));
                Assert.False(File.Exists(file));
                Ui.Click(form, "btnExport", DialogResult.OK, dialog =>
                {
                    dialog.Controls.OfType<ComboBox>().Single(c => c.Text.EndsWith(".xls")).Text = file;
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                });
            }
            using (var stream = File.OpenRead(file))
            {
                var sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                // The header row holds goods, quantity and price, and the cells are read as
                // strings. Row 2 holds the second detail line, with amounts formatted to two
                // decimals.
                Assert.Equal("商品 数量 单价", string.Join(" ", sheet.GetRow(0).Cells.Select(c => c.StringCellValue)));
                Assert.Equal("钢板 150.00 15.00", string.Join(" ", sheet.GetRow(2).Cells.Select(c => c.StringCellValue)));
                // LastRowNum is zero-based, so 2 means three rows: the header and two details.
                Assert.Equal(2, sheet.LastRowNum);
            }
        }
    }
}
