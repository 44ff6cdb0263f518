/*
 * Holds one dictionary category, identified by a keyword and a display name, with its detail
 * entries and a flag for whether those details may be edited. It is marked serializable, so the
 * detail list and each DataDictionaryDetail in it are serialized along with the category.
 */
using System;
using System.Collections.Generic;

namespace CommonUI.Model
{
    /// <summary>
    /// 数据字典（类别及其明细）
    /// </summary>
    [Serializable]
    public class DataDictionary : FlexGUI.Common.DataCurrency
    {
        private string _KeyWord;
        private string _DisplayName;
        private bool _IsFlag = false;
        /// <summary>
        /// Starts as an empty list, so a new category can be filled or iterated at once; the setter
        /// stores whatever list it is given.
        /// </summary>
        private List<DataDictionaryDetail> _Detail = new List<DataDictionaryDetail>();

        /// <summary>
        /// 关键字，例如 WeightUnit、DateUnit。商品品牌品类树中存放品牌。
        /// </summary>
        public string KeyWord
        {
            get { return _KeyWord; }
            set { _KeyWord = value; }
        }

        /// <summary>
        /// 显示名称。商品品牌品类树中存放品类。
        /// </summary>
        public string DisplayName
        {
            get { return _DisplayName; }
            set { _DisplayName = value; }
        }

        /// <summary>
        /// 明细是否可以编辑
        /// </summary>
        public bool IsFlag
        {
            get { return _IsFlag; }
            set { _IsFlag = value; }
        }

        /// <summary>
        /// 明细（明细的 ID 为本类别的 ObjectID）；不会为 null
        /// </summary>
        public List<DataDictionaryDetail> Detail
        {
            get { return _Detail; }
            set { _Detail = value; }
        }
    }
}
