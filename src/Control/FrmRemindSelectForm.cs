/*
 * Dialog that lets the user tick users to remind and users to countersign. OnLoad lists every
 * sys_user row with two unticked check columns. Pressing OK turns the ticked names into
 * comma-separated lists in RemindOpers and ConfirmOpers.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Talsanix.Business.Impl;

namespace Talsanix.Control
{
    /// <summary>
    /// 选择提醒及会签操作员
    /// </summary>
    public class FrmRemindSelectForm : BaseForm
    {
        private DataGridView gridUsers;
        private Button btnOk;
        private Button btnCancel;

        public FrmRemindSelectForm()
        {
            InitializeComponent();
        }

        public string FieldValue { get; set; }
        public string MenuCode { get; set; }
        public string RemindOpers { get; private set; } = "";
        public string ConfirmOpers { get; private set; } = "";

        private void InitializeComponent()
        {
            gridUsers = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false };
            btnOk = new Button { Text = "确定(&Y)", Dock = DockStyle.Right };
            btnCancel = new Button { Text = "取消", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            var panel = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            panel.Controls.Add(btnOk);
            panel.Controls.Add(btnCancel);
            btnOk.Click += btnOk_Click;
            Controls.Add(gridUsers);
            Controls.Add(panel);
            ClientSize = new Size(360, 300);
            CancelButton = btnCancel;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            Text = "选择提醒操作员 " + FieldValue;
            var table = new DataTable();
            table.Columns.Add("操作员");
            table.Columns.Add("提醒", typeof(bool));
            table.Columns.Add("会签", typeof(bool));
            foreach (DataRow row in BaseImpl.Query("select user_name from sys_user order by user_id").Rows)
            {
                table.Rows.Add(row[0], false, false);
            }
            gridUsers.DataSource = table;
            // Names are fixed, so only the two check columns can be edited.
            gridUsers.Columns[0].ReadOnly = true;
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Commits the cell being edited, so a just-clicked tick reaches the DataTable before
            // it is read.
            gridUsers.EndEdit();
            var table = (DataTable)gridUsers.DataSource;
            // The filter uses the bool column itself as the condition, keeping only ticked rows.
            // Ticking u1 and u3 gives "u1,u3", and ticking none gives an empty string.
            RemindOpers = string.Join(",", table.Select("提醒").Select(r => r[0] + ""));
            ConfirmOpers = string.Join(",", table.Select("会签").Select(r => r[0] + ""));
            // The dialog closes with Yes rather than OK, so callers must test for Yes.
            DialogResult = DialogResult.Yes;
        }
    }
}
