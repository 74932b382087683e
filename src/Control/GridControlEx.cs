/*
 * UserControl that hosts a single grid filling the whole control. Columns are rebuilt from
 * configuration rows (fieldname, caption, width), data is bound as a DataTable, and colour rules
 * are checked row by row as the view styles each row. Model, ParentControl and AdapterObj are only
 * held for callers.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Talsanix.Model;
using Talsanix.Util;

namespace Talsanix.Control
{
    /// <summary>
    /// 表格
    /// </summary>
    public class GridControlEx : UserControl
    {
        public GridControlEx()
        {
            // The gridControl field initializer runs before this constructor body, so the field is
            // already set here.
            gridControl.Dock = DockStyle.Fill;
            Controls.Add(gridControl);
        }

        public readonly GridControl gridControl = new GridControl();
        public GridControl GridControl => gridControl;
        public GridView GridView => gridControl.MainView;
        public object AdapterObj { get; set; }
        public DynamicModel Model { get; set; }
        public MyControl ParentControl { get; set; }

        /// <summary>
        /// 设置只读列(fieldname,caption,width)
        /// </summary>
        public void SetReadOnlyColumns(DataTable columns, string key)
        {
            SetEditColumns(columns, key);
            // Columns are built first, and then editing is turned off for the whole view.
            GridView.OptionsBehavior.Editable = false;
        }

        public void SetEditColumns(DataTable columns, string key)
        {
            gridControl.Name = key;
            // Existing columns are dropped first, so calling this again replaces the columns
            // rather than appending to them.
            gridControl.Columns.Clear();
            foreach (DataRow row in columns.Rows)
            {
                gridControl.Columns.Add(new GridColumn { FieldName = row["fieldname"] + "", Caption = row["caption"] + "", Width = System.Convert.ToInt32(row["width"]) });
            }
        }

        public void SetGridViewDataSource(DataTable table, bool bestFit)
        {
            gridControl.DataSource = table;
            if (bestFit) gridControl.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        /// <summary>
        /// 行背景色(满足条件cond的行为color)
        /// </summary>
        public void SetGridRowColors(DataTable rules)
        {
            // Each call adds another handler, so calling twice evaluates both rule sets. Rules are
            // checked in order and every match sets the colour, so when two rules match, the later
            // one wins.
            GridView.RowStyle += (sender, e) =>
            {
                var row = GridView.GetDataRow(e.RowHandle);
                foreach (DataRow rule in rules.Rows)
                {
                    if (row != null && ReplaceHelper.ReplaceRowParamCond(row, rule["cond"] + ""))
                        e.Appearance.BackColor = Color.FromName(rule["color"] + "");
                }
            };
        }
    }
}
