using System;
using System.Collections.Generic;
using System.Data;
using CommonUI.Model;
using DBLibrary;
using FlexGUI.Common;
using StorageManage.Model;

namespace StorageManage.DAO
{
    /// <summary>
    /// 库存盘点单，及库存的月份批次
    /// </summary>
    public class CountingBillDao
    {
        /// <summary>
        /// 浏览的盘点单ID，按录单日期。def 为 0 时取 start..end 内的单据，否则取最近的 def 张（综合设置“盘点单过滤条件”）。
        /// </summary>
        public static List<long> GetCountingBillObjectID(DateTime start, DateTime end, int def)
        {
            List<long> list = new List<long>();
            DataSet ds = DatabaseHelper.GetTableNoName("exec CRMpGet_CountingBillObjectID", SysConvert.DateToString(start), SysConvert.DateToString(end), def);
            if (ds != null)
                foreach (DataRow row in ds.Tables[0].Rows)
                    list.Add(SysConvert.TryToInt64(row[0]));
            return list;
        }

        /// <summary>
        /// 一张盘点单及其明细；an empty bill when there is none of that ID.
        /// </summary>
        public static CountingBillInfo GetCountingBillByObjectID_Temp(long ObjectID)
        {
            DataSet ds = DatabaseHelper.GetTableNoName("exec CRMpGet_CountingBillByOID", ObjectID);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return new CountingBillInfo();
            CountingBillInfo bill = DaoHelper.Build<CountingBillInfo>(ds.Tables[0].Rows[0]);
            bill.Detail = DaoHelper.BuildList<CountingBillDetailInfo>(ds, 1);
            return bill;
        }

        /// <summary>
        /// 盘点单查询（选择盘点单）：单号或仓库名含 keyword
        /// </summary>
        public static List<CountingBillInfo> QueryCountingBill(string keyword, long userID)
        {
            return DaoHelper.BuildList<CountingBillInfo>(DatabaseHelper.GetTableNoName("exec CRMpGet_CountingBill_Query", keyword, userID));
        }

        /// <summary>
        /// 一个仓库要盘点的商品及其账面数量（现有库存）。allCommodity：所有商品，否则只有账面数量不为零的。
        /// </summary>
        public static List<CountingBillDetailInfo> GetCountingCommodity(long WareHouseID, bool allCommodity)
        {
            return DaoHelper.BuildList<CountingBillDetailInfo>(DatabaseHelper.GetTableNoName("exec CRMpGet_CountingCommodity", WareHouseID, allCommodity ? 1 : 0));
        }

        /// <summary>
        /// 保存盘点单（新单 ObjectID 为 0）。details: one row per line, CommodityID, BatchNumber,
        /// AccountAmount, ActualAmount1..6, ActualAmountTitle1..6, Price, Memo. Returns the bill's ID;
        /// -1 the bill is gone, -2 it is audited already.
        /// </summary>
        public static long CountingBillSave(CountingBillInfo bill, string details, long userID)
        {
            return SysConvert.TryToInt64(DatabaseHelper.ExecuteScalar("exec CRM_CountingBill_Save",
                bill.ObjectID, bill.BillCode, SysConvert.DateToString(bill.BillDate), bill.WareHouseID,
                bill.CountType, bill.CountCom, bill.Description, bill.Principal, userID, details));
        }

        /// <summary>
        /// 审核盘点单：盘盈的行生成并审核一张盘点入库单，盘亏的行一张盘点出库单，库存改为实盘数。
        /// 0 OK; -1 no such bill, -2 audited already.
        /// </summary>
        public static long AuditCountingBill(long ObjectID, long userID)
        {
            return SysConvert.TryToInt64(DatabaseHelper.ExecuteScalar("exec CRM_CountingBill_Audit", ObjectID, userID));
        }

        /// <summary>删除未审核的盘点单。0 OK; -1 no such bill, -2 audited already.</summary>
        public static long DelCountingBill(long ObjectID)
        {
            return SysConvert.TryToInt64(DatabaseHelper.ExecuteScalar("exec CRM_CountingBill_Del", ObjectID));
        }

        /// <summary>
        /// 保存库存的月份批次：rows are "CommodityID%@#month%@#amount" joined by "@@@"; a commodity's
        /// months are replaced by the ones given. Flag 0 and a message when saved, below 0 when not.
        /// </summary>
        public static Result StorageBatchAdd(long WareHouseID, string rows, long UserID)
        {
            DataSet ds = DatabaseHelper.GetTableNoName("exec CRM_StorageBatch_Add", WareHouseID, rows, UserID);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return new Result { Flag = -1, Msg = "数据库执行错误，请联系管理员" };
            return new Result { Flag = SysConvert.TryToInt32(ds.Tables[0].Rows[0][0]), Msg = SysConvert.TryToString(ds.Tables[0].Rows[0][1]) };
        }
    }
}
