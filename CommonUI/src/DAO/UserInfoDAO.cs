/*
 * Runs reads and writes for users, roles, menu permissions and data permissions, plus a
 * program-file MD5 check, against SQL Server. Each statement is built as text with StringBuilder,
 * and string values go inside single quotes after SqlText doubles any quotes in them. Login calls
 * CheckUserGetServerIP first: it validates the account and compares the franchiser's published
 * version with FlexGUIGlobal.Instance.CurrentVersion. It then calls LoginSystem, which initializes
 * DatabaseHelper with the franchiser IP and loads the user with its menu and data permissions.
 * Many other methods read ObjectID, FranchiserID or AccountID from AuthHelper.currentUser, so it
 * must be set first. QueryUserByKeyword and GetBrandSortCount try CacheHelper before the database.
 * Rows become model objects through private Build helpers that copy a column only when its text is
 * non-blank.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using DBLibrary;
using CommonUI.Model;
using FlexGUI;
using FlexGUI.Common;
using FlexGUI.Service;
using CommonUI.Common;
using CommonUI.Authorization;
using System.Windows.Forms;
using System.IO;
using CommonUI.Helper;

namespace CommonUI.DAO
{
    /// <summary>
    /// Every member is static and the class keeps no state of its own. Shared values come from
    /// AuthHelper.currentUser, FlexGUIGlobal.Instance, CacheHelper and DatabaseHelper.
    /// </summary>
    public class UserInfoDAO
    {
        /// <summary>
        /// 登录界面使用
        /// 检查用户名、密码是否正确，并返回服务器IP地址
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static UserInfo CheckUserGetServerIP(string username, string password, string MacAddressStr, string SuperPass)
        {
            

            // Name, password, MAC string and SuperPass are each quoted through SqlText. The
            // ObjectID of the returned UserInfo tells the caller the outcome: -1000 with a
            // Description when the login is refused or fails, -2000 when a mandatory update must
            // be installed first, and -3000 when the user accepted an optional update. Any other
            // result is whatever LoginSystem returns.
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("exec dbo.CRMpGet_UserInfoByNamePassword2 @UserName='{0}',@PassWord='{1}',@MacStr='{2}',@SuperPass='{3}'", SqlText(username), SqlText(password), SqlText(MacAddressStr), SqlText(SuperPass));
            // Only this first query uses the CompressOnce variant of DatabaseHelper. A null
            // DataSet is treated as a database error.
            DataSet ds = DatabaseHelper.GetTableNoNameCompressOnce(sb.ToString());
            if (ds == null)
            {
                // A -1000 ObjectID with a Description is the failure shape of the whole login
                // path. It carries no user data.
                return new UserInfo() { ObjectID = -1000, Description = "数据库执行发生错误，请联系管理员！" };
            }
            // Only the first row of the first table is read. No row at all means the name and
            // password pair was not matched, which is handled in the else branch.
            DataTable dtFranchiser = ds.Tables[0];
            if (dtFranchiser.Rows.Count > 0)
            {
                UserInfo user = BuildUserInfo(dtFranchiser.Rows[0]);

                #region 处理用户状态
                //用户状态：0 not load, 1 正常, 2 已被冻结
                if (user.Flag == 0)
                {
                    return new UserInfo() { ObjectID = -1000, Description = "该用户尚未激活，请联系管理员！" };
                }
                else if (user.Flag == 2)
                {
                    return new UserInfo() { ObjectID = -1000, Description = "该用户已被冻结，请联系管理员！" };
                }
                #endregion



                // The franchiser record comes from the same first row. Each property is copied
                // only when its column text is non-blank, so blank columns leave the
                // FranchiserInfo defaults. Any Flag other than 0 or 2 reaches this point.
                user.Franchiser = new FranchiserInfo();
                if (SysConvert.TryToString(dtFranchiser.Rows[0]["FranchiserID"]).Trim() != "")
                    user.Franchiser.FranchiserID = SysConvert.TryToString(dtFranchiser.Rows[0]["FranchiserID"].ToString().Trim());
                if (SysConvert.TryToString(dtFranchiser.Rows[0]["FranchiserName"]).Trim() != "")
                    user.Franchiser.FranchiserName = SysConvert.TryToString(dtFranchiser.Rows[0]["FranchiserName"].ToString().Trim());
                if (SysConvert.TryToString(dtFranchiser.Rows[0]["IP"]).Trim() != "")
                    user.Franchiser.IP = SysConvert.TryToString(dtFranchiser.Rows[0]["IP"].ToString().Trim());
                if (SysConvert.TryToString(dtFranchiser.Rows[0]["UpgradeWebURL"]).Trim() != "")
                    user.Franchiser.UpgradeWebURL = SysConvert.TryToString(dtFranchiser.Rows[0]["UpgradeWebURL"].ToString().Trim());
                // This is published to the global instance before the version check. The URL is
                // therefore set for the -2000 and -3000 results as well as for a normal login.
                // When the column is blank, the property's default is copied.
                FlexGUIGlobal.Instance.UpgradeWebURL = user.Franchiser.UpgradeWebURL;
                if(SysConvert.TryToString(dtFranchiser.Rows[0]["Version"]).Trim() != "")
                    user.Franchiser.Version = SysConvert.TryToString(dtFranchiser.Rows[0]["Version"].ToString().Trim());
                // Prerequisite is read as an integer. The value 1 makes a newer version mandatory
                // in the check below.
                if (SysConvert.TryToString(dtFranchiser.Rows[0]["Prerequisite"]).Trim() != "")
                    user.Franchiser.Prerequisite = SysConvert.TryToInt32(dtFranchiser.Rows[0]["Prerequisite"].ToString().Trim());

                // A blank Version skips the update check entirely and goes straight to
                // LoginSystem.
                if (!string.IsNullOrEmpty(user.Franchiser.Version))
                {
                    // new Version throws on text that is not a dotted numeric version, such as
                    // "2.0 beta". The empty catch then lets the login continue as if no update
                    // existed.
                    try
                    {
                        // Versions are compared component by component. Server "2.1.0" against
                        // current "2.0.5" gives a positive result and enters the update branch. An
                        // equal or older server version falls through to LoginSystem.
                        if (new Version(user.Franchiser.Version).CompareTo(new Version(FlexGUIGlobal.Instance.CurrentVersion)) > 0)
                        {
                            if (user.Franchiser.Prerequisite == 1)//为强制更新，提示请先更新
                            {
                                // Returned without calling LoginSystem, so no second query runs.
                                // UserName is the name the user typed, not the database value.
                                return new UserInfo()
                                {
                                    Franchiser = user.Franchiser,
                                    UserName = username,
                                    ObjectID = -2000,
                                };
                            }
                            else
                            {
                                // Blocks on a Yes/No dialog. Answering No skips the -3000 return,
                                // and the login proceeds through LoginSystem on the current
                                // version.
                                if (MessageService.ShowQuestion(string.Format("当前程序有更新版本，但旧版本仍可以使用，是否现在就进行升级？\r\n(升级完成后程序将自动重启)\r\n当前版本：{0}，更新版本：{1}",
                                     FlexGUIGlobal.Instance.CurrentVersion, user.Franchiser.Version)) == DialogResult.Yes)
                                {
                                    return new UserInfo()
                                    {
                                        Franchiser = user.Franchiser,
                                        UserName = username,
                                        ObjectID = -3000,
                                    };
                                }
                            }
                        }               
                    }
                    catch { }
                }

                
                // The object returned by LoginSystem, not the user built above, becomes the login
                // result. Only Franchiser carries over from the first query.
                return LoginSystem(user, username);
            }
            else
            {
                return new UserInfo() { ObjectID = -1000, Description = "用户名或密码错误！" };
            }
        }

        /// <summary>
        /// 更新Mac地址
        /// </summary>
        /// <return></return>
        public static int InsertIntoMacAddress(long UserID, string MacAddressStr)
        {            
            // Writes the MAC string for the user ID through a procedure, with UserID formatted as
            // a bare number. DatabaseHelper.ExecSql's integer result is returned unchanged.
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("exec CRM_InsertIntoMacAddress_Update2 {0},'{1}'", UserID, SqlText(MacAddressStr));

            int result = DatabaseHelper.ExecSql(sb.ToString());
            return result;
        }

        /// <summary>
        /// DataBase for Switch
        /// </summary>
        /// <param name="user"></param>
        /// <param name="username"></param>
        /// <returns></returns>
        public static UserInfo LoginSystem(UserInfo user,string username)
        {
            // Must run before the query below. The franchiser IP read by CheckUserGetServerIP is
            // its only input, so passing a user whose Franchiser is null throws a
            // NullReferenceException here.
            DatabaseHelper.initial(user.Franchiser.IP);

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("exec dbo.CRMpGet_UserInfoView_ByName2 @UserName='{0}'", SqlText(username));
            // The procedure is expected to return three tables in this order: the user row, menu
            // GUIDs, and data permissions. Tables[1] and Tables[2] are indexed without a count
            // check.
            DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());
            if (ds == null)
            {
                // Same -1000 shape, returned after DatabaseHelper has already been initialized
                // with the franchiser IP.
                return new UserInfo() { ObjectID = -1000, Description = "数据库执行发生错误，请联系管理员！" };
            }            
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                // ParentID becomes FranchiserType and defaults to 0 when blank.
                UserInfo userinfo = BuildUserInfo(dt.Rows[0]);
                if (SysConvert.TryToString(dt.Rows[0]["ParentID"]).Trim() != "")
                    userinfo.FranchiserType = SysConvert.TryToInt64(dt.Rows[0]["ParentID"].ToString().Trim());
                else
                    userinfo.FranchiserType = 0;
                // Reuses the FranchiserInfo built during the password check instead of reading it
                // again.
                userinfo.Franchiser = user.Franchiser;
                // IsAdmin 1 gives true, any other non-blank value gives false, and blank leaves
                // the default.
                if (SysConvert.TryToString(dt.Rows[0]["IsAdmin"]).Trim() != "")
                    userinfo.IsAdministrator = SysConvert.TryToInt32(dt.Rows[0]["IsAdmin"].ToString().Trim()) == 1 ? true : false;

                // Each non-blank GUID becomes a MenuPopedomInfo that carries only that GUID.
                // Duplicates are not removed.
                foreach (DataRow dr in ds.Tables[1].Rows)
                {
                    if (SysConvert.TryToString(dr["GUID"]).Trim() != "")
                    {
                        userinfo.MenuPopedomList.Add(new MenuPopedomInfo()
                        {
                            GUID = SysConvert.TryToString(dr["GUID"].ToString().Trim()),
                        });
                    }

                }

                // A row is used only when both PopedomType and ID are non-blank. Enum.Parse
                // accepts a member name or a numeric string and throws on anything else, which
                // ends the login with an exception instead of a -1000 result.
                foreach (DataRow dr in ds.Tables[2].Rows)
                {
                    if (SysConvert.TryToString(dr["PopedomType"]).Trim() != "" &&
                        SysConvert.TryToString(dr["ID"]).Trim() != "")
                    {
                        userinfo.User_Re_DataAuthorityList.Add(new DataPopedomInfo()
                        {
                            PopedomType = (AuthorityType)Enum.Parse(typeof(AuthorityType),SysConvert.TryToString(dr["PopedomType"].ToString().Trim())),
                            ID = SysConvert.TryToInt64(dr["ID"].ToString().Trim()),
                        });
                    }
                }

                return userinfo;
            }
            else
            {
                // An empty first table here is reported as a database error rather than a wrong
                // password, because the first query already matched the credentials.
                return new UserInfo() { ObjectID = -1000, Description = "数据库执行发生错误，请联系管理员！" };
            }
        }
        
        /// <summary>
        /// 登录界面使用 已经过时，用来参考
        /// 检查用户名、密码是否正确
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static UserInfo CheckUserPassword(string username, string password)
        {
            // Checks the credentials and loads permissions in one procedure. There is no Flag
            // status check, version gate or franchiser handling. The three result tables are read
            // the same way LoginSystem reads them.
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(@"exec CRMpGet_UserInfoView_ByNamePassword @UserName='{0}',@PassWord='{1}'",SqlText(username),SqlText(password));
            DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());
            if (ds == null)
            {
                return new UserInfo() { ObjectID = -1000, Description = "数据库执行发生错误，请联系管理员！" };
            }            
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                UserInfo user = BuildUserInfo(dt.Rows[0]);
                if (SysConvert.TryToString(dt.Rows[0]["IsAdmin"]).Trim() != "")
                    user.IsAdministrator = SysConvert.TryToInt32(dt.Rows[0]["IsAdmin"].ToString().Trim()) == 1 ? true : false;

                foreach (DataRow dr in ds.Tables[1].Rows)
                {
                    if (SysConvert.TryToString(dr["GUID"]).Trim() != "")
                    {
                        user.MenuPopedomList.Add(new MenuPopedomInfo()
                        {
                            GUID = SysConvert.TryToString(dr["GUID"].ToString().Trim()), 
                        });
                    }

                }

                // PopedomType is parsed with Enum.Parse, with the same rules and throwing
                // behaviour as in LoginSystem.
                foreach (DataRow dr in ds.Tables[2].Rows)
                {
                    if (SysConvert.TryToString(dr["PopedomType"]).Trim() != "" &&
                        SysConvert.TryToString(dr["ID"]).Trim() != "")
                    {
                        user.User_Re_DataAuthorityList.Add(new DataPopedomInfo()
                        {
                            PopedomType = (AuthorityType)Enum.Parse(typeof(AuthorityType),SysConvert.TryToString(dr["PopedomType"].ToString().Trim())),
                            ID = SysConvert.TryToInt64(dr["ID"].ToString().Trim()),
                        });
                    }

                }

                return user;
            }
            else
            {
                return new UserInfo() { ObjectID = -1000, Description = "用户名或密码错误！" };
            }
        }
        
        /// <summary>
        /// 取得所有菜单权限，用于显示
        /// </summary>
        /// <returns></returns>
        public static List<MenuPopedomInfo> GetAllMenuPopedom()
        {
            // Reads the whole MenuPopedom table with no filter by user or franchiser.
            List<MenuPopedomInfo> list = new List<MenuPopedomInfo>();
            StringBuilder sb = new StringBuilder();
            sb.Append(@"SELECT * FROM dbo.MenuPopedom");
            DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());
            // A null DataSet, or one with no tables, gives an empty list rather than null.
            if (ds != null && ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    list.Add(BuildMenuPopedomInfo(dr));
                }
            }
            return list;
        }

        /// <summary>
        /// 为加盟商管理取得所有加盟商
        /// </summary>
        /// <returns></returns>
        public static List<int> GetAllFranchiser()
        {
            List<int> list = new List<int>();
            StringBuilder sb = new StringBuilder();
            // Distinct franchiser IDs across UserInfoView. Each is converted with
            // SysConvert.TryToInt32, and an empty list is returned when the query yields nothing.
            sb.Append(@"SELECT distinct FranchiserID FROM UserInfoView");
            DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());
            if (ds != null && ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    list.Add(SysConvert.TryToInt32(dr["FranchiserID"]));
                }
            }
            return list;
        }

        /// <summary>
        /// 权限管理中取得所有菜单权限，用于显示
        /// </summary>
        /// <returns></returns>
        public static List<MenuPopedomInfo> GetAllMenuPopedomInfos()
        {
            List<MenuPopedomInfo> menulist = new List<MenuPopedomInfo>();

            StringBuilder sb = new StringBuilder();
            // Scoped by AuthHelper.currentUser.ObjectID, which must be non-null before this runs.
            // GetAllMenuPopedomGroup builds its tree from this list.
            sb.AppendFormat("exec CRMpGet_MenuPopedom_All {0}", AuthHelper.currentUser.ObjectID);
            DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());
            if (ds != null && ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    menulist.Add(BuildMenuPopedomInfo(dr));
                }
            }
            return menulist;
        }

        /// <summary>
        /// 得到所有Role_Re_MenuPopedomInfo信息
        /// </summary>
        /// <returns></returns>
        public static List<Role_Re_MenuPopedomInfo> GetAllRole_Re_MenuPopedomList()
        {
            List<Role_Re_MenuPopedomInfo> List = new List<Role_Re_MenuPopedomInfo>();
            StringBuilder sb = new StringBuilder();
            // Scoped to the current user's ObjectID. Each row is mapped by
            // BuildRole_Re_MenuPopedomInfo, and an empty list stands for no data.
            sb.AppendFormat("exec CRMpGet_AllRole_Re_MenuPopedom {0}", AuthHelper.currentUser.ObjectID);
            DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());
            if (ds != null && ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    List.Add(BuildRole_Re_MenuPopedomInfo(dr));
                }
            }
            return List;
        }

        /// <summary>
        /// 构建Role_Re_MenuPopedomInfo
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private static Role_Re_MenuPopedomInfo BuildRole_Re_MenuPopedomInfo(DataRow row)
        {
            // Every listed column must exist in the row, because the DataRow indexer throws
            // ArgumentException for an unknown column. Blank values leave the property at its
            // default.
            Role_Re_MenuPopedomInfo info = new Role_Re_MenuPopedomInfo();

            if (SysConvert.TryToString(row["ObjectID"]).Trim() != "")
                info.ObjectID = SysConvert.TryToInt64(row["ObjectID"].ToString().Trim());
            if (SysConvert.TryToString(row["CreateUserID"]).Trim() != "")
                info.CreateUserID = SysConvert.TryToInt32(row["CreateUserID"].ToString().Trim());
            if (SysConvert.TryToString(row["ModifyUserID"]).Trim() != "")
                info.ModifyUserID = SysConvert.TryToInt32(row["ModifyUserID"].ToString().Trim());
            if (SysConvert.TryToString(row["CreateDate"]).Trim() != "")
                info.CreateDate = SysConvert.TryToDateTime(row["CreateDate"].ToString().Trim());
            if (SysConvert.TryToString(row["ModifyDate"]).Trim() != "")
                info.ModifyDate = SysConvert.TryToDateTime(row["ModifyDate"].ToString().Trim());
            if (SysConvert.TryToString(row["RoleID"]).Trim() != "")
                info.RoleID = SysConvert.TryToInt64(row["RoleID"].ToString().Trim());
            if (SysConvert.TryToString(row["MenuPopedomID"]).Trim() != "")
                info.MenuPopedomID = SysConvert.TryToInt64(row["MenuPopedomID"].ToString().Trim());
            if (SysConvert.TryToString(row["Flag"]).Trim() != "")
                info.Flag = SysConvert.TryToInt32(row["Flag"].ToString().Trim());
            if (SysConvert.TryToString(row["Description"]).Trim() != "")
                info.Description = SysConvert.TryToString(row["Description"].ToString().Trim());

            return info;
        }

        #region MenuPopedom

        /// <summary>
        /// 添加菜单权限
        /// </summary>
        /// <returns></returns>
        public static long AddMenuPopedomInfo(MenuPopedomInfo info)
        {
            StringBuilder sb = new StringBuilder();
            // Flag is fixed at 0 and CreateUserID at -1, whatever info holds. PMenuID,
            // FranchiserID and AccountID are written as bare numbers. The statement spans two
            // source lines, and the line break becomes whitespace inside the SQL text.
            sb.AppendFormat(@"exec CRM_MenuPopedom_Add @GUID='{0}',@MenuName='{1}',@Memo='{2}',@Decribe='{3}',
            @PMenuID={4},@Flag={5},@Description='{6}',@CreateUserID=-1,@FranchiserID={7},@AccountID={8}",
                SqlText(info.GUID), SqlText(info.MenuName), SqlText(info.Memo), SqlText(info.Decribe), info.PMenuID, 0,
                SqlText(info.Description), info.FranchiserID, info.AccountID);

            // The scalar is expected to be the new ObjectID. A null scalar throws on ToString and
            // a non-numeric one makes Int64.Parse throw, so failures surface as exceptions.
            return Int64.Parse(DatabaseHelper.ExecuteScalar(sb.ToString()).ToString());
        }
        
        #endregion

        #region RoleInfo

        /// <summary>
        /// 取得所有角色
        /// </summary>
        /// <returns></returns>
        public static List<RoleInfo> GetAllRoleInfos()
        {
            List<RoleInfo> roleList = new List<RoleInfo>();

            StringBuilder sb = new StringBuilder();
            // Roles visible to the current user's ObjectID. An empty list is returned when the
            // query yields nothing.
            sb.AppendFormat("exec CRMpGet_RoleInfo_All {0}", AuthHelper.currentUser.ObjectID);
            DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());
            if (ds != null && ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    roleList.Add(BuildRoleInfo(dr));
                }
            }

            return roleList;
        }

        /// <summary>
        /// 取得所有操作员与角色关联信息
        /// </summary>
        /// <returns></returns>
        public static List<User_RoleInfo> GetAllUserToRoleInfos()
        {
            List<User_RoleInfo> roleList = new List<User_RoleInfo>();

            StringBuilder sb = new StringBuilder();
            // User-to-role links for the current user's ObjectID, mapped by BuildUserToRoleInfo.
            sb.AppendFormat("exec CRMpGet_User_Re_Role {0}", AuthHelper.currentUser.ObjectID);
            DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());
            if (ds != null && ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    roleList.Add(BuildUserToRoleInfo(dr));
                }
            }

            return roleList;
        }

        /// <summary>
        /// 取得所有菜单权限，用于构建树
        /// </summary>
        /// <returns></returns>
        public static List<MenuPopedomInfo> GetAllMenuPopedomGroup()
        {
            List<MenuPopedomInfo> menulist = new List<MenuPopedomInfo>();
            // Builds a two-level tree. Top-level menus are those with PMenuID 0. Every other menu
            // is attached to the ChildAuthList of the top-level menu whose ObjectID equals its
            // PMenuID.
            List<MenuPopedomInfo> allMenus = GetAllMenuPopedomInfos();

            // Top-level menus keep the order in which the procedure returned them.
            menulist.AddRange(allMenus.Where(i => i.PMenuID == 0));

            // Example: A (ObjectID 1, PMenuID 0), B (5, parent 1) and C (9, parent 5) yield A with
            // child B. C is dropped because its parent 5 is not top-level, and a child whose
            // parent is absent is dropped the same way.
            foreach (var item in allMenus.Where(i => i.PMenuID != 0).GroupBy(k => k.PMenuID))
            {
                // Only top-level entries are searched, so a match here always has PMenuID 0.
                MenuPopedomInfo info = menulist.FirstOrDefault(m => m.ObjectID == item.Key);
                if (info != null)
                {
                    info.ChildAuthList.AddRange(item);
                }
            }
            return menulist;
        }

        #endregion

        /// <summary>
        /// 将数据库实体转为User_RoleInfo
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private static User_RoleInfo BuildUserToRoleInfo(DataRow row)
        {
            // All nine columns must exist in the row. Blank values leave the defaults, and Flag
            // and Description are copied as they are.
            User_RoleInfo info = new User_RoleInfo();

            if (SysConvert.TryToString(row["ObjectID"]).Trim() != "")
                info.ObjectID = SysConvert.TryToInt64(row["ObjectID"].ToString().Trim());
            if (SysConvert.TryToString(row["CreateUserID"]).Trim() != "")
                info.CreateUserID = SysConvert.TryToInt32(row["CreateUserID"].ToString().Trim());
            if (SysConvert.TryToString(row["ModifyUserID"]).Trim() != "")
                info.ModifyUserID = SysConvert.TryToInt32(row["ModifyUserID"].ToString().Trim());
            if (SysConvert.TryToString(row["CreateDate"]).Trim() != "")
                info.CreateDate = SysConvert.TryToDateTime(row["CreateDate"].ToString().Trim());
            if (SysConvert.TryToString(row["ModifyDate"]).Trim() != "")
                info.ModifyDate = SysConvert.TryToDateTime(row["ModifyDate"].ToString().Trim());
            if (SysConvert.TryToString(row["UserID"]).Trim() != "")
                info.UserID = SysConvert.TryToInt64(row["UserID"].ToString().Trim());
            if (SysConvert.TryToString(row["RoleID"]).Trim() != "")
                info.RoleID = SysConvert.TryToInt64(row["RoleID"].ToString().Trim());
            if (SysConvert.TryToString(row["Flag"]).Trim() != "")
                info.Flag = SysConvert.TryToInt32(row["Flag"].ToString().Trim());
            if (SysConvert.TryToString(row["Description"]).Trim() != "")
                info.Description = SysConvert.TryToString(row["Description"].ToString().Trim());

            return info;
        }

        /// <summary>
        /// 将DataRow封装为UserInfo
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static UserInfo BuildUserInfo(DataRow row)
        {
            // ObjectID through UserType, plus Flag and Description, are read outside any try
            // block, so they are required. The optional groups below are wrapped so that rows from
            // result sets lacking those columns still map.
            UserInfo user = new UserInfo();
            //用于维护表没有userid
            if (row.Table.Columns.Contains("UserID"))
            {
                // Only UserID is guarded by a column check. Every column read outside a try block
                // must exist.
                if (SysConvert.TryToString(row["UserID"]).Trim() != "")
                    user.UserID = SysConvert.TryToInt64(row["UserID"].ToString().Trim());
            }

            if (SysConvert.TryToString(row["ObjectID"]).Trim() != "")
                user.ObjectID = SysConvert.TryToInt64(row["ObjectID"].ToString().Trim());
            if (SysConvert.TryToString(row["CreateUserID"]).Trim() != "")
                user.CreateUserID = SysConvert.TryToInt32(row["CreateUserID"].ToString().Trim());
            if (SysConvert.TryToString(row["ModifyUserID"]).Trim() != "")
                user.ModifyUserID = SysConvert.TryToInt32(row["ModifyUserID"].ToString().Trim());
            if (SysConvert.TryToString(row["CreateDate"]).Trim() != "")
                user.CreateDate = SysConvert.TryToDateTime(row["CreateDate"].ToString().Trim());
            if (SysConvert.TryToString(row["ModifyDate"]).Trim() != "")
                user.ModifyDate = SysConvert.TryToDateTime(row["ModifyDate"].ToString().Trim());
            if (SysConvert.TryToString(row["UserName"]).Trim() != "")
                user.UserName = SysConvert.TryToString(row["UserName"].ToString().Trim());
            if (SysConvert.TryToString(row["PassWord"]).Trim() != "")
                user.PassWord = SysConvert.TryToString(row["PassWord"].ToString().Trim());
            if (SysConvert.TryToString(row["UserProv"]).Trim() != "")
                user.UserProv = SysConvert.TryToString(row["UserProv"].ToString().Trim());
            if (SysConvert.TryToString(row["UserCity"]).Trim() != "")
                user.UserCity = SysConvert.TryToString(row["UserCity"].ToString().Trim());
            if (SysConvert.TryToString(row["UserType"]).Trim() != "")
                user.UserType = SysConvert.TryToInt32(row["UserType"].ToString().Trim());

            // A missing NewMac column throws ArgumentException, and the empty catch leaves
            // MacAddressStr unset.
            try
            {
                if (SysConvert.TryToString(row["NewMac"]).Trim() != "")
                    user.MacAddressStr = SysConvert.TryToString(row["NewMac"].ToString().Trim());
            }
            catch { }
            // These three columns share one try. If PCenterID is missing, the exception also skips
            // FranchiserID and AccountID even when those columns exist. PCenterID is converted
            // from the raw value without ToString or Trim.
            try
            {
                if (SysConvert.TryToString(row["PCenterID"]).Trim() != "")
                {
                    user.PCenterID = SysConvert.TryToInt64(row["PCenterID"]);
                }
                if (SysConvert.TryToString(row["FranchiserID"]).Trim() != "")
                    user.FranchiserID = SysConvert.TryToInt64(row["FranchiserID"].ToString().Trim());
                if (SysConvert.TryToString(row["AccountID"]).Trim() != "")
                    user.AccountID = SysConvert.TryToInt64(row["AccountID"].ToString().Trim());
            }
            catch { }
            // Flag drives the status checks in CheckUserGetServerIP, where 0 and 2 reject the
            // login.
            if (SysConvert.TryToString(row["Flag"]).Trim() != "")
                user.Flag = SysConvert.TryToInt32(row["Flag"].ToString().Trim());
            if (SysConvert.TryToString(row["Description"]).Trim() != "")
                user.Description = SysConvert.TryToString(row["Description"].ToString().Trim());

            // The personal details also share one try. A row without a Name column leaves Sex,
            // MobilePhone, HomeAddress and Birthday unset too. Birthday is kept as text.
            try
            {
                if (SysConvert.TryToString(row["Name"]).Trim() != "")
                    user.Name = SysConvert.TryToString(row["Name"].ToString().Trim());
                if (SysConvert.TryToString(row["Sex"]).Trim() != "")
                    user.Sex = SysConvert.TryToString(row["Sex"].ToString().Trim());
                if (SysConvert.TryToString(row["MobilePhone"]).Trim() != "")
                    user.MobilePhone = SysConvert.TryToString(row["MobilePhone"].ToString().Trim());
                if (SysConvert.TryToString(row["HomeAddress"]).Trim() != "")
                    user.HomeAddress = SysConvert.TryToString(row["HomeAddress"].ToString().Trim());
                if (SysConvert.TryToString(row["Birthday"]).Trim() != "")
                    user.Birthday = SysConvert.TryToString(row["Birthday"].ToString().Trim());
            }
            catch { }

            return user;
        }

        /// <summary>
        /// 将DataRow封装为MenuPopedomInfo
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private static MenuPopedomInfo BuildMenuPopedomInfo(DataRow row)
        {
            // The first seven columns are required.
            MenuPopedomInfo mp = new MenuPopedomInfo();
            if (SysConvert.TryToString(row["ObjectID"]).Trim() != "")
                mp.ObjectID = SysConvert.TryToInt64(row["ObjectID"].ToString().Trim());
            if (SysConvert.TryToString(row["GUID"]).Trim() != "")
                mp.GUID = SysConvert.TryToString(row["GUID"].ToString().Trim());
            if (SysConvert.TryToString(row["MenuName"]).Trim() != "")
                mp.MenuName = SysConvert.TryToString(row["MenuName"].ToString().Trim());
            if (SysConvert.TryToString(row["Memo"]).Trim() != "")
                mp.Memo = SysConvert.TryToString(row["Memo"].ToString().Trim());
            if (SysConvert.TryToString(row["Decribe"]).Trim() != "")
                mp.Decribe = SysConvert.TryToString(row["Decribe"].ToString().Trim());
            if (SysConvert.TryToString(row["PMenuID"]).Trim() != "")
                mp.PMenuID = SysConvert.TryToInt64(row["PMenuID"].ToString().Trim());
            if (SysConvert.TryToString(row["Flag"]).Trim() != "")
                mp.Flag = SysConvert.TryToInt32(row["Flag"].ToString().Trim());

            // The remaining columns sit in one try, so the first missing one stops all later ones.
            // For example, a row without Description also leaves the IDs and dates unset.
            // FranchiserID and AccountID are read as Int32 here.
            try
            {
                if (SysConvert.TryToString(row["Description"]).Trim() != "")
                    mp.Description = SysConvert.TryToString(row["Description"].ToString().Trim());
                if (SysConvert.TryToString(row["CreateUserID"]).Trim() != "")
                    mp.CreateUserID = SysConvert.TryToInt32(row["CreateUserID"].ToString().Trim());
                if (SysConvert.TryToString(row["ModifyUserID"]).Trim() != "")
                    mp.ModifyUserID = SysConvert.TryToInt32(row["ModifyUserID"].ToString().Trim());
                if (SysConvert.TryToString(row["CreateDate"]).Trim() != "")
                    mp.CreateDate = SysConvert.TryToDateTime(row["CreateDate"].ToString().Trim());
                if (SysConvert.TryToString(row["ModifyDate"]).Trim() != "")
                    mp.ModifyDate = SysConvert.TryToDateTime(row["ModifyDate"].ToString().Trim());
                if (SysConvert.TryToString(row["FranchiserID"]).Trim() != "")
                    mp.FranchiserID = SysConvert.TryToInt32(row["FranchiserID"].ToString().Trim());
                if (SysConvert.TryToString(row["AccountID"]).Trim() != "")
                    mp.AccountID = SysConvert.TryToInt32(row["AccountID"].ToString().Trim());
            }
            catch { }

            return mp;
        }

        /// <summary>
        /// 将DataRow封装为RoleInfo
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private static RoleInfo BuildRoleInfo(DataRow row)
        {
            // All ten columns are required. Describe and Description are separate columns mapped
            // to separate properties.
            RoleInfo roleinfo = new RoleInfo();
            if (SysConvert.TryToString(row["ObjectID"]).Trim() != "")
                roleinfo.ObjectID = SysConvert.TryToInt64(row["ObjectID"].ToString().Trim());
            if (SysConvert.TryToString(row["CreateUserID"]).Trim() != "")
                roleinfo.CreateUserID = SysConvert.TryToInt32(row["CreateUserID"].ToString().Trim());
            if (SysConvert.TryToString(row["ModifyUserID"]).Trim() != "")
                roleinfo.ModifyUserID = SysConvert.TryToInt32(row["ModifyUserID"].ToString().Trim());
            if (SysConvert.TryToString(row["CreateDate"]).Trim() != "")
                roleinfo.CreateDate = SysConvert.TryToDateTime(row["CreateDate"].ToString().Trim());
            if (SysConvert.TryToString(row["ModifyDate"]).Trim() != "")
                roleinfo.ModifyDate = SysConvert.TryToDateTime(row["ModifyDate"].ToString().Trim());
            if (SysConvert.TryToString(row["RoleName"]).Trim() != "")
                roleinfo.RoleName = SysConvert.TryToString(row["RoleName"].ToString().Trim());
            if (SysConvert.TryToString(row["GroupName"]).Trim() != "")
                roleinfo.GroupName = SysConvert.TryToString(row["GroupName"].ToString().Trim());
            if (SysConvert.TryToString(row["Describe"]).Trim() != "")
                roleinfo.Describe = SysConvert.TryToString(row["Describe"].ToString().Trim());
            if (SysConvert.TryToString(row["IsFlag"]).Trim() != "")
                roleinfo.IsFlag = SysConvert.TryToInt32(row["IsFlag"].ToString().Trim());
            if (SysConvert.TryToString(row["Description"]).Trim() != "")
                roleinfo.Description = SysConvert.TryToString(row["Description"].ToString().Trim());

            return roleinfo;
        }        

        /// <summary>
        /// 保存角色信息
        /// </summary>
        /// <param name="info"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        public static void SaveRoleInfo(RoleInfo info, long userID)
        {
            StringBuilder sb = new StringBuilder();
            // IsNew picks insert or update. The insert uses userID as creator and stamps the
            // current user's FranchiserID and AccountID. The update uses userID as modifier and
            // sends info.ModifyDate, formatted by SysConvert.DateToString, rather than the current
            // time. The scalar result is not returned.
            if (info.IsNew)
            {
                sb.AppendFormat(@"exec CRM_RoleInfo_ADD @RoleName='{0}',@GroupName='{1}',@Describe='{2}',@IsFlag={3},
            @Description='{4}',@CreateUserID={5},@FranchiserID={6},@AccountID={7}",
                    SqlText(info.RoleName), SqlText(info.GroupName), SqlText(info.Describe), info.IsFlag,
                    SqlText(info.Description), userID, AuthHelper.currentUser.FranchiserID,AuthHelper.currentUser.AccountID);
            }
            else
            {
                sb.AppendFormat(@"exec CRM_RoleInfo_Update @ObjectID={0},@RoleName='{1}',@GroupName='{2}',@Describe='{3}',@IsFlag={4},
            @Description='{5}',@ModifyUserID={6},@ModifyDate='{7}'",
                    info.ObjectID, SqlText(info.RoleName), SqlText(info.GroupName), SqlText(info.Describe), info.IsFlag,
                    SqlText(info.Description), userID, SysConvert.DateToString(info.ModifyDate));
            }

            DatabaseHelper.ExecuteScalar(sb.ToString());
        } 

        #region 权限管理中

        /// <summary>
        /// 取得所有操作员
        /// </summary>
        /// <returns></returns>
        public static List<UserInfo> GetAllUserInfos()
        {
            // Returns whatever CacheHelper holds. No query is issued here.
            return CacheHelper.GetCacheList<UserInfo>();
        }

        /// <summary>
        /// 构建DataPopedom
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private static DataPopedomInfo BuildDataPopedomInfo(DataRow row)
        {
            // Like the other builders, every listed column must exist in the row. PopedomType goes
            // through Enum.Parse, with the same rules as in LoginSystem.
            DataPopedomInfo dp = new DataPopedomInfo();
            if (SysConvert.TryToString(row["ObjectID"]).Trim() != "")
                dp.ObjectID = SysConvert.TryToInt64(row["ObjectID"].ToString().Trim());
            if (SysConvert.TryToString(row["CreateUserID"]).Trim() != "")
                dp.CreateUserID = SysConvert.TryToInt32(row["CreateUserID"].ToString().Trim());
            if (SysConvert.TryToString(row["ModifyUserID"]).Trim() != "")
                dp.ModifyUserID = SysConvert.TryToInt32(row["ModifyUserID"].ToString().Trim());
            if (SysConvert.TryToString(row["CreateDate"]).Trim() != "")
                dp.CreateDate = SysConvert.TryToDateTime(row["CreateDate"].ToString().Trim());
            if (SysConvert.TryToString(row["ModifyDate"]).Trim() != "")
                dp.ModifyDate = SysConvert.TryToDateTime(row["ModifyDate"].ToString().Trim());
            if (SysConvert.TryToString(row["UserID"]).Trim() != "")
                dp.UserID = SysConvert.TryToInt64(row["UserID"].ToString().Trim());
            if (SysConvert.TryToString(row["PopedomType"]).Trim() != "")
                dp.PopedomType = (AuthorityType)Enum.Parse(typeof(AuthorityType), SysConvert.TryToString(row["PopedomType"].ToString().Trim()));
            if (SysConvert.TryToString(row["ID"]).Trim() != "")
                dp.ID = SysConvert.TryToInt64(row["ID"].ToString().Trim());
            if (SysConvert.TryToString(row["Flag"]).Trim() != "")
                dp.Flag = SysConvert.TryToInt32(row["Flag"].ToString().Trim());
            if (SysConvert.TryToString(row["State"]).Trim() != "")
                dp.State = SysConvert.TryToString(row["State"].ToString().Trim());
            if (SysConvert.TryToString(row["Description"]).Trim() != "")
                dp.Description = SysConvert.TryToString(row["Description"].ToString().Trim());

            return dp;
        }

        /// <summary>
        /// 保存用户数据权限
        /// </summary>
        /// <param name="AddStr"></param>
        /// <param name="DelStr"></param>
        /// <returns></returns>
        public static string SaveUserAuthority(string AddStr, string DelStr)
        {
            string Result;
            string AddResult, DelResult;
            // Each non-empty string is sent whole as one quoted argument to its procedure. An
            // empty string skips the call and contributes "0".
            if (AddStr != "")
            {
                StringBuilder sb11 = new StringBuilder();
                sb11.AppendFormat("EXEC CRM_DataPopedom_ADD '{0}'", SqlText(AddStr));
                AddResult = SysConvert.TryToString(DatabaseHelper.ExecuteScalar(SysConvert.TryToString(sb11)));
            }
            else
            {
                AddResult = "0";
            }
            if (DelStr != "")
            {
                StringBuilder sb12 = new StringBuilder();
                sb12.AppendFormat("EXEC CRM_DataPopedom_Del '{0}'", SqlText(DelStr));
                DelResult = SysConvert.TryToString(DatabaseHelper.ExecuteScalar(SysConvert.TryToString(sb12)));
            }
            else
            {
                DelResult = "0";
            }
            // Joins both scalar texts with an underscore. "0_0" means nothing was sent; "3_0"
            // means the add procedure returned 3 and no delete ran.
            Result = AddResult + "_" + DelResult;
            return Result;
        }

        /// <summary>
        /// 构建DataPopedomInfo
        /// </summary>
        /// <param name="user"></param>
        public static void GetDataPopedomList(UserInfo user)
        {
            StringBuilder sb11 = new StringBuilder();
            // The user's list is replaced with a new empty one before querying. An empty result
            // therefore leaves the user with no data permissions instead of the previous ones.
            user.User_Re_DataAuthorityList = new List<DataPopedomInfo>();
            sb11.AppendFormat("exec CRMpGet_DataPopedomByUserID @UserID={0}", user.ObjectID);
            // Only the null check and the row count guard this block, and Tables[0] is indexed
            // directly.
            DataSet ds = DatabaseHelper.GetTableNoName(sb11.ToString());
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    user.User_Re_DataAuthorityList.Add(BuildDataPopedomInfo(dr));
                }
            }
        }

        /// <summary>
        /// 获取数据权限中OjbectID
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="PopedomType"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static long GetObjectIDbyS(long UserID, AuthorityType PopedomType, long ID)
        {
            long OID;
            StringBuilder sb11 = new StringBuilder();
            // The procedure name is sent without EXEC, which T-SQL accepts because it is the first
            // statement of the batch. PopedomType is passed as its integer value. A member whose
            // value is 2, user 10 and ID 55 give "CRMpGet_PopedomOIDByID 10,2,55".
            sb11.AppendFormat("CRMpGet_PopedomOIDByID {0},{1},{2}", UserID, (int)PopedomType, ID);
            OID = SysConvert.TryToInt64(DatabaseHelper.ExecuteScalar(SysConvert.TryToString(sb11)));
            return OID;
        }
        #endregion


        /// <summary>
        /// 获取品牌档案下当前品牌的子档案记录条数
        /// </summary>
        /// <param name="Brand"></param>
        /// <returns></returns>
        public static long GetBrandSortCount(string Brand, string CommoditySort,long userID)
        {
            long Count;

            // When the commodity cache has any entries, counts those whose Brand and CommoditySort
            // both match exactly. userID only matters on the database path, which runs when the
            // cache is empty.
            List<CommodityInfo> comoditylist = CacheHelper.TryGetCacheList<CommodityInfo>();
            if (comoditylist.Count() > 0)
                Count = comoditylist.Count(i => i.Brand == Brand && i.CommoditySort == CommoditySort);
            else
            {
                StringBuilder sb11 = new StringBuilder();
                sb11.AppendFormat("EXEC CRMpGet_CommodityCount '{0}','{1}',{2}", SqlText(Brand), SqlText(CommoditySort), userID);
                Count = SysConvert.TryToInt64(DatabaseHelper.ExecuteScalar(SysConvert.TryToString(sb11)));
            }

            return Count;
        }

        /// <summary>
        /// 保存角色权限
        /// </summary>
        /// <param name="roleList"></param>
        /// <param name="dellist"></param>
        public static void SaveRoleAuth(List<RoleInfo> roleList, List<Role_Re_MenuPopedomInfo> dellist)
        {
            //构建角色权限 添加字符串
            StringBuilder sb = new StringBuilder();
            // Collects only second-level entries, the ChildAuthList items under each RoleAuthList
            // item, whose RefInfo exists and is new. Top-level entries and existing links are not
            // sent.
            foreach (var roleAuth in roleList)
            {
                roleAuth.RoleAuthList.ForEach(a =>
                {
                    a.ChildAuthList.ForEach(k =>
                    {
                        if (k.RefInfo != null && k.RefInfo.IsNew)
                        {
                            if (sb.Length > 0)
                                sb.Append(";");
                            // Each entry becomes "RoleID,MenuPopedomID,FranchiserID,AccountID",
                            // joined by semicolons. Two new links for role 3 under franchiser 7
                            // and account 1 give "3,12,7,1;3,15,7,1".
                            sb.AppendFormat("{0},{1},{2},{3}",
                                k.RefInfo.RoleID, k.RefInfo.MenuPopedomID, AuthHelper.currentUser.FranchiserID, AuthHelper.currentUser.AccountID);
                        }
                    });
                });
            }
            StringBuilder sbwhere = new StringBuilder();
            // Deletions are sent as a comma-separated list of link ObjectIDs, for example "40,41".
            foreach (var item in dellist)
            {
                if (sbwhere.Length > 0)
                    sbwhere.Append(",");
                sbwhere.Append(item.ObjectID);
            }

            StringBuilder sb1 = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();
            // Both procedures run on every call, adding before deleting. Each receives an empty
            // quoted string when it has nothing to send.
            sb1.AppendFormat("EXEC CRM_Role_Re_MenuPopedom_ADD '{0}'", sb.ToString());
            sb2.AppendFormat("EXEC CRM_Role_Re_MenuPopedom_Del '{0}'", sbwhere.ToString());
            object result1 = DatabaseHelper.ExecuteScalar(SysConvert.TryToString(sb1));
            object result2 = DatabaseHelper.ExecuteScalar(SysConvert.TryToString(sb2));
        }

        /// <summary>
        /// 删除角色
        /// </summary>
        /// <param name="role"></param>
        public static void DeleteRole(RoleInfo role)
        {
            StringBuilder sb = new StringBuilder();
            // Deletes by ObjectID alone. The ExecSql result is not returned.
            sb.AppendFormat("EXEC CRMpDel_RoleInfoByOID {0}", role.ObjectID);
            DatabaseHelper.ExecSql(SysConvert.TryToString(sb));
        }
        
        /// <summary>
        /// 删除操作员角色
        /// </summary>
        /// <param name="objectID"></param>
        /// <returns></returns>
        public static int DelUser_Re_RoleItem(long objectID)
        {
            StringBuilder sb = new StringBuilder();
            // Returns ExecSql's integer unchanged.
            sb.AppendFormat("EXEC CRMpDel_User_Re_RoleByOID {0}", objectID);
            int result = DatabaseHelper.ExecSql(sb.ToString());
            return result;
        }

        /// <summary>
        /// 添加用户权限
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static int AddUser_Re_RoleItem(User_RoleInfo item)
        {
            StringBuilder sb = new StringBuilder();
            // Positional arguments: UserID, RoleID, Flag, quoted Description and CreateUserID,
            // then the current user's FranchiserID and AccountID.
            sb.AppendFormat("EXEC CRM_User_Re_Role_ADD {0},{1},{2},'{3}',{4},{5},{6}", 
                item.UserID, item.RoleID, item.Flag, SqlText(item.Description), item.CreateUserID,
                AuthHelper.currentUser.FranchiserID, AuthHelper.currentUser.AccountID);
            int result = DatabaseHelper.ExecSql(sb.ToString());
            return result;
        }
        /// <summary>
        /// 根据关键字查询用户，返回与关键字为姓名或手机匹配的用户
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public static List<UserInfo> QueryUserByKeyword(string keyword)
        {
            // When the user cache is non-empty, filters it in memory by substring match on Name or
            // MobilePhone. string.Contains compares ordinally and is case-sensitive.
            List<UserInfo> UserInfoList = CacheHelper.TryGetCacheList<UserInfo>();
            if (UserInfoList.Count > 0)
            {
                return UserInfoList.FindAll((UserInfo i) => { return i.Name.Contains(keyword) || i.MobilePhone.Contains(keyword); });
            }
            else
            {
               StringBuilder SBsql = new StringBuilder();
               // On the database path, results are appended to the list taken from the cache,
               // which was empty, and each user carries only ObjectID, UserName and Name.
               SBsql.AppendFormat("exec CRMpGet_UserInfoViewByKeyWord '{0}',{1}", SqlText(keyword), AuthHelper.currentUser.ObjectID);
                DataSet dsFrachiser = DatabaseHelper.GetTableNoName(SBsql.ToString());
                // A null DataSet returns null here rather than an empty list, unlike the cache
                // path.
                if (dsFrachiser == null)
                    return null;
               
               foreach (DataRow dr in dsFrachiser.Tables[0].Rows)
               {
                   UserInfo UsrInfo = BuildAddinUserRow(dr);
                   UserInfoList.Add(UsrInfo);
               }
              
                return UserInfoList;
            }
        }
        /// <summary>
        /// 构建带有权限的UserInfo
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        //构建联系人信息
        private static UserInfo BuildAddinUserRow(DataRow row)
        {
            // Maps just three columns, so users from this builder have no permissions, phone or
            // franchiser data. A null row yields null.
            if (row == null)
                return null;
            else
            {
                UserInfo info = new UserInfo();
                if (SysConvert.TryToString(row["ObjectID"]).Trim() != "")
                    info.ObjectID = SysConvert.TryToInt64(row["ObjectID"].ToString().Trim());
                if (SysConvert.TryToString(row["UserName"]).Trim() != "")
                    info.UserName = SysConvert.TryToString(row["UserName"].ToString().Trim());
                if (SysConvert.TryToString(row["Name"]).Trim() != "")
                    info.Name = SysConvert.TryToString(row["Name"].ToString().Trim());

                return info;
            }
        }

        /// <summary>
        /// 新增注册用户
        /// </summary>
        /// <param name="NewUser"></param>
        /// <returns></returns>
        public static int CreateNewUser(UserInfo NewUser)
        {            
            StringBuilder sb = new StringBuilder();
            // Twelve positional arguments. NewUser.CreateUserID fills both the fourth and the
            // tenth, and the last two come from the current user.
            sb.AppendFormat("exec CRM_UserInfo_ADD '{0}','{1}','{2}',{3},'{4}','{5}','{6}','{7}','{8}',{9},{10},{11}", 
                            SqlText(NewUser.UserProv), SqlText(NewUser.UserCity), SqlText(NewUser.Description), NewUser.CreateUserID, SqlText(NewUser.Name), 
                            SqlText(NewUser.Sex), SqlText(NewUser.MobilePhone), SqlText(NewUser.HomeAddress), SqlText(NewUser.Birthday), NewUser.CreateUserID, 
                            AuthHelper.currentUser.FranchiserID, AuthHelper.currentUser.AccountID);
            object obj = DatabaseHelper.ExecuteScalar(sb.ToString());
            // The scalar from the procedure is converted to int and returned as the result.
            int result = SysConvert.TryToInt32(obj);
            return result;
        }

        /// <summary>
        /// 删除登陆名为空且不用于未来预约的操作员
        /// </summary>
        /// <param name="ObjecdID"></param>
        /// <returns></returns>
        public static int DelUserNoLoginName(long ObjecdID)
        {
            StringBuilder sb = new StringBuilder();

            // Returns the procedure's scalar converted to int.
            sb.AppendFormat("exec CRM_UserInfo_Del {0}", ObjecdID);

            int delresult = SysConvert.TryToInt32(DatabaseHelper.ExecuteScalar(sb.ToString()));

            return delresult;
        }

        /// <summary>
        /// 更新修改的用户信息
        /// </summary>
        /// <param name="ModifiedUser"></param>
        /// <returns></returns>
        public static int UpdateModifiedUser(UserInfo ModifiedUser)
        {
            StringBuilder sb = new StringBuilder();
            // ModifyUserID fills both the fifth and the eleventh positions. Returns ExecSql's
            // integer.
            sb.AppendFormat("exec CRM_UserInfo_Update {0},'{1}','{2}','{3}',{4},'{5}','{6}','{7}','{8}','{9}',{10}",
                        ModifiedUser.ObjectID, SqlText(ModifiedUser.UserProv), SqlText(ModifiedUser.UserCity), SqlText(ModifiedUser.Description), 
                        ModifiedUser.ModifyUserID, SqlText(ModifiedUser.Name), SqlText(ModifiedUser.Sex), SqlText(ModifiedUser.MobilePhone), 
                        SqlText(ModifiedUser.HomeAddress), SqlText(ModifiedUser.Birthday), ModifiedUser.ModifyUserID);
            int result = DatabaseHelper.ExecSql(sb.ToString());
            return result;
        }

        /// <summary>
        /// 用于新操作员登陆的程序，保存新操作员信息的方法
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public static int SaveNewLoginUser(UserInfo user)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("exec CRM_NewLoginUser_ADD '{0}','{1}','{2}','{3}','{4}','{5}',{6},{7},{8}",
             SqlText(user.Name), SqlText(user.UserName), SqlText(user.Sex), SqlText(user.Birthday), SqlText(user.MobilePhone), SqlText(user.HomeAddress),
             user.CreateUserID,AuthHelper.currentUser.FranchiserID,AuthHelper.currentUser.AccountID);
            // The procedure reports its outcome in a Result column rather than a return code. A
            // null DataSet shows a message and returns -1.
            DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());
            if (ds == null)
            {
                MessageService.ShowInformation("未保存成功，请联系管理员！");
                return -1;
            }

            // The last row with a non-blank Result sets the status.
            int statu = 0;
            foreach (DataRow dr in ds.Tables["table"].Rows)
            {
                if (SysConvert.TryToString(dr["Result"]).Trim() != "")
                    statu = SysConvert.TryToInt32(SysConvert.TryToInt32(dr["Result"]));
            }

            // -2 means the login name already exists and -1 means failure; each shows a message
            // box and returns -1. Any other status, including 0 when no row had a Result, returns
            // 0.
            switch (statu)
            {
                case -2:
                    {
                        MessageService.ShowInformation("已存在相同登陆名，请修改！");
                        return -1;
                    }
                case -1:
                    {
                        MessageService.ShowInformation("未保存成功，请联系管理员！");
                        return -1;
                    }
            }

            return 0;
        }

        /// <summary>
        /// 用于新操作员登陆的程序，申请登陆名的方法
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public static int ApplyLoginNameForUser(UserInfo user)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("exec CRM_ApplyLoginNameForUser {0},'{1}','{2}','{3}','{4}','{5}','{6}',{7},{8},{9}",
                user.ObjectID, SqlText(user.Name), SqlText(user.UserName), SqlText(user.Sex), SqlText(user.Birthday), SqlText(user.MobilePhone), SqlText(user.HomeAddress),
                user.CreateUserID,AuthHelper.currentUser.FranchiserID,AuthHelper.currentUser.AccountID);

            // ExecSql's integer is read as a status. -2 means no such user and -1 means failure;
            // each shows a message box and maps to -1. Any other value counts as success and
            // returns 0.
            int execNo = DatabaseHelper.ExecSql(sb.ToString());
            switch (execNo)
            {
                case -2:
                    {
                        MessageService.ShowInformation("数据库用户表中不存在用户："+user.Name+"。");
                        return -1;
                    }
                case -1:
                    {
                        MessageService.ShowInformation("未申请成功，请联系管理员！");
                        return -1;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// 更新操作员密码
        /// </summary>
        /// <param name="username"></param>
        /// <param name="oldpwd"></param>
        /// <param name="newpwd"></param>
        /// <returns></returns>
        public static int UpdatePassword(string UserName, string OldPwd, string NewPwd, long ModifyUserID)
        {
            StringBuilder sb = new StringBuilder();
            // All four arguments are sent quoted, ModifyUserID included. Returns the scalar as int
            // and leaves its meaning to the procedure and the caller.
            sb.AppendFormat("exec CRM_System_PassWordUpdate2 '{0}','{1}','{2}','{3}'", SqlText(UserName), SqlText(OldPwd), SqlText(NewPwd), ModifyUserID);

            int result = SysConvert.TryToInt32(DatabaseHelper.ExecuteScalar(sb.ToString()));

            return result;
        }

        /// <summary>
        /// 更新超级操作员密码
        /// </summary>
        /// <param name="username"></param>
        /// <param name="oldpwd"></param>
        /// <param name="newpwd"></param>
        /// <returns></returns>
        public static int UpdateSuperPassword(string OldPwd, string NewPwd, long ModifyUserID)
        {
            StringBuilder sb = new StringBuilder();
            // No user name is sent, only the old and new super password and the modifier ID.
            // Returns the scalar as int.
            sb.AppendFormat("exec CRM_System_PassWordUpdate_Super '{0}','{1}',{2}", SqlText(OldPwd), SqlText(NewPwd), ModifyUserID);

            int result = SysConvert.TryToInt32(DatabaseHelper.ExecuteScalar(sb.ToString()));

            return result;
        }

        /// <summary>
        /// 判断程序文件是否损坏
        /// </summary>
        /// <param name="dicFileMd5Values"></param>
        /// <returns></returns>
        public static bool IsBroken(Dictionary<string, List<string>> dicFileMd5Values)
        {

            Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();            
            StringBuilder sb = new StringBuilder();
            sb.Append("EXEC CRMpGet_MD5_GL");
            // Fetches the expected path-to-MD5 list. A null DataSet, no tables or no rows all
            // count as broken, so a failed query also returns true.
            DataSet dataset = DatabaseHelper.GetTableNoName(SysConvert.TryToString(sb));
            if (dataset == null || dataset.Tables.Count == 0 || dataset.Tables[0].Rows.Count == 0)
                return true;
            DataTable dt = dataset.Tables[0];

            dic = BuildDicFromDB(dt);

            // The rule is containment, not equality. Every expected path must be present locally,
            // with at least as many values and with each expected value among them. Extra local
            // paths or values are allowed.
            if (dicFileMd5Values.Keys.Count < dic.Keys.Count)
                return true;
            else
            {
                // Example: expected {"a.dll": [h1]} against local {"a.dll": [h1, h2], "b.dll":
                // [h3]} gives false. Local {"a.dll": [h2]} gives true.
                foreach (var item in dic.Keys)
                {
                    // A missing expected path fails at once, and the loop stops at the first
                    // mismatch.
                    if(dicFileMd5Values.ContainsKey(item))
                    {
                        // The count test rejects early. Expected [h1, h2] against local [h1]
                        // returns true before any value is compared.
                        if(dicFileMd5Values[item].Count < dic[item].Count)
                            return true;
                        foreach(var value in dic[item])
                        {
                            if(dicFileMd5Values[item].Contains(value))
                            {}
                            else
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        return true;
                    }                    
                }
                return false;
            }            
        }
        /// <summary>
        /// 根据数据库的值创造一个字典对象
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private static Dictionary<string, List<string>> BuildDicFromDB(DataTable dt)
        {
            // Groups rows by the Path column and keeps one list of Value strings per path, in row
            // order. A repeated value for one path is kept twice, which raises the count that
            // IsBroken requires locally.
            Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();
            string path = "";
            string md5 = "";
            foreach (DataRow item in dt.Rows)
            {
                path = SysConvert.TryToString(item["Path"]);
                md5 = SysConvert.TryToString(item["Value"]);
                if (dic.ContainsKey(path))
                {
                    dic[path].Add(md5);
                }
                else
                {
                    dic.Add(path,new List<string>());
                    dic[path].Add(md5);
                }
            }
            return dic;
        }
        /// <summary>
        /// 判断客户端计算的md5文件字典与服务端计算的字典对比
        /// </summary>
        /// <param name="userDic"></param>
        /// <param name="CorrectDic"></param>
        /// <returns></returns>
        public static bool IsBroken(Dictionary<string, List<string>> userDic,Dictionary<string,List<string>> CorrectDic)
        {
            // Same comparison as the database overload, but with both dictionaries supplied. An
            // empty CorrectDic yields false for any userDic.
            if (userDic.Keys.Count < CorrectDic.Keys.Count)
                return true;
            else
            {
                foreach (var item in CorrectDic.Keys)
                {
                    if(userDic.ContainsKey(item))
                    {
                        if(userDic[item].Count < CorrectDic[item].Count)
                            return true;
                        foreach(var value in CorrectDic[item])
                        {
                            if(userDic[item].Contains(value))
                            {}
                            else
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        return true;
                    }                    
                }
                return false;
            }
        }

        /// <summary>
        /// 根据关键字查询联系人对应的关联并且有维护权限的员工
        /// </summary>
        /// <param name="ContactID"></param>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public static List<UserInfo> QueryRTDUserByContactID(long ContactID, string keyword)
        {
            // Scoped by contact, keyword and the current user's ObjectID. A null DataSet returns
            // null; otherwise each row is built with BuildAddinUserRow.
            List<UserInfo> UserList = new List<UserInfo>();
            StringBuilder SBwhere = new StringBuilder();

            SBwhere.AppendFormat("exec CRMpGet_UserInfoViewByContactID {0},'{1}',{2}", ContactID, SqlText(keyword), AuthHelper.currentUser.ObjectID);
            DataSet ds = DatabaseHelper.GetTableNoName(SBwhere.ToString());
            if (ds == null)
                return null;
            foreach (DataRow rows in ds.Tables[0].Rows)
            {
                UserInfo info = BuildAddinUserRow(rows);
                UserList.Add(info);
            }
            return UserList;


        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value fits inside the quoted literals of the
            // assembled statements; it's becomes it''s. Null stays null, and AppendFormat renders
            // a null argument as empty text, so '{0}' becomes ''. Numbers formatted straight into
            // statements do not pass through here.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
