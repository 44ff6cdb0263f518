/*
 * Holds one record of a timed SQL or stored-procedure run: sequence number, statement text, start
 * and end time, duration and result set. The properties are plain get/set wrappers with no checks,
 * so callers fill each one themselves.
 */
using System;

namespace FlexGUI.Common
{
    public class DebugInfo
    {
        //序号
        private long numberValue;
        //sql或存储过程
        private string sqlStrValue;
        //开始时间
        private System.DateTime startTimeValue;
        //结束时间
        private System.DateTime endTimeValue;
        //持续时间
        private System.TimeSpan durationValue;
        //执行结果集
        private object resultValue;
        /// <summary>
        /// 序号
        /// </summary>
        public long number
        {
            set { numberValue = value; }
            get { return numberValue; }
        }
        /// <summary>
        /// sql或存储过程
        /// </summary>
        public string sqlStr
        {
            set { sqlStrValue = value; }
            get { return sqlStrValue; }
        }
        //开始时间
        public DateTime starttime
        {
            set { startTimeValue = value; }
            get { return startTimeValue; }
        }
        //结束时间
        public DateTime endtime
        {
            set { endTimeValue = value; }
            get { return endTimeValue; }
        }
        //持续时间
        public TimeSpan duration
        {
            // Duration is stored on its own and is not computed from starttime and endtime, so it
            // must be set separately.
            set { durationValue = value; }
            get { return durationValue; }
        }
        public object result
        {
            set { resultValue = value; }
            get { return resultValue; }
        }
        //按钮的显示值
        public string BtnStr
        {
            // Always returns the same caption, whatever the record holds.
            get
            {
                return "查看";
            }
        }
    }
}
