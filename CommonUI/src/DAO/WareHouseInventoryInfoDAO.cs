/*
 * Reads warehouse inventory through stored procedures and turns the result rows into
 * WareHouseInventoryInfo objects. Each query method formats an exec command with AppendFormat,
 * runs it through DatabaseHelper and hands each row to a builder. BuildWareHouse handles the full
 * column set, BuildWareHouseAmount handles the same set plus a delivered amount, and
 * BuildWareHouse_2 handles the reduced set of the dynamic batch query. Text arguments pass through
 * SqlText before they are placed in quotes, while IDs and flags are formatted as bare numbers.
 * Single-row lookups return an unfilled object rather than null when nothing matches, and list
 * queries return an empty list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using FlexGUI.Common;
using CommonUI.Model;
using DBLibrary;
using CommonUI.Common;
using CommonUI.Authorization;
namespace CommonUI.DAO
{
    public class WareHouseInventoryInfoDAO
    {
        private static long _StorageManageModule;
        /// <summary>
        /// 查找指定库存数据
        /// </summary>
        /// <param name="WareHouseID">仓库ID</param>
        /// <param name="CommodityID">货品ID</param>
        /// <param name="BatchFlag">批次标志</param>
        /// <returns></returns>
        public static List<WareHouseInventoryInfo> GetWareHouseInventoryNow(long WareHouseID, long CommodityID, Int32 BatchFlag)
        {
            List<WareHouseInventoryInfo> list = new List<WareHouseInventoryInfo>();
            StringBuilder strSql = new StringBuilder();
            // The procedure name is joined with ProcedureAdapter.etraString before the arguments,
            // so that value decides which procedure is called.
            strSql.AppendFormat("exec CRMpGet_CommodityStoreInfoByID" + ProcedureAdapter.etraString + " {0},{1},{2}", WareHouseID, CommodityID, BatchFlag);
            DataSet ds = DatabaseHelper.GetTableNoName(SysConvert.TryToString(strSql));
            // ds.Tables[0] is indexed directly, so a non-null result must contain at least one
            // table.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    list.Add(BuildWareHouse(row));
                }
            }
            return list;
        }
        /// <summary>
        /// 查找
        /// </summary>
        /// <param name="param">查询条件（仓库、货品名称、是否展示零库存、用户）</param>
        /// <returns>库存列表主表</returns>
        public static List<WareHouseInventoryInfo> GetWareHouseInventory(WareHouseInventoryInfo param)
        {
            List<WareHouseInventoryInfo> list = new List<WareHouseInventoryInfo>();
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat(@"exec CRMpGet_WareHouseInventory {0},'{1}',{2},{3}", param.WareHouseID
                , SqlText(param.Commodity.CommodityName), param.ShowZeroInfo ? 1 : 0, param.UserID);
            DataSet ds = DatabaseHelper.GetTableNoName(SysConvert.TryToString(strSql));
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                WareHouseInventoryInfo temp;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // BuildWareHouse fills the core columns first, and the loop then adds the
                    // joined commodity and warehouse text. This step needs temp.Commodity and
                    // temp.WareHouse to be non-null on the new object.
                    temp = BuildWareHouse(row);
                    if (row["Commodity_CommodityCode"] != null)
                        temp.Commodity.CommodityCode = SysConvert.TryToString(row["Commodity_CommodityCode"].ToString().Trim());
                    if (row["Commodity_CommodityName"] != null)
                        temp.Commodity.CommodityName = SysConvert.TryToString(row["Commodity_CommodityName"].ToString().Trim());
                    if (row["Commodity_Brand"] != null)
                        temp.Commodity.Brand = SysConvert.TryToString(row["Commodity_Brand"].ToString().Trim());
                    if (row["Commodity_CommoditySort"] != null)
                        temp.Commodity.CommoditySort = SysConvert.TryToString(row["Commodity_CommoditySort"].ToString().Trim());
                    if (row["Commodity_ScaleName"] != null)
                        temp.Commodity.ScaleName = SysConvert.TryToString(row["Commodity_ScaleName"].ToString().Trim());
                    if (row["Commodity_CommodityUOM"] != null)
                        temp.Commodity.CommodityUOM = SysConvert.TryToString(row["Commodity_CommodityUOM"].ToString().Trim());
                    if (row["WareHouse_CName"] != null)
                        temp.WareHouse.CName = SysConvert.TryToString(row["WareHouse_CName"].ToString().Trim());
                    // The flags are set only when the column text is non-blank after trimming, so
                    // a DBNull or whitespace value leaves the default in place.
                    if (SysConvert.TryToString(row["BatchFlag"]).Trim() != "")
                        temp.BatchFlag = SysConvert.TryToInt32(row["BatchFlag"].ToString().Trim());
                    if (SysConvert.TryToString(row["QualityFlag"]).Trim() != "")
                        temp.QualityFlag = SysConvert.TryToInt32(row["QualityFlag"].ToString().Trim());
                    // Proportion is converted as an Int32 and then cast to decimal, whereas
                    // GetWareHouseInventoryForSearch reads the same column with TryToDecimal.
                    if (SysConvert.TryToString(row["Proportion"]).Trim() != "")
                        temp.Proportion = (decimal)SysConvert.TryToInt32(row["Proportion"].ToString().Trim());

                    list.Add(temp);
                }
            }
            return list;
        }
        /// <summary>
        /// Runs the procedure as a scalar query and converts the single returned value to a long.
        /// </summary>
        public static long GetStorageNumber(long ObjectID)
        {
            long count = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("exec CRMpGet_StorageAmountByWHID {0}", ObjectID);
            count = SysConvert.TryToInt64(DatabaseHelper.ExecuteScalar(SysConvert.TryToString(strSql)));
            return count;

        }
        /// <summary>
        /// 转化成实体对象
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static WareHouseInventoryInfo BuildWareHouse_2(DataRow row)
        {
            WareHouseInventoryInfo WareHouse = new WareHouseInventoryInfo();
            // DBNull.ToString() returns the empty string, so a null column is skipped and the
            // property keeps its default.
            if (row["WareHouseID"].ToString() != "")
            {
                WareHouse.WareHouseID = SysConvert.TryToInt64(row["WareHouseID"].ToString());
            }
            if (row["CommodityID"].ToString() != "")
            {
                WareHouse.CommodityID = SysConvert.TryToInt64(row["CommodityID"].ToString());
            }
            if (row["StorageAmount"].ToString() != "")
            {
                WareHouse.StorageAmount = SysConvert.TryToDecimal(row["StorageAmount"]);
            }
            if (row["TotalCost"].ToString() != "")
            {
                WareHouse.TotalCost = SysConvert.TryToDecimal(row["TotalCost"]);
            }
            return WareHouse;
        }
        /// <summary>
        /// 转化成实体对象
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static WareHouseInventoryInfo BuildWareHouse(DataRow row)
        {
            WareHouseInventoryInfo WareHouse = new WareHouseInventoryInfo();
            if (row["ObjectID"].ToString() != "")
            {
                WareHouse.ObjectID = SysConvert.TryToInt64(row["ObjectID"].ToString());
            }
            if (row["WareHouseID"].ToString() != "")
            {
                WareHouse.WareHouseID = SysConvert.TryToInt64(row["WareHouseID"].ToString());
            }
            if (row["CommodityID"].ToString() != "")
            {
                WareHouse.CommodityID = SysConvert.TryToInt64(row["CommodityID"].ToString());
            }
            if (row["BatchNumber"].ToString() != "")
            {
                WareHouse.BatchNumber = SysConvert.TryToString(row["BatchNumber"]);
            }
            if (row["StorageAmount"].ToString() != "")
            {
                WareHouse.StorageAmount = SysConvert.TryToDecimal(row["StorageAmount"]);
            }
            if (row["Price"].ToString() != "")
            {
                WareHouse.Price = SysConvert.TryToDecimal(row["Price"]);
            }
            if (row["TotalCost"].ToString() != "")
            {
                WareHouse.TotalCost = SysConvert.TryToDecimal(row["TotalCost"]);
            }
            if (row["ProductDateTime"].ToString() != "")
            {
                WareHouse.ProductDateTime = SysConvert.TryToDateTime(row["ProductDateTime"].ToString());
            }
            if (row["QualityAss"].ToString() != "")
            {
                WareHouse.QualityAss = SysConvert.TryToInt32(row["QualityAss"].ToString());
            }
            if (row["Unit"].ToString() != "")
            {
                WareHouse.Unit = row["Unit"].ToString();
            }
            if (row["GoBadDate"].ToString() != "")
            {
                WareHouse.GoBadDate = SysConvert.TryToDateTime(row["GoBadDate"].ToString());
            }
            if (row["CreateUserID"].ToString() != "")
            {
                WareHouse.CreateUserID = SysConvert.TryToInt32(row["CreateUserID"].ToString());
            }
            if (row["ModifyUserID"].ToString() != "")
            {
                WareHouse.ModifyUserID = SysConvert.TryToInt32(row["ModifyUserID"].ToString());
            }
            if (row["CreateDate"].ToString() != "")
            {
                WareHouse.CreateDate = SysConvert.TryToDateTime(row["CreateDate"].ToString());
            }
            // ModifyDate and the three KeyWord columns are trimmed before the test, so
            // whitespace-only values are skipped as well; the other columns are not trimmed.
            if (row["ModifyDate"].ToString().Trim() != "")
            {
                WareHouse.ModifyDate = SysConvert.TryToDateTime(row["ModifyDate"].ToString());
            }
            if (row["CommodityShape"].ToString() != "")
            {
                WareHouse.CommodityShape = SysConvert.TryToString(row["CommodityShape"].ToString());
            }
            if (row["KeyWord1"].ToString().Trim() != "")
            {
                WareHouse.KeyWord1 = SysConvert.TryToString(row["KeyWord1"].ToString());
            }
            if (row["KeyWord2"].ToString().Trim() != "")
            {
                WareHouse.KeyWord2 = SysConvert.TryToString(row["KeyWord2"].ToString());
            }
            if (row["KeyWord3"].ToString().Trim() != "")
            {
                WareHouse.KeyWord3 = SysConvert.TryToString(row["KeyWord3"].ToString());
            }
            return WareHouse;
        }
        /// <summary>
        /// 获取仓库库存信息
        /// </summary>
        /// <param name="WareHouseID">仓库ID</param>
        /// <param name="CommodityID">货品ID</param>
        /// <param name="BatchNumber">批次</param>
        /// <param name="CommodityShape">形态</param>
        /// <returns></returns>
        public static WareHouseInventoryInfo GetWareHouseInventoryNumber(long WareHouseID, long CommodityID, string BatchNumber, string CommodityShape)
        {
            WareHouseInventoryInfo model = new WareHouseInventoryInfo();
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("exec CRMpGet_WareHouseInvertoryByID {0},{1},'{2}','{3}'", WareHouseID, CommodityID, SqlText(BatchNumber), SqlText(CommodityShape));
            DataSet ds = DatabaseHelper.GetTableNoName(SysConvert.TryToString(strSql));
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                model = BuildWareHouse(ds.Tables[0].Rows[0]);
            }
            return model;
        }
        /// <summary>
        /// The property and its backing field are static, so a value set here is seen by every
        /// caller in the process.
        /// </summary>
        public static long StorageManageModule
        {
            get { return _StorageManageModule; }
            set { _StorageManageModule = value; }
        }

        /// <summary>
        /// 获取仓库库存信息
        /// </summary>
        /// <param name="ObjectID">ObjectID</param>
        /// <returns></returns>
        public static WareHouseInventoryInfo GetWareHouseInventoryByObjectID(long ObjectID)
        {
            WareHouseInventoryInfo model = new WareHouseInventoryInfo();
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("Exec CRMpGet_WareHouseInventoryByOID {0}", ObjectID);
            DataSet ds = DatabaseHelper.GetTableNoName(SysConvert.TryToString(strSql));
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                model = BuildWareHouse(ds.Tables[0].Rows[0]);
            }
            return model;
        }
        /// <summary>
        /// Sends the bill ID together with the ObjectID of AuthHelper.currentUser, so a current
        /// user must be set before the call. Rows go through BuildWareHouseAmount because this
        /// result also carries FactAmount. GetDeliverBillStorageAmountUsed can then filter this one
        /// list per commodity without another database call.
        /// </summary>
        public static List<WareHouseInventoryInfo> GetDeliverBillAllStorageAmountUsed(long billid)
        {
            List<WareHouseInventoryInfo> list = new List<WareHouseInventoryInfo>();
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat(@"exec CRMpGet_DeliverBill_FactAmount_116 {0},{1}", billid, AuthHelper.currentUser.ObjectID);
            DataSet ds = DatabaseHelper.GetTableNoName(strSql.ToString());
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    WareHouseInventoryInfo model = new WareHouseInventoryInfo();
                    model = WareHouseInventoryInfoDAO.BuildWareHouseAmount(row);
                    list.Add(model);
                }
            }
            return list;
        }
        /// <summary>
        /// Filters in memory with FindAll, which returns a new list in the original order and an
        /// empty list when nothing matches; InventoryList must not be null. Example: entries with
        /// CommodityID 5, 7, 5 and a CommodityID of 5 give the first and third entries.
        /// </summary>
        public static List<WareHouseInventoryInfo> GetDeliverBillStorageAmountUsed(List<WareHouseInventoryInfo> InventoryList, long CommodityID)
        {
            return InventoryList.FindAll(i => i.CommodityID == CommodityID);
        }
        /// <summary>
        /// Maps the same columns as BuildWareHouse, plus FactAmount stored in AllSendAmount, so the
        /// row must carry every one of them. Unlike BuildWareHouse, it does not trim ModifyDate
        /// before the empty test.
        /// </summary>
        public static WareHouseInventoryInfo BuildWareHouseAmount(DataRow row)
        {
            WareHouseInventoryInfo WareHouse = new WareHouseInventoryInfo();
            if (row["ObjectID"].ToString() != "")
            {
                WareHouse.ObjectID = SysConvert.TryToInt64(row["ObjectID"].ToString());
            }
            if (row["WareHouseID"].ToString() != "")
            {
                WareHouse.WareHouseID = SysConvert.TryToInt64(row["WareHouseID"].ToString());
            }
            if (row["CommodityID"].ToString() != "")
            {
                WareHouse.CommodityID = SysConvert.TryToInt64(row["CommodityID"].ToString());
            }
            if (row["BatchNumber"].ToString() != "")
            {
                WareHouse.BatchNumber = SysConvert.TryToString(row["BatchNumber"]);
            }
            if (row["StorageAmount"].ToString() != "")
            {
                WareHouse.StorageAmount = SysConvert.TryToDecimal(row["StorageAmount"]);
            }
            if (row["Price"].ToString() != "")
            {
                WareHouse.Price = SysConvert.TryToDecimal(row["Price"]);
            }
            if (row["TotalCost"].ToString() != "")
            {
                WareHouse.TotalCost = SysConvert.TryToDecimal(row["TotalCost"]);
            }
            if (row["ProductDateTime"].ToString() != "")
            {
                WareHouse.ProductDateTime = SysConvert.TryToDateTime(row["ProductDateTime"].ToString());
            }
            if (row["QualityAss"].ToString() != "")
            {
                WareHouse.QualityAss = SysConvert.TryToInt32(row["QualityAss"].ToString());
            }
            if (row["Unit"].ToString() != "")
            {
                WareHouse.Unit = row["Unit"].ToString();
            }
            if (row["GoBadDate"].ToString() != "")
            {
                WareHouse.GoBadDate = SysConvert.TryToDateTime(row["GoBadDate"].ToString());
            }
            if (row["CreateUserID"].ToString() != "")
            {
                WareHouse.CreateUserID = SysConvert.TryToInt32(row["CreateUserID"].ToString());
            }
            if (row["ModifyUserID"].ToString() != "")
            {
                WareHouse.ModifyUserID = SysConvert.TryToInt32(row["ModifyUserID"].ToString());
            }
            if (row["CreateDate"].ToString() != "")
            {
                WareHouse.CreateDate = SysConvert.TryToDateTime(row["CreateDate"].ToString());
            }
            if (row["ModifyDate"].ToString() != "")
            {
                WareHouse.ModifyDate = SysConvert.TryToDateTime(row["ModifyDate"].ToString());
            }
            if (row["FactAmount"].ToString() != "")
            {
                WareHouse.AllSendAmount = SysConvert.TryToDecimal(row["FactAmount"].ToString());
            }
            if (row["CommodityShape"].ToString() != "")
            {
                WareHouse.CommodityShape = SysConvert.TryToString(row["CommodityShape"].ToString());
            }
            if (row["KeyWord1"].ToString().Trim() != "")
            {
                WareHouse.KeyWord1 = SysConvert.TryToString(row["KeyWord1"].ToString());
            }
            if (row["KeyWord2"].ToString().Trim() != "")
            {
                WareHouse.KeyWord2 = SysConvert.TryToString(row["KeyWord2"].ToString());
            }
            if (row["KeyWord3"].ToString().Trim() != "")
            {
                WareHouse.KeyWord3 = SysConvert.TryToString(row["KeyWord3"].ToString());
            }
            return WareHouse;
        }

        /// <summary>
        /// 查献
        /// </summary>
        /// <param name="param">查询条件（仓库、货品名称、是否展示零库存、用户）</param>
        /// <returns>库存列表主表</returns>
        public static List<WareHouseInventoryInfo> GetWareHouseInventoryForSearch(WareHouseInventoryInfo param)
        {
            List<WareHouseInventoryInfo> list = new List<WareHouseInventoryInfo>();
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat(@"exec CRMpGet_WareHouseInventory_116 {0},'{1}',{2},{3}", param.WareHouseID
                , SqlText(param.Commodity.CommodityName), param.ShowZeroInfo ? 1 : 0, param.UserID);
            DataSet ds = DatabaseHelper.GetTableNoName(SysConvert.TryToString(strSql));
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                WareHouseInventoryInfo temp;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    temp = BuildWareHouse(row);
                    // The Box_ columns are copied only when non-empty, so rows without a
                    // large-unit figure keep the defaults of BigStorageAmount and BigCommodityUOM.
                    if (row["Box_StorageAmount"].ToString() != "")
                    {
                        temp.BigStorageAmount = SysConvert.TryToDecimal(row["Box_StorageAmount"].ToString());
                    }
                    if (row["Box_CommodityUOM"].ToString() != "")
                    {
                        temp.BigCommodityUOM = SysConvert.TryToString(row["Box_CommodityUOM"].ToString());
                    }
                    if (row["Proportion"].ToString() != "")
                    {
                        temp.Proportion = SysConvert.TryToDecimal(row["Proportion"].ToString());
                    }
                    if (row["Commodity_CommodityCode"] != null)
                        temp.Commodity.CommodityCode = SysConvert.TryToString(row["Commodity_CommodityCode"].ToString().Trim());
                    if (row["Commodity_CommodityName"] != null)
                        temp.Commodity.CommodityName = SysConvert.TryToString(row["Commodity_CommodityName"].ToString().Trim());
                    if (row["Commodity_Brand"] != null)
                        temp.Commodity.Brand = SysConvert.TryToString(row["Commodity_Brand"].ToString().Trim());
                    if (row["Commodity_CommoditySort"] != null)
                        temp.Commodity.CommoditySort = SysConvert.TryToString(row["Commodity_CommoditySort"].ToString().Trim());
                    if (row["Commodity_ScaleName"] != null)
                        temp.Commodity.ScaleName = SysConvert.TryToString(row["Commodity_ScaleName"].ToString().Trim());
                    if (row["Commodity_CommodityUOM"] != null)
                        temp.Commodity.CommodityUOM = SysConvert.TryToString(row["Commodity_CommodityUOM"].ToString().Trim());
                    if (row["Commodity_PCenterID"] != null)
                        temp.PCenterID = SysConvert.TryToInt64(row["Commodity_PCenterID"].ToString().Trim());
                    if (row["WareHouse_CName"] != null)
                        temp.WareHouse.CName = SysConvert.TryToString(row["WareHouse_CName"].ToString().Trim());
                    if (SysConvert.TryToString(row["BatchFlag"]).Trim() != "")
                        temp.BatchFlag = SysConvert.TryToInt32(row["BatchFlag"].ToString().Trim());
                    if (SysConvert.TryToString(row["QualityFlag"]).Trim() != "")
                        temp.QualityFlag = SysConvert.TryToInt32(row["QualityFlag"].ToString().Trim());
                    list.Add(temp);
                }

            }
            return list;
        }
        /// <summary>
        /// 根据仓库查询库存动态查询
        /// </summary>
        /// <param name="param"></param>
        /// <param name="dynamicColTitle"></param>
        /// <returns></returns>
        public static List<WareHouseInventoryInfo> GetWareHouseInventoryForSearch_Version2(WareHouseInventoryInfo param,ref List<string> dynamicColTitle)
        {
            dynamicColTitle = new List<string>();
            List<WareHouseInventoryInfo> list = new List<WareHouseInventoryInfo>();
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat(@"exec CRMpGet_WareHouseInventory_117 {0},'{1}',{2},{3}", param.WareHouseID
                , SqlText(param.Commodity.CommodityName), param.ShowZeroInfo ? 1 : 0, param.UserID);
            DataSet ds = DatabaseHelper.GetTableNoName(SysConvert.TryToString(strSql));
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                int startDynamicCol=0;
                int startDynamceValue = 0;
                // Columns after Commodity_CommodityUOM and before TotalCost are collected as
                // titles, and startDynamceValue keeps the index just after Commodity_CommodityUOM.
                // Example: Commodity_CommodityUOM at 8, batch columns A and B at 9 and 10, and
                // TotalCost at 11 give titles [A, B] and startDynamceValue 9. Without
                // Commodity_CommodityUOM, no title is collected and startDynamceValue stays 0.
                for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
                {
                    if (ds.Tables[0].Columns[i].ColumnName.Equals("Commodity_CommodityUOM"))
                    {
                        startDynamicCol = 1;
                        startDynamceValue = i + 1;
                        continue;
                    }
                    // The continue here keeps TotalCost itself out of the titles as well as ending
                    // the range.
                    if (ds.Tables[0].Columns[i].ColumnName.Equals("TotalCost"))
                    {
                        startDynamicCol = 0;
                        continue;
                    }
                    if (startDynamicCol == 1)
                    {
                        dynamicColTitle.Add(ds.Tables[0].Columns[i].ColumnName);
                    }
                }
                WareHouseInventoryInfo temp;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    temp = BuildWareHouse_2(row);
                    if (row["Box_StorageAmount"].ToString() != "")
                    {
                        temp.BigStorageAmount = SysConvert.TryToDecimal(row["Box_StorageAmount"].ToString());
                    }
                    if (row["Box_CommodityUOM"].ToString() != "")
                    {
                        temp.BigCommodityUOM = SysConvert.TryToString(row["Box_CommodityUOM"].ToString());
                    }
                    if (row["Commodity_CommodityCode"] != null)
                        temp.Commodity.CommodityCode = SysConvert.TryToString(row["Commodity_CommodityCode"].ToString().Trim());
                    if (row["Commodity_CommodityName"] != null)
                        temp.Commodity.CommodityName = SysConvert.TryToString(row["Commodity_CommodityName"].ToString().Trim());
                    if (row["Commodity_Brand"] != null)
                        temp.Commodity.Brand = SysConvert.TryToString(row["Commodity_Brand"].ToString().Trim());
                    if (row["Commodity_CommoditySort"] != null)
                        temp.Commodity.CommoditySort = SysConvert.TryToString(row["Commodity_CommoditySort"].ToString().Trim());
                    if (row["Commodity_ScaleName"] != null)
                        temp.Commodity.ScaleName = SysConvert.TryToString(row["Commodity_ScaleName"].ToString().Trim());
                    if (row["Commodity_CommodityUOM"] != null)
                        temp.Commodity.CommodityUOM = SysConvert.TryToString(row["Commodity_CommodityUOM"].ToString().Trim());
                    // Reads six columns by position from startDynamceValue, whatever the number of
                    // titles collected, so the result needs at least startDynamceValue + 6 columns
                    // or the column indexer throws. The offset j - startDynamceValue, from 0 to 5,
                    // picks BatchList1 to BatchList6, and each slot gets a new WareHouseBatch
                    // named after its column. In the example above, columns 9 to 14 fill the six
                    // slots.
                    int j = startDynamceValue;
                    for (; j < startDynamceValue + 6; j++)
                    {
                        if (j-startDynamceValue == 0)
                        {
                            temp.BatchList1 = new WareHouseBatch();
                            temp.BatchList1.Name=ds.Tables[0].Columns[j].ColumnName;
                            temp.BatchList1.Amount = SysConvert.TryToDecimal(row[j].ToString());
                        }
                        if (j - startDynamceValue == 1)
                        {
                            temp.BatchList2 = new WareHouseBatch();
                            temp.BatchList2.Name = ds.Tables[0].Columns[j].ColumnName;
                            temp.BatchList2.Amount = SysConvert.TryToDecimal(row[j].ToString());
                        }
                        if (j - startDynamceValue == 2)
                        {
                            temp.BatchList3 = new WareHouseBatch();
                            temp.BatchList3.Name = ds.Tables[0].Columns[j].ColumnName;
                            temp.BatchList3.Amount = SysConvert.TryToDecimal(row[j].ToString());
                        }
                        if (j - startDynamceValue == 3)
                        {
                            temp.BatchList4 = new WareHouseBatch();
                            temp.BatchList4.Name = ds.Tables[0].Columns[j].ColumnName;
                            temp.BatchList4.Amount = SysConvert.TryToDecimal(row[j].ToString());
                        }
                        if (j - startDynamceValue == 4)
                        {
                            temp.BatchList5 = new WareHouseBatch();
                            temp.BatchList5.Name = ds.Tables[0].Columns[j].ColumnName;
                            temp.BatchList5.Amount = SysConvert.TryToDecimal(row[j].ToString());
                        }
                        if (j - startDynamceValue == 5)
                        {
                            temp.BatchList6 = new WareHouseBatch();
                            temp.BatchList6.Name = ds.Tables[0].Columns[j].ColumnName;
                            temp.BatchList6.Amount = SysConvert.TryToDecimal(row[j].ToString());
                        }
                    }
                    list.Add(temp);
                }
            }
            return list;
        }
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
