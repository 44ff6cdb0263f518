using System;
using CommonUI.Common;

namespace CommonUI.Model
{
    /// <summary>
    /// 基础数据分类结构（商品自定义分类、往来单位分类）
    /// </summary>
    [Serializable]
    public class StructureInfo : FlexGUI.Common.DataCurrency
    {
        private string _ObjectName;
        /// <summary>
        /// -1 marks a root node of its tree; a new record starts at 0 until a parent is set.
        /// </summary>
        private long _PObjectID = 0;
        private long _RObjectID = 0;
        private StructureType _StructureID = StructureType.Commodity;
        private int _ClassType = 0;

        /// <summary>
        /// 分类名称
        /// </summary>
        public string ObjectName
        {
            get { return _ObjectName; }
            set { _ObjectName = value; }
        }

        /// <summary>
        /// 上级分类ID，根节点为 -1
        /// </summary>
        public long PObjectID
        {
            get { return _PObjectID; }
            set { _PObjectID = value; }
        }

        /// <summary>
        /// 关联ID
        /// </summary>
        public long RObjectID
        {
            get { return _RObjectID; }
            set { _RObjectID = value; }
        }

        /// <summary>
        /// 结构类型（0 商品，1 往来单位）
        /// </summary>
        public StructureType StructureID
        {
            get { return _StructureID; }
            set { _StructureID = value; }
        }

        /// <summary>
        /// 分类类别（往来单位中 3 为服务处）
        /// </summary>
        public int ClassType
        {
            get { return _ClassType; }
            set { _ClassType = value; }
        }
    }
}
