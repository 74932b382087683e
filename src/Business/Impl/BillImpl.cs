/*
 * Bill-level reads, and the save of a bill together with its detail lines. Detail rows are staged
 * in a {detailTable}_temp table tagged by sysstr, and BillSave then swaps them into the real
 * detail table inside one transaction. GetBillNo draws numbers from bill_seq, and AttachImpl
 * counts attached files.
 */
using System;
using System.Data;
using System.Linq;

namespace Talsanix.Business.Impl
{
    public static class BillImpl
    {
        public static DataRow GetBillInfo(string moduleCode)
        {
            return BaseImpl.FirstRow(BaseImpl.Query("select * from bill_module where module_code = @p0", moduleCode));
        }

        public static DataTable GetDetailColumns(string moduleCode)
        {
            return BaseAuditImpl.GetColumns(moduleCode);
        }

        /// <summary>
        /// 取单据序列的下一个单号:前缀+日期+流水号
        /// </summary>
        public static string GetBillNo(string billSeq, string extend)
        {
            // The counter is raised first and then read, so the returned number includes the
            // increment. For example, prefix PO with cur_no going from 6 to 7 gives PO, then
            // today's date as yyyyMMdd, then 0007.
            BaseImpl.Execute("update bill_seq set cur_no = cur_no + 1 where seq_code = @p0", billSeq);
            return BaseImpl.Scalar("select concat(prefix, date_format(curdate(), '%Y%m%d'), lpad(cur_no, 4, '0')) from bill_seq where seq_code = @p0", billSeq) + "";
        }

        /// <summary>
        /// 保存单据:更新表头,明细经{detailTable}_temp替换单据明细
        /// </summary>
        public static int BillSave(string headerSql, string detailSql, string detailTable, ref string billNo, string sysstr, string billSeq,
            int operateType, int confirmFlag, out string msg, int saveType, string newVer)
        {
            msg = string.Empty;
            try
            {
                var insert = "insert into " + detailTable + "_temp(";
                var prefix = BaseImpl.GetColumnPrefix(detailTable);
                // This is the comma-separated list of the real detail table's column names in
                // ordinal order. It serves as both the insert list and the select list, so the
                // temp table needs columns with the same names.
                var columns = BaseImpl.Scalar("select group_concat(column_name order by ordinal_position) from information_schema.columns where table_schema = database() and table_name = @p0", detailTable) + "";
                // detailSql may hold several inserts run together. Splitting on the insert prefix
                // and adding it back makes each one its own statement, so two "insert into
                // d_temp(" pieces become two commands. After that, the bill's old details (@p0)
                // are deleted, the staged rows with this sysstr (@p1) are copied in, and the
                // staging rows are removed, in that order.
                var sqls = new[] { headerSql }
                    .Concat((detailSql ?? "").Split(new[] { insert }, StringSplitOptions.RemoveEmptyEntries).Select(s => insert + s))
                    .Concat(new[]
                    {
                        "delete from " + detailTable + " where " + prefix + "billdocument_id = @p0",
                        "insert into " + detailTable + " (" + columns + ") select " + columns + " from " + detailTable + "_temp where sysstr = @p1",
                        "delete from " + detailTable + "_temp where sysstr = @p1"
                    });
                // All statements share billNo as @p0 and sysstr as @p1. Any failure leaves the
                // earlier statements uncommitted.
                BaseImpl.ExecuteTransaction(sqls, billNo, sysstr);
                return 1;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return -1;
            }
        }
    }

    public static class AttachImpl
    {
        public static int GetFileCount(string dirId, string billNo)
        {
            // count(*) always returns one row, so the conversion always receives a number.
            return Convert.ToInt32(BaseImpl.Scalar("select count(*) from attach_file where dir_id = @p0 and bill_no = @p1", dirId, billNo));
        }
    }
}
