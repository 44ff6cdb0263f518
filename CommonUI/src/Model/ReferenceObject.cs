using System;

using FlexGUI.Common;

namespace CommonUI.Model
{
    /// <summary>
    /// 查询条件中引用的对象（人员、往来单位）：只有 ObjectID 与名称
    /// </summary>
    [Serializable]
    public class ReferenceObject : DataCurrency
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _Name;
    }
}
