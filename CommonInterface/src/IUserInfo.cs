using System;
using System.Drawing;

namespace CommonInterface
{
	/// <summary>
	/// Audit fields hold user IDs, so they pair with ObjectID of another user record.
	/// </summary>
	public interface IUserInfo
	{
		Int64 ObjectID{get;set;}/*objectid数据库主键*/
		Int64 CreateUserID{get;set;}/*createuserid数据记录的创建人*/
		DateTime CreateDate{get;set;}/*createdate数据创建时间*/
		Int64 ModifyUserID{get;set;}/*modifyuserid最后修改人*/
		DateTime ModifyDate{get;set;}/*modifydate最后修改时间*/
		String UserName{get;set;}/*userName用户名*/
		/// <summary>
		/// Raw password field; avoid logging or displaying it.
		/// </summary>
		String PassWord{get;set;}/*passWord密码*/
		String UserProv{get;set;}/*userProv省*/
		String UserCity{get;set;}/*userCity市*/
		Int32 UserType{get;set;}/*userType用户类型*/
		Int32 Flag{get;set;}/*flag*/
		String Name { get; set; }/*Name姓名*/
		String Sex { get; set; }/*Sex性别*/
		String MobilePhone { get; set; }/*MobilePhone手机*/
		String HomeAddress { get; set; }/*HomeAddress家庭住址*/
		Bitmap Photo { get; set; }/*Photo照片*/
		/// <summary>
		/// Birthday is a string, not a DateTime, so callers must parse it.
		/// </summary>
		String Birthday { get; set; }/*Birthday生日*/
		String Description { get; set; }/*Description*/
		bool IsAdministrator { get; set; }/*是否为管理员*/
	}
}
