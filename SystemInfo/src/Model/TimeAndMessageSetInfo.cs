/*
 * Model for one timing setting row: a long key, a weekday choice and a time point kept as strings,
 * and an integer flag. Each property reads and writes its backing field directly with no checks,
 * so any text or flag value is stored exactly as given.
 */
using FlexGUI.Common;

namespace SystemInfo.Model
{
    class TimeAndMessageSetInfo : DataCurrency
    {
        private long _objectID;//主键
        private string _controlParam1;//周,下拉框
        private string _controlParam2;//时间点,文本框
        private int _flag;//1：早上 3：晚上

        /// <summary>
        /// ObjectID，编号
        /// </summary>
        public long ObjectID
        {
            get { return _objectID; }
            set { _objectID = value; }
        }
        /// <summary>
        /// 周
        /// </summary>
        public string ControlParam1
        {
            get { return _controlParam1; }
            set { _controlParam1 = value; }
        }
        /// <summary>
        /// 时间点
        /// </summary>
        public string ControlParam2
        {
            get { return _controlParam2; }
            set { _controlParam2 = value; }
        }
        /// <summary>
        /// 标志
        /// </summary>
        public int Flag
        {
            get { return _flag; }
            set { _flag = value; }
        }
    }
}
