-- 单据审核的系统表、演示模块的单据表及审核存储过程
drop table if exists bill_module, audit_step, flow_step, bill_flow, flow_record, confirm_record, todo, message, sys_user,
  control_location, grid_column, attach_tab, grid_menu, grid_row_color, attach_file, bill_seq, suggestion,
  t_purchase, t_purchase_detail, t_purchase_detail_temp, t_purchase_receive;
drop procedure if exists p_BillAudit;

create table bill_module (
  module_code varchar(50) primary key, master_table varchar(50), detail_table varchar(50), primary_key varchar(50),
  bill_type varchar(50), form_key varchar(50), dir_id int, panel_width int, parent_height int,
  audit_load_detail_flag varchar(1), master_sql text, detail_sql text, update_detail_cond text,
  print_file varchar(200), print_cond text, print_sql text, print_sql1 text, print_sql2 text, print_file_type varchar(10),
  back_selected varchar(1), bill_seq varchar(50), save_null_detail varchar(1), new_ver varchar(10));
create table audit_step (
  module_code varchar(50), step_code int, step_name varchar(50), apply_text varchar(20), back_text varchar(20),
  close_text varchar(20), step_divide int, detail_modify_fields varchar(500), bill_modify_fields varchar(500),
  bill_grid_menu_flag varchar(50), suggestion_sql text, step_close_tip varchar(200), primary key (module_code, step_code));
create table flow_step (
  module_code varchar(50), flow_type varchar(20), step_code int, oper_user varchar(500), remind_select varchar(1),
  step_closed int, primary key (module_code, flow_type, step_code));
-- state 0:流转中 1:已完成 2:已关闭;step_code 0:制单人
create table bill_flow (
  module_code varchar(50), bill_no varchar(50), flow_type varchar(20), step_code int, operators varchar(500),
  maker varchar(50), state int, primary key (module_code, bill_no));
create table flow_record (
  id int auto_increment primary key, module_code varchar(50), bill_no varchar(50), step_code int, step_name varchar(50),
  sh varchar(10), user_name varchar(50), oper_time datetime, remark varchar(500));
-- kind R:提醒 C:会签;state 0:未确认 1:已确认
create table confirm_record (
  id int auto_increment primary key, module_code varchar(50), bill_no varchar(50), step_code int, kind varchar(1),
  user_name varchar(50), request_user varchar(50), state int, remark varchar(500), oper_time datetime);
create table todo (
  id int auto_increment primary key, module_code varchar(50), bill_no varchar(50), step_code int, menuname varchar(50),
  operators varchar(500), state int);
create table message (
  id int auto_increment primary key, user_name varchar(50), bill_no varchar(50), content varchar(500), create_time datetime);
create table sys_user (user_id varchar(50) primary key, user_name varchar(50));
-- field_type 1:文本 2:日期 99,100:标签
create table control_location (
  module_code varchar(50), form_key varchar(50), field_name varchar(50), caption varchar(50), field_type int,
  x int, y int, width int, height int, is_save varchar(1), required varchar(1), seq int);
create table grid_column (grid_key varchar(100), fieldname varchar(50), caption varchar(50), width int, seq int);
create table attach_tab (module_code varchar(50), step_code int, form_key varchar(50), caption varchar(50), detail_sql text);
create table grid_menu (menu_code varchar(100), module_type varchar(20), menuname varchar(50), menu_sql text, seq int);
create table grid_row_color (grid_key varchar(100), cond text, color varchar(20));
create table attach_file (id int auto_increment primary key, dir_id int, bill_no varchar(50), file_name varchar(200));
create table bill_seq (seq_code varchar(50) primary key, prefix varchar(10), cur_no int);
create table suggestion (mix_apellation varchar(200));

create table t_purchase (
  pu_id int auto_increment primary key, pu_billno varchar(50) unique, pu_flowtype varchar(20), pu_supplier varchar(100),
  pu_date date, pu_amount decimal(18,2), pu_remark varchar(500), pu_status varchar(20), pu_print varchar(20), pu_collect varchar(20));
create table t_purchase_detail (
  pd_id int auto_increment primary key, pd_billdocument_id varchar(50), pd_goods varchar(100), pd_qty decimal(18,2), pd_price decimal(18,2));
create table t_purchase_detail_temp (
  sysstr varchar(50), pd_id int, pd_billdocument_id varchar(50), pd_goods varchar(100), pd_qty decimal(18,2), pd_price decimal(18,2));
create table t_purchase_receive (
  pr_id int auto_increment primary key, pr_detail_id int, pr_date date, pr_qty decimal(18,2), pr_note varchar(200));

delimiter //
-- F:审核到下一步(无下一步则完成) R:返退(p_back -1:上一步 0:制单人 n:步骤n) Q:关闭;返回'1'或不能执行的原因
create procedure p_BillAudit(p_module varchar(50), p_step int, p_billno varchar(50), p_extend varchar(50), p_flag varchar(1),
  p_remind_select varchar(1), p_remark varchar(500), p_remind_opers varchar(500), p_confirm_opers varchar(500),
  p_force int, p_back int, p_user varchar(50))
begin
  declare v_type varchar(20);
  declare v_step int;
  declare v_next int;
  select flow_type, step_code into v_type, v_step from bill_flow where module_code = p_module and bill_no = p_billno and state = 0;
  if v_step is null or v_step <> p_step then
    select '单据不在当前步骤,不能操作' as result;
  else
    if p_flag = 'F' then
      select min(step_code) into v_next from flow_step where module_code = p_module and flow_type = v_type and step_code > p_step;
      insert into confirm_record (module_code, bill_no, step_code, kind, user_name, request_user, state, oper_time)
        select p_module, p_billno, p_step, 'C', user_name, p_user, 0, now() from sys_user where find_in_set(user_name, p_confirm_opers)
        union all
        select p_module, p_billno, p_step, 'R', user_name, p_user, 0, now() from sys_user where find_in_set(user_name, p_remind_opers);
    elseif p_flag = 'R' then
      if p_back = -1 then
        select max(step_code) into v_next from flow_step where module_code = p_module and flow_type = v_type and step_code < p_step;
      else
        set v_next = p_back;
      end if;
      set v_next = ifnull(v_next, 0);
    end if;
    insert into flow_record (module_code, bill_no, step_code, step_name, sh, user_name, oper_time, remark)
      select p_module, p_billno, p_step, step_name, case p_flag when 'F' then '审' when 'R' then '退' else '关' end, p_user, now(), p_remark
      from audit_step where module_code = p_module and step_code = p_step;
    update bill_flow set
      operators = if(v_next = 0, maker, ifnull((select oper_user from flow_step where module_code = p_module and flow_type = v_type and step_code = v_next), '')),
      state = case when p_flag = 'Q' then 2 when v_next is null then 1 else 0 end,
      step_code = ifnull(v_next, step_code)
      where module_code = p_module and bill_no = p_billno;
    select '1' as result;
  end if;
end//
delimiter ;
