/*
 * Hosts a DevExpress tab control that fills this user control and builds one grid page for each
 * GridDetailModel. Each page's Tag holds its model, and the grid is its only child. The getters
 * and SetGridDataSource overloads recover the model and grid from a page, or from the selected
 * page. Set Model before InitTabPages, because each grid copies Model when it is created.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Talsanix.Business.Impl;
using Talsanix.Control.Model;
using Talsanix.Model;

namespace Talsanix.Control
{
    /// <summary>
    /// 附件Tab,每页一个表格
    /// </summary>
    public class TabControlEx : UserControl
    {
        public TabControlEx()
        {
            TabControlObj.Dock = DockStyle.Fill;
            Controls.Add(TabControlObj);
        }

        public event EventHandler OnRightCallback;
        public XtraTabControl TabControlObj { get; } = new XtraTabControl();
        public DynamicModel Model { get; set; }

        public void InitTabPages(List<GridDetailModel> models)
        {
            foreach (var model in models)
            {
                var grid = new GridControlEx { Dock = DockStyle.Fill, Model = Model };
                grid.SetReadOnlyColumns(model.Columns, model.CustomKey);
                grid.GridView.OptionsBehavior.Editable = model.Editable;
                // The lambda reads OnRightCallback at click time, so handlers attached after
                // InitTabPages still receive menu clicks from every grid.
                GridExtend.SetGridRightMenus(grid, BaseModuleImpl.GetBaseGridRightMenus(model.CustomKey, ModuleType.BillDetailGrid), Model, (sender, e) => OnRightCallback?.Invoke(sender, e));
                var page = new XtraTabPage { Text = model.Caption, Tag = model };
                page.Controls.Add(grid);
                TabControlObj.TabPages.Add(page);
            }
        }

        public GridDetailModel GetGridDetailModel(XtraTabPage page)
        {
            return (GridDetailModel)page.Tag;
        }

        public GridDetailModel GetFocusTabPageGridDetailModel()
        {
            return GetGridDetailModel(TabControlObj.SelectedTabPage);
        }

        /// <summary>
        /// This relies on the grid being Controls[0], which holds for pages built by InitTabPages.
        /// With no pages, SelectedTabPage is null and this throws.
        /// </summary>
        public void SetGridDataSource(XtraTabPage page, DataTable table)
        {
            ((GridControlEx)page.Controls[0]).SetGridViewDataSource(table, true);
        }

        public void SetGridDataSource(DataTable table)
        {
            SetGridDataSource(TabControlObj.SelectedTabPage, table);
        }
    }
}
