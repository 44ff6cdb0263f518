/*
 * Holds an order's code and status together with the franchiser and user fields tied to it. Each
 * is a plain get/set property over a private field with no checks. It extends DataCurrency, so it
 * also carries whatever that base type defines.
 */
using System;
using FlexGUI.Common;

namespace SystemInfo.Model
{
    /// <summary>
    /// With this attribute, runtime serialization includes the private fields below, so renaming or
    /// removing a field changes the serialized form.
    /// </summary>
    [Serializable]
    class K3ToTELNORIXOrderParams : DataCurrency
    {
        /// <summary>
        /// All seven strings are null until set.
        /// </summary>
        private string _OrderCode;
        private string _OrderStatus;
        private string _FranchiserName;
        private string _FranchiserID;
        private string _UserName;
        private string _UserLoadName;
        private string _FranchiserCenterID;

        public string OrderCode
        {
            get { return this._OrderCode; }
            set { this._OrderCode = value; }
        }
        public string OrderStatus
        {
            get { return this._OrderStatus; }
            set { this._OrderStatus = value; }
        }
        public string FranchiserName
        {
            get { return this._FranchiserName; }
            set { this._FranchiserName = value; }
        }
        public string FranchiserID
        {
            get { return this._FranchiserID; }
            set { this._FranchiserID = value; }
        }
        public string UserName
        {
            get { return this._UserName; }
            set { this._UserName = value; }
        }
        public string UserLoadName
        {
            get { return this._UserLoadName; }
            set { this._UserLoadName = value; }
        }
        public string FranchiserCenterID
        {
            get { return this._FranchiserCenterID; }
            set { this._FranchiserCenterID = value; }
        }
    }
}
