/*
 * Checks the tools menu and the context menus of the detail and tab grids. Each menu item runs a
 * statement against the bill or the focused row and then reloads what it changed. The tests assert
 * both the refreshed grid contents and the stored values, so a reload that skipped the database or
 * an update that skipped the reload would both fail.
 */
using System.Data;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Talsanix.Control;
using Xunit;

namespace Tests
{
    public class MenuTests
    {
        public MenuTests()
        {
            Ui.LoadDb();
        }

        [Fact]
        public void CommonToolRunsWithTheHeaderValues()
        {
            using (var form = Ui.Open("purchase", "100", "PO2026080001", "u01", "张三"))
            {
                // The first tools item answers "marked urgent" and stores [加急] as the bill's
                // remark.
                Assert.Equal(new[] { "已标记加急" }, Ui.Run(() => Ui.Get<PopupMenu>(form, "pMenu").Items[0].PerformClick()));
            }
            Assert.Equal("[加急]", Ui.Scalar("select pu_remark from t_purchase where pu_billno = 'PO2026080001'"));
            // Once grid_menu has no AuditAccrad rows, the tools drop-down is disabled.
            Ui.Scalar("delete from grid_menu where module_type = 'AuditAccrad'");
            using (var form = Ui.Open("purchase", "100", "PO2026080001", "u01", "张三"))
            {
                Assert.False(Ui.Get<DropDownButton>(form, "dpb_Tools").Enabled);
            }
        }

        [Fact]
        public void DetailMenuChangesTheFocusedRowAndReloads()
        {
            using (var form = Ui.Open("purchase", "100", "PO2026080001", "u01", "张三"))
            {
                var grid = Ui.Get<GridControlEx>(form, "gridBillInfo");
                grid.GridView.FocusedRowHandle = 1;
                // The detail context menu acts on the focused row 1: that grid row and detail
                // pd_id 2 both end up with quantity 151.
                grid.GridControl.ContextMenuStrip.Items[0].PerformClick();
                Assert.Equal(151m, grid.GridView.GetDataRow(1)["pd_qty"]);
            }
            Assert.Equal(151m, Ui.Scalar("select pd_qty from t_purchase_detail where pd_id = 2"));
        }

        [Fact]
        public void TabMenuChangesItsRowAndReloadsTheTab()
        {
            using (var form = Ui.Open("purchase", "100", "PO2026080001", "u01", "张三"))
            {
                Ui.Get<GridControlEx>(form, "gridBillInfo").GridView.FocusedRowHandle = 1;
                var tabGrid = (GridControlEx)Ui.Get<TabControlEx>(form, "tab_basicInfo").TabControlObj.TabPages[0].Controls[0];
                tabGrid.GridView.FocusedRowHandle = 1;
                // The tab grid's own focused row 1 is changed. After the reload its notes read 第一批
                // then 已确认, and pr_id 3 stores 已确认.
                tabGrid.GridControl.ContextMenuStrip.Items[0].PerformClick();
                Assert.Equal("第一批 已确认", string.Join(" ", ((DataTable)tabGrid.GridControl.DataSource).Rows.Cast<DataRow>().Select(r => r["pr_note"])));
            }
            Assert.Equal("已确认", Ui.Scalar("select pr_note from t_purchase_receive where pr_id = 3"));
        }
    }
}
