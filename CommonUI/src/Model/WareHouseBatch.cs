/*
 * Pairs a batch name with the decimal quantity held in a warehouse. The amount starts at 0, and
 * neither value is checked, so negative amounts or a null name are stored as given.
 */
using System;

namespace CommonUI.Model
{
    /// <summary>
    /// 仓库中一个批次的数量
    /// </summary>
    [Serializable]
    public class WareHouseBatch : FlexGUI.Common.DataCurrency
    {
        private string _Name;
        private decimal _Amount = 0;

        /// <summary>
        /// 批次名称
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }
    }
}
