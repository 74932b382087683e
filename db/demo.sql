-- 演示模块:采购单,两步流程(100 部门审核,200 经理审核)
insert into sys_user values ('u01', '张三'), ('u02', '李四'), ('u03', '王五'), ('u04', '赵六');

insert into bill_module values ('purchase', 't_purchase', 't_purchase_detail', 'pu_billno', 'pu_flowtype', 'purchase_form', 10, 600, 90, '0',
  'select * from t_purchase where pu_billno = ''[billno]''',
  'select * from t_purchase_detail where pd_billdocument_id = ''[billno]'' order by pd_id',
  '''[pu_supplier]'' <> '''' and [pd_qty] < 100',
  '采购单.rmf|采购明细.rmf', '[pu_amount] > 0',
  'select * from t_purchase where pu_billno = ''[pu_billno]''',
  'select * from t_purchase_detail where pd_billdocument_id = ''[pu_billno]''',
  'select ''[pu_supplier]'' as supplier', '1', '1', 'PO', '0', '1');

insert into audit_step values
  ('purchase', 100, '部门审核', '审核(&Y)', '返退(&N)', '关闭(&Q)', 1, 'pd_qty,pd_price', 'pu_supplier,pu_remark', 'audit_',
   'select mix_apellation as Mix_apellation from suggestion', '确定关闭该单据吗?'),
  ('purchase', 200, '经理审核', '审批(&Y)', '退回(&N)', '关闭(&Q)', 0, '', 'pu_remark', 'audit_',
   'select mix_apellation as Mix_apellation from suggestion', '确定关闭该单据吗?');
insert into flow_step values ('purchase', '1', 100, '张三', '0', 1), ('purchase', '1', 200, '李四', '1', 0);

insert into control_location values
  ('purchase', 'purchase_form', 'pu_billno', '单据号', 1, 5, 5, 220, 21, '0', '0', 1),
  ('purchase', 'purchase_form', 'pu_flowtype', '流程类型', 1, 235, 5, 220, 21, '1', '0', 2),
  ('purchase', 'purchase_form', 'pu_supplier', '供应商', 1, 5, 32, 220, 21, '1', '1', 3),
  ('purchase', 'purchase_form', 'pu_date', '日期', 2, 235, 32, 220, 21, '1', '0', 4),
  ('purchase', 'purchase_form', 'pu_amount', '金额', 1, 5, 59, 220, 21, '1', '0', 5),
  ('purchase', 'purchase_form', 'pu_remark', '备注', 1, 235, 59, 220, 21, '1', '0', 6);
insert into grid_column values
  ('purchase', 'pd_goods', '商品', 120, 1), ('purchase', 'pd_qty', '数量', 80, 2), ('purchase', 'pd_price', '单价', 80, 3),
  ('flow_record', 'step_name', '步骤', 80, 1), ('flow_record', 'sh', '操作', 40, 2), ('flow_record', 'user_name', '操作员', 70, 3),
  ('flow_record', 'oper_time', '时间', 130, 4), ('flow_record', 'remark', '意见', 150, 5),
  ('remind_record', 'step_name', '步骤', 80, 1), ('remind_record', 'user_name', '提醒人', 70, 2),
  ('remind_record', 'request_user', '提醒者', 70, 3), ('remind_record', 'oper_time', '时间', 130, 4),
  ('sign_record', 'user_name', '会签人', 70, 1), ('sign_record', 'request_user', '发起人', 70, 2), ('sign_record', 'state', '状态', 60, 3),
  ('sign_record', 'remark', '意见', 120, 4), ('sign_record', 'oper_time', '时间', 130, 5),
  ('receive_form', 'pr_date', '收货日期', 100, 1), ('receive_form', 'pr_qty', '收货数量', 80, 2), ('receive_form', 'pr_note', '备注', 150, 3);
insert into attach_tab values
  ('purchase', 100, 'receive_form', '收货记录', 'select * from t_purchase_receive where pr_detail_id = ''[pd_id]'' order by pr_id'),
  ('purchase', 200, 'receive_form', '收货记录', 'select * from t_purchase_receive where pr_detail_id = ''[pd_id]'' order by pr_id');
insert into grid_menu values
  ('purchase', 'AuditAccrad', '标记加急', 'update t_purchase set pu_remark = concat(pu_remark, ''[加急]'') where pu_billno = ''[pu_billno]''; select ''已标记加急''', 1),
  ('audit_purchase', 'BillDetailGrid', '数量加1', 'update t_purchase_detail set pd_qty = pd_qty + 1 where pd_id = ''[pd_id]''', 1),
  ('audit_detail_receive_form', 'BillDetailGrid', '确认收货', 'update t_purchase_receive set pr_note = ''已确认'' where pr_id = ''[pr_id]''', 1);
insert into grid_row_color values ('BILLDETAIL_purchase_form', '[pd_qty] >= 100', 'Yellow');
insert into bill_seq values ('PO', 'PO', 0);
insert into suggestion values ('同意'), ('不同意'), ('请补充资料');

insert into t_purchase (pu_billno, pu_flowtype, pu_supplier, pu_date, pu_amount, pu_remark, pu_status, pu_print, pu_collect) values
  ('PO2026080001', '1', '华东五金', '2026-08-01', 2300, '', '审核中', '已打印', ''),
  ('PO2026080002', '1', '华南电子', '2026-08-02', 500, '', '审核中', '', ''),
  ('PO2026080003', '', '华北建材', '2026-08-03', 100, '', '', '', '');
insert into t_purchase_detail (pd_billdocument_id, pd_goods, pd_qty, pd_price) values
  ('PO2026080001', '螺丝', 10, 5), ('PO2026080001', '钢板', 150, 15), ('PO2026080002', '电阻', 50, 10), ('PO2026080003', '水泥', 10, 10);
insert into t_purchase_receive (pr_detail_id, pr_date, pr_qty, pr_note) values
  (1, '2026-08-05', 5, '第一批'), (2, '2026-08-06', 100, '第一批'), (2, '2026-08-07', 50, '第二批');
insert into attach_file (dir_id, bill_no, file_name) values (10, 'PO2026080001', '合同.pdf'), (10, 'PO2026080001', '报价单.jpg');
insert into bill_flow values
  ('purchase', 'PO2026080001', '1', 100, '张三', '王五', 0), ('purchase', 'PO2026080002', '1', 100, '张三', '王五', 0);
insert into todo (module_code, bill_no, step_code, menuname, operators, state) values
  ('purchase', 'PO2026080001', 100, '采购单审核', '张三', 0), ('purchase', 'PO2026080002', 100, '采购单审核', '张三', 0);
