using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid;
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
            if (menus.Rows.Count == 0) return;
            var menu = new ContextMenuStrip();
            foreach (DataRow row in menus.Rows)
            {
                var menuRow = row;
                menu.Items.Add(row["menuname"] + "", null, (sender, e) =>
                {
                    BaseImpl.Execute(ReplaceHelper.ReplaceRowParam(grid.GridView.GetFocusedDataRow(), menuRow["menu_sql"] + ""));
                    callback(grid, EventArgs.Empty);
                });
            }
            grid.GridControl.ContextMenuStrip = menu;
        }

        public static DataTable DataSourceTable(GridControl gridControl)
        {
            gridControl.EndEdit();
            if (gridControl.DataSource != null)
                gridControl.BindingContext[gridControl.DataSource].EndCurrentEdit();
            return gridControl.DataSource as DataTable;
        }

        public static void ToExcel(GridControl gridControl, string name)
        {
            throw new NotImplementedException();
        }
    }
}
