/*
 * Checks whether a user may use a function: administrators always pass, and other users pass only
 * when their MenuPopedomList holds an entry whose GUID equals the function key. The key comes
 * either from the caller or from an AuthAttribute on a property or type.
 */
namespace CommonUI.Authorization
{
    using CommonUI.Model;
    using System.Linq;
    using System.Reflection;

    public class AuthHelper
    {
        public static UserInfo currentUser = null;
        public static bool isMacRight = true;

        /// <summary>
        /// Casts the interface to UserInfo, so a different implementation of IUserInfo fails here.
        /// </summary>
        public static bool JudgeAuth(CommonInterface.IUserInfo currentUser, string FuctionKey)
        {
            if (currentUser.IsAdministrator)
            {
                return true;
            }
            //从内存中获得该权限
            return ((UserInfo)currentUser).MenuPopedomList.Exists(i => i.GUID == FuctionKey);
        }

        public static string GetPropertyFuctionKey<T>(string property)
        {
            return (typeof(T).GetProperty(property).GetCustomAttributes(typeof(AuthAttribute), false)[0] as AuthAttribute).FunctionKey;
        }

        /// <summary>
        /// Reads the static currentUser, which must be set before the call; a type without an
        /// AuthAttribute is refused for non-administrators.
        /// </summary>
        public static bool JudgeFormAuth<T>()
        {
            if (currentUser.IsAdministrator)
            {
                return true;
            }
            var auth = typeof(T).GetCustomAttributes(typeof(AuthAttribute), true).FirstOrDefault();
            if (auth != null)
            {
                return currentUser.MenuPopedomList.Exists(i => i.GUID == ((auth as AuthAttribute).FunctionKey));
            }
            return false;
        }
    }
}
