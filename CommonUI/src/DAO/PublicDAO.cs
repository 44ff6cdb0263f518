/*
 * Static helpers shared by the client: a six-month check of a bill date against server time, the
 * local IPv4 address and host name from one DNS lookup, and an estimate of current server time
 * from values saved at login. It also calls stored procedures for an MD5 record, the setup URL,
 * the photo server address and delivery bill print counts. The server-time and print-count helpers
 * read AuthHelper.currentUser, so they need a logged-in user.
 */
using DBLibrary;
using System;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;
using CommonUI.Authorization;
using FlexGUI.Common;

namespace CommonUI.DAO
{
    /// <summary>
    /// PublicDAO 的摘要描述
    /// </summary>
    public class PublicDAO
    {
        /// <summary>
        ///     比较提交数据的时间和服务当时的时间
        /// </summary>
        /// <param name="billDate">提交数据时间： 年月日</param>
        /// <param name="SvcDate">服务器时间： 年月日</param>
        /// <returns></returns>
        public static bool CompareBillDateToSvcDate(DateTime billDate, DateTime SvcDate)
        {
            bool bResult = false;//记录结果是否超时：true；不超时：false

            // Years more than one apart fail at once; otherwise the months are compared below.
            if (Math.Abs(billDate.Year - SvcDate.Year) > 1 )
            {
                bResult = true;//超过一年不能提交
                return bResult;
            }

            int iSvcCountMonths;//记录服务器时间的总月数
            // The server month is shifted by twelve per year of difference, putting both dates on
            // one month scale. Example: a bill in month 8 and a server date in month 2 of the next
            // year give 2 + 12 = 14, a gap of exactly 6.
            iSvcCountMonths = SvcDate.Month + Math.Abs((billDate.Year - SvcDate.Year) * 12);//将服务器时间转换为总月数

            if (Math.Abs(iSvcCountMonths - billDate.Month) > 6)
            {
                bResult = true;//只允许提交发生当日起6个月以内的数据
            }
            else if (Math.Abs(iSvcCountMonths - billDate.Month) == 6)
            {
                //如果发生的月份与当前的月份之差等于6再来比较“日”的大小
                if (iSvcCountMonths > billDate.Month)
                {
                    // At a gap of exactly six months the day decides. In the example above, server
                    // day 20 past bill day 15 returns true, while server day 15 or earlier stays
                    // within the limit.
                    if (SvcDate.Day - billDate.Day > 0)//SvcCountMonths> billDate.Month
                    {
                        bResult = true;
                    }
                }
                else
                {
                    if (billDate.Day - SvcDate.Day > 0)//SvcCountMonths< billDate.Month
                    {
                        bResult = true;
                    }
                }
            }

            return bResult;
        }

