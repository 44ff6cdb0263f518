/*
 * Commits an order delivery bill by validating the grid, tallying each commodity, warehouse and
 * batch group in the commodity's base unit, then turning every batch entry of every detail into
 * delimited row strings. Those rows go to DeliverBillDAO, as an edit of an existing bill or as a
 * new bill. The DAO returns a string: a positive value is the saved bill's ID, and a negative code
 * becomes a warning. SetUsable(false) locks the form during the work, and the early exits unlock
 * it again. Nested finally blocks restore the cursor and close the status bar; only a complete
 * save reaches the success message and audit log.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Service;
using CommonUI.Authorization;
using CommonUI.BaseForm;
using CommonUI.Common;
using CommonUI.DAO;
using CommonUI.Model;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using SaleManage.DAO;
using SaleManage.Model;
using StorageManage;

namespace SaleManage.Forms
{
    /// <summary>
    /// 订单发货
    /// </summary>
    public partial class DeliverBillForm : BaseBillForm
    {
        /// <summary>
        /// The commit runs only while the bill is in the 编辑 (editing) status; for any other status
        /// the click does nothing. The stages depend on each other in order: grid edits are pushed
        /// into the data, the bill is validated, batch numbers are normalized and copied,
        /// quantities are tallied, the save goes to the DAO, and only after a successful save are
        /// the log entries written.
        /// </summary>
        protected override void BtnCommitToolClick()
        {
            if (DeliverBill.BillStatus == BillStatusType.编辑)
            {
                // The progress bar opened here is closed by the finally block of this outer try,
                // which also runs on every early return inside it.
                StatusBarService.ShowStatusProcessBar("正在审核订单发货...");
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    //Start Waiting
                    grid.UpdateData();
                    // Locks the form's controls for the whole commit; the early returns below call
                    // SetUsable(true) first, except the reload path after a concurrency conflict.
                    SetUsable(false);

                    //新增订单发货
                    String result = "";

                    //发货表
                    bool falg = CheckForSave();
                    // CheckForSave returning true means the bill failed its checks, so the form is
                    // unlocked and the commit stops before anything is saved.
                    if (falg)
                    {
                        SetUsable(true);
                        return;
                    }
                    //存储删除的发货详单ID字符串，格式:ID1,ID2.....
                    String deleteDetailIDs = "";
                    // Counts details whose remaining quantity is zero while IsFlag is still 0; two
                    // such rows give zeroAmount 2 but still produce a single confirmation prompt.
                    int zeroAmount = 0;
                    foreach (DeliverBillDetailInfo detailInfo in DeliverBill.Detail)
                    {
                        if (detailInfo.RemainAmount == 0 && detailInfo.IsFlag == 0)
                            zeroAmount++;
                    }
                    if (zeroAmount > 0)
                    {
                        // Answering Yes falls through the empty branch and the commit continues;
                        // any other answer unlocks the form and returns.
                        if (MessageService.ShowWarning("存在待发数量为零但没有全部发货，是否继续？") == DialogResult.Yes)
                        {
                        }
                        else
                        {
                            SetUsable(true);
                            return;
                        }
                    }
                    // Collects ObjectIDs of details already placed in a commodity, warehouse and
                    // batch group, so a detail whose ID is already listed does not start a new
                    // group.
                    List<long> checkUsedGood = new List<long>();
                    foreach (var T in DeliverBill.Detail)
                    {
                        // Null batch numbers become empty strings before the copy is taken, so the
                        // live details and the copy hold the same values when batch numbers are
                        // compared with == in the grouping below.
                        if (T.BatchNumber == null)
                        {
                            T.BatchNumber = "";
                        }
                    }

                    // Snapshot of the bill taken after normalization; the grouping loop walks the
                    // live details but gathers the matching rows from this copy.
                    var billCopy = (DeliverBillInfo)DeliverBill.Clone(true);
                    #region 校验库存是否足够
                    for (int i = 0; i < DeliverBill.Detail.Count; i++)
                    {
                        var tempdetail = DeliverBill.Detail[i];
                        // A detail starts a group only if its ObjectID has not been collected yet;
                        // it then gathers every copied detail with the same CommodityID,
                        // WareHouseID and BatchNumber, itself included.
                        if (checkUsedGood.IndexOf(tempdetail.ObjectID) < 0)
                        {
                            List<DeliverBillDetailInfo> deliverDetails = new List<DeliverBillDetailInfo>();
                            foreach (DeliverBillDetailInfo deliverBillDetailInfo in billCopy.Detail)
                            {
                                if (tempdetail.CommodityID == deliverBillDetailInfo.CommodityID &&
                                    tempdetail.WareHouseID == deliverBillDetailInfo.WareHouseID &&
                                    tempdetail.BatchNumber == deliverBillDetailInfo.BatchNumber)
                                {
                                    checkUsedGood.Add(deliverBillDetailInfo.ObjectID);
                                    deliverDetails.Add(deliverBillDetailInfo);
                                }
                            }
                            decimal oughtTotalBaseAmout = 0;
                            decimal factTotalBaseAmout = 0;
                            // The commodity's base unit and its conversion table; any detail in
                            // another unit is scaled by the Proportion of the entry for that unit,
                            // so such an entry has to exist, because the result of Find is
                            // dereferenced directly.
                            string CommodityUOM = CommodityDAO.GetCommodityUOMByID(tempdetail.CommodityID);
                            var converts = ConvertStandardDAO.GetConvertStandardInfoByCommodityID(tempdetail.CommodityID);
                            // Sums the group's FactAmount in base units. Example: Proportion 12
                            // for boxes, one detail of 3 boxes adds 36 and another of 5 base units
                            // adds 5, so factTotalBaseAmout is 41.
                            foreach (DeliverBillDetailInfo deliverBillDetailInfo in deliverDetails)
                            {
                                if (deliverBillDetailInfo.Commodity.CommodityUOM != CommodityUOM)
                                {
                                    factTotalBaseAmout += deliverBillDetailInfo.FactAmount * (decimal)converts.Find(x => x.CommodityUOM == deliverBillDetailInfo.Commodity.CommodityUOM).Proportion;
                                }
                                else
                                {
                                    factTotalBaseAmout += deliverBillDetailInfo.FactAmount;
                                }
                            }
                            // The StorageAmount of the detail that started the group is converted
                            // the same way; 4 boxes at Proportion 12 give oughtTotalBaseAmout 48.
                            if (tempdetail.Commodity.CommodityUOM != CommodityUOM)
                            {
                                oughtTotalBaseAmout = tempdetail.StorageAmount * (decimal)converts.Find(x => x.CommodityUOM == tempdetail.Commodity.CommodityUOM).Proportion;
                            }
                            else
                            {
                                oughtTotalBaseAmout = tempdetail.StorageAmount;
                            }
                        }
                    }
                    #endregion
                    // Save stage: the header fields are copied from the form controls, then the
                    // branch depends on whether the bill already has a database ID.
                    StatusBarService.ShowStatusProcessBar("正在保存单据数据...");
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // The business man's ID comes from the selector's Value via TryToInt64,
                        // while the name shown in its Text is stored separately.
                        DeliverBill.BusinessManID = SysConvert.TryToInt64(RqtBusinessMan.Value);
                        DeliverBill.BusinessMan = RqtBusinessMan.Text;
                        DeliverBill.Description = TxtDescription.Text;
                        //编辑
                        if (DeliverBill.ObjectID != 0)
                        {
                            // Edit branch for an existing bill. The deleted detail IDs are joined
                            // with commas and the trailing comma is removed, so IDs 5 and 9 give
                            // "5,9,", trimmed to "5,9"; with nothing deleted the string stays
                            // empty.
                            deleteDetailIDs = "";
                            if (deleteDetail.Count > 0)
                            {
                                foreach (var detail in deleteDetail)
                                {
                                    deleteDetailIDs = deleteDetailIDs + detail + ",";
                                }
                                deleteDetailIDs = deleteDetailIDs.Substring(0, deleteDetailIDs.Length - 1);
                            }
                            // Stamps the modifying user. detailupdate1 collects rows for details
                            // that already exist and detailAdd1 collects rows for details added in
                            // this edit.
                            DeliverBill.ModifyUserID = SaleManageModule._context.CurrentUserID;
                            var detailAdd1 = "";
                            var detailupdate1 = "";
                            foreach (DeliverBillDetailInfo detail in DeliverBill.Detail)
                            {
                                var billDetailInfo = detail;
                                // A detail with no BatchProductAmount sends no row at all. Each
                                // batch entry sends its own row, so a detail split across three
                                // batches sends three rows.
                                if (billDetailInfo.BatchProductAmount == null)
                                {
                                    continue;
                                }
                                foreach (var bb in billDetailInfo.BatchProductAmount)
                                {
                                    // The row date defaults to the detail's ProductDate. It is
                                    // replaced only when the batch's ProductionDate splits on '-'
                                    // into at least two parts whose first two parse as positive
                                    // integers Y and M; the result is day 1 of month M in year Y.
                                    // A failed parse leaves 0 and keeps the default.
                                    var date = billDetailInfo.ProductDate;
                                    if (!string.IsNullOrEmpty(bb.ProductionDate))
                                    {
                                        var arr = bb.ProductionDate.Split('-');
                                        if (arr.Length >= 2)
                                        {
                                            var year = 0;
                                            var month = 0;
                                            int.TryParse(arr[0], out year);
                                            int.TryParse(arr[1], out month);
                                            if (year > 0 && month > 0)
                                            {
                                                date = new DateTime(year, month, 1);
                                            }
                                        }
                                    }
                                    //修改发货单详细信息
                                    if (billDetailInfo.ObjectID > 0)
                                    {
                                        // A detail with ObjectID above 0 becomes an update row.
                                        // Its first field is the batch entry's ID, not the
                                        // detail's ID, followed by the detail's fields with the
                                        // batch's own ProductionDate and Amount in their
                                        // positions.
                                        billDetailInfo.ModifyUserID = SaleManageModule._context.CurrentUserID;
                                        // Fields are separated by "%@#" and each row ends with
                                        // "@@@". The layout is purely positional, so adding,
                                        // removing or reordering a field shifts what every later
                                        // position holds. The last field is SalePrice times the
                                        // batch Amount: price 2.5 and amount 4 give 10.
                                        detailupdate1 = detailupdate1 + bb.ID + "%@#" +
                                                        billDetailInfo.DeliverBillID + "%@#" +
                                                        billDetailInfo.SellOrderDetailID + "%@#" +
                                                        billDetailInfo.WareHouseID + "%@#" +
                                                        billDetailInfo.PositionManageID + "%@#" +
                                                        bb.ProductionDate + "%@#" +
                                                        billDetailInfo.SellAmount + "%@#" +
                                                        billDetailInfo.SendedAmount + "%@#" +
                                                        billDetailInfo.OughtAmount + "%@#" +
                                                        bb.Amount + "%@#" +
                                                        billDetailInfo.IsFlag + "%@#" +
                                                        SysConvert.DateToString(date) + "%@#" +
                                                        //商品保质期
                                                        billDetailInfo.ShelfLife + "%@#" +
                                                        billDetailInfo.ShelfLifeUnit + "%@#" +
                                                        //商品失效期
                                                        SysConvert.DateToString(billDetailInfo.Invalidate) + "%@#" +
                                                        billDetailInfo.Description + "%@#" +
                                                        billDetailInfo.ModifyUserID + "%@#" +
                                                        SysConvert.DateToString(billDetailInfo.ModifyDate) + "%@#" +
                                                        billDetailInfo.CommodityShape + "%@#" +
                                                        billDetailInfo.KeyWord1 + "%@#" +
                                                        billDetailInfo.KeyWord2 + "%@#" +
                                                        billDetailInfo.KeyWord3 + "%@#" +
                                                        billDetailInfo.Memo1 + "%@#" +
                                                        billDetailInfo.Memo2 + "%@#" +
                                                        billDetailInfo.Memo3 + "%@#" +
                                                        billDetailInfo.SalePrice + "%@#" +
                                                        (billDetailInfo.SalePrice * bb.Amount) +
                                                        "@@@";

                                    }
                                    else
                                    {
                                        // A detail without an ID becomes an insert row. It is
                                        // first linked to this bill's ID and stamped with the
                                        // creating user. Unlike an update row, it starts with
                                        // DeliverBillID and carries the current user's
                                        // FranchiserID and AccountID where update rows carry
                                        // ModifyUserID and ModifyDate.
                                        billDetailInfo.DeliverBillID = DeliverBill.ObjectID;
                                        billDetailInfo.CreateUserID = SaleManageModule._context.CurrentUserID;
                                        detailAdd1 = detailAdd1 + billDetailInfo.DeliverBillID + "%@#" +
                                                     billDetailInfo.SellOrderDetailID + "%@#" +
                                                     billDetailInfo.WareHouseID + "%@#" +
                                                     billDetailInfo.PositionManageID + "%@#" +
                                                     bb.ProductionDate + "%@#" +
                                                     billDetailInfo.SellAmount + "%@#" +
                                                     billDetailInfo.SendedAmount + "%@#" +
                                                     billDetailInfo.OughtAmount + "%@#" +
                                                     bb.Amount + "%@#" +
                                                     billDetailInfo.IsFlag + "%@#" +
                                                     SysConvert.DateToString(date) + "%@#" +
                                                     billDetailInfo.ShelfLife + "%@#" +
                                                     billDetailInfo.ShelfLifeUnit + "%@#" +
                                                     SysConvert.DateToString(billDetailInfo.Invalidate) +
                                                     "%@#" +
                                                     billDetailInfo.Description + "%@#" +
                                                     billDetailInfo.CreateUserID + "%@#" +
                                                     AuthHelper.currentUser.FranchiserID + "%@#" +
                                                     AuthHelper.currentUser.AccountID + "%@#" +
                                                     billDetailInfo.CommodityShape + "%@#" +
                                                     billDetailInfo.KeyWord1 + "%@#" +
                                                     billDetailInfo.KeyWord2 + "%@#" +
                                                     billDetailInfo.KeyWord3 + "%@#" +
                                                     billDetailInfo.Memo1 + "%@#" +
                                                     billDetailInfo.Memo2 + "%@#" +
                                                     billDetailInfo.Memo3 + "%@#" +
                                                     billDetailInfo.SalePrice + "%@#" +
                                                     (billDetailInfo.SalePrice * bb.Amount) +
                                                     "@@@";
                                    }
                                }

                            }

                            // Removes the final "@@@" (three characters) from each non-empty
                            // string, so rows are separated but not terminated; an empty string is
                            // left as it is.
                            if (detailupdate1.Length > 0)
                            { detailupdate1 = detailupdate1.Substring(0, detailupdate1.Length - 3); }
                            if (detailAdd1.Length > 0)
                            { detailAdd1 = detailAdd1.Substring(0, detailAdd1.Length - 3); }
                            //修改保存
                            result = DeliverBillDAO.DeliverBillAndDetailEdit(DeliverBill, detailupdate1,
                                detailAdd1, 1, deleteDetailIDs);
                            // A positive result is taken as the bill's ID. Any other value is a
                            // status code handled below, and each code path returns before the log
                            // entries and the success message.
                            if (SysConvert.TryToInt64(result) > 0)
                            {
                                DeliverBill.ObjectID = SysConvert.TryToInt64(result);
                            }//操作成功
                            else
                            {
                                // "-2" means the bill was changed by someone else after it was
                                // loaded. Yes reloads it through ReBindingBill and returns, and
                                // any other answer unlocks the form and returns.
                                if (result == "-2")
                                {
                                    if (MessageService.ShowWarning("此单据已被他人修改，是否重新加载？") == DialogResult.Yes)
                                    {
                                        ReBindingBill();
                                        return;
                                    }
                                    SetUsable(true);
                                    return;
                                }
                                // Insufficient stock (-4) is checked numerically, and the other
                                // codes as strings: "-5" cancelled order, "-1" failed, "-6" frozen
                                // order, "-7" voided order. Any unlisted code gets the generic
                                // failure warning.
                                if (SysConvert.TryToInt64(result) == -4)
                                {
                                    MessageService.ShowWarningOK("库存不足！");
                                    SetUsable(true);
                                    return;
                                }
                                if (result == "-5")
                                {
                                    MessageService.ShowWarningOK("订单已被取消，不可发货！");
                                    SetUsable(true);
                                    return;
                                }
                                if (result == "-1")
                                {
                                    MessageService.ShowWarningOK("审核订单发货失败！");
                                    SetUsable(true);
                                    return;
                                }
                                if (result == "-6")
                                {
                                    MessageService.ShowWarningOK("订单已经冻结无法发货！");
                                    SetUsable(true);
                                    return;
                                }
                                if (result == "-7")
                                {
                                    MessageService.ShowWarningOK("订单已经作废无法发货！");
                                    SetUsable(true);
                                    return;
                                }
                                MessageService.ShowWarningOK("审核订单发货失败！");
                                SetUsable(true);
                                return;
                            }
                            // Records a 修改 (modify) operation log for the bill's ID and code, only
                            // after the edit save returned a positive ID.
                            var OperateLogInfo = new OperateLogInfo();
                            OperateLogInfo.UserID = AuthHelper.currentUser.ObjectID;
                            OperateLogInfo.TargetType = CommonUI.Common.OperateTargetType.订单发货单;
                            OperateLogInfo.TargetID = DeliverBill.ObjectID;
                            OperateLogInfo.TargetCode = DeliverBill.BillCode;
                            OperateLogInfo.OperateType = OperateType.修改;
                            long LogResult = SystemDao.SaveOperateLog(OperateLogInfo);
                            CurrentBillIndex = CurrentBillIndex;
                        }
                        else//新增
                        {
                            long deliverLongID = 0;
                            // Add branch for a bill with no database ID yet; it has its own try
                            // whose finally restores the cursor and closes the progress bar opened
                            // here.
                            StatusBarService.ShowStatusProcessBar("正在新增订单发货...");
                            try
                            {
                                Cursor.Current = Cursors.WaitCursor;
                                if (DeliverBill.ObjectID == 0)
                                {
                                    DeliverBill.BusinessManID = SysConvert.TryToInt64(RqtBusinessMan.Value);
                                    DeliverBill.BusinessMan = RqtBusinessMan.Text;
                                    DeliverBill.Description = TxtDescription.Text;
                                    // A new bill records the current user both as its creator and
                                    // as its principal, with the principal's name taken from the
                                    // same context.
                                    DeliverBill.CreateUserID = SaleManageModule._context.CurrentUserID;
                                    DeliverBill.PrincipalID = SaleManageModule._context.CurrentUserID;
                                    DeliverBill.Principal = SaleManageModule._context.CurrentUserName;
                                    var detailAdd = "";
                                    foreach (DeliverBillDetailInfo detail in DeliverBill.Detail)
                                    {
                                        var billDetailInfo = detail;
                                        // Every detail gets the creating user, even one with no
                                        // batch entries, which is then skipped and sends no row.
                                        billDetailInfo.CreateUserID = SaleManageModule._context.CurrentUserID;
                                        if (billDetailInfo.BatchProductAmount == null)
                                        {
                                            continue;
                                        }
                                        foreach (var bb in billDetailInfo.BatchProductAmount)
                                        {
                                            var date = billDetailInfo.ProductDate;
                                            if (!string.IsNullOrEmpty(bb.ProductionDate))
                                            {
                                                var arr = bb.ProductionDate.Split('-');
                                                if (arr.Length >= 2)
                                                {
                                                    var year = 0;
                                                    var month = 0;
                                                    int.TryParse(arr[0], out year);
                                                    int.TryParse(arr[1], out month);
                                                    if (year > 0 && month > 0)
                                                    {
                                                        date = new DateTime(year, month, 1);
                                                    }
                                                }
                                            }
                                            // Insert rows use the same positional layout as in the
                                            // edit branch, with DeliverBillID first, then creator,
                                            // franchiser and account, and finally the line total
                                            // of SalePrice times batch Amount. DeliverBillID is
                                            // whatever each detail already holds, since this
                                            // branch does not set it.
                                            detailAdd = detailAdd + billDetailInfo.DeliverBillID + "%@#" +
                                                        billDetailInfo.SellOrderDetailID + "%@#" +
                                                        billDetailInfo.WareHouseID + "%@#" +
                                                        billDetailInfo.PositionManageID + "%@#" +
                                                        bb.ProductionDate + "%@#" +
                                                        billDetailInfo.SellAmount + "%@#" +
                                                        billDetailInfo.SendedAmount + "%@#" +
                                                        billDetailInfo.OughtAmount + "%@#" +
                                                        bb.Amount + "%@#" +
                                                        billDetailInfo.IsFlag + "%@#" +
                                                        SysConvert.DateToString(date) + "%@#" +
                                                        billDetailInfo.ShelfLife + "%@#" +
                                                        billDetailInfo.ShelfLifeUnit + "%@#" +
                                                        SysConvert.DateToString(billDetailInfo.Invalidate) + "%@#" +
                                                        billDetailInfo.Description + "%@#" +
                                                        billDetailInfo.CreateUserID + "%@#" +
                                                        AuthHelper.currentUser.FranchiserID + "%@#" +
                                                        AuthHelper.currentUser.AccountID + "%@#" +
                                                        billDetailInfo.CommodityShape + "%@#" +
                                                        billDetailInfo.KeyWord1 + "%@#" +
                                                        billDetailInfo.KeyWord2 + "%@#" +
                                                        billDetailInfo.KeyWord3 + "%@#" +
                                                        billDetailInfo.Memo1 + "%@#" +
                                                        billDetailInfo.Memo2 + "%@#" +
                                                        billDetailInfo.Memo3 + "%@#" +
                                                        billDetailInfo.SalePrice + "%@#" +
                                                        (billDetailInfo.SalePrice * bb.Amount) +
                                                        "@@@";
                                        }
                                    }

                                    // Same trailing "@@@" trim as in the edit branch, so the DAO
                                    // receives rows separated but not terminated.
                                    if (detailAdd.Length > 0)
                                    { detailAdd = detailAdd.Substring(0, detailAdd.Length - 3); }
                                    // The add call's answer is turned into a string so it can be
                                    // checked like the edit result. Here -2 is a plain failure,
                                    // and -3 means a delivery bill was already generated for the
                                    // order.
                                    result = SysConvert.TryToString(DeliverBillDAO.DeliverBillAndDetailAdd(DeliverBill,
                                       detailAdd, 1));
                                    if (SysConvert.TryToInt64(result) > 0)
                                    {
                                        DeliverBill.ObjectID = SysConvert.TryToInt64(result);
                                    }
                                    //操作成功
                                    else
                                    {
                                        if (SysConvert.TryToInt64(result) == -2)
                                        {
                                            MessageService.ShowWarningOK("审核订单发货失败！");
                                            SetUsable(true);
                                            return;
                                        }
                                        if (SysConvert.TryToInt64(result) == -3)
                                        {
                                            MessageService.ShowWarningOK("已经生成订单发货单，无法重复发货！");
                                            SetUsable(true);
                                            return;
                                        }
                                        if (SysConvert.TryToInt64(result) == -4)
                                        {
                                            MessageService.ShowWarningOK("库存不足！");
                                            SetUsable(true);
                                            return;
                                        }
                                        if (result == "-5")
                                        {
                                            MessageService.ShowWarningOK("订单已被取消，不可发货！");
                                            SetUsable(true);
                                            return;
                                        }
                                        if (result == "-6")
                                        {
                                            MessageService.ShowWarningOK("订单已经冻结无法发货！");
                                            SetUsable(true);
                                            return;
                                        }
                                        if (result == "-7")
                                        {
                                            MessageService.ShowWarningOK("订单已经作废无法发货！");
                                            SetUsable(true);
                                            return;
                                        }
                                        MessageService.ShowWarningOK("审核订单发货失败！");
                                        SetUsable(true);
                                        return;
                                    }
                                    //新建成功，添加发货单号到列表
                                    BillList.Add(SysConvert.TryToInt64(result));
                                    // After the new ID is added to BillList, CurrentBillIndex
                                    // points at the last entry: with two bills already listed, the
                                    // new one is at index 2. yinluadd stays 1 while the index
                                    // changes and prices are restored, then goes back to 0.
                                    yinluadd = 1;
                                    // The snapshot is taken before CurrentBillIndex changes.
                                    // Afterwards each detail in DeliverBill gets its Price back
                                    // from the snapshot detail with the same ObjectID, so the
                                    // prices held before the index change are the ones kept.
                                    var DeliverBillcopy = (DeliverBillInfo)DeliverBill.Clone(true);
                                    CurrentBillIndex = BillList.Count - 1;
                                    foreach (DeliverBillDetailInfo detail in DeliverBill.Detail)
                                    {
                                        var billDetailInfo = detail;
                                        foreach (DeliverBillDetailInfo detailInfo in DeliverBillcopy.Detail)
                                        {
                                            if (billDetailInfo.ObjectID == detailInfo.ObjectID)
                                            {
                                                billDetailInfo.Price = detailInfo.Price;
                                                continue;
                                            }
                                        }
                                    }
                                    yinluadd = 0;
                                    // Records an 增加 (add) operation log for the new bill, using
                                    // its BillCode.
                                    var OperateLogInfo = new OperateLogInfo();
                                    OperateLogInfo.UserID = AuthHelper.currentUser.ObjectID;
                                    OperateLogInfo.TargetType = CommonUI.Common.OperateTargetType.订单发货单;
                                    OperateLogInfo.TargetID = deliverLongID;
                                    OperateLogInfo.TargetCode = DeliverBill.BillCode;
                                    OperateLogInfo.OperateType = OperateType.增加;
                                    long LogResult = SystemDao.SaveOperateLog(OperateLogInfo);
                                }
                            }
                            catch
                            {
                                // Rethrows the exception unchanged. The finally block still resets
                                // the cursor and closes the progress bar, and it also runs on each
                                // early return inside this try.
                                throw;
                            }
                            finally
                            {
                                Cursor.Current = Cursors.Default;
                                StatusBarService.CloseStatusProcessBarAndResetText();
                            }
                        }
                    }
                    catch
                    {
                        // Same rethrow-and-cleanup pattern for the save stage. Because the tries
                        // are nested, the cursor reset and progress bar close run once per level
                        // on the way out.
                        throw;
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                        StatusBarService.CloseStatusProcessBarAndResetText();
                    }
                }
                catch
                {
                    // Outermost level of the same pattern, covering the validation and quantity
                    // tally as well as the save.
                    throw;
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                    StatusBarService.CloseStatusProcessBarAndResetText();
                }

                // Reached only when no stage returned early or threw. It shows the success message
                // and writes a third log entry of type 审核 (audit), in addition to the add or
                // modify entry written above.
                MessageService.ShowWarningOK("审核成功！");
                var OperateLogInfo1 = new OperateLogInfo();
                OperateLogInfo1.UserID = AuthHelper.currentUser.ObjectID;
                OperateLogInfo1.TargetType = CommonUI.Common.OperateTargetType.订单发货单;
                OperateLogInfo1.TargetID = DeliverBill.ObjectID;
                OperateLogInfo1.TargetCode = DeliverBill.BillCode;
                OperateLogInfo1.OperateType = OperateType.审核;
                long LogResult1 = SystemDao.SaveOperateLog(OperateLogInfo1);
            }
        }
    }
}
