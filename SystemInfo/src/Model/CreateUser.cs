/*
 * Holds a user account's login, location, personal and contact details as plain get/set properties
 * over private fields, marked [Serializable] for runtime serialization.
 */
using System;
using FlexGUI.Common;

namespace SystemInfo.Model
{
	[Serializable]
	public class CreateUser : DataCurrency
	{
		/// <summary>
		/// Setters store values exactly as given, with no trimming, validation or null checks, and
		/// every string field stays null until assigned.
		/// </summary>
		private string _loginName;
		private string _userProv;
		private string _userCity;
		private string _description;
		private string _name;
		/// <summary>
		/// Sex is free text, and no set of allowed values is enforced here.
		/// </summary>
		private string _sex;
		private string _mobilePhone;
		private string _homeAddress;
		/// <summary>
		/// DateTime is a value type, so Birthday is DateTime.MinValue, not null, when never set.
		/// </summary>
		private DateTime _birthday;

		#region 基本属性

		/// <summary>
		/// 人员登录名称
		/// </summary> 
		public string LoginName
		{
			get { return _loginName; }
			set { _loginName =  value;}
		}

		public string UserProv
		{
			get { return _userProv; }
			set { _userProv =  value;}
		}

		public string UserCity
		{
			get { return _userCity; }
			set { _userCity =  value;}
		}

		public string Description
		{
			get { return _description; }
			set { _description =  value;}
		}

		public string Name
		{
			get { return _name; }
			set { _name =  value;}
		}

		public string Sex
		{
			get { return _sex; }
			set { _sex =  value;}
		}

		public string MobilePhone
		{
			get { return _mobilePhone; }
			set { _mobilePhone =  value;}
		}

		public string HomeAddress
		{
			get { return _homeAddress; }
			set { _homeAddress =  value;}
		}

		public DateTime Birthday
		{
			get { return _birthday; }
			set { _birthday =  value;}
		}
        #endregion
    }

}
