/*
 * Holds one channel record as a serializable object with two long values, one int and three
 * strings, on top of the members inherited from FlexGUI.Common.DataCurrency. Each value sits in a
 * private field behind a plain get/set property that does no checking.
 */
using System;

namespace CommonUI.Model
{
    /// <summary>
    /// 频道
    /// </summary>
    [Serializable]
    public class ChannelInfo:FlexGUI.Common.DataCurrency
    {
        /// <summary>
        /// The numeric fields start at 0 and the string fields at null. A new instance therefore
        /// reads 0 for PObjectID, ClassType and RObjectID, and null for ObjectName, ObjectCodeName
        /// and ObjectClassCode, until they are assigned.
        /// </summary>
        private long _PObjectID = 0;
        private string _ObjectName;
        private string _ObjectCodeName;
        private string _ObjectClassCode;
        private int _ClassType = 0;
        private long _RObjectID = 0;

        /// <summary>
        /// PObjectID
        /// </summary>
        public long PObjectID
        {
            get { return this._PObjectID; }
            set { this._PObjectID = value; }
        }
        /// <summary>
        /// ObjectName
        /// </summary>
        public string ObjectName
        {
            get { return this._ObjectName; }
            set { this._ObjectName = value; }
        }
        /// <summary>
        /// ObjectCodeName
        /// </summary>
        public string ObjectCodeName
        {
            get { return this._ObjectCodeName; }
            set { this._ObjectCodeName = value; }
        }
        /// <summary>
        /// ObjectClassCode
        /// </summary>
        public string ObjectClassCode
        {
            get { return this._ObjectClassCode; }
            set { this._ObjectClassCode = value; }
        }
        /// <summary>
        /// ClassType
        /// </summary>
        public int ClassType
        {
            get { return this._ClassType; }
            set { this._ClassType = value; }
        }
        /// <summary>
        /// RObjectID
        /// </summary>
        public long RObjectID
        {
            get { return this._RObjectID; }
            set { this._RObjectID = value; }
        }
    }
}
