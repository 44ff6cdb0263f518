using System;
using FlexGUI.Common;

namespace SystemInfo.Model
{
    /// <summary>
    /// 冲单单据信息
    /// </summary>
    [Serializable]
    class HideStorageOrderInfo : DataCurrency
    {
        /// <summary>
        /// 是否冲单（0、未冲单 1、冲单）
        /// </summary>
        private int is_conceal = 0;

        /// <summary>
        /// 是否冲单
        /// </summary>
        public int IsConceal
        {
            // Holds 0 when not reversed and 1 when reversed, per the field comment; the setter
            // accepts any value.
            get { return is_conceal; }
            set { is_conceal = value; }
        }

        /// <summary>
        /// 是否冲单名
        /// </summary>
        string is_concealName;

        /// <summary>
        /// 是否冲单名
        /// </summary>
        public string IsConcealName
        {
            // Display text for IsConceal; nothing here keeps the two in step, so whoever fills the
            // record must set both.
            get { return is_concealName; }
            set { is_concealName = value; }
        }

        /// <summary>
        /// ObjectId
        /// </summary>
        int objectID = 0;

        /// <summary>
        /// ObjectId
        /// </summary>
        public int ObjectID
        {
            // Defaults to 0 until a loaded value is assigned.
            get { return objectID; }
            set { objectID = value; }
        }

        /// <summary>
        /// 业务员
        /// </summary>
        string yyb_name;

        /// <summary>
        /// 业务员
        /// </summary>
        public string YYBName
        {
            get { return yyb_name; }
            set { yyb_name = value; }
        }

        /// <summary>
        /// 分公司
        /// </summary>
        string fwc_name;

        /// <summary>
        /// 分公司
        /// </summary>
        public string FWCName
        {
            get { return fwc_name; }
            set { fwc_name = value; }
        }

        /// <summary>
        /// 商超名称
        /// </summary>
        string franchiser_name;

        /// <summary>
        /// 商超名称
        /// </summary>
        public string FranchiserName
        {
            get { return franchiser_name; }
            set { franchiser_name = value; }
        }

        /// <summary>
        /// 单据编码
        /// </summary>
        string bill_code;

        /// <summary>
        /// 单据编码
        /// </summary>
        public string BillCode
        {
            get { return bill_code; }
            set { bill_code = value; }
        }


        /// <summary>
        /// 单据日期
        /// </summary>
        string bill_date;

        /// <summary>
        /// 单据日期
        /// </summary>
        public string BillDate
        {
            // Dates are held as strings, so sorting or comparing them follows text order, not date
            // order.
            get { return bill_date; }
            set { bill_date = value; }
        }

        /// <summary>
        /// 型号
        /// </summary>
        string c_name;

        /// <summary>
        /// 型号
        /// </summary>
        public string CName
        {
            get { return c_name; }
            set { c_name = value; }
        }


        /// <summary>
        /// 制单人
        /// </summary>
        string create_man_name;

        /// <summary>
        /// 制单人
        /// </summary>
        public string CreateManName
        {
            get { return create_man_name; }
            set { create_man_name = value; }
        }


        /// <summary>
        /// 审核人
        /// </summary>
        string auditby;

        /// <summary>
        /// 审核人
        /// </summary>
        public string Auditby
        {
            get { return auditby; }
            set { auditby = value; }
        }

        /// <summary>
        /// 审核时间
        /// </summary>
        string audit_date;

        /// <summary>
        /// 审核时间
        /// </summary>
        public string AuditDate
        {
            // Also held as text, like BillDate.
            get { return audit_date; }
            set { audit_date = value; }
        }


        /// <summary>
        /// 状态
        /// </summary>
        string bill_status;

        /// <summary>
        /// 状态
        /// </summary>
        public string BillStatus
        {
            // Status is kept as text alongside the other display-ready fields of the record.
            get { return bill_status; }
            set { bill_status = value; }
        }
    }
}
