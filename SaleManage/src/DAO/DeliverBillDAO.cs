/*
 * Wraps the delivery-bill stored procedures. Each method passes its arguments positionally to one
 * procedure through DatabaseHelper and converts the result, taking the current user from
 * AuthHelper. Reading a bill merges the per-month rows back into one line per order detail and
 * warehouse. The edit call takes those months as strings whose row IDs match the ones kept in
 * BatchProductAmount.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CommonUI.Authorization;
using DBLibrary;
using FlexGUI.Common;
using SaleManage.Model;
using StorageManage.DAO;

namespace SaleManage.DAO
{
    /// <summary>
    /// 订单发货单。明细串：行以 @@@ 相连，列以 %@# 相连（DeliverBillForm 拼出，存储过程拆开）。
    /// </summary>
    public class DeliverBillDAO
    {
        /// <summary>
        /// 录单日期在 from..to 内的发货单ID
        /// </summary>
        public static List<long> GetDeliverBillObjectID(DateTime from, DateTime to)
        {
            List<long> list = new List<long>();
            // Dates go as strings via SysConvert.DateToString, followed by the logged-in user's
            // ID.
            DataSet ds = DatabaseHelper.GetTableNoName("exec CRMpGet_DeliverBillObjectID",
                SysConvert.DateToString(from), SysConvert.DateToString(to), AuthHelper.currentUser.ObjectID);
            // A null DataSet gives an empty list rather than an error.
            if (ds != null)
                foreach (DataRow row in ds.Tables[0].Rows)
                    list.Add(SysConvert.TryToInt64(row[0]));
            return list;
        }

        /// <summary>
        /// 一张发货单及其明细。库里一个订单明细在一个仓库的每个批次月份一行，这里合成一行明细：
        /// 实发数量为各月之和，BatchProductAmount 为各月（ID 为库里那一行）。
        /// </summary>
        public static DeliverBillInfo GetDeliverBillByObjectID_New(long ObjectID)
        {
            DataSet ds = DatabaseHelper.GetTableNoName("exec CRMpGet_DeliverBillByOID_New", ObjectID);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return new DeliverBillInfo();
            DeliverBillInfo bill = DaoHelper.Build<DeliverBillInfo>(ds.Tables[0].Rows[0]);
            foreach (DataRow row in ds.Tables[1].Rows)
            {
                DeliverBillDetailInfo line = DaoHelper.Build<DeliverBillDetailInfo>(row);
                // Example: two rows for order detail 7 in warehouse 3, with months holding 4 and
                // 6, become one line with FactAmount 10 and two BatchProductAmount entries of 4
                // and 6.
                DeliverBillDetailInfo same = bill.Detail.Find(d => d.SellOrderDetailID == line.SellOrderDetailID && d.WareHouseID == line.WareHouseID);
                if (same == null)
                {
                    line.BatchProductAmount = new List<DataListProduct>();
                    // The back-reference to the bill is set only on the line that is kept.
                    line.DeliverBill = bill;
                    bill.Detail.Add(line);
                    same = line;
                }
                else
                {
                    same.FactAmount += line.FactAmount;
                }
                // Amount is taken from this row's own FactAmount, which merging does not touch, so
                // each month keeps its own quantity; ID is that row's ObjectID.
                same.BatchProductAmount.Add(new DataListProduct { ID = line.ObjectID, ProductionDate = SysConvert.TryToString(row["ProductionDate"]), Amount = line.FactAmount });
            }
            return bill;
        }

        /// <summary>
        /// 保存已有的发货单：update 为改的明细（首列为明细ID，0 为该月新加的），add 为新加的明细，
        /// deleteIDs 为删掉的明细ID（逗号相连），这些之外的原有明细不再保留；audit 为 1 时随即审核。
        /// 返回单据ID；-1 失败，-2 已被他人修改（或已审核），-4 库存不足，-5 订单已取消，-6 订单已冻结，-7 订单已作废。
        /// </summary>
        public static string DeliverBillAndDetailEdit(DeliverBillInfo bill, string update, string add, int audit, string deleteIDs)
        {
            // ModifyDate is sent with the edit; the procedure decides the -2 result for a bill
            // changed by someone else.
            return SysConvert.TryToString(DatabaseHelper.ExecuteScalar("exec CRM_DeliverBill_Edit",
                bill.ObjectID, bill.Description, bill.BusinessManID, bill.BusinessMan,
                SysConvert.DateToString(bill.ModifyDate), AuthHelper.currentUser.ObjectID, update, add, audit, deleteIDs));
        }

        /// <summary>
        /// 新增发货单（add 为其明细）；audit 为 1 时随即审核。返回新单ID；-2 失败，-3 订单明细已无待发数量，
        /// -4 库存不足，-5 订单已取消，-6 订单已冻结，-7 订单已作废。
        /// </summary>
        public static long DeliverBillAndDetailAdd(DeliverBillInfo bill, string add, int audit)
        {
            // The new bill is tied to the current user's ID, franchiser and account, all read from
            // AuthHelper.
            return SysConvert.TryToInt64(DatabaseHelper.ExecuteScalar("exec CRM_DeliverBill_Add",
                bill.BillCode, bill.Description, bill.BusinessManID, bill.BusinessMan, bill.PrincipalID, bill.Principal,
                AuthHelper.currentUser.ObjectID, AuthHelper.currentUser.FranchiserID, AuthHelper.currentUser.AccountID,
                add, audit));
        }
    }
}
