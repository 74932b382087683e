/*
 * A two-grid dialog for splitting a bill. The caller fills DtSource and DtNewSource; the form
 * binds copies of them, and the arrow buttons move the selected rows between the copies. Only OK
 * replaces DtNewSource with the new-side copy. DtSource is never written back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Talsanix.Control;
using Talsanix.Model;

namespace Talsanix.PubAccraditation2
{
    /// <summary>
    /// 分单:选择移到新单的明细
    /// </summary>
    public class FrmSpare : BaseForm
    {
        private DataGridView gridSource;
        private DataGridView gridNew;
        private Button btnRight;
        private Button btnLeft;
        private Button btnOk;
        private Button btnCancel;
        private DataTable _source;
        private DataTable _new;

        public FrmSpare()
        {
            InitializeComponent();
        }

        public DynamicPubAccraditionPopModel SysModel { get; set; }
        public BillAuditModel BillModel { get; set; }
        public DataTable DtSource { get; set; }
        public string DetailSql { get; set; }
        public DataTable DtNewSource { get; set; }

        private void InitializeComponent()
        {
            gridSource = new DataGridView { Location = new Point(8, 8), Size = new Size(340, 300), ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            gridNew = new DataGridView { Location = new Point(404, 8), Size = new Size(340, 300), ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            btnRight = new Button { Text = ">", Location = new Point(356, 120), Width = 40 };
            btnLeft = new Button { Text = "<", Location = new Point(356, 160), Width = 40 };
            btnOk = new Button { Text = "确定(&Y)", Location = new Point(588, 318) };
            btnCancel = new Button { Text = "取消", Location = new Point(669, 318), DialogResult = DialogResult.Cancel };
            btnRight.Click += (sender, e) => MoveRows(gridSource, _source, _new);
            btnLeft.Click += (sender, e) => MoveRows(gridNew, _new, _source);
            btnOk.Click += btnOk_Click;
            Controls.AddRange(new System.Windows.Forms.Control[] { gridSource, gridNew, btnRight, btnLeft, btnOk, btnCancel });
            Text = "分单";
            ClientSize = new Size(752, 350);
            CancelButton = btnCancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Working on copies means Cancel discards every move. Both inputs must be set before
            // the form loads, or Copy throws.
            _source = DtSource.Copy();
            _new = DtNewSource.Copy();
            gridSource.DataSource = _source;
            gridNew.DataSource = _new;
        }

        private static void MoveRows(DataGridView grid, DataTable from, DataTable to)
        {
            // ToList collects the rows first, because removing rows while enumerating SelectedRows
            // would change that collection.
            foreach (var row in grid.SelectedRows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem).Row).ToList())
            {
                // ImportRow copies the row, so it must run before Remove takes the original out of
                // its table.
                to.ImportRow(row);
                from.Rows.Remove(row);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DtNewSource = _new;
            DialogResult = DialogResult.OK;
        }
    }
}
