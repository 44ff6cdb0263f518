/*
 * Serializable model holding one order's code and status as plain strings. Its two properties read
 * and write the backing fields directly, with no checks.
 */
using System;
using FlexGUI.Common;

namespace SystemInfo.Model
{
    [Serializable]
    class K3ToTELNORIXOrderInfo : DataCurrency
    {
        #region 定义

        #region 表数据
        private string _OrderCode;//订单编号
        private string _OrderStatus;//订单状态
        #endregion

        #endregion

        #region 构造函数
        /// <summary>
        /// Leaves both fields null until their properties are assigned.
        /// </summary>
        public K3ToTELNORIXOrderInfo()
        {
        }
        #endregion

        #region 公共属性
        /// <summary>
        /// OrderCode,订单编号
        /// </summary>
        public string OrderCode
        {
            get { return _OrderCode; }
            set { _OrderCode = value; }
        }
        /// <summary>
        /// OrderStatus,订单状态
        /// </summary>
        public string OrderStatus
        {
            get { return _OrderStatus; }
            set { _OrderStatus = value; }
        }
        #endregion
    }
}
