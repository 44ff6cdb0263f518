/*
 * Pairs a staff member's number with a name on the shared DataCurrency base.
 */
using System;
using FlexGUI.Common;

namespace SaleManage.Model
{
    /// <summary>
    /// 职员
    /// </summary>
    [Serializable]
    public class PeopleInfo : DataCurrency
    {
        public string PeopleNo { get; set; }
        public string PeopleName { get; set; }
    }
}
