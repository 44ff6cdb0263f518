/*
 * Pairs a UserID with a RoleID and adds an int Flag and a Description. Both IDs and Flag start at
 * 0, Description stays null, and each property is a plain get/set over its field.
 */
namespace CommonUI.Model
{
    public class User_RoleInfo : FlexGUI.Common.DataCurrency
    {
        private long _UserID = 0;
        private long _RoleID = 0;
        private int _Flag = 0;
        private string _Description;
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        public long RoleID
        {
            get { return _RoleID; }
            set { _RoleID = value; }
        }

        public int Flag
        {
            get { return _Flag; }
            set { _Flag = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
    }
}
