/*
 * Holds the code rule for one document type as a main record and a detail object. The main record
 * keeps the head and serial of the last code issued. The detail keeps the ordered parts that make
 * up a code. The detail is created with the main record and its part list with the detail, so a
 * new rule has an empty part list rather than null. Every property stores what it is given, with
 * no checks or conversion.
 */
using System;
using System.Collections.Generic;

using FlexGUI.Common;

namespace CommonUI.Model
{
    /// <summary>
    /// 单据编码主表：一种单据的编码规则
    /// </summary>
    public class ReceiptEncodeMainTbl : DataCurrency
    {
        /// <summary>
        /// 编码所对应的单据名（例如 商品、销售订单）
        /// </summary>
        public string Identify
        {
            get { return _Identify; }
            set { _Identify = value; }
        }
        private string _Identify;

        /// <summary>
        /// 编码名
        /// </summary>
        public string DisplayName
        {
            get { return _DisplayName; }
            set { _DisplayName = value; }
        }
        private string _DisplayName;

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
        /// 最近一次编码中流水号之前的部分，例如 "202403_"
        /// </summary>
        public string LastBillHead
        {
            get { return _LastBillHead; }
            set { _LastBillHead = value; }
        }
        private string _LastBillHead;

        /// <summary>
        /// 最近一次使用的流水号
        /// </summary>
        public long LastSerialNO
        {
            get { return _LastSerialNO; }
            set { _LastSerialNO = value; }
        }
        /// <summary>
        /// Starts at 0 on a new record, and is stored as given with no range check.
        /// </summary>
        private long _LastSerialNO;

        /// <summary>
        /// 编码的组成部分；创建时即有，从不为 null
        /// </summary>
        public ReceiptEncodeFollowTbl1 FollowTbl1
        {
            get { return _FollowTbl1; }
            set { _FollowTbl1 = value; }
        }
        /// <summary>
        /// The initializer makes the detail exist from construction, but the setter stores whatever
        /// is assigned, null included.
        /// </summary>
        private ReceiptEncodeFollowTbl1 _FollowTbl1 = new ReceiptEncodeFollowTbl1();
    }

    /// <summary>
    /// 单据编码明细：一种单据编码的各组成部分（年、月、日、通配符、流水号）
    /// </summary>
    public class ReceiptEncodeFollowTbl1
    {
        /// <summary>
        /// 所属编码主表的 ObjectID
        /// </summary>
        public long CodeID
        {
            get { return _CodeID; }
            set { _CodeID = value; }
        }
        /// <summary>
        /// Starts at 0. The link to the main record rests only on this number, because nothing here
        /// sets or checks it.
        /// </summary>
        private long _CodeID;

        /// <summary>
        /// 各组成部分，按 OrderNumber 排序；创建时即有，从不为 null
        /// </summary>
        public List<ReceiptType> Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        /// <summary>
        /// The setter stores the list as given and nothing here sorts it, so the OrderNumber order
        /// holds only if whoever fills the list keeps it.
        /// </summary>
        private List<ReceiptType> _Type = new List<ReceiptType>();

        /// <summary>
        /// 流水号之前的部分已改变，保存时需重写 LastBillHead
        /// </summary>
        public bool IsModifyLastBillHead
        {
            get { return _IsModifyLastBillHead; }
            set { _IsModifyLastBillHead = value; }
        }
        /// <summary>
        /// Defaults to false, so a new detail asks for no rewrite until set.
        /// </summary>
        private bool _IsModifyLastBillHead;
    }
}
