using System.Windows.Forms;
using CommonUI.DAO;

namespace BaseInfo.SelectService.SelectDialog
{
    /// <summary>
    /// 选择服务处: the organisation list of BlurryQueryFranchiser, filled with the service offices
    /// of one 营业部.
    /// </summary>
    public class BlurryQueryFWC : BlurryQueryFranchiser
    {
        public BlurryQueryFWC()
        {
            this.Text = "选择服务处";
        }

        public void Query(string yybID)
        {
            list = OrganizeDAO.GetFWC(yybID) ?? new System.Collections.Generic.List<CommonUI.Model.Organize>();
            DataBinding();
            if (yybGrid.Rows.Count > 0) yybGrid.Rows[0].Selected = true;
        }
    }
}
