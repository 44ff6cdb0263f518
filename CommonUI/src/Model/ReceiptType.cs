/*
 * Payment type model that extends DataCurrency. Each of its properties reads and writes its own
 * private backing field with no checks or conversion. Name, NameLength, SetValue and Memo are
 * strings, OrderNumber is an int and CodeID is an Int64.
 */
using System;

using FlexGUI.Common;
using CommonUI.DAO;

namespace CommonUI.Model
{
    /// <summary>
    /// 缴费类型
    /// </summary>
    public class ReceiptType : DataCurrency
    {
        /// <summary>
        /// 显示名称
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _Name;

        /// <summary>
        /// 名称长度
        /// </summary>
        public string NameLength
        {
            get { return _NameLength; }
            set { _NameLength = value; }
        }
        /// <summary>
        /// NameLength is kept as text, so any numeric use of it needs parsing elsewhere.
        /// </summary>
        private string _NameLength;

        /// <summary>
        /// 设置值
        /// </summary>
        public string SetValue
        {
            get { return _SetValue; }
            set { _SetValue = value; }
        }
        private string _SetValue;

        /// <summary>
        /// 排序号
        /// </summary>
        public int OrderNumber
        {
            get { return _OrderNumber; }
            set { _OrderNumber = value; }
        }
        /// <summary>
        /// Left unset, OrderNumber is 0.
        /// </summary>
        private int _OrderNumber;

        /// <summary>
        /// 备注
        /// </summary>
        public string Memo
        {
            get { return _Memo; }
            set { _Memo = value; }
        }
        private string _Memo;

        /// <summary>
        /// 收费代码
        /// </summary>
        public Int64 CodeID
        {
            get { return _CodeID; }
            set { _CodeID = value; }
        }
        /// <summary>
        /// Left unset, CodeID is 0.
        /// </summary>
        private Int64 _CodeID;

    }
}
