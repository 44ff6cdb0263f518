/*
 * Holds one row of goods data as plain string properties on top of DataCurrency: a good number and
 * name, a storage, three number fields and a date. Every property reads and writes its backing
 * field directly, with no checks or conversion.
 */
using FlexGUI.Common;

namespace StorageManage.Model
{
    public class StorageWarm : DataCurrency
    {
        private string goodNo;

        public string GoodNo
        {
            get { return goodNo; }
            set { goodNo = value; }
        }
        private string goodName;

        public string GoodName
        {
            get { return goodName; }
            set { goodName = value; }
        }
        private string storage;

        public string Storage
        {
            get { return storage; }
            set { storage = value; }
        }
        /// <summary>
        /// The three number fields are strings, so any parsing or comparison is left to the code
        /// that uses them.
        /// </summary>
        private string upNumber;

        public string UpNumber
        {
            get { return upNumber; }
            set { upNumber = value; }
        }
        private string downNumber;

        public string DownNumber
        {
            get { return downNumber; }
            set { downNumber = value; }
        }
        private string nowNumber;

        public string NowNumber
        {
            get { return nowNumber; }
            set { nowNumber = value; }
        }
        /// <summary>
        /// The date is also kept as a string, and no format is enforced here.
        /// </summary>
        private string awarmDate;

        public string AwarmDate
        {
            get { return awarmDate; }
            set { awarmDate = value; }
        }
    }
}
