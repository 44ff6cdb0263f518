/*
 * Three small data holders. Result carries the code and message a stored procedure returns.
 * RelatedBillInfo links a main bill, by type and id, to a lower-level bill. NoSendOrderInfo names
 * an order by code and id. Only RelatedBillInfo is marked Serializable.
 */
using System;
using FlexGUI.Common;

namespace CommonUI.Model
{
    /// <summary>
    /// 返回结果
    /// </summary>
    public class Result
    {
        /// <summary>
        /// Starts at 0, so a new Result reads as no error until a caller sets the flag.
        /// </summary>
        int flag = 0;

        /// <summary>
        /// >0 成功，存储过程返回的实体唯一ID
        /// 0没有错误 <0错误
        /// </summary>
        public int Flag
        {
            get { return flag; }
            set { flag = value; }
        }

        /// <summary>
        /// Starts as an empty string rather than null, so the message can be shown or concatenated
        /// before it is set.
        /// </summary>
        string msg = "";
        /// <summary>
        /// 返回的存储过程返回的提示信息
        /// </summary>
        public string Msg
        {
            get { return msg; }
            set { msg = value; }
        }

    }

    /// <summary>
    /// 相关单据
    /// </summary>
    [Serializable]
    public class RelatedBillInfo : DataCurrency
    {
        /// <summary>
        /// 主单单据类型
        /// </summary>
        private string mType;
        /// <summary>
        /// The bill types are free strings. Nothing here checks that a type matches its id or that
        /// the main and lower bills differ.
        /// </summary>
        public string MType
        {
            get { return mType; }
            set { mType = value; }
        }

        /// <summary>
        /// 主单单据的ID
        /// </summary>
        private long mID;
        public long MID
        {
            get { return mID; }
            set { mID = value; }
        }

        /// <summary>
        /// 下级单据类型
        /// </summary>
        private string sType;
        public string SType
        {
            get { return sType; }
            set { sType = value; }
        }

        /// <summary>
        /// 下级单据的ID
        /// </summary>
        private long sID;
        public long SID
        {
            get { return sID; }
            set { sID = value; }
        }
    }

    /// <summary>
    /// 未发货订单列表
    /// </summary>
    public class NoSendOrderInfo : DataCurrency
    {
        /// <summary>
        /// 订单编号
        /// </summary>
        private string orderCode;
        /// <summary>
        /// The code and the id are set independently, and nothing keeps them consistent.
        /// </summary>
        public string OrderCode
        {
            get { return orderCode; }
            set { orderCode = value; }
        }

        /// <summary>
        /// 订单ID
        /// </summary>
        private long orderID;
        public long OrderID
        {
            get { return orderID; }
            set { orderID = value; }
        }
    }
}
