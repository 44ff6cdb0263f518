/*
 * Holds one commodity's unit-conversion record as a serializable data object. Each property reads
 * and writes its own backing field without checks, so values pass through exactly as set.
 */
using System;

namespace CommonUI.Model
{
    /// <summary>
    /// 商品单位换算标准：1 个 MUnit 等于 Proportion 个 CommodityUOM
    /// </summary>
    [Serializable]
    public class ConvertStandardInfo : FlexGUI.Common.DataCurrency
    {
        /// <summary>
        /// CommodityID and Proportion start at 0, so a new record names no commodity and has a zero
        /// ratio until both are assigned.
        /// </summary>
        private long _CommodityID = 0;
        /// <summary>
        /// The string fields start as null until assigned.
        /// </summary>
        private string _MUnit;
        private int _Proportion = 0;
        private string _CommodityUOM;
        private string _Description;

        /// <summary>
        /// 商品ID
        /// </summary>
        public long CommodityID
        {
            get { return _CommodityID; }
            set { _CommodityID = value; }
        }

        /// <summary>
        /// 辅计量单位
        /// </summary>
        public string MUnit
        {
            get { return _MUnit; }
            set { _MUnit = value; }
        }

        /// <summary>
        /// 换算比例（大于 1 的整数）
        /// </summary>
        public int Proportion
        {
            get { return _Proportion; }
            // Any int is stored as given, including 0 or negative values.
            set { _Proportion = value; }
        }

        /// <summary>
        /// 基本计量单位
        /// </summary>
        public string CommodityUOM
        {
            get { return _CommodityUOM; }
            set { _CommodityUOM = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
    }
}
