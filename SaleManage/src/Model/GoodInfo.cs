/*
 * Holds one goods record as plain fields, each behind a get/set property that stores and returns
 * the value without checks or conversion, and extends DataCurrency.
 */
using FlexGUI.Common;

namespace SaleManage.Model
{
    public class GoodInfo:DataCurrency
    {
        string _GoodNo;

        public string GoodNo
        {
            get { return _GoodNo; }
            set { _GoodNo = value; }
        }
        string _GoodName;

        public string GoodName
        {
            get { return _GoodName; }
            set { _GoodName = value; }
        }
        string _Unit;

        public string Unit
        {
            get { return _Unit; }
            set { _Unit = value; }
        }

        /// <summary>
        /// AllNumber is a string while Number is an int, and nothing here converts between them.
        /// </summary>
        string _AllNumber;

        public string AllNumber
        {
            get { return _AllNumber; }
            set { _AllNumber = value; }
        }

        int _Number;

        public int Number
        {
            get { return _Number; }
            set { _Number = value; }
        }

        /// <summary>
        /// An int price holds no fractional part.
        /// </summary>
        int _ExPrice;

        public int ExPrice
        {
            get { return _ExPrice; }
            set { _ExPrice = value; }
        }

        /// <summary>
        /// Amount is not computed from Number and ExPrice here; it holds whatever was last
        /// assigned.
        /// </summary>
        int _Amount;

        public int Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }

        string _Notes;

        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; }
        }
       
    }
}
