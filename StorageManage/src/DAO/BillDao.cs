using System;
using System.Collections.Generic;
using System.Data;
using CommonUI.Common;
using CommonUI.DAO;
using CommonUI.Model;
using DBLibrary;
using FlexGUI.Common;
using StorageManage.Model;

namespace StorageManage.DAO
{
    /// <summary>
    /// 出入库单（报损、报溢、盘点、调拨、销售出库/退货 ...）、台账、调拨单和库存报警
    /// </summary>
    public class BillDao
    {
        /// <summary>
        /// 查询出入库单。A start or end date of Consts.NullDate leaves that side open; WarehouseID 0,
        /// BillType 全部 and BillStatus 全部 don't filter; Contact, Principal and Auditby match by part
        /// of the name. Only the user's warehouses are searched, unless QueryShowAllBill.
        /// </summary>
        public static List<WareHouseBillInfo> QueryWareHouseBillInfo(WareHouseBillInfo param)
        {
            return DaoHelper.BuildList<WareHouseBillInfo>(DatabaseHelper.GetTableNoName("exec CRMpGet_WareHouseBill_Query",
                param.BillCode, (int)param.BillType, SysConvert.DateToString(param.QueryStartDate),
                SysConvert.DateToString(param.QueryEndDate), param.WarehouseID, (int)param.BillStatus,
                param.Contact == null ? "" : param.Contact.UName, param.Principal,
                param.Auditby, param.QueryShowAllBill ? 1 : 0, param.UserID));
        }

        /// <summary>
        /// 一张出入库单及其明细；null when there is none of that ID (or not of billType, when given).
        /// </summary>
        public static WareHouseBillInfo GetWareHouseBillByObjectID(long ObjectID, BillType? billType)
        {
            DataSet ds = DatabaseHelper.GetTableNoName("exec CRMpGet_WareHouseBillByOID", ObjectID, billType.HasValue ? (object)(int)billType.Value : null);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return null;
            WareHouseBillInfo bill = DaoHelper.Build<WareHouseBillInfo>(ds.Tables[0].Rows[0]);
            bill.Details = DaoHelper.BuildList<WareHouseBillDetailInfo>(ds, 1);
            bill.Details.ForEach(d => d.ParentWareHouseBill = bill);
            object contactID;
            if (bill.ValueDict.TryGetValue("Contact$ObjectID", out contactID) && SysConvert.TryToInt64(contactID) > 0)
                bill.Contact = new ContactUnitInfo { ObjectID = SysConvert.TryToInt64(contactID), UName = SysConvert.TryToString(bill.ValueDict["Contact$UName"]) };
            return bill;
        }

        /// <summary>
        /// 浏览用：一种出入库单在录单日期范围内的单据ID，按日期
        /// </summary>
        public static List<long> GetWareHouseBillObjectID(BillType billType, DateTime begin, DateTime end, long userID)
        {
            List<long> list = new List<long>();
            DataSet ds = DatabaseHelper.GetTableNoName("exec CRMpGet_WareHouseBillObjectID", (int)billType, SysConvert.DateToString(begin), SysConvert.DateToString(end), userID);
            if (ds != null)
                foreach (DataRow row in ds.Tables[0].Rows)
                    list.Add(SysConvert.TryToInt64(row[0]));
            return list;
        }

        /// <summary>
        /// 保存出入库单（新单 ObjectID 为 0）。details: one row per line, CommodityID, BatchNumber, Amount,
        /// Price, ProductDateTime, QualityAss, Unit, GoBadDate, Memo. Returns the bill's ID; -1 the bill
        /// is gone, -2 it is audited already, -3 the bill code is taken.
        /// </summary>
        public static long WareHouseBillSave(WareHouseBillInfo bill, string details, long userID)
        {
            return SysConvert.TryToInt64(DatabaseHelper.ExecuteScalar("exec CRM_WareHouseBill_Save",
                bill.ObjectID, bill.BillCode, (int)bill.BillType, SysConvert.DateToString(bill.BillDate),
                bill.WarehouseID, bill.InWarehouseID, bill.Contact == null ? 0 : bill.Contact.ObjectID,
                bill.Reason, bill.Memo, bill.Principal, userID, details));
        }

        /// <summary>
        /// 审核出入库单：入库单加、出库单减库存（及其月份批次）。0 OK; -1 no such bill, -2 audited
        /// already, -3 an issue exceeds the stock.
        /// </summary>
        public static long AuditWareHouseBill(long ObjectID, long userID)
        {
            return SysConvert.TryToInt64(DatabaseHelper.ExecuteScalar("exec CRM_WareHouseBill_Audit", ObjectID, userID));
        }

        /// <summary>删除未审核的出入库单。0 OK; -1 no such bill, -2 audited already.</summary>
        public static long DelWareHouseBill(long ObjectID)
        {
            return SysConvert.TryToInt64(DatabaseHelper.ExecuteScalar("exec CRM_WareHouseBill_Del", ObjectID));
        }

        /// <summary>
        /// 月结日：系统设置“月结时间”的日子（1..28），0 为月末；未设或 -1 为“下月1日”，即 1
        /// </summary>
        public static int GetMonthSettleType()
        {
            SystemParmInfo parm = SystemParmDAO.GetSystemParmByType(SystemOptionType.月结时间);
            string value = string.IsNullOrEmpty(parm.InstallValue) || parm.InstallValue == "-1" ? "1" : parm.InstallValue;
            return SysConvert.TryToInt32(value);
        }

        /// <summary>
        /// 库存报警：商品名称含 goodName，仓库 0 为全部（用户的仓库），showHistory 也列出已关闭的
        /// </summary>
        public static List<WareHouseAlarmInfo> QueryWareHouseAlarmInfo(string goodName, long WareHouseID, bool showHistory, long userID)
        {
            return DaoHelper.BuildList<WareHouseAlarmInfo>(DatabaseHelper.GetTableNoName("exec CRMpGet_WareHouseAlarm_Query", goodName, WareHouseID, showHistory ? 1 : 0, userID));
        }

        /// <summary>
        /// 台账：一个仓库里一种商品（批次为空时所有批次）在时间范围内的收发，每行带结存
        /// </summary>
        public static List<LedgerSearchInfo> QueryLedger(long WareHouseID, long CommodityID, string batchNumber, DateTime begin, DateTime end)
        {
            return DaoHelper.BuildList<LedgerSearchInfo>(DatabaseHelper.GetTableNoName("exec CRMpGet_WareHouseLedger", WareHouseID, CommodityID, batchNumber,
                SysConvert.DateToString(begin), SysConvert.DateToString(end)));
        }

        /// <summary>
        /// 调拨单：单号含 billCode，录单日期范围，经手人（0 为不限），状态（0 全部），各带明细
        /// </summary>
        public static List<AllotBillInfo> QueryAllotBill(string billCode, DateTime begin, DateTime end, long principalID, int billStatus, long userID)
        {
            DataSet ds = DatabaseHelper.GetTableNoName("exec CRMpGet_AllotBill_Query", billCode, SysConvert.DateToString(begin),
                SysConvert.DateToString(end), principalID, billStatus, userID);
            List<AllotBillInfo> bills = DaoHelper.BuildList<AllotBillInfo>(ds);
            foreach (AllotBillDetailInfo detail in DaoHelper.BuildList<AllotBillDetailInfo>(ds, 1))
            {
                AllotBillInfo bill = bills.Find(b => b.ObjectID == detail.AllotBillID);
                if (bill == null) continue;
                detail.AllotBill = bill;
                bill.Detail.Add(detail);
            }
            return bills;
        }
    }
}
