using System;
using DBLibrary;
using FlexGUI.Common;

namespace StorageManage.DAO
{
    /// <summary>
    /// 仓库初始化
    /// </summary>
    public class WareHouseInitiaDao
    {
        /// <summary>
        /// 以 year-month（begin..end）为仓库的初始月结：现有库存为其期末，之后的月结从下个月开始。
        /// 0 OK; -1 the warehouse doesn't exist, -2 it has bills or a month close already.
        /// </summary>
        public static long WareHouseInitiaByWareID(string year, string month, long WareHouseID, DateTime begin, DateTime end, long userID)
        {
            return SysConvert.TryToInt64(DatabaseHelper.ExecuteScalar("exec CRM_WareHouse_Initia", year, month,
                WareHouseID, SysConvert.DateToString(begin), SysConvert.DateToString(end), userID));
        }
    }
}
