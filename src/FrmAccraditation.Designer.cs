namespace Talsanix.PubAccraditation2
{
    partial class FrmAccraditation
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitMain = new DevExpress.XtraEditors.SplitContainerControl();
            this.TabControl = new DevExpress.XtraTab.XtraTabControl();
            this.MainTab = new DevExpress.XtraTab.XtraTabPage();
            this.splitLeft = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridBillInfo = new Talsanix.Control.GridControlEx();
            this.pl_left_top = new DevExpress.XtraEditors.XtraScrollableControl();
            this.txt_billDocumentId = new Talsanix.Control.LabelTextEdit();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.tab_basicInfo = new Talsanix.Control.TabControlEx();
            this.tabpage_remind = new DevExpress.XtraTab.XtraTabPage();
            this.gridRemind = new Talsanix.Control.GridControlEx();
            this.tabpage_sign = new DevExpress.XtraTab.XtraTabPage();
            this.gridSign = new Talsanix.Control.GridControlEx();
            this.pl_right_top = new DevExpress.XtraEditors.PanelControl();
            this.gridFlow = new Talsanix.Control.GridControlEx();
            this.label_flow = new DevExpress.XtraEditors.LabelControl();
            this.p_right_bottom = new DevExpress.XtraEditors.PanelControl();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.label_auditPerson = new DevExpress.XtraEditors.LabelControl();
            this.pl_right_bottom = new DevExpress.XtraEditors.PanelControl();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnSpare = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.DropDownButton();
            this.pMprint = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnAttach = new DevExpress.XtraEditors.SimpleButton();
            this.dpb_Tools = new DevExpress.XtraEditors.DropDownButton();
            this.pMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnBack = new DevExpress.XtraEditors.SimpleButton();
            this.btnAccradit = new DevExpress.XtraEditors.SimpleButton();
            this.label_date = new Talsanix.Control.LabelDateEdit();
            this.label_managerAudit = new Talsanix.Control.LabelTextEdit();
            this.CheckSuggestion = new Talsanix.Control.LabelComboxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).BeginInit();
            this.splitMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            this.MainTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitLeft)).BeginInit();
            this.splitLeft.SuspendLayout();
            this.pl_left_top.SuspendLayout();
            this.tabpage_remind.SuspendLayout();
            this.tabpage_sign.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pl_right_top)).BeginInit();
            this.pl_right_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.p_right_bottom)).BeginInit();
            this.p_right_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pl_right_bottom)).BeginInit();
            this.pl_right_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pMprint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // splitMain
            // 
            this.splitMain.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitMain.Location = new System.Drawing.Point(0, 0);
            this.splitMain.Name = "splitMain";
            this.splitMain.Panel1.Controls.Add(this.TabControl);
            this.splitMain.Panel1.Text = "Panel1";
            this.splitMain.Panel2.Controls.Add(this.pl_right_top);
            this.splitMain.Panel2.Controls.Add(this.p_right_bottom);
            this.splitMain.Panel2.Text = "Panel2";
            this.splitMain.Size = new System.Drawing.Size(997, 670);
            this.splitMain.SplitterPosition = 497;
            this.splitMain.TabIndex = 0;
            this.splitMain.Text = "splitContainerControl1";
            this.splitMain.SplitterPositionChanged += new System.EventHandler(this.splitMain_SplitterPositionChanged);
            // 
            // TabControl
            // 
            this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl.Location = new System.Drawing.Point(0, 0);
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedTabPage = this.MainTab;
            this.TabControl.Size = new System.Drawing.Size(495, 670);
            this.TabControl.TabIndex = 0;
            this.TabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.MainTab,
            this.tabpage_remind,
            this.tabpage_sign});
            // 
            // MainTab
            // 
            this.MainTab.Controls.Add(this.splitLeft);
            this.MainTab.Name = "MainTab";
            this.MainTab.Size = new System.Drawing.Size(489, 641);
            this.MainTab.Text = "主消息";
            // 
            // splitLeft
            // 
            this.splitLeft.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            this.splitLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitLeft.Horizontal = false;
            this.splitLeft.Location = new System.Drawing.Point(0, 0);
            this.splitLeft.Name = "splitLeft";
            this.splitLeft.Panel1.Controls.Add(this.gridBillInfo);
            this.splitLeft.Panel1.Controls.Add(this.pl_left_top);
            this.splitLeft.Panel1.Controls.Add(this.barDockControlLeft);
            this.splitLeft.Panel1.Controls.Add(this.barDockControlRight);
            this.splitLeft.Panel1.Controls.Add(this.barDockControlBottom);
            this.splitLeft.Panel1.Controls.Add(this.barDockControlTop);
            this.splitLeft.Panel1.Text = "Panel1";
            this.splitLeft.Panel2.Controls.Add(this.tab_basicInfo);
            this.splitLeft.Panel2.Text = "Panel2";
            this.splitLeft.Size = new System.Drawing.Size(489, 641);
            this.splitLeft.SplitterPosition = 386;
            this.splitLeft.TabIndex = 0;
            this.splitLeft.Text = "splitContainerControl2";
            this.splitLeft.SplitterPositionChanged += new System.EventHandler(this.splitLeft_SplitterPositionChanged);
            // 
            // gridBillInfo
            // 
            this.gridBillInfo.AdapterObj = null;
            this.gridBillInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBillInfo.Location = new System.Drawing.Point(0, 68);
            this.gridBillInfo.Margin = new System.Windows.Forms.Padding(4);
            this.gridBillInfo.Name = "gridBillInfo";
            this.gridBillInfo.Size = new System.Drawing.Size(489, 318);
            this.gridBillInfo.TabIndex = 1;
            // 
            // pl_left_top
            // 
            this.pl_left_top.Controls.Add(this.txt_billDocumentId);
            this.pl_left_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_left_top.Location = new System.Drawing.Point(0, 0);
            this.pl_left_top.Name = "pl_left_top";
            this.pl_left_top.Size = new System.Drawing.Size(489, 68);
            this.pl_left_top.TabIndex = 6;
            // 
            // txt_billDocumentId
            // 
            this.txt_billDocumentId.BackColor = System.Drawing.Color.Transparent;
            this.txt_billDocumentId.EditText = "";
            this.txt_billDocumentId.FontSize = 0F;
            this.txt_billDocumentId.LabelText = "单据号";
            this.txt_billDocumentId.Location = new System.Drawing.Point(373, 16);
            this.txt_billDocumentId.Margin = new System.Windows.Forms.Padding(4);
            this.txt_billDocumentId.Model = null;
            this.txt_billDocumentId.Name = "txt_billDocumentId";
            this.txt_billDocumentId.NullText = "";
            this.txt_billDocumentId.ReadOnly = false;
            this.txt_billDocumentId.Required = false;
            this.txt_billDocumentId.Size = new System.Drawing.Size(164, 21);
            this.txt_billDocumentId.TabIndex = 0;
            this.txt_billDocumentId.Visible = false;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 386);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(489, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 386);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 386);
            this.barDockControlBottom.Size = new System.Drawing.Size(489, 0);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(489, 0);
            // 
            // tab_basicInfo
            // 
            this.tab_basicInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_basicInfo.Location = new System.Drawing.Point(0, 0);
            this.tab_basicInfo.Name = "tab_basicInfo";
            this.tab_basicInfo.Size = new System.Drawing.Size(489, 250);
            this.tab_basicInfo.TabIndex = 0;
            // 
            // tabpage_remind
            // 
            this.tabpage_remind.Controls.Add(this.gridRemind);
            this.tabpage_remind.Name = "tabpage_remind";
            this.tabpage_remind.Size = new System.Drawing.Size(489, 641);
            this.tabpage_remind.Text = "提醒记录";
            // 
            // gridRemind
            // 
            this.gridRemind.AdapterObj = null;
            this.gridRemind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridRemind.Location = new System.Drawing.Point(0, 0);
            this.gridRemind.Margin = new System.Windows.Forms.Padding(4);
            this.gridRemind.Name = "gridRemind";
            this.gridRemind.Size = new System.Drawing.Size(489, 641);
            this.gridRemind.TabIndex = 0;
            // 
            // tabpage_sign
            // 
            this.tabpage_sign.Controls.Add(this.gridSign);
            this.tabpage_sign.Name = "tabpage_sign";
            this.tabpage_sign.Size = new System.Drawing.Size(489, 641);
            this.tabpage_sign.Text = "会签记录";
            // 
            // gridSign
            // 
            this.gridSign.AdapterObj = null;
            this.gridSign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSign.Location = new System.Drawing.Point(0, 0);
            this.gridSign.Margin = new System.Windows.Forms.Padding(4);
            this.gridSign.Name = "gridSign";
            this.gridSign.Size = new System.Drawing.Size(489, 641);
            this.gridSign.TabIndex = 0;
            // 
            // pl_right_top
            // 
            this.pl_right_top.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pl_right_top.Appearance.Options.UseBackColor = true;
            this.pl_right_top.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pl_right_top.Controls.Add(this.gridFlow);
            this.pl_right_top.Controls.Add(this.label_flow);
            this.pl_right_top.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_right_top.Location = new System.Drawing.Point(0, 0);
            this.pl_right_top.Name = "pl_right_top";
            this.pl_right_top.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pl_right_top.Size = new System.Drawing.Size(497, 381);
            this.pl_right_top.TabIndex = 1;
            // 
            // gridFlow
            // 
            this.gridFlow.AdapterObj = null;
            this.gridFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFlow.Location = new System.Drawing.Point(0, 23);
            this.gridFlow.Margin = new System.Windows.Forms.Padding(4);
            this.gridFlow.Name = "gridFlow";
            this.gridFlow.Size = new System.Drawing.Size(492, 358);
            this.gridFlow.TabIndex = 4;
            // 
            // label_flow
            // 
            this.label_flow.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.label_flow.Appearance.ForeColor = System.Drawing.Color.Black;
            this.label_flow.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_flow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.label_flow.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.label_flow.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_flow.Location = new System.Drawing.Point(0, 0);
            this.label_flow.Name = "label_flow";
            this.label_flow.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.label_flow.Size = new System.Drawing.Size(492, 23);
            this.label_flow.TabIndex = 8;
            this.label_flow.Text = "流转记录";
            // 
            // p_right_bottom
            // 
            this.p_right_bottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.p_right_bottom.Controls.Add(this.txtRemark);
            this.p_right_bottom.Controls.Add(this.label_auditPerson);
            this.p_right_bottom.Controls.Add(this.pl_right_bottom);
            this.p_right_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.p_right_bottom.Location = new System.Drawing.Point(0, 381);
            this.p_right_bottom.Name = "p_right_bottom";
            this.p_right_bottom.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.p_right_bottom.Size = new System.Drawing.Size(497, 289);
            this.p_right_bottom.TabIndex = 0;
            // 
            // txtRemark
            // 
            this.txtRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRemark.Location = new System.Drawing.Point(0, 23);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(492, 131);
            this.txtRemark.TabIndex = 2;
            this.txtRemark.Text = "同意";
            // 
            // label_auditPerson
            // 
            this.label_auditPerson.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.label_auditPerson.Appearance.ForeColor = System.Drawing.Color.Black;
            this.label_auditPerson.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_auditPerson.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.label_auditPerson.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_auditPerson.Location = new System.Drawing.Point(0, 0);
            this.label_auditPerson.Name = "label_auditPerson";
            this.label_auditPerson.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.label_auditPerson.Size = new System.Drawing.Size(492, 23);
            this.label_auditPerson.TabIndex = 0;
            this.label_auditPerson.Text = "审核人员";
            // 
            // pl_right_bottom
            // 
            this.pl_right_bottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pl_right_bottom.Controls.Add(this.btnExport);
            this.pl_right_bottom.Controls.Add(this.btnSpare);
            this.pl_right_bottom.Controls.Add(this.btnPrint);
            this.pl_right_bottom.Controls.Add(this.btnSave);
            this.pl_right_bottom.Controls.Add(this.btnAttach);
            this.pl_right_bottom.Controls.Add(this.dpb_Tools);
            this.pl_right_bottom.Controls.Add(this.btnClose);
            this.pl_right_bottom.Controls.Add(this.btnBack);
            this.pl_right_bottom.Controls.Add(this.btnAccradit);
            this.pl_right_bottom.Controls.Add(this.label_date);
            this.pl_right_bottom.Controls.Add(this.label_managerAudit);
            this.pl_right_bottom.Controls.Add(this.CheckSuggestion);
            this.pl_right_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pl_right_bottom.Location = new System.Drawing.Point(0, 154);
            this.pl_right_bottom.Name = "pl_right_bottom";
            this.pl_right_bottom.Size = new System.Drawing.Size(492, 135);
            this.pl_right_bottom.TabIndex = 3;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnExport.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnExport.Appearance.Options.UseFont = true;
            this.btnExport.Location = new System.Drawing.Point(129, 106);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(58, 23);
            this.btnExport.TabIndex = 19;
            this.btnExport.Text = "导出明细";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnSpare
            // 
            this.btnSpare.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSpare.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnSpare.Appearance.Options.UseFont = true;
            this.btnSpare.Location = new System.Drawing.Point(193, 106);
            this.btnSpare.Name = "btnSpare";
            this.btnSpare.Size = new System.Drawing.Size(52, 23);
            this.btnSpare.TabIndex = 19;
            this.btnSpare.Text = "分单(&P)";
            this.btnSpare.Click += new System.EventHandler(this.btnSpare_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.AllowFocus = false;
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnPrint.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnPrint.Appearance.Options.UseFont = true;
            this.btnPrint.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnPrint.DropDownControl = this.pMprint;
            this.btnPrint.Location = new System.Drawing.Point(320, 106);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(52, 23);
            this.btnPrint.TabIndex = 18;
            this.btnPrint.Text = "打印";
            // 
            // pMprint
            // 
            this.pMprint.Manager = this.barManager1;
            this.pMprint.Name = "pMprint";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSave.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(434, 106);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(52, 23);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnAttach
            // 
            this.btnAttach.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnAttach.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnAttach.Appearance.Options.UseFont = true;
            this.btnAttach.Location = new System.Drawing.Point(378, 106);
            this.btnAttach.Name = "btnAttach";
            this.btnAttach.Size = new System.Drawing.Size(52, 23);
            this.btnAttach.TabIndex = 15;
            this.btnAttach.Text = "附件";
            this.btnAttach.Click += new System.EventHandler(this.btnAttach_Click);
            // 
            // dpb_Tools
            // 
            this.dpb_Tools.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.dpb_Tools.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dpb_Tools.Appearance.Options.UseFont = true;
            this.dpb_Tools.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.dpb_Tools.DropDownControl = this.pMenu;
            this.dpb_Tools.Location = new System.Drawing.Point(248, 106);
            this.dpb_Tools.Name = "dpb_Tools";
            this.dpb_Tools.Size = new System.Drawing.Size(67, 23);
            this.dpb_Tools.TabIndex = 16;
            this.dpb_Tools.Text = "常用工具";
            // 
            // pMenu
            // 
            this.pMenu.Manager = this.barManager1;
            this.pMenu.MenuDrawMode = DevExpress.XtraBars.MenuDrawMode.SmallImagesText;
            this.pMenu.Name = "pMenu";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.btnClose.Appearance.Options.UseFont = true;
            this.btnClose.Enabled = false;
            this.btnClose.Location = new System.Drawing.Point(412, 69);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "关闭(&Q)";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnBack.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.btnBack.Appearance.Options.UseFont = true;
            this.btnBack.Enabled = false;
            this.btnBack.Location = new System.Drawing.Point(412, 37);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 4;
            this.btnBack.Text = "返退(&N)";
            this.btnBack.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // btnAccradit
            // 
            this.btnAccradit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnAccradit.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.btnAccradit.Appearance.Options.UseFont = true;
            this.btnAccradit.Enabled = false;
            this.btnAccradit.Location = new System.Drawing.Point(412, 6);
            this.btnAccradit.Name = "btnAccradit";
            this.btnAccradit.Size = new System.Drawing.Size(75, 23);
            this.btnAccradit.TabIndex = 3;
            this.btnAccradit.Text = "审核(&Y)";
            this.btnAccradit.Click += new System.EventHandler(this.btnAccradit_Click);
            // 
            // label_date
            // 
            this.label_date.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label_date.BackColor = System.Drawing.Color.Transparent;
            this.label_date.EditText = "";
            this.label_date.Enabled = false;
            this.label_date.FontSize = 0F;
            this.label_date.LabelText = "发生时间";
            this.label_date.Location = new System.Drawing.Point(5, 70);
            this.label_date.Margin = new System.Windows.Forms.Padding(4);
            this.label_date.Model = null;
            this.label_date.Name = "label_date";
            this.label_date.NullText = "";
            this.label_date.ReadOnly = false;
            this.label_date.Required = false;
            this.label_date.Size = new System.Drawing.Size(401, 21);
            this.label_date.TabIndex = 2;
            // 
            // label_managerAudit
            // 
            this.label_managerAudit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label_managerAudit.BackColor = System.Drawing.Color.Transparent;
            this.label_managerAudit.EditText = "";
            this.label_managerAudit.Enabled = false;
            this.label_managerAudit.FontSize = 0F;
            this.label_managerAudit.LabelText = "主管审核";
            this.label_managerAudit.Location = new System.Drawing.Point(5, 38);
            this.label_managerAudit.Margin = new System.Windows.Forms.Padding(4);
            this.label_managerAudit.Model = null;
            this.label_managerAudit.Name = "label_managerAudit";
            this.label_managerAudit.NullText = "";
            this.label_managerAudit.ReadOnly = false;
            this.label_managerAudit.Required = false;
            this.label_managerAudit.Size = new System.Drawing.Size(401, 21);
            this.label_managerAudit.TabIndex = 1;
            // 
            // CheckSuggestion
            // 
            this.CheckSuggestion.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.CheckSuggestion.BackColor = System.Drawing.Color.Transparent;
            this.CheckSuggestion.EditText = "";
            this.CheckSuggestion.FontSize = 0F;
            this.CheckSuggestion.LabelText = "常用意见";
            this.CheckSuggestion.Location = new System.Drawing.Point(5, 6);
            this.CheckSuggestion.Margin = new System.Windows.Forms.Padding(4);
            this.CheckSuggestion.Model = null;
            this.CheckSuggestion.Name = "CheckSuggestion";
            this.CheckSuggestion.NullText = "";
            this.CheckSuggestion.ReadOnly = false;
            this.CheckSuggestion.Required = false;
            this.CheckSuggestion.Size = new System.Drawing.Size(401, 21);
            this.CheckSuggestion.TabIndex = 0;
            // 
            // FrmAccraditation
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(997, 670);
            this.Controls.Add(this.splitMain);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmAccraditation";
            this.Text = "FrmAccraditation";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).EndInit();
            this.splitMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.MainTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitLeft)).EndInit();
            this.splitLeft.ResumeLayout(false);
            this.pl_left_top.ResumeLayout(false);
            this.tabpage_remind.ResumeLayout(false);
            this.tabpage_sign.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pl_right_top)).EndInit();
            this.pl_right_top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.p_right_bottom)).EndInit();
            this.p_right_bottom.ResumeLayout(false);
            this.p_right_bottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pl_right_bottom)).EndInit();
            this.pl_right_bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pMprint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenu)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SplitContainerControl splitMain;
        private DevExpress.XtraTab.XtraTabControl TabControl;
        private DevExpress.XtraTab.XtraTabPage tabpage_remind;
        private DevExpress.XtraTab.XtraTabPage MainTab;
        private DevExpress.XtraTab.XtraTabPage tabpage_sign;
        private DevExpress.XtraEditors.SplitContainerControl splitLeft;
        private Talsanix.Control.LabelTextEdit txt_billDocumentId;
        private Talsanix.Control.GridControlEx gridBillInfo;
        private DevExpress.XtraEditors.PanelControl p_right_bottom;
        private DevExpress.XtraEditors.PanelControl pl_right_top;
        private Talsanix.Control.GridControlEx gridFlow;
        private DevExpress.XtraEditors.PanelControl pl_right_bottom;
        private System.Windows.Forms.TextBox txtRemark;
        private Talsanix.Control.LabelComboxEdit CheckSuggestion;
        private Talsanix.Control.LabelTextEdit label_managerAudit;
        private Talsanix.Control.LabelDateEdit label_date;
        private DevExpress.XtraEditors.SimpleButton btnAccradit;
        private DevExpress.XtraEditors.SimpleButton btnBack;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnSpare;
        private DevExpress.XtraEditors.DropDownButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnAttach;
        private DevExpress.XtraEditors.DropDownButton dpb_Tools;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu pMenu;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.PopupMenu pMprint;
        private Talsanix.Control.GridControlEx gridRemind;
        private Talsanix.Control.GridControlEx gridSign;
        private Talsanix.Control.TabControlEx tab_basicInfo;
        private DevExpress.XtraEditors.LabelControl label_flow;
        private DevExpress.XtraEditors.LabelControl label_auditPerson;
        private DevExpress.XtraEditors.XtraScrollableControl pl_left_top;
        private DevExpress.XtraEditors.SimpleButton btnExport;
    }
}
