/*
 * Holds a display ID, a user ID and a begin/end date range as plain settable values, so they can
 * be passed around as one parameter object.
 */
using System;

namespace CommonUI.Model
{
    public class DisplayExecParams
    {
        /// <summary>
        /// Until set, both dates are DateTime.MinValue, DisplayID is 0 and UserID is null, since no
        /// constructor assigns them.
        /// </summary>
        private DateTime m_BeginDate;
        private DateTime m_EndDate;
        private int m_DisplayID;
        private string m_UserID;

        public DateTime BeginDate
        {
            get { return this.m_BeginDate; }
            set { this.m_BeginDate = value; }
        }

        public DateTime EndDate
        {
            get { return this.m_EndDate; }
            set { this.m_EndDate = value; }
        }

        public int DisplayID
        {
            get { return this.m_DisplayID; }
            set { this.m_DisplayID = value; }
        }

        public string UserID
        {
            get { return this.m_UserID; }
            set { this.m_UserID = value; }
        }
    }
}
