/*
 * Records one logged operation: who did it (IP, host name, user ID and name), the kind of
 * operation, its target (type, ID, code), a description, and franchiser and account IDs. Each
 * property reads and writes its own field, with no checks. The class derives from DataCurrency and
 * is marked [Serializable], so its fields can take part in runtime serialization.
 */
using System;


using FlexGUI.Common;

using CommonUI.Common;

namespace CommonUI.Model
{
    [Serializable]
    public class OperateLogInfo : DataCurrency
    {
        private string strIP;
        private string strHostName;
        /// <summary>
        /// The long IDs start at 0 and the strings start as null until they are assigned.
        /// </summary>
        private long nUserID;
        private string strUserName;
        /// <summary>
        /// Both enum fields start at the value 0 of their type, which need not be a named member.
        /// </summary>
        private OperateType enumOperateType;
        private OperateTargetType enumTargetType;
        private long nTargetID;
        private string strTargetCode;
        private string strDescription;
        private long nFranchiserID;
        private long nAccountID;

        public string IP
        {
            get { return this.strIP; }
            set { this.strIP = value; }
        }

        public string HostName
        {
            get { return this.strHostName; }
            set { this.strHostName = value; }
        }

        public long UserID
        {
            get { return this.nUserID; }
            set { this.nUserID = value; }
        }

        public string UserName
        {
            get { return this.strUserName; }
            set { this.strUserName = value; }
        }

        /// <summary>
        /// The property and its enum type share the name OperateType, which C# resolves by context.
        /// </summary>
        public OperateType OperateType
        {
            get { return this.enumOperateType; }
            set { this.enumOperateType = value; }
        }

        public OperateTargetType TargetType
        {
            get { return this.enumTargetType; }
            set { this.enumTargetType = value; }
        }

        public long TargetID
        {
            get { return this.nTargetID; }
            set { this.nTargetID = value; }
        }

        public string TargetCode
        {
            get { return this.strTargetCode; }
            set { this.strTargetCode = value; }
        }

        public string Description
        {
            get { return this.strDescription; }
            set { this.strDescription = value; }
        }

        public long FranchiserID
        {
            get { return this.nFranchiserID; }
            set { this.nFranchiserID = value; }
        }

        public long AccountID
        {
            get { return this.nAccountID; }
            set { this.nAccountID = value; }
        }
    }
}
