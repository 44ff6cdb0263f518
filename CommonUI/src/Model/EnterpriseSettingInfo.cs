/*
 * Holds one enterprise control rule: a control object and type given as integers, a text function
 * key naming what is controlled, six free-text parameters and a flag. The properties only store
 * and return their fields. What each parameter means depends on the control object and type, and
 * that meaning is applied by the code that reads the rule. Being serializable, an instance can be
 * copied whole.
 */
using System;

namespace CommonUI.Model
{
    /// <summary>
    /// 企业设置（控制规则）
    /// </summary>
    [Serializable]
    public class EnterpriseSettingInfo : FlexGUI.Common.DataCurrency
    {
        /// <summary>
        /// All parameters are kept as text, as the settings table stores them.
        /// </summary>
        private int _ControlObject;
        /// <summary>
        /// 控制对象
        /// </summary>
        public int ControlObject
        {
            get { return _ControlObject; }
            set { _ControlObject = value; }
        }

        /// <summary>
        /// ControlObject and ControlType are integers, so a rule that never sets them reads 0 for
        /// both.
        /// </summary>
        private int _ControlType;
        /// <summary>
        /// 控制类型
        /// </summary>
        public int ControlType
        {
            get { return _ControlType; }
            set { _ControlType = value; }
        }

        private string _ControlObjectID;
        /// <summary>
        /// 控制对象ID（功能键）
        /// </summary>
        public string ControlObjectID
        {
            get { return _ControlObjectID; }
            set { _ControlObjectID = value; }
        }

        /// <summary>
        /// None of the six parameters is parsed here. A caller that needs a number or date must
        /// convert the text itself, and an unset parameter is null rather than an empty string.
        /// </summary>
        private string _ControlParam1;
        /// <summary>
        /// 控制参数1
        /// </summary>
        public string ControlParam1
        {
            get { return _ControlParam1; }
            set { _ControlParam1 = value; }
        }

        private string _ControlParam2;
        /// <summary>
        /// 控制参数2
        /// </summary>
        public string ControlParam2
        {
            get { return _ControlParam2; }
            set { _ControlParam2 = value; }
        }

        private string _ControlParam3;
        /// <summary>
        /// 控制参数3
        /// </summary>
        public string ControlParam3
        {
            get { return _ControlParam3; }
            set { _ControlParam3 = value; }
        }

        private string _ControlParam4;
        /// <summary>
        /// 控制参数4
        /// </summary>
        public string ControlParam4
        {
            get { return _ControlParam4; }
            set { _ControlParam4 = value; }
        }

        private string _ControlParam5;
        /// <summary>
        /// 控制参数5
        /// </summary>
        public string ControlParam5
        {
            get { return _ControlParam5; }
            set { _ControlParam5 = value; }
        }

        private string _ControlParam6;
        /// <summary>
        /// 控制参数6
        /// </summary>
        public string ControlParam6
        {
            get { return _ControlParam6; }
            set { _ControlParam6 = value; }
        }

        /// <summary>
        /// Like the other integer fields, Flag reads 0 until it is assigned.
        /// </summary>
        private int _Flag;
        /// <summary>
        /// 标志
        /// </summary>
        public int Flag
        {
            get { return _Flag; }
            set { _Flag = value; }
        }

    }
}
