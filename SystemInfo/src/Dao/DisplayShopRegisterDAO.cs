/*
 * Looks up display-shop registration records through one stored procedure and turns the result
 * into a list of DisplayShopRegisterInfo objects. QueryDisplayShopRegister formats the filter
 * values from DisplayShopRegisterParams into an exec statement and runs it through DatabaseHelper.
 * BuildDisplayShopRegisterRows then maps each row of the first returned table to a model. No state
 * is kept between calls.
 */
using System;
using System.Text;
using System.Data;
using FlexGUI.Common;
using DBLibrary;
using CommonUI.Model;
using System.Collections.Generic;
using SystemInfo.Model;

namespace SystemInfo.Dao
{
    public class DisplayShopRegisterDAO
    {
        /// <summary>
        /// 查询陈列店面工单备案
        /// </summary> 
        /// <returns></returns>
        public static List<DisplayShopRegisterInfo> QueryDisplayShopRegister(DisplayShopRegisterParams  SaleOrder)
        {
            StringBuilder sbSQL = new StringBuilder();
            // Both dates and CustomerName become quoted literals, while DisplayID and UserID go in
            // unquoted; CustomerName is escaped, so Shop's is sent as Shop''s.
            sbSQL.AppendFormat("exec CRMPGet_N_ShopPolicyDisplayRegisterQuery '{0}','{1}',{2},'{3}',{4}",
                SysConvert.DateToString(SaleOrder.BeginDate), SysConvert.DateToString(SaleOrder.EndDate), SaleOrder.DisplayID, EscapeSql(SaleOrder.CustomerName), SaleOrder.UserID);


            DataSet ds = DatabaseHelper.GetTableNoName(sbSQL.ToString());


            // The result is null, not an empty list, when nothing comes back, so callers must test
            // for null before iterating.
            List<DisplayShopRegisterInfo> list = BuildDisplayShopRegisterRows(ds);

            return list;



        }

        /// <summary>
        /// Doubles every single quote so a text value cannot close the quoted literal it is placed
        /// in.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }


        private static List<DisplayShopRegisterInfo> BuildDisplayShopRegisterRows(DataSet ds)
        {
            // Only the first table is read. A null DataSet or a first table with zero rows both
            // yield null.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return null;

            List<DisplayShopRegisterInfo> lstModel = new List<DisplayShopRegisterInfo>();

            DisplayShopRegisterInfo model;
            // Every row must carry all thirteen columns read below, because indexing a DataRow by
            // a column name it lacks throws.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // A fresh model per row. Any column whose text is empty or only whitespace is
                // skipped, leaving that property at its default value.
                model = new DisplayShopRegisterInfo();

                if (SysConvert.TryToString(row["ObjectID"]).Trim() != "")
                {
                    // ObjectID is the only column converted to a number (Int32); all other columns
                    // are copied as strings, including RegisterTime, DisplayDays and DisplayMoney.
                    model.ObjectID = SysConvert.TryToInt32(row["ObjectID"]);
                }
                if (SysConvert.TryToString(row["CustomerName"]).Trim() != "")
                {
                    // The emptiness test trims, but the stored value is the untrimmed text, so "
                    // North " keeps its spaces.
                    model.CustomerName = SysConvert.TryToString(row["CustomerName"]);
                }
                if (SysConvert.TryToString(row["RegisterTime"]).Trim() != "")
                {
                    model.RegisterTime = SysConvert.TryToString(row["RegisterTime"]);
                }
                if (SysConvert.TryToString(row["PCRouteName"]).Trim() != "")
                {
                    model.PCRouteName = SysConvert.TryToString(row["PCRouteName"]);
                }
                if (SysConvert.TryToString(row["PCPersonName"]).Trim() != "")
                {
                    model.PCPersonName = SysConvert.TryToString(row["PCPersonName"]);
                }

                if (SysConvert.TryToString(row["Title"]).Trim() != "")
                {
                    model.Title = SysConvert.TryToString(row["Title"]);
                }
                if (SysConvert.TryToString(row["DisplayDays"]).Trim() != "")
                {
                    model.DisplayDays = SysConvert.TryToString(row["DisplayDays"]);
                }

                if (SysConvert.TryToString(row["Demand"]).Trim() != "")
                {
                    model.Demand = SysConvert.TryToString(row["Demand"]);
                }

                if (SysConvert.TryToString(row["AwardType"]).Trim() != "")
                {
                    model.AwardType = SysConvert.TryToString(row["AwardType"]);
                }

                if (SysConvert.TryToString(row["DisplayPlace"]).Trim() != "")
                {
                    model.DisplayPlace = SysConvert.TryToString(row["DisplayPlace"]);
                }

                if (SysConvert.TryToString(row["DisplayMode"]).Trim() != "")
                {
                    model.DisplayMode = SysConvert.TryToString(row["DisplayMode"]);
                }

                if (SysConvert.TryToString(row["DisplayCommoditys"]).Trim() != "")
                {
                    model.DisplayCommoditys = SysConvert.TryToString(row["DisplayCommoditys"]);
                }

                if (SysConvert.TryToString(row["DisplayMoney"]).Trim() != "")
                {
                    model.DisplayMoney = SysConvert.TryToString(row["DisplayMoney"]);
                }
                // Each row is added even if all its columns were blank, so the list has one entry
                // per row of the table.
                lstModel.Add(model);
            }
            return lstModel;
        }



    }
}
