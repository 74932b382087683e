/*
 * Helpers for grids. One builds a right-click menu that runs configured SQL against the focused
 * row. Another reads a grid's data as a DataTable with pending edits committed. A third exports
 * visible columns and rows to an .xls workbook through NPOI.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using NPOI.HSSF.UserModel;
using Talsanix.Business.Impl;
using Talsanix.Model;
using Talsanix.Util;

namespace Talsanix.Control.Model
{
    public static class GridExtend
    {
        /// <summary>
        /// 右键菜单:以焦点行的值执行菜单SQL后回调
        /// </summary>
        public static void SetGridRightMenus(GridControlEx grid, DataTable menus, DynamicModel model, EventHandler callback)
        {
            // When there are no menus, the grid's current context menu is left in place.
            if (menus.Rows.Count == 0) return;
            var menu = new ContextMenuStrip();
            foreach (DataRow row in menus.Rows)
            {
                // The copy gives each click handler its own menu row.
                var menuRow = row;
                menu.Items.Add(row["menuname"] + "", null, (sender, e) =>
                {
                    // The focused row's values are put into the SQL before it runs. The callback
                    // then receives the grid as sender, for example to reload it.
                    BaseImpl.Execute(ReplaceHelper.ReplaceRowParam(grid.GridView.GetFocusedDataRow(), menuRow["menu_sql"] + ""));
                    callback(grid, EventArgs.Empty);
                });
            }
            grid.GridControl.ContextMenuStrip = menu;
        }

        public static DataTable DataSourceTable(GridControl gridControl)
        {
            // Ends the pending cell edit and the binding's current edit, so the returned table
            // holds values that were still being typed.
            gridControl.EndEdit();
            if (gridControl.DataSource != null)
                gridControl.BindingContext[gridControl.DataSource].EndCurrentEdit();
            // Returns null when the data source is not a DataTable.
            return gridControl.DataSource as DataTable;
        }

        /// <summary>
        /// 表格的行(以列标题为表头)导出到用户选择的Excel文件
        /// </summary>
        public static void ToExcel(GridControl gridControl, string name)
        {
            var dialog = new SaveFileDialog { FileName = name + ".xls", Filter = "Excel(*.xls)|*.xls" };
            // Nothing is written if the user cancels the save dialog.
            if (dialog.ShowDialog() != DialogResult.OK) return;
            var book = new HSSFWorkbook();
            var sheet = book.CreateSheet(name);
            var columns = gridControl.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ToList();
            // Row 0 holds the visible column headers, and each grid row lands one sheet row lower,
            // written as formatted text.
            var header = sheet.CreateRow(0);
            for (var i = 0; i < columns.Count; i++)
            {
                header.CreateCell(i).SetCellValue(columns[i].HeaderText);
            }
            foreach (DataGridViewRow row in gridControl.Rows)
            {
                var sheetRow = sheet.CreateRow(row.Index + 1);
                for (var i = 0; i < columns.Count; i++)
                {
                    sheetRow.CreateCell(i).SetCellValue(row.Cells[columns[i].Index].FormattedValue + "");
                }
            }
            // File.Create overwrites any existing file with that name.
            using (var file = File.Create(dialog.FileName))
            {
                book.Write(file);
            }
        }
    }
}
