/*
 * A dialog that lists the steps a bill can be sent back to and collects a reason. The caller sets
 * SysModel and calls InitControl before showing it. When the result is DialogResult.OK, the caller
 * reads SelectStepCode and ComfirmMsg. Cancelling leaves them at 0 and null.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Talsanix.Business.Impl;
using Talsanix.Control;
using Talsanix.Model;

namespace Talsanix.PubAccraditation2
{
    /// <summary>
    /// 选择返退步骤
    /// </summary>
    public class FrmBackSelect : BaseForm
    {
        private ComboBox cmbStep;
        private TextBox txtMsg;
        private Button btnOk;
        private Button btnCancel;

        public FrmBackSelect()
        {
            InitializeComponent();
        }

        public DynamicPubAccraditionPopModel SysModel { get; set; }
        public BillAuditModel BillModelObj { get; set; }
        public string ComfirmMsg { get; private set; }
        public int SelectStepCode { get; private set; }

        private void InitializeComponent()
        {
            cmbStep = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(80, 12), Width = 220 };
            txtMsg = new TextBox { Multiline = true, Location = new Point(80, 44), Size = new Size(220, 80) };
            btnOk = new Button { Text = "确定(&Y)", Location = new Point(144, 134) };
            btnCancel = new Button { Text = "取消", Location = new Point(225, 134), DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            Controls.AddRange(new System.Windows.Forms.Control[]
            {
                new Label { Text = "返退到", Location = new Point(12, 15), Width = 60 }, cmbStep,
                new Label { Text = "返退原因", Location = new Point(12, 47), Width = 60 }, txtMsg, btnOk, btnCancel
            });
            Text = "选择返退步骤";
            ClientSize = new Size(315, 170);
            CancelButton = btnCancel;
        }

        /// <summary>
        /// 加载当前步骤之前的步骤,withMaker时含制单人
        /// </summary>
        public void InitControl(bool withMaker)
        {
            var steps = BillAuditImpl.GetBackSteps(SysModel.ModuleCode, SysModel.BillDocumentId, SysModel.StepCode);
            if (withMaker)
            {
                // The row is inserted at index 0 with code 0, so it becomes the first item and the
                // one selected when the binding is made.
                var maker = steps.NewRow();
                maker["step_code"] = 0;
                maker["step_name"] = "制单人";
                steps.Rows.InsertAt(maker, 0);
            }
            cmbStep.DisplayMember = "step_name";
            cmbStep.ValueMember = "step_code";
            cmbStep.DataSource = steps;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // When the list has no rows, clicking does nothing and the dialog stays open.
            if (cmbStep.SelectedValue == null) return;
            SelectStepCode = Convert.ToInt32(cmbStep.SelectedValue);
            ComfirmMsg = txtMsg.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