        #region 获取本机IP地址
        /// <summary>
        /// 获取本机IP
        /// </summary>
        /// <returns></returns>
        public static string GetLocalIP()
        {
            // Returns the first IPv4 address in list order, skips IPv6 entries, and gives null
            // when there is none.
            IPAddress[] ipAddress = ipHostEntry.AddressList;

            for (int i = 0; i < ipAddress.Length; i++)
            {
                if (ipAddress[i].AddressFamily == AddressFamily.InterNetwork)
                {
                    return ipAddress[i].ToString();
                }
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Resolved once, when the type's static fields are initialised, and shared by GetLocalIP
        /// and GetMachineName, so later address changes are not seen.
        /// </summary>
        private static IPHostEntry ipHostEntry = Dns.GetHostEntry(Dns.GetHostName());
        public static string GetMachineName()
        {
            return ipHostEntry.HostName;
        }

        public PublicDAO()
        {
        }

        /// <summary>
        /// 根据登录时保存的服务器时间和系统启动毫秒数推算当前服务器时间
        /// </summary>
        /// <returns></returns>
        public static DateTime GetSvcTime()
        {
            DateTime currentSvcTime = new System.DateTime();
            DateTime redisSavedTime = AuthHelper.currentUser.CurrentSvcTime;
            int redisSavedtick = AuthHelper.currentUser.StartUpTimesWhenLogin;
            int currentTick = Environment.TickCount;

            // Environment.TickCount counts milliseconds since system start and can wrap past
            // int.MaxValue into negative values. When the saved tick is not below the current one,
            // the else branch counts from the saved tick up to int.MaxValue, plus from
            // int.MinValue up to the current tick.
            if (redisSavedtick < currentTick)
                currentSvcTime = redisSavedTime.AddMilliseconds(currentTick - redisSavedtick);
            else
                currentSvcTime = redisSavedTime.AddMilliseconds(currentTick - int.MinValue + int.MaxValue - redisSavedtick);

            return currentSvcTime;
        }


        /// <summary>
        ///  终端md5校验在服务器中保存
        /// </summary>
        /// <returns>返回是否保存成功  1为成功 -1为不成功</returns>
        public static int InsertMd5(string MD5)
        {
            // The argument is run as the whole command text, and the returned scalar is converted
            // to an int; a null scalar gives 0 under Convert.ToInt32.
            int iResult = Convert.ToInt32(DatabaseHelper.ExecuteScalar(MD5));
            return iResult;
        }


        /// <summary>
        /// 获取更新地址和更新状态
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static string GetSetUpUrl(ref  int state)
        {
            // state is reset to 0 first, so a caller sees 0 with a null return when no rows come
            // back. Value1 of the first row becomes state and Value2 the URL.
            state = 0;
            string url = string.Empty;
            
            DataSet ds = DatabaseHelper.GetTableNoNameCompressOnce("exec dbo.CRM_YLEnterpriseSetting_GetSetUpUrl");
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                state = SysConvert.TryToInt32(ds.Tables[0].Rows[0]["Value1"]);
                url = ds.Tables[0].Rows[0]["Value2"].ToString();
                return url;
            }
            return null;
        }

        public static string GetPhotoServerIp(ref int state)
        {
            state = 0;
            string ip = string.Empty;

            // Same shape as GetSetUpUrl, with Value2 returned as the address.
            DataSet ds = DatabaseHelper.GetTableNoName("exec dbo.CRM_YLEnterpriseSetting_GetPhotoServerIp");
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                state = SysConvert.TryToInt32(ds.Tables[0].Rows[0]["Value1"]);
                ip = ds.Tables[0].Rows[0]["Value2"].ToString();
                return ip;
            }
            return null;
        }

        //增加监控打印次数
        //返回值 1--创建部署单号  -1--超过奇单数,代表打印次数已达上限 
        //-2--未找到记录,需要统计打印次数的部署单号未创建
        public static int DeliverBillPrintCountAdd(string Billcode)
        {
            StringBuilder strSql = new StringBuilder();
            // The bill code is quoted and escaped, while the current user's franchiser and account
            // IDs are appended unquoted.
            strSql.AppendFormat("exec CRM_DeliverBillPrintCountAdd '{0}',{1},{2}", EscapeSqlText(Billcode), AuthHelper.currentUser.FranchiserID, AuthHelper.currentUser.AccountID);
            return SysConvert.TryToInt32((DatabaseHelper.ExecuteScalar(strSql.ToString())).ToString());
        }

          
        //获取部署单校验码 打印次数
        //返回值 -1--没有记录  -2--有记录且为偶数值  2--有记录且为奇数值
        public static int GetDeliverBillPrintCount(string Billcode)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("exec CRMpGet_DeliverBillPrintCount '{0}',{1},{2}", EscapeSqlText(Billcode), AuthHelper.currentUser.FranchiserID, AuthHelper.currentUser.AccountID);
            return SysConvert.TryToInt32((DatabaseHelper.ExecuteScalar(strSql.ToString())).ToString());
        }

        private static string EscapeSqlText(string text)
        {
            // Doubling each single quote keeps the text inside the quoted literal; a null code
            // stays null, which AppendFormat writes as an empty string.
            return text == null ? null : text.Replace("'", "''");
        }

    }
}
