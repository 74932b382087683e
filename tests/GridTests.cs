/*
 * Covers the bill detail grid and its neighbours. It checks when a focused detail row fills the
 * tab grids, which cells and fields may be edited, which row colours are applied, how a chosen
 * suggestion becomes the remark, and whether splitter positions survive reopening the form. Row
 * colours are read from DefaultCellStyle after a repaint, because the grid stub copies the
 * RowStyle appearance there during RowPrePaint.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Talsanix.Control;
using Talsanix.PubAccraditation2;
using Xunit;

namespace Tests
{
    public class GridTests
    {
        public GridTests()
        {
            Ui.LoadDb();
        }

        private static int TabRows(FrmAccraditation form)
        {
            // Counts the rows of the grid on the first page of tab_basicInfo. The cast assumes the
            // first control on that page is a GridControlEx.
            return ((GridControlEx)Ui.Get<TabControlEx>(form, "tab_basicInfo").TabControlObj.TabPages[0].Controls[0]).GridControl.Rows.Count;
        }

        [Fact]
        public void DetailRowFillsTheTabsOnSelectionOrDoubleClick()
        {
            using (var form = Ui.Open("purchase", "100", "PO2026080001", "u01", "张三"))
            {
                // With the default setting, focusing detail row 1 is enough to load two rows into
                // the tab.
                Ui.Get<GridControlEx>(form, "gridBillInfo").GridView.FocusedRowHandle = 1;
                Assert.Equal(2, TabRows(form));
            }
            // Once audit_load_detail_flag is '1', focusing alone leaves the tab empty. Only a
            // double-click loads it.
            Ui.Scalar("update bill_module set audit_load_detail_flag = '1'");
            using (var form = Ui.Open("purchase", "100", "PO2026080001", "u01", "张三"))
            {
                var grid = Ui.Get<GridControlEx>(form, "gridBillInfo").GridControl;
                grid.MainView.FocusedRowHandle = 1;
                Assert.Equal(0, TabRows(form));
                // OnDoubleClick is protected, so reflection calls it. This raises DoubleClick,
                // which the stub GridView forwards to its own DoubleClick event.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { EventArgs.Empty });
                Assert.Equal(2, TabRows(form));
            }
        }

        [Fact]
        public void EditingAndColoursFollowTheRules()
        {
            // The audit leaves a flow_record behind. The update has no where clause, so every
            // bill_flow row is put back at step 100.
            Ui.Scalar("call p_BillAudit('purchase', 100, 'PO2026080001', '', 'F', '0', '同意', '', '', 0, 0, '张三')");
            Ui.Scalar("update bill_flow set step_code = 100");
            using (var form = Ui.Open("purchase", "100", "PO2026080001", "u01", "张三"))
            {
                // Quantity may be edited on row 0 but not on row 1, and goods may not be edited on
                // any row. The supplier field is editable and the amount field is read-only.
                Assert.True(Ui.EditCell(form, 0, "pd_qty", "20"));
                Assert.False(Ui.EditCell(form, 1, "pd_qty", "20"));
                Assert.False(Ui.EditCell(form, 0, "pd_goods", "铁钉"));
                Assert.False(Ui.Field(form, "pu_supplier").ReadOnly);
                Assert.True(Ui.Field(form, "pu_amount").ReadOnly);
                var grid = Ui.Get<GridControlEx>(form, "gridBillInfo").GridControl;
                var flow = Ui.Get<GridControlEx>(form, "gridFlow").GridControl;
                // Refresh repaints synchronously. This raises RowPrePaint and copies each row's
                // RowStyle colours onto its DefaultCellStyle before the asserts read them.
                grid.Refresh();
                flow.Refresh();
                Assert.Equal(Color.Yellow, grid.Rows[1].DefaultCellStyle.BackColor);
                Assert.NotEqual(Color.Yellow, grid.Rows[0].DefaultCellStyle.BackColor);
                Assert.Equal(Color.Blue, flow.Rows[0].DefaultCellStyle.ForeColor);
            }
        }

        [Fact]
        public void SuggestionGoesToTheRemark()
        {
            using (var form = Ui.Open("purchase", "100", "PO2026080001", "u01", "张三"))
            {
                // Choosing the third suggestion copies its text, "please add more documents", into
                // the remark box.
                Ui.Get<LabelComboxEdit>(form, "CheckSuggestion").TextEdit.SelectedIndex = 2;
                Assert.Equal("请补充资料", Ui.Get<TextBox>(form, "txtRemark").Text);
            }
        }

        [Fact]
        public void SplittersAreWhereTheyWereLeft()
        {
            // Removes the settings file next to the test binaries, so no positions from earlier
            // runs are present.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Talsanix.ini"));
            using (var form = Ui.Open("purchase", "100", "PO2026080001", "u01", "张三"))
            {
                // These positions are set on the first form and must be written out when it is
                // disposed, because the second form reads them back.
                Ui.Get<SplitContainerControl>(form, "splitMain").SplitterPosition = 420;
                Ui.Get<SplitContainerControl>(form, "splitLeft").SplitterPosition = 300;
            }
            using (var form = Ui.Open("purchase", "100", "PO2026080001", "u01", "张三"))
            {
                Assert.Equal(420, Ui.Get<SplitContainerControl>(form, "splitMain").SplitterPosition);
                Assert.Equal(300, Ui.Get<SplitContainerControl>(form, "splitLeft").SplitterPosition);
            }
        }
    }
}
