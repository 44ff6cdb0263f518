/*
 * Holds the header of a bill that moves stock between an outgoing and an incoming warehouse: bill
 * code, both warehouses, operator and checker, status and type flags, and the list of
 * AllotBillDetailInfo lines. Most properties are plain get/set over backing fields; ForCheckDate,
 * StateMemo and CarMemo are read-only views that turn CheckDateTime, State and CarFlag into
 * display text. The constructor marks both dates unset with Consts.NullDate and starts with an
 * empty Detail list, and ForCheckDate depends on that sentinel to show a blank date.
 */
namespace StorageManage.Model
{
    using FlexGUI.Common;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Serializing a bill also writes its whole Detail list, since the lines are serializable too.
    /// </summary>
    [Serializable]
    public class AllotBillInfo : DataCurrency
    {
        private string _billCode;
        private DateTime _checkDateTime;
        private string _checker;
        private long _checkerID;
        /// <summary>
        /// Warehouse and quality flags are plain ints; this class gives them no meaning and accepts
        /// any value.
        /// </summary>
        private int _inWareHouseFlag;
        private int _inWareHouseQualityFlag;
        private long _inWarehouseID;
        private string _inWarehouseName;
        private string _memo;
        private string _operator;
        private long _operatorID;
        private string _reason;
        /// <summary>
        /// Read by StateMemo, which only recognizes 1, 2 and 3.
        /// </summary>
        private int _state;
        /// <summary>
        /// These two back OutWareHouseFlag and OutWareHouseQualityFlag; no property uses the
        /// storage names themselves.
        /// </summary>
        private int _storageFlag;
        private int _storageQualityFlag;
        private long _outWarehouseID;
        private string _outWarehouseName;
        private DateTime _updateTime;
        /// <summary>
        /// Read by CarMemo, which only recognizes 0, 1 and 2.
        /// </summary>
        private int _carFlag;
        /// <summary>
        /// Stored and returned only; nothing in this class reads it.
        /// </summary>
        private long _backID;

        private List<AllotBillDetailInfo> _detail;
       
        public AllotBillInfo()
        {
            // NullDate, not the DateTime default, marks an unset date; ForCheckDate compares
            // against this exact value, so a bill whose date was left at DateTime.MinValue would
            // not show as blank.
            this.UpdateTime = FlexGUI.Common.Consts.NullDate;
            this.CheckDateTime = FlexGUI.Common.Consts.NullDate;
            // Detail is non-null on creation, but the setter accepts null, so code that replaces
            // the list can leave it null.
            this.Detail = new List<AllotBillDetailInfo>();
        }

        public string BillCode
        {
            get
            {
                return this._billCode;
            }
            set
            {
                this._billCode = value;
            }
        }

        public DateTime UpdateTime
        {
            get
            {
                return this._updateTime;
            }
            set
            {
                this._updateTime = value;
            }
        }

        public long InWarehouseID
        {
            get
            {
                return this._inWarehouseID;
            }
            set
            {
                this._inWarehouseID = value;
            }
        }

        public string InWarehouseName
        {
            get
            {
                return this._inWarehouseName;
            }
            set
            {
                this._inWarehouseName = value;
            }
        }

        public long OutWarehouseID
        {
            get
            {
                return this._outWarehouseID;
            }
            set
            {
                this._outWarehouseID = value;
            }
        }

        public string OutWarehouseName
        {
            get
            {
                return this._outWarehouseName;
            }
            set
            {
                this._outWarehouseName = value;
            }
        }

        public long OperatorID
        {
            get
            {
                return this._operatorID;
            }
            set
            {
                this._operatorID = value;
            }
        }

        public string Operator
        {
            get
            {
                return this._operator;
            }
            set
            {
                this._operator = value;
            }
        }

        public long CheckerID
        {
            get
            {
                return this._checkerID;
            }
            set
            {
                this._checkerID = value;
            }
        }

        public string Checker
        {
            get
            {
                return this._checker;
            }
            set
            {
                this._checker = value;
            }
        }

        public DateTime CheckDateTime
        {
            get
            {
                return this._checkDateTime;
            }
            set
            {
                this._checkDateTime = value;
            }
        }

        /// <summary>
        /// Example: a freshly constructed bill has CheckDateTime equal to NullDate, so this returns
        /// an empty string; once a real check date is assigned, SysConvert.DateToShort formats it.
        /// </summary>
        public string ForCheckDate
        {
            get
            {
                if (this.CheckDateTime == FlexGUI.Common.Consts.NullDate)
                {
                    return "";
                }
                return SysConvert.DateToShort(this.CheckDateTime);
            }
        }

        public string Reason
        {
            get
            {
                return this._reason;
            }
            set
            {
                this._reason = value;
            }
        }

        public int State
        {
            get
            {
                return this._state;
            }
            set
            {
                this._state = value;
            }
        }

        public string Memo
        {
            get
            {
                return this._memo;
            }
            set
            {
                this._memo = value;
            }
        }

        public int InWareHouseFlag
        {
            get
            {
                return this._inWareHouseFlag;
            }
            set
            {
                this._inWareHouseFlag = value;
            }
        }

        /// <summary>
        /// Reads and writes _storageFlag, so the outgoing-side flag lives in that field.
        /// </summary>
        public int OutWareHouseFlag
        {
            get
            {
                return this._storageFlag;
            }
            set
            {
                this._storageFlag = value;
            }
        }

        public int InWareHouseQualityFlag
        {
            get
            {
                return this._inWareHouseQualityFlag;
            }
            set
            {
                this._inWareHouseQualityFlag = value;
            }
        }

        /// <summary>
        /// Reads and writes _storageQualityFlag, the outgoing-side counterpart of
        /// _inWareHouseQualityFlag.
        /// </summary>
        public int OutWareHouseQualityFlag
        {
            get
            {
                return this._storageQualityFlag;
            }
            set
            {
                this._storageQualityFlag = value;
            }
        }

        /// <summary>
        /// Maps State to a Chinese label: 1 gives 编辑, 2 gives 已审核, 3 gives 已回调. Any other value,
        /// such as 0 on a new bill, falls through to 编辑 as well. The setter discards its value, so
        /// this text changes only through State.
        /// </summary>
        public string StateMemo
        {
            get
            {
                switch (this.State)
                {
                    case 1:
                        return "编辑";

                    case 2:
                        return "已审核";

                    case 3:
                        return "已回调";
                }
                return "编辑";
            }
            set
            {
            }
        }

        public int CarFlag
        {
            get
            {
                return this._carFlag;
            }
            set
            {
                this._carFlag = value;
            }
        }

        /// <summary>
        /// Maps CarFlag to a Chinese label: 0 gives 库房调拨, 1 gives 车销调拨, 2 gives 车销入库. Any other
        /// value, e.g. 5, falls back to the same label as 0. Assigning to it has no effect.
        /// </summary>
        public string CarMemo
        {
            get
            {
                switch (this.CarFlag)
                {
                    case 0:
                        return "库房调拨";

                    case 1:
                        return "车销调拨";

                    case 2:
                        return "车销入库";
                }
                return "库房调拨";
            }
            set
            {
            }
        }

        public long BackID
        {
            get
            {
                return this._backID;
            }
            set
            {
                this._backID = value;
            }
        }

        /// <summary>
        /// The bill's line items; adding a line here does not set that line's AllotBillID or
        /// AllotBill, so callers must fill those themselves.
        /// </summary>
        public List<AllotBillDetailInfo> Detail
        {
            get
            {
                return this._detail;
            }
            set
            {
                this._detail = value;
            }
        }
    }
}
