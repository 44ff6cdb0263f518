/*
 * Holds the user's client settings as a class with public settable properties and a parameterless
 * constructor, the shape XmlSerializer needs to save and reload it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;

namespace CrmClient.Classes
{
    /// <summary>
    /// The user's options, saved beside the executable after login and at exit.
    /// </summary>
    public class MainOption
    {
        /// <summary>
        /// A new object starts from these defaults: the service address from appSettings (null if
        /// the key is missing), empty lists rather than null, and Consts.NullDate for the last
        /// login.
        /// </summary>
        public MainOption()
        {
            DbServiceUrl = ConfigurationManager.AppSettings["DbServiceUrl"];
            HistoryUsers = new List<string>();
            FuntionHistorys = new List<FuntionHistory>();
            LastLoginDateTime = FlexGUI.Common.Consts.NullDate;
        }

        /// <summary>数据服务地址 (host[:port])</summary>
        public string DbServiceUrl { get; set; }

        /// <summary>登录过的用户名，最近的在最后</summary>
        public List<string> HistoryUsers { get; set; }

        public string StyleFile { get; set; }

        /// <summary>上次登录时间；从未登录过为Consts.NullDate</summary>
        public DateTime LastLoginDateTime { get; set; }

        /// <summary>各功能菜单的使用次数</summary>
        public List<FuntionHistory> FuntionHistorys { get; set; }
    }

    /// <summary>
    /// One usage entry: a function's ID and its use count.
    /// </summary>
    public class FuntionHistory
    {
        public string FuctionID { get; set; }

        public long Times { get; set; }
    }
}
