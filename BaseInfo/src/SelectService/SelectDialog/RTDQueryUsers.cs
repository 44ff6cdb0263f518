using CommonUI.DAO;

namespace BaseInfo.SelectService.SelectDialog
{
    /// <summary>
    /// The user list of BlurryQueryUsers, filled with the staff tied to one contact unit
    /// (ContactID) who may look after it.
    /// </summary>
    public class RTDQueryUsers : BlurryQueryUsers
    {
        public long ContactID { get; set; }

        public new void Query(string keyword)
        {
            list = UserInfoDAO.QueryRTDUserByContactID(ContactID, keyword) ?? new System.Collections.Generic.List<CommonUI.Model.UserInfo>();
            DataBinding();
            if (grid.Rows.Count > 0)
                grid.Rows[0].Selected = true;
        }
    }
}
