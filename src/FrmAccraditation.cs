/*
 * Runs the approval screen for one bill. On load it reads flow-step and bill settings for the
 * module and step in SysModel, builds the header controls, detail grid, attached tabs, and the
 * flow, reminder and countersign records, then enables the buttons only when the current user is
 * listed as an operator for the step. The load order matters: InitializeSetting must create
 * AuditModelObj and BillModelObj before InitializeControl runs, and BindBill must run before
 * LoadRemindRecord because BindBill is what sets _flowTypeStepModel. Approve, return and close all
 * call BaseAuditImpl.Audit with different action codes and count as done only when it returns "1".
 * Splitting moves the chosen detail rows onto a new bill number, and splitter positions are stored
 * per module once loading has finished.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Talsanix.Business;
using Talsanix.Business.Impl;
using Talsanix.Control;
using Talsanix.Data;
using Talsanix.Model;
using Talsanix.Util;
using Talsanix.Control.Model;


namespace Talsanix.PubAccraditation2
{
    public partial class FrmAccraditation : BaseForm
    {
        
        /// <summary>
        /// Built in InitializeSetting from the flow data for SysModel's module and step. It
        /// supplies the button captions, the close prompt, the suggestion SQL and the lists of
        /// editable header and detail fields.
        /// </summary>
        public AccraditationModel AuditModelObj;//审核表结构对象
        /// <summary>
        /// Holds the master and detail table names, the primary key, the SQL templates and the
        /// print settings. Almost every data call in this form reads from it.
        /// </summary>
        public BillAuditModel BillModelObj;//单据结构对象
        public BillAuditCommonModel BillAuditComObj;//审核通用模型对象
        /// <summary>
        /// The caller must set this before the form loads, because every lookup uses its
        /// ModuleCode, StepCode and BillDocumentId. SaveBillData passes BillDocumentId by ref, so a
        /// save can change it.
        /// </summary>
        public DynamicPubAccraditionPopModel SysModel;//单据审核公共属性对象
        /// <summary>
        /// Created in BindBill and null before then. The editor check, the print conditions, the
        /// header SQL builders and the common menu all read values from it.
        /// </summary>
        public MyControl ControlObj;//控件对象

        /// <summary>
        /// Filled by GetPushOpers together with _beforeUsers and _beforeMenuName, then handed to
        /// PushHelper after an approve or a return. All three keep their defaults (0 and null) when
        /// no pushed-operator row exists.
        /// </summary>
        private int _beforeId;
        /// <summary>
        /// While this is false, splitter events are not written to the ini store, so the positions
        /// set during load are never saved back.
        /// </summary>
        private bool _isInitFinish;
       
        /// <summary>
        /// Set from the remark box, then replaced by the dialog message when ExecuteBackSelect
        /// shows FrmBackSelect. The return action sends this value, not the remark box.
        /// </summary>
        private string _auditAdvice;//审核意见
        private string _beforeMenuName;//审批菜单名称
        private string _beforeUsers;//审批操作员
        /// <summary>
        /// Read from the master-row column named by BillModelObj.BillType. If it is empty or "0",
        /// SetBillControl stops before the buttons are configured, so they stay disabled.
        /// </summary>
        private string _mainBillTypeValue;//单据类别值
        /// <summary>
        /// The current master row. SetBillControl loads it and the right-click callback reloads it;
        /// ExecuteBackSelect aborts the return when it is null.
        /// </summary>
        private DataRow _drBillInfoMsg;//单据DataRow
        private DataTable _dtSourceData;//明细表数据
        private DataTable _dtBillType;//单据类型集合
        private DataTable _dtBillAttachList;//单据附件
        private DataTable _dtBillInfoFiled;//单据控件属性集合
        /// <summary>
        /// Starts as an empty copy of the detail schema. FrmSpare fills it with the rows to split
        /// off, and GetBillDetail turns their ids into the update statement.
        /// </summary>
        private DataTable _dtSpareSourceData;//拆分原数据
        /// <summary>
        /// Stays null until SetButtonsStatus finds the step row. LoadRemindRecord guards against
        /// null, and the approve path reads RemindSelect from it.
        /// </summary>
        private FlowTypeStepModel _flowTypeStepModel;//单据步骤权限对象
        /// <summary>
        /// Built in SetBillControl. The grid paint handler draws nothing while it is null.
        /// </summary>
        private WaterMark _waterMark;//单据状态及水印值对象
        private DynamicModel _syModel;

        public DynamicModel syModel
        {
            get
            {
                return _syModel;
            }
            private set
            {
                _syModel = value;
            }
        }
        public FrmAccraditation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// splitMain stays hidden while the screen is built. Any startup exception is logged and
        /// shown, and the finally block still wires the detail handler, hides the wait form and
        /// shows the layout, so the form opens even after a failed start.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            WaitForm.ShowForm();
            try
            {
                _isInitFinish = false;
                splitMain.Visible = false;
                InitializeSetting();//系统参数
                InitializeControl();//加载控件
                // Runs after the controls exist so the stored positions override the designer
                // values. _isInitFinish is still false, so the position-changed events this raises
                // are not written back.
                InitializeSplitterPosition();//窗体大小
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteError(ex, ResourceKeys.BaseModule, LogType.Observable);
                LogUtil.WriteError("单据审批初始化出错!", ex);
                MessageUtil.Show(ex);
            }
            finally
            {
                //明细单击事件
                if (string.IsNullOrEmpty(BillModelObj?.AuditLoadDetailFlag) || BillModelObj.AuditLoadDetailFlag == "0")
                {
                    // If AuditLoadDetailFlag is empty or "0", the tab pages reload on every
                    // selection change; any other value reloads them only on double-click. The
                    // null-conditional falls back to selection mode when InitializeSetting threw
                    // before BillModelObj was assigned.
                    gridBillInfo.GridView.SelectionChanged += gridBillInfo_SelectionChanged;
                }
                else
                {
                    gridBillInfo.GridView.DoubleClick += gridView_DoubleClick;
                }
                WaitForm.HideForm();
                // Set only after everything else, so only splitter moves made by the user are
                // saved from here on.
                _isInitFinish = true;
                splitMain.Visible = true;
            }
        }
        /// <summary>
        /// 系统参数
        /// </summary>
        private void InitializeSetting()
        {
            // Both models are rebuilt from fresh queries on each load. The title joins the form
            // text, the step name and the bill-number text, and the action captions come from the
            // step settings.
            AuditModelObj = new AccraditationModel(BillAuditImpl.GetBillFlowData(SysModel.ModuleCode, SysModel.StepCode));
            BillModelObj = new BillAuditModel(BillImpl.GetBillInfo(SysModel.ModuleCode));
            BillAuditComObj = new BillAuditCommonModel();
            // The column prefix of the master table, which WaterMark uses later to find its status
            // columns.
            BillModelObj.MasterPreFix = BaseImpl.GetColumnPrefix(BillModelObj.MasterTable);
            this.Text = SysModel.FormText + "—" + AuditModelObj.CurstepName + " " + string.Format(ResourceKeys.BillNoTitle, SysModel.BillDocumentId);
            this.btnAccradit.Text = AuditModelObj.StepApplyText;
            this.btnBack.Text = AuditModelObj.StepBackText;
            this.btnClose.Text = AuditModelObj.StepCloseText;
            // Splitting is allowed only when the step sets StepDivide above zero.
            this.btnSpare.Enabled = AuditModelObj.StepDivide > 0;
            // A chained assignment: the remark heading and the manager-audit caption both show the
            // step name, and the manager edit shows the current user.
            this.label_auditPerson.Text = this.label_managerAudit.LabelText = AuditModelObj.CurstepName;
            this.label_managerAudit.EditText = this.SysModel.UserName;
            // Appends the stored file count to the caption. For example, with three files the
            // caption "附件" becomes "附件(3)".
            this.btnAttach.Text = this.btnAttach.Text + "(" + AttachImpl.GetFileCount(BillModelObj.DirId + "", SysModel.BillDocumentId) + ")";
            // Must run during setup so that the approve and return handlers already have the
            // previous push data to pass to PushHelper.
            GetPushOpers();
            //单据状态颜色
            this.gridFlow.GridView.RowStyle += gridFlowInfo_RowStyle;
            // Draws the status stamp over the detail grid; see gridBillInfo_Panint.
            this.gridBillInfo.gridControl.Paint += gridBillInfo_Panint;
            //明细右键菜单审核弹出编辑判断事件
            this.gridBillInfo.GridView.ShowingEditor += OnGridViewShowingEditor;
            //单据控件属性集合
            _dtBillInfoFiled = BillAuditImpl.GetBillInfoData(SysModel.ModuleCode);
        }
        /// <summary>
        /// Stops a detail cell editor from opening when UpdateDetailCond evaluates false for the
        /// focused row. Header control values are substituted first, then fields of the row. If the
        /// condition is empty, column settings alone decide. An exception is only logged, so the
        /// editor still opens.
        /// </summary>
        protected void OnGridViewShowingEditor(object sender, CancelEventArgs e)
        {
            try
            {
                var dr = gridBillInfo.GridView.GetDataRow(gridBillInfo.GridView.FocusedRowHandle);
                string cond;
                if (!string.IsNullOrWhiteSpace(BillModelObj.UpdateDetailCond))
                {
                    cond = ControlObj.ReplaceParentControlValue(BillModelObj.UpdateDetailCond);
                    cond = ReplaceHelper.ReplaceRowParam(dr, cond);
                    if (!ReplaceHelper.EvalCond(cond))
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteError(ex, LogType.Observable);
            }
        }
        /// <summary>
        /// 单据流转状态颜色
        /// </summary>
        private void gridFlowInfo_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // Negative handles, such as group rows, have no DataRow, so they are skipped.
            if (e.RowHandle >= 0)
            {
                var dr = this.gridFlow.GridView.GetDataRow(e.RowHandle);
                // Flow rows whose "sh" column equals "审" are drawn in blue; all other rows keep
                // the default color.
                if (dr["sh"].ToString() == "审")
                    e.Appearance.ForeColor = Color.Blue;
            }
        }
        /// <summary>
        /// 加载控件
        /// </summary>
        private void InitializeControl()
        {
            #region 单据信息

            // The flow grid is read-only. Its layout key joins a fixed prefix with FormKey, so
            // saved layouts are kept per bill form.
            this.gridFlow.SetReadOnlyColumns(BaseAuditImpl.GetFlowRecordColumn(), GridCustomColumnStruct.AuditPopupAttachGridView + BillModelObj.FormKey);
            this.gridFlow.SetGridViewDataSource(BaseAuditImpl.GetFlowRecordData(BillAuditComObj.SystemTabFlowStep, SysModel.BillDocumentId), true);

            // Sizes the window from BillModelObj, so it must run after InitializeSetting.
            SetFormSize();

            #region 明细表

            BindTab();

            #endregion

            #region 单据

            BindBill();

            #endregion

            #endregion

            // Needs _flowTypeStepModel. If BindBill returned early, that field is null and the
            // reminder tab stays as the designer left it, with an empty grid.
            LoadRemindRecord();//提醒记录
            LoadSignRecord();//会签记录
            InitCommonMenu();//初始化右键菜单
            InitOtherParms();//初始化常用审核意见、发生时间
        }
        /// <summary>
        /// 初始化常用菜单
        /// </summary>
        private void InitCommonMenu()
        {
            // Loads right-click menu rows for this module in the approval context. With no rows,
            // the tools dropdown is disabled instead of left empty.
            var dtMenus = BaseModuleImpl.GetBaseGridRightMenus(SysModel.ModuleCode, ModuleType.AuditAccrad);
            //没有菜单不加载
            if (dtMenus != null && dtMenus.Rows.Count > 0)
            {
                foreach (DataRow row in dtMenus.Rows)
                {
                    var item = new DevExpress.XtraBars.BarButtonItem();
                    item.Caption = row["menuname"] + "";
                    // The Tag keeps the whole configuration row so the click handler can pass it
                    // to CommonMenu unchanged.
                    item.Tag = row;
                    item.ItemClick += itemCommon_ItemClick;
                    pMenu.AddItem(item);
                }
            }
            else
                dpb_Tools.Enabled = false;
        }
        /// <summary>
        /// 操作常用菜单事件
        /// </summary>
        protected void itemCommon_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var dr = (DataRow)e.Item.Tag;
            // A new CommonMenu is built on each click with the current SysModel and header
            // controls, so it sees the live control values.
            CommonMenu menu = new CommonMenu(SysModel, ControlObj);
            menu.Apply(dr);
        }
        /// <summary>
        /// 窗体大小
        /// </summary>
        private void SetFormSize()
        {
            // The width is the configured panel width plus the flow grid width, capped at the
            // screen's working area, and the window is centered. For example, with PanelWidth 700
            // and a 492-wide flow grid the width is 1192; on a 1920-wide area, Left = 960 − 596 =
            // 364.
            int formWidth = (BillModelObj.PanelWidth + this.gridFlow.Width);
            this.Width = formWidth < Screen.PrimaryScreen.WorkingArea.Width ? formWidth : Screen.PrimaryScreen.WorkingArea.Width;
            this.Left = Screen.PrimaryScreen.WorkingArea.Width / 2 - this.Width / 2;
            this.Top = Screen.PrimaryScreen.WorkingArea.Height / 2 - this.Height / 2;
        }
        /// <summary>
        /// 绑定附件
        /// </summary>
        private void BindTab()
        {
            // The model must be assigned before InitTabPages builds the pages.
            tab_basicInfo.Model = this.SysModel;
            tab_basicInfo.InitTabPages(GetTabDetails());
            // With no attached tabs, the lower panel is hidden so the detail grid takes the full
            // height.
            splitLeft.PanelVisibility = tab_basicInfo.TabControlObj.TabPages.Count == 0 ? DevExpress.XtraEditors.SplitPanelVisibility.Panel1 : DevExpress.XtraEditors.SplitPanelVisibility.Both;
            //基本信息Tab右键菜单
            this.tab_basicInfo.OnRightCallback += AuditTab_OnRightCallback;
        }

        private List<GridDetailModel> GetTabDetails()
        {
            var listTab = new List<GridDetailModel>();
            // Each tab row yields one GridDetailModel. Its columns are loaded by formKey, and its
            // layout key joins the detail-grid prefix with that formKey.
            var tabRows = BaseAuditImpl.GetAttachTabs(SysModel.ModuleCode, SysModel.StepCode);
            foreach (DataRow row in tabRows.Rows)
            {
                var dt = BaseAuditImpl.GetBottomBasicInformation(row["formKey"] + "");
                listTab.Add(new GridDetailModel(row, dt, GridCustomColumnStruct.AuditPopupDetailGridView + row["formKey"], false));
            }
            return listTab;
        }
        /// <summary>
        /// 加载单据
        /// </summary>
        private void BindBill()
        {
            #region MyControl

            ControlObj = new MyControl();
            // Creates the header edit controls inside pl_left_top from the configured control
            // locations.
            ControlObj.InitControl(BaseModuleImpl.GetControlLocation(BillModelObj.FormKey, SysModel.ModuleCode), this.pl_left_top);

            #endregion

            #region 添加明细表

            // If ParentHeight − 36 is greater than the current height, the height is kept;
            // otherwise it becomes ParentHeight. With a current height of 68, a ParentHeight of
            // 120 gives 84 > 68, so it stays 68; a ParentHeight of 90 gives 54, so it becomes 90.
            pl_left_top.Height = BillModelObj.ParentHeight - 36 > this.pl_left_top.Height ? this.pl_left_top.Height : BillModelObj.ParentHeight;
            this.gridBillInfo.Model = this.SysModel;
            this.gridBillInfo.SetEditColumns(BillImpl.GetDetailColumns(SysModel.ModuleCode), GridCustomColumnStruct.AuditPopupDetailGridView + BillModelObj.FormKey);
            this.gridBillInfo.ParentControl = ControlObj;
            // The bill number is substituted into DetailSql, and the result is bound as the
            // editable detail source.
            _dtSourceData = BaseImpl.GetDataTableResult(ReplaceHelper.ReplaceParamToValue(BillModelObj.DetailSql, SysModel.BillDocumentId));
            this.gridBillInfo.SetGridViewDataSource(_dtSourceData, true);
            // Clone copies only the schema, so the split buffer starts empty but has matching
            // columns.
            if (_dtSourceData != null) _dtSpareSourceData = _dtSourceData.Clone();
            //明细右键菜单
            Control.Model.GridExtend.SetGridRightMenus(this.gridBillInfo, BaseModuleImpl.GetBaseGridRightMenus(AuditModelObj.BillGridMenuFlag + SysModel.ModuleCode, ModuleType.BillDetailGrid), this.SysModel, this.OnGridViewRightCallBack);
            //明细列表行背景设置
            gridBillInfo.SetGridRowColors(BaseModuleImpl.GetBaseGridRowColors("BILLDETAIL_" + BillModelObj.FormKey));
            // DetailModifyFields is a comma list. The trailing comma added here makes each column
            // match only as "name,". For example, "qty,price" becomes "qty,price,": the column
            // price is editable, and the column pri is not because "pri," is absent. Columns that
            // do not match are read-only.
            if (!string.IsNullOrEmpty(AuditModelObj.DetailModifyFields))
            {
                gridBillInfo.GridView.OptionsBehavior.Editable = true;
                AuditModelObj.DetailModifyFields += ",";
                var columns = gridBillInfo.GridView.Columns;
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in columns)
                {
                    col.OptionsColumn.AllowEdit = AuditModelObj.DetailModifyFields.IndexOf(col.FieldName + ",", StringComparison.OrdinalIgnoreCase) != -1;
                    col.OptionsColumn.ReadOnly = !col.OptionsColumn.AllowEdit;
                }
            }

            #endregion

            //单据状态
            this.SetBillControl(AuditModelObj.BillModifyFields);
            //初始化打印菜单
            InitPrint();
        }

        /// <summary>
        /// 刷新右键菜单
        /// </summary>
        protected void OnGridViewRightCallBack(object sender, EventArgs e)
        {
            // Runs after a detail right-click action. It reloads the master row into the controls
            // and requeries the detail rows, which replaces any unsaved grid edits.
            _drBillInfoMsg = BaseAuditImpl.GetCurrentFlowRowData(BillModelObj.MasterTable, BillModelObj.PrimaryKey, this.SysModel.BillDocumentId);
            this.ControlObj.SetAllControlValue(_drBillInfoMsg);
            _dtSourceData = BaseImpl.GetDataTableResult(ReplaceHelper.ReplaceParamToValue(BillModelObj.DetailSql, SysModel.BillDocumentId));
            //重新加载明细数据
            this.gridBillInfo.SetGridViewDataSource(_dtSourceData, true);
        }
        /// <summary>
        /// 附件TAB中的右键菜单刷新数据源
        /// </summary>
        protected void AuditTab_OnRightCallback(object sender, EventArgs e)
        {
            // Reloads only the focused tab, filling its DetailSql from the focused detail row.
            var tabModel = this.tab_basicInfo.GetFocusTabPageGridDetailModel();
            var sql = ReplaceHelper.ReplaceRowParam(gridBillInfo.GridView.GetFocusedDataRow(), tabModel.DetailSql);
            this.tab_basicInfo.SetGridDataSource(BaseImpl.GetDataTableResult(sql));
        }
        /// <summary>
        /// 打印菜单
        /// </summary>
        private void InitPrint()
        {
            // PrintFile is pipe-separated; blank entries are skipped. For example, "a.rmf|b.rmf|"
            // gives the items "a" and "b", and each Tag keeps the full file name passed to the
            // printer.
            var printfiles = BillModelObj.PrintFile;
            var strPrint = printfiles.Split('|');
            for (int i = 0; i < strPrint.Length; i++)
            {
                var file = strPrint[i];
                if (!string.IsNullOrWhiteSpace(file))
                {
                    var item = new DevExpress.XtraBars.BarButtonItem();
                    item.Caption = file.Replace(".rmf", "");
                    item.Tag = strPrint[i];
                    item.ItemClick += itemPrint_ItemClick;
                    this.pMprint.AddItem(item);
                }
            }
        }
        /// <summary>
        /// 打印菜单单击事件
        /// </summary>
        protected void itemPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The bill number comes from the hidden txt_billDocumentId, which InitOtherParms
            // fills. When it is empty the click does nothing. The master row is queried again, so
            // printing uses saved data, not unsaved edits.
            var billNo = this.txt_billDocumentId.EditText;
            var config = Util.PubUtil.PrintFileAbsolutelyPath;
            if (!string.IsNullOrEmpty(billNo))
            {
                var masterSql = ReplaceHelper.ReplaceParamToValue(BillModelObj.MasterSql,billNo);
                var drMaster = BaseImpl.GetDataRowResult(masterSql);
                if (drMaster == null)
                    MessageUtil.Show(ResourceKeys.DataNotFount);
                else
                {
                    // PrintCond is checked against the fresh master row, and the three print
                    // queries are filled from that same row.
                    if (!ReplaceHelper.ReplaceRowParamCond(drMaster, BillModelObj.PrintCond))
                        MessageUtil.Show(ResourceKeys.DisSatisfyPrintCond);
                    else
                    {
                        var printSql = ReplaceHelper.ReplaceRowParam(drMaster, BillModelObj.PrintSql);
                        var printSql1 = ReplaceHelper.ReplaceRowParam(drMaster, BillModelObj.PrintSql1);
                        var printSql2 = ReplaceHelper.ReplaceRowParam(drMaster, BillModelObj.PrintSql2);
                        Util.DelphiHelper.LoadDelphiDll(config,  config, "" + e.Item.Tag, printSql, printSql1, BillModelObj.PrintFileType, printSql2);
                    }
                }
            }

        }
        /// <summary>
        /// 绘制单据状态及水印
        /// </summary>
        private void gridBillInfo_Panint(object sender, PaintEventArgs e)
        {
            // Draws only in the finished state (StepOver "1") and only once a watermark exists.
            // Each non-empty label (Text, Print, Collect) is drawn rotated by −20 degrees at its
            // own anchor, with a box around it.
            if (SysModel.StepOver != "1" || _waterMark == null) return;
            var graphicsText = new Util.GraphicsText();
            graphicsText.Graphics = e.Graphics;
            var format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            Pen pen = new Pen(Color.Red, 2);
            SolidBrush brush = new SolidBrush(Color.Red);

            if (!string.IsNullOrEmpty(_waterMark.Text))
            {
                // The anchors use integer division. For a 489×318 grid, Text sits at (199,143),
                // Print at ((489−120)/2, (318−90)/2+100) = (184,214), and Collect at (199,74).
                var widthPage = (this.gridBillInfo.Width - 90) / 2;
                var heightPage = (this.gridBillInfo.Height - 32) / 2;
                using (var font = new Font("宋体", 20, FontStyle.Bold))
                    graphicsText.DrawString(_waterMark.Text, font, brush, new PointF(widthPage, heightPage), format, -20.0F);
                e.Graphics.TranslateTransform(widthPage, heightPage);
                e.Graphics.RotateTransform(-20.0F);
                // After the translate, the box is drawn relative to the anchor, so a 90×32
                // rectangle offset by (−45,−19) surrounds the text.
                e.Graphics.DrawRectangle(pen, new Rectangle(-45, -19, 90, 32));
            }

            // The previous block left the Graphics translated and rotated. Without this reset, the
            // next anchor would be placed relative to the earlier one.
            e.Graphics.ResetTransform();
            if (!string.IsNullOrEmpty(_waterMark.Print))
            {
                var widthPage = (this.gridBillInfo.Width - 120) / 2;
                var heightPage = (this.gridBillInfo.Height - 90) / 2 + 100;
                using (var font = new Font("宋体", 18, FontStyle.Bold))
                    graphicsText.DrawString(_waterMark.Print, font, brush, new PointF(widthPage, heightPage), format, -20.0F);
                e.Graphics.TranslateTransform(widthPage, heightPage);
                e.Graphics.RotateTransform(-20.0F);
                e.Graphics.DrawRectangle(pen, new Rectangle(-60, -19, 120, 32));
            }

            e.Graphics.ResetTransform();
            if (!string.IsNullOrEmpty(_waterMark.Collect))
            {
                var widthPage = (this.gridBillInfo.Width - 90) / 2;
                var heightPage = (this.gridBillInfo.Height - 90) / 2 - 40;
                using (var font = new Font("宋体", 20, FontStyle.Bold))
                    graphicsText.DrawString(_waterMark.Collect, font, brush, new PointF(widthPage, heightPage), format, -20.0F);
                e.Graphics.TranslateTransform(widthPage, heightPage);
                e.Graphics.RotateTransform(-20.0F);
                e.Graphics.DrawRectangle(pen, new Rectangle(-45, -19, 90, 32));
            }
            // The fonts are freed by their using blocks; the pen, brush and format are freed here.
            pen.Dispose();
            brush.Dispose();
            format.Dispose();
        }
        /// <summary>
        /// 单据状态
        /// </summary>
        private void SetBillControl(string billFields)
        {
            // If the master row is missing, the form shows a message and returns before the
            // buttons are configured, so the action buttons keep their disabled designer state.
            _drBillInfoMsg = BaseAuditImpl.GetCurrentFlowRowData(BillModelObj.MasterTable, BillModelObj.PrimaryKey, SysModel.BillDocumentId);
            if (_drBillInfoMsg == null)
            {
                MessageUtil.Show(ResourceKeys.NotFindAuditRecord);
                return;
            }
            //单据类型
            _mainBillTypeValue = _drBillInfoMsg[BillModelObj.BillType] + "";
            if (string.IsNullOrEmpty(_mainBillTypeValue) || _mainBillTypeValue == "0")
            {
                MessageUtil.Show(ResourceKeys.NotSetFlowType);
                return;
            }
            //根据单据的状态加载主信息
            _waterMark = new WaterMark(BillModelObj.MasterPreFix, _drBillInfoMsg);
            //初始化按钮状态
            SetButtonsStatus();
            // CanExecControl is off while the loaded values are written and back on afterwards, so
            // whatever it gates does not run for the loaded values.
            ControlObj.CanExecControl = false;
            ControlObj.SetAllControlValue(_drBillInfoMsg);
            ControlObj.CanExecControl = true;
            foreach (DataRow r in _dtBillInfoFiled.Rows)
            {
                var fieldName = r["fieldName"] + "";
                // A control is writable only if its field name appears in billFields, and this is
                // a substring test. For example, the field "qty" is writable when billFields is
                // "totalqty".
                ControlObj.SetReadOnlyControl(fieldName, !billFields.Contains(fieldName));
            }
        }

        /// <summary>
        /// 设置按钮
        /// </summary>
        private void SetButtonsStatus()
        {
            //作用：功能控制界面的按钮，单据是否可修改,
            var drStep = BillAuditImpl.GetBillFlowStep(SysModel.ModuleCode, _mainBillTypeValue, SysModel.StepCode);
            // Without a step row, the buttons stay disabled and _flowTypeStepModel stays null.
            if (drStep == null)
            {
                MessageUtil.Show(Data.ResourceKeys.FlowStepConfigError);
                return;
            }
            _flowTypeStepModel = new FlowTypeStepModel(drStep);

            //判断操作员可审操作员。
            var oper = _flowTypeStepModel.OperUser;
            // The step's operator list is the default. A per-bill operators row, when present,
            // replaces it, and the current user name must appear as one comma-separated entry.
            var dr = BillAuditImpl.GetOperators(SysModel.ModuleCode, this.SysModel.BillDocumentId);
            if (dr != null)
            {
                oper = dr["operators"] + "";
            }
            //添加权限控制.
            if (oper.Split(',').Contains(SysModel.UserName)) 
            {
                //审核界面所需要的按钮的控制
                btnSave.Enabled = btnClose.Enabled = pl_right_bottom.Enabled = btnBack.Enabled = btnAccradit.Enabled = true;
            }
            else
            {
                //审核界面所需要的按钮的控制
                btnSave.Enabled = btnClose.Enabled = pl_right_bottom.Enabled = btnBack.Enabled = btnAccradit.Enabled = false;
            }
            // Both branches set the same values. The close button shows only when StepClosed is 1,
            // and the approve button shows only when GetBillComfirm returns a negative value for
            // ConfirmId.
            if (SysModel.StepOver == "1")
            {
                btnClose.Visible = _flowTypeStepModel.StepClosed == 1;
                btnAccradit.Visible = BillAuditImpl.GetBillComfirm(SysModel.ConfirmId) < 0;
            }
            else
            {
                btnClose.Visible = _flowTypeStepModel.StepClosed == 1;
                btnAccradit.Visible = BillAuditImpl.GetBillComfirm(SysModel.ConfirmId) < 0;
            }
            if (SysModel.StepOver == "1")
            {
                // In the finished state the editing panel is hidden, so the print and approve
                // buttons are moved into p_right_bottom side by side. With a width of 497, each
                // button is (497−50)/2 = 223 wide; print spans x 15–238 and approve starts at 248.
                btnSave.Visible = btnClose.Visible = btnBack.Visible = this.txtRemark.Visible = pl_right_bottom.Visible = label_auditPerson.Visible = false;
                this.p_right_bottom.Height = 60;
                this.btnPrint.Parent = p_right_bottom;
                this.btnPrint.Visible = true;
                this.btnPrint.Left = 15;
                this.btnPrint.Top = 20;
                this.btnPrint.Height = 30;
                this.btnPrint.Width = (this.p_right_bottom.Width - 50) / 2;
                //确认按钮与打印按钮并列,其所在面板已隐藏
                this.btnAccradit.Parent = p_right_bottom;
                this.btnAccradit.SetBounds(this.btnPrint.Right + 10, this.btnPrint.Top, this.btnPrint.Width, this.btnPrint.Height);
                this.btnAccradit.Text = "确认(&Y)";
                this.label_auditPerson.Text = "确认意见";
                this.label_date.EditText = "会签人";
                this.txtRemark.Text = "确认";
            }
        }
        /// <summary>
        ///提醒记录
        /// </summary>
        private void LoadRemindRecord()
        {
            // Reminder records load only when the step sets RemindSelect. When rows exist, the tab
            // shows the count, for example "提醒记录(2)"; when none exist, the tab is removed.
            if (!string.IsNullOrEmpty(_flowTypeStepModel?.RemindSelect))
            {
                var dtRemindm = BaseAuditImpl.GetRemindinRecord(BillAuditComObj.FlowStepTable, BillAuditComObj.ComfrimTable, SysModel.BillDocumentId, SysModel.ModuleCode);

                if (dtRemindm != null && dtRemindm.Rows.Count > 0)
                {
                    this.gridRemind.SetReadOnlyColumns(BaseAuditImpl.GetRemindColumn(), "");
                    this.gridRemind.SetGridViewDataSource(dtRemindm, true);
                    this.tabpage_remind.Text = this.tabpage_remind.Text + "(" + dtRemindm.Rows.Count + ")";
                }
                else
                {
                    TabControl.TabPages.Remove(tabpage_remind);
                }
            }
        }

        /// <summary>
        /// 会签记录
        /// </summary>
        private void LoadSignRecord()
        {
            // Always queried. When there are no countersign rows, the tab is removed instead of
            // shown empty.
            var dtSignRemind = BaseAuditImpl.GetSignRecord(BillAuditComObj.ComfrimTable, SysModel.BillDocumentId, SysModel.ModuleCode);
            if (dtSignRemind != null && dtSignRemind.Rows.Count > 0)
            {
                this.gridSign.SetReadOnlyColumns(BaseAuditImpl.GetSignRecordCoulumn(), "");
                this.gridSign.SetGridViewDataSource(dtSignRemind, true);
                this.tabpage_sign.Text = this.tabpage_sign.Text + "(" + dtSignRemind.Rows.Count + ")";
            }
            else
            {
                TabControl.TabPages.Remove(tabpage_sign);
            }
        }
        /// <summary>
        /// 其他参数
        /// </summary>
        private void InitOtherParms()
        {
            //常用审核意见
            this.CheckSuggestion.ValueField = this.CheckSuggestion.TextField = "Mix_apellation";
            // The first suggestion is selected before the handler is attached, so this initial
            // selection does not overwrite the default remark text.
            this.CheckSuggestion.SetDataSource(BaseImpl.GetDataTableResult(AuditModelObj.SuggestionSql));
            this.CheckSuggestion.TextEdit.SelectedIndex = 0;
            CheckSuggestion.TextEdit.SelectedValueChanged += CheckSuggestion_Click;
            //单据编号
            this.txt_billDocumentId.EditText = SysModel.BillDocumentId;
            //发生时间
            this.label_date.EditText = DateTime.Now.ToString();
        }

        //常用审核意见
        protected void CheckSuggestion_Click(object sender, EventArgs e)
        {
            // Replaces the whole remark with the chosen suggestion rather than appending to it.
            txtRemark.Text = CheckSuggestion.EditText;
        }

        #region GridView DoubleClick

        /// <summary>
        /// 加载明细TAB双击事件
        /// </summary>
        void gridView_DoubleClick(object sender, EventArgs e)
        {
            GridViewClick();
        }
        /// <summary>
        /// 加载明细的TabPage
        /// </summary>
        private void GridViewClick()
        {
            // Every attached tab is requeried with values from the focused detail row, which means
            // one query per tab on each trigger.
            foreach (DevExpress.XtraTab.XtraTabPage tabPage in tab_basicInfo.TabControlObj.TabPages)
            {
                var currentModel = tab_basicInfo.GetGridDetailModel(tabPage);
                var sql = ReplaceHelper.ReplaceRowParam(gridBillInfo.GridView.GetFocusedDataRow(), currentModel.DetailSql);
                tab_basicInfo.SetGridDataSource(tabPage, BaseImpl.GetDataTableResult(sql));
            }
        }
        void gridBillInfo_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            GridViewClick();
        }

        #endregion
        private void btnClose_Click(object sender, EventArgs e)
        {
            // The close runs only when no prompt is set or the user answers Yes. It calls Audit
            // with action "Q" and the "p_BillAudit" procedure. Setting DialogResult to OK on "1"
            // ends the modal form.
            if (string.IsNullOrEmpty(AuditModelObj.StepCloseTip) || MessageUtil.Show(AuditModelObj.StepCloseTip, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                _auditAdvice = this.txtRemark.Text;
                //执行关闭
                var result = BaseAuditImpl.Audit(SysModel, SysModel.StepCode, SysModel.BillDocumentId, "", "p_BillAudit", "Q", "0", this.txtRemark.Text, "", "", true, -1);
                if ("1".Equals(result))
                {
                    MessageUtil.Show(ResourceKeys.CloseSuccess);
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageUtil.Show(ResourceKeys.CloseFail + "\r\n" + result);
                }
            }

        }
        /// <summary>
        /// Returns −9 to abort (no row, or the dialog was cancelled), −1 when BackSelected is "0",
        /// 0 when StepCode is "100", or otherwise the step chosen in FrmBackSelect. The caller
        /// passes the value as the last Audit argument.
        /// </summary>
        private int ExecuteBackSelect(DataRow row)
        {
            if (row == null)
            {
                MessageUtil.Show(ResourceKeys.NoFindAntiauditBill);
                return -9;
            }
            if (BillModelObj.BackSelected == "0")
                return -1;
            if (SysModel.StepCode == "100")
                return 0;
            var form = new FrmBackSelect() { SysModel = SysModel, BillModelObj = BillModelObj };
            form.InitControl(true);
            if (form.ShowDialog() != DialogResult.OK)
                return -9;
            _auditAdvice = form.ComfirmMsg;
            return form.SelectStepCode;
        }
        private void btnAccradit_Click(object sender, EventArgs e)
        {

            // Finished state: the countersign is recorded through ConfirmAudit, and any result
            // above zero counts as success. The form then closes directly, without setting
            // DialogResult.
            if (SysModel.StepOver == "1")
            {
                if (BillAuditImpl.ConfirmAudit(this.SysModel.UserId, this.txtRemark.Text, this.SysModel.ConfirmId) > 0)
                {
                    MessageUtil.Show(ResourceKeys.ConfirmSuccess);
                    this.Close();
                }
                else
                {
                    MessageUtil.Show(ResourceKeys.ConfirmFail);
                }
            }
            else
            {
                #region 审核
                
                //是否弹出提醒操作员选择窗口,"0"独立控件,"1"弹出窗口.
                var openWindow = true;
                //要提醒的操作员
                var publishUser = string.Empty;
                //要提醒的操作员摘要
                var publishOperators = string.Empty;
                // When RemindSelect is "1", a picker decides the recipients and only a Yes lets
                // the approval go on. With any other value, no picker opens and openWindow stays
                // true.
                if (_flowTypeStepModel.RemindSelect == "1")
                {
                    var remind = new FrmRemindSelectForm();
                    remind.FieldValue = SysModel.BillDocumentId;
                    remind.MenuCode = SysModel.ModuleCode;
                    openWindow = (remind.ShowDialog() == DialogResult.Yes);
                    publishUser = remind.ConfirmOpers;
                    publishOperators = remind.RemindOpers;
                }
                if (openWindow)
                {
                    #region {审核}

                    // After the user confirms, the bill is saved without a success message; a
                    // failed save stops the approval before the flow procedure runs. The remark,
                    // RemindSelect and the chosen recipients are then passed to Audit with action
                    // "F".
                    if (MessageUtil.Show(ResourceKeys.ConfirmIsAudit, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        //保存单据
                        if (!SaveBillData(0, false))
                            return;
                        //开始执行流转方法.
                        var result = BaseAuditImpl.Audit(SysModel, SysModel.StepCode, SysModel.BillDocumentId, "", BillAuditComObj.ProcedureName, "F", _flowTypeStepModel.RemindSelect, this.txtRemark.Text, publishOperators, publishUser, false, 0);
                        // On "1", notifications are pushed using the previous-step data gathered
                        // by GetPushOpers, and the dialog closes with OK.
                        if ("1".Equals(result))
                        {
                            MessageUtil.Show(ResourceKeys.AuditSuccess);
                            //生成消息及邮件待办
                            var pushHelper = new Business.PushHelper(SysModel.BillDocumentId, SysModel.StepCode, SysModel.ModuleCode, _beforeUsers,
                                                          _beforeMenuName, _beforeId);
                            pushHelper.Push_Bill_Oper_Message();
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            MessageUtil.Show(ResourceKeys.AuditFail + "\r\n" + result);

                        }
                    }
                }

                #endregion

                #endregion
            }
        }


        private void btnSpare_Click(object sender, EventArgs e)
        {
            // The buffer FrmSpare returns is kept whatever the result, so choices survive a
            // cancelled dialog. Only OK starts the split.
            var frm = new FrmSpare() { SysModel = SysModel, BillModel = BillModelObj, DtSource = _dtSourceData, DetailSql = BillModelObj.DetailSql, DtNewSource = _dtSpareSourceData };
            var result = frm.ShowDialog();
            _dtSpareSourceData = frm.DtNewSource;
            if (result == DialogResult.OK)
                checkBillSplite();
        }
        /// <summary>
        /// Splits only when detail rows exist. On success, the grid is rebound to _dtSourceData,
        /// which createBill has emptied. Exceptions are shown and the method returns false.
        /// </summary>
        private bool checkBillSplite()
        {
            var result = false;
            try
            {
                if (_dtSourceData.Rows.Count > 0)
                {
                    createSourceBillId();
                    result = createBill();
                    if (result)
                    {
                        this.gridBillInfo.SetGridViewDataSource(_dtSourceData, true);
                    }
                }

            }
            catch (Exception e)
            {
                MessageUtil.Show(e);
            }

            return result;
        }

        /// <summary>
        /// Failures here are shown inside this method and do not stop checkBillSplite from going on
        /// to createBill.
        /// </summary>
        private void createSourceBillId()
        {
            try
            {
                BillAuditImpl.CreateSourceBillId(BillModelObj.MasterTable);
            }
            catch (Exception e)
            {
                MessageUtil.Show(e);
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports the detail grid as it is displayed, with the form text as the title.
            GridExtend.ToExcel(gridBillInfo.GridControl, SysModel.FormText);
        }

        /// <summary>
        /// Takes a new number from the bill sequence, then sends the header insert and the detail
        /// update together. A result of 1 clears every in-memory detail row. A result of 9 returns
        /// false without a message, and any other code is reported with msg.
        /// </summary>
        private bool createBill()
        {
            var newBillno = BillImpl.GetBillNo(BillModelObj.BillSeq, "");
            var billHeader = GetBillHearder(newBillno);
            var billDetail = GetBillDetail(newBillno);
            var msg = string.Empty;
            var rtnFlag = BillAuditImpl.SpliteBill(out msg, billHeader, billDetail, newBillno, SysModel.ModuleCode,
                                                   SysModel.BillDocumentId);
            if (rtnFlag == 1)
            {
                MessageUtil.Show(ResourceKeys.SpliterBillSuccess);
                _dtSourceData.Clear();
                return true;
            }
            else if (rtnFlag != 9)
            {
                MessageUtil.Show(string.Format(ResourceKeys.SpliterBillFail, rtnFlag, msg));
            }
            return false;
        }
        /// <summary>
        /// Builds an INSERT for the new bill from the savable header controls, skipping the primary
        /// key and field types 99 and 100, then appends the key with the new number. Quotes are
        /// doubled, so "it's" is stored as 'it''s'.
        /// </summary>
        private string GetBillHearder(string billNo)
        {
            var fields = new StringBuilder();
            var values = new StringBuilder();
            foreach (var control in ControlObj.ControlModels)
            {
                if (!control.IsSave || control.FieldName.Equals(BillModelObj.PrimaryKey, StringComparison.OrdinalIgnoreCase)
                     || control.FieldType == 99 || control.FieldType == 100) continue;
                var value = ControlObj.GetControlValue(control);
                fields.Append(control.FieldName + ",");
                values.AppendFormat("'{0}',", (value ?? "").Replace("'", "''"));
            }
            fields.Append(BillModelObj.PrimaryKey + ",");
            values.AppendFormat("'{0}',", billNo);

            return string.Format("insert into {0} ({1})values({2})", BillModelObj.MasterTable, fields.ToString().TrimEnd(','),
                                 values.ToString().TrimEnd(','));
        }
        /// <summary>
        /// The detail key is the table prefix plus "id". For example, prefix "d_" with buffered ids
        /// 5 and 7 gives "update T set d_Billdocument_id='N' where d_id in (5,7)".
        /// </summary>
        private string GetBillDetail(string billNo)
        {
            var ids = string.Empty;
            var prefix = BaseImpl.GetColumnPrefix(BillModelObj.DetailTable);
            var fieldId = prefix + "id";
            foreach (DataRow row in _dtSpareSourceData.Rows)
            {
                ids = ids + row[fieldId] + ",";
            }
            return
                string.Format(
                    "update {0} set {1}Billdocument_id='{2}' where {4} in ({3})",
                    BillModelObj.DetailTable, prefix, billNo, ids.TrimEnd(','), fieldId);
        }
        /// <summary>
        /// 返退
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // The remark is stored first and may be replaced by the message from the
            // back-selection dialog. A −9 cancels the return; any other value is sent to Audit
            // with action "R" as the target step.
            _auditAdvice = this.txtRemark.Text;
            var msg = ExecuteBackSelect(_drBillInfoMsg);
            if (msg == -9) return;
            if (MessageUtil.Show(ResourceKeys.ConfimAuditFailAndReturnBill, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                var result = BaseAuditImpl.Audit(SysModel, SysModel.StepCode, SysModel.BillDocumentId, "", BillAuditComObj.ProcedureName, "R", "0", _auditAdvice, "", "", true, msg);
                if (result == "1")
                {
                    MessageUtil.Show(ResourceKeys.ForcedSuccess);

                    //生成消息及邮件待办
                    Business.PushHelper pushHelper = new Business.PushHelper(SysModel.BillDocumentId, SysModel.StepCode, SysModel.ModuleCode, _beforeUsers,
                                                                    _beforeMenuName, _beforeId);
                    pushHelper.Push_Bill_Oper_Message();
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageUtil.Show(string.Format(ResourceKeys.ForcedFail, result));
                }
            }
        }

        /// <summary>
        /// Without a row, the three push fields keep their defaults. The "id" column must convert
        /// to an int, or the exception reaches OnLoad's handler.
        /// </summary>
        private void GetPushOpers()
        {
            var drPrincipal = BillAuditImpl.GetPushedOpers(SysModel.BillDocumentId, SysModel.StepCode);
            if (drPrincipal != null)
            {
                _beforeMenuName = drPrincipal["menuname"] + "";
                _beforeUsers = drPrincipal["operators"] + "";
                _beforeId = Convert.ToInt32(drPrincipal["id"]);
            }
        }
        #region 单据数据保存
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The plain save shows its own success message, unlike the silent save made before
            // approval.
            SaveBillData();
        }
        /// <summary>
        /// 保存单据数据
        /// </summary>
        private bool SaveBillData(int confirmFlag = 0, bool showMsg = true)
        {
            // One GUID tags every temp detail row of this save. The header becomes an UPDATE and
            // the details become INSERTs. An empty detail set is rejected unless SaveNullDetail is
            // set, and the header controls must pass VerifyNull before BillSave runs.
            try
            {
                var sysstr = System.Guid.NewGuid().ToString();
                var saveBillHeaderSql = GetUpdateBillHeader();
                var saveBillDetailSql = GetDetailRecord(sysstr);
                if (string.IsNullOrEmpty(saveBillDetailSql) && !BillModelObj.SaveNullDetail)
                {
                    MessageUtil.Show(ResourceKeys.BillDetailIsNotNull);
                    return false;
                }
                var result = 0;
                var msg = string.Empty;

                if (!ControlObj.VerifyNull())
                    return false;
                result = BillImpl.BillSave(saveBillHeaderSql, saveBillDetailSql, BillModelObj.DetailTable, ref SysModel.BillDocumentId, sysstr,
                    BillModelObj.BillSeq, 2, confirmFlag, out msg, 1, BillModelObj.NewVer);
                // A result of 1 means success. A result of 9 shows msg as a Yes/No question and
                // retries with confirmFlag 1, asking again for each further 9. Other codes are
                // shown with msg, and the method returns false.
                switch (result)
                {
                    case 1:
                        if (showMsg)
                            MessageUtil.Show(ResourceKeys.SaveSuccess);
                        return true;
                    case 9:
                        if (MessageUtil.Show(msg, MessageBoxButtons.YesNo) == DialogResult.Yes)
                            return SaveBillData(confirmFlag: 1, showMsg: showMsg);
                        break;
                    default:
                        MessageUtil.Show(string.Format(ResourceKeys.OperateFail, result, msg));
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageUtil.Show(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Only savable controls that are actually found get written. A value of exactly "****" is
        /// left out, so that column keeps its stored value.
        /// </summary>
        private string GetUpdateBillHeader()
        {
            var fields = new StringBuilder();
            foreach (var control in ControlObj.ControlModels)
            {
                if (!control.IsSave || control.FieldType == 99 || control.FieldType == 100)
                    continue;
                if (ControlObj.FindControl(control) != null)
                {
                    var value = ControlObj.GetControlValue(control);
                    if (value == "****")
                        continue;

                    fields.AppendFormat("{0}='{1}',", control.FieldName, (value ?? "").Replace("'", "''"));
                }
            }
            return string.Format("update {0} set {1} where {2}='{3}'", BillModelObj.MasterTable, fields.ToString().TrimEnd(','),
                BillModelObj.PrimaryKey, this.SysModel.BillDocumentId);
        }
        //获取明细记录.
        private string GetDetailRecord(string guid)
        {
            var sb = new StringBuilder();
            // Rows deleted in the grid are trimmed out first. Each remaining row becomes one
            // INSERT into the "_temp" copy of the detail table, with sysstr first so the batch can
            // be found by the GUID.
            var dt = DataTableExtend.TrimDeleteRows(GridExtend.DataSourceTable(gridBillInfo.GridControl));
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    var sbFields = new StringBuilder();
                    var sbValues = new StringBuilder();
                    var sbSql = "insert into " + BillModelObj.DetailTable + "_temp({0}) values({1})";

                    //识别码必须添加上因为可能存在一次保存多单据的现象.
                    sbFields.Append("sysstr,");
                    sbValues.Append("'" + guid + "',");
                    foreach (DataColumn column in dt.Columns)
                    {
                        sbFields.Append(column.ColumnName + ",");
                        var valueStr = row[column] + "";

                        if (!string.IsNullOrWhiteSpace(valueStr))
                        {
                            if (column.DataType == typeof (DateTime))
                                sbValues.Append("'" + Convert.ToDateTime(valueStr).ToString("yyyy-MM-dd HH:mm:ss") + "',");
                            else
                                sbValues.Append("'" + valueStr.Replace("'", "''") + "',");
                        }
                        else
                        {
                            // Empty cells are written by type: numeric columns get 0, dates get
                            // NULL and everything else gets ''. For example, an empty Int32 qty
                            // and the name O'Neil give 0,'O''Neil'.
                            if (column.DataType == typeof (Decimal) || column.DataType == typeof (Double) ||
                                column.DataType == typeof (Int16) || column.DataType == typeof (Int32)
                                || column.DataType == typeof(Int64))
                                sbValues.Append("0,");
                            else if (column.DataType == typeof(DateTime))
                                sbValues.Append(  "NULL,");
                            else
                                sbValues.Append("'',");
                        }
                    }
                    sb.AppendFormat(sbSql, sbFields.ToString().Trim(','), sbValues.ToString().Trim(','));
                }
            }
            return sb.ToString();
        }

        #endregion
        private void btnAttach_Click(object sender, EventArgs e)
        {
            // The attachment viewer needs a bill number. The receive arguments come from
            // DefaultArgs split on '~', and the view flag is "0" only while the approve button is
            // enabled.
            if (string.IsNullOrWhiteSpace(SysModel.BillDocumentId))
            {
                MessageUtil.Show(ResourceKeys.NotFoundBillNo);
                return;
            }
            const string BAddress = "pages/PhotoView.html?left=1&username={0}&password={1}&id={2}&isview={3}&dllcoid=";
            var address = string.Format(BAddress, ERPInfo.Instance.UserName, ERPInfo.Instance.Password,
                                      SysModel.BillDocumentId, this.btnAccradit.Enabled ? "0" : "1");

            var receiveArgs = string.Format(ModuleArgs.DefaultArgs, SysModel.FormText, SysModel.UserId, SysModel.UserName,
                                            SysModel.Privilege, SysModel.ModuleCode).Split('~');
            string[] sendArgs;
            // When BsAttachFlag is not "1", the local viewer gets the bill id, "0", DirId and an
            // empty value. Otherwise the browser form gets the filled page address as its last
            // argument.
            if (!SystemInfo.Instance.BsAttachFlag.Equals("1"))
            {
                sendArgs = new[]
                              {
                                  this.SysModel.BillDocumentId, "0", BillModelObj.DirId + "", ""
                              };
            }
            else
            {
                sendArgs = new[]
                              {
                                  ""," ",address
                              };
            }
            var args = receiveArgs.Concat(sendArgs).ToArray();
            var dllForm = FormHelper.LoadDllForm(SystemInfo.Instance.BsAttachFlag.Equals("1")
                ? ResourceDynamic.PubBrower : ResourceDynamic.PhotoView, args);
            dllForm.SubForm.ShowDialog();
        }

        /// <summary>
        /// After load, each move is saved under a key that includes ModuleCode, so every module
        /// keeps its own layout.
        /// </summary>
        private void splitLeft_SplitterPositionChanged(object sender, EventArgs e)
        {
            if (this._isInitFinish)
            {
                IniHelper.Write(string.Format("base_spliterPositionLeft_{0}", SysModel.ModuleCode), splitLeft.SplitterPosition+"");
            }
        }

        private void splitMain_SplitterPositionChanged(object sender, EventArgs e)
        {
            if (this._isInitFinish)
            {
                IniHelper.Write(string.Format("base_spliterPositionMain_{0}", SysModel.ModuleCode), splitMain.SplitterPosition + "");
            }
        }

        /// <summary>
        /// Each stored value is applied only when present. A value that cannot be converted is
        /// logged, and any position not yet applied keeps its designer default.
        /// </summary>
        private void InitializeSplitterPosition()
        {
            try
            {
                var mainPosition = IniHelper.Read(string.Format("base_spliterPositionMain_{0}", SysModel.ModuleCode));
                if (!string.IsNullOrEmpty(mainPosition))
                    splitMain.SplitterPosition = Convert.ToInt32(mainPosition);
                var spliterLeftPosition = IniHelper.Read(string.Format("base_spliterPositionLeft_{0}", SysModel.ModuleCode));
                if (!string.IsNullOrEmpty(spliterLeftPosition))
                    splitLeft.SplitterPosition = Convert.ToInt32(spliterLeftPosition);
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteError(ex, LogType.Observable);
            }
        }

    }
}
