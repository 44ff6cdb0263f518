/*
 * A link label that points at a related bill. The constructor maps a caption string to the bill
 * type to open, reads the bill code from the given row, and shows both as the label text. Clicking
 * the label reads the row's ObjectID and passes that id, with the chosen type, to
 * BillShowHelper.ShowBill. So the row must carry a BillCode column for every listed caption and an
 * ObjectID column for the click to work.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using CommonUI.Common;
using CommonUI.Helper;
using CommonUI.Model;
using FlexGUI.Common;
namespace CommonUI.Controls
{
    /// <summary>
    /// 相关单据标签类
    /// </summary>
    public class RefBillLinkLabel : LinkLabel
    {
        /// <summary>
        /// The row is kept so the click handler can read its ObjectID later, not at construction
        /// time.
        /// </summary>
        private DataRow data;
        /// <summary>
        /// 打开的数据
        /// </summary>
        public DataRow Data
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// This is set once in the constructor. If it is changed afterwards, the bill opened on
        /// click changes but the text does not.
        /// </summary>
        private EnumReceiptType showBillType;

        /// <summary>
        /// 要打开的单据的类型
        /// </summary>
        public EnumReceiptType ShowBillType
        {
            get { return showBillType; }
            set { showBillType = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="BillType">单据类型</param>
        /// <param name="data">数据</param>
        public RefBillLinkLabel(string BillType, DataRow data)
        {
            // Sizes the label to its text and shows it in blue with no underline.
            this.AutoSize = true;
            LinkBehavior = LinkBehavior.NeverUnderline;
            this.LinkColor = Color.RoyalBlue;

            string billCode = "";
            // For a caption not listed here, billCode stays empty and ShowBillType keeps the
            // enum's zero value. The label then shows that type with no code.
            switch (BillType)
            {
                case "出入库单":
                    billCode = SysConvert.TryToString(data["BillCode"]).Trim();
                    // For in/out-stock bills the concrete type comes from the row's BillType
                    // column, parsed as an enum name or number. A value that matches no member
                    // makes Enum.Parse throw.
                    ShowBillType = (EnumReceiptType)Enum.Parse(typeof(EnumReceiptType),SysConvert.TryToString(data["BillType"]));
                    break;
                case "调拨单":
                    billCode = SysConvert.TryToString(data["BillCode"]).Trim();
                    ShowBillType = EnumReceiptType.调拨单;
                    break;
                case "盘点单":
                    billCode = SysConvert.TryToString(data["BillCode"]).Trim();
                    ShowBillType = EnumReceiptType.盘点单;
                    break;
                case "订单发货":
                    billCode = SysConvert.TryToString(data["BillCode"]).Trim();
                    ShowBillType =  EnumReceiptType.订单发货;
                    break;
                case "进货到货单":
                    billCode = SysConvert.TryToString(data["BillCode"]).Trim();
                    // This caption maps to an enum member with a different name, so the label
                    // shows that member's name rather than the caption.
                    ShowBillType =  EnumReceiptType.到货确认单;
                    break;
                case "收货确认":
                    billCode = SysConvert.TryToString(data["BillCode"]).Trim();
                    ShowBillType =  EnumReceiptType.收货确认;
                    break;
                case "经销商调拨入库单":
                    billCode = SysConvert.TryToString(data["BillCode"]).Trim();
                    ShowBillType = EnumReceiptType.库存调拨申请单;//指定为经销商调拨入库单
                    break;
            }

            // For example, caption 调拨单 with BillCode " A01 " gives the text 【调拨单】A01, because the
            // code was trimmed above.
            this.Text = string.Format("【{0}】{1}", ShowBillType.ToString(), billCode);
            this.Data = data;
            // The handler is attached once per instance, so each click opens exactly one bill.
            this.LinkClicked += new LinkLabelLinkClickedEventHandler(RefBillLinkLabel_LinkClicked);
           
        }

        void RefBillLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {            
            // The id is taken from the row at click time, so assigning a different Data row after
            // construction changes which bill opens.
            long id = SysConvert.TryToInt64(Data["ObjectID"]);
            BillShowHelper.ShowBill(ShowBillType, id);
        }
    }
}
