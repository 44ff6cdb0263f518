/*
 * Hosts one of two route forms in a SelectServiceDialog. The blurry flag picks a BlurryQueryRoute
 * search form when true, or a FrmRoutes list in select mode when false. A second constructor
 * passes a channel name to FrmRoutes. Query and UserCount only act on the blurry form. The hosted
 * form is public so that callers can inspect it.
 */
using CommonUI.BaseForm;
using BaseInfo.Forms;
using System.Windows.Forms;

namespace BaseInfo.SelectService.SelectDialog
{
    public class RouteSelectDialog : SelectServiceDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "RouteSelectDialog";
        }

        /// <summary>
        /// The hosted form is created by a constructor and passed to SetForm.
        /// </summary>
        public System.Windows.Forms.Form frm = null;
        public RouteSelectDialog(bool blurry)
        {

            if (blurry)
            {
                frm = new BlurryQueryRoute();
            }
            else
            {
                frm = new FrmRoutes();
                (frm as FrmRoutes).SetForSelectDialog();
            }
            // The dialog is made 10 pixels wider than the hosted form so that it fits.
            this.Width = frm.Width + 10;
            this.SetForm(frm);
        }

        /// <summary>
        /// Same as the single-argument constructor, except that the list form is built with the
        /// channel name chName. The name is not used when blurry is true.
        /// </summary>
        public RouteSelectDialog(bool blurry, string chName)
        {

            if (blurry)
            {
                frm = new BlurryQueryRoute();
            }
            else
            {
                frm = new FrmRoutes(chName);
                (frm as FrmRoutes).SetForSelectDialog();
            }
            this.Width = frm.Width + 10;
            this.SetForm(frm);
        }

        public int Query(string keyword)//含查询的搜索
        {
            // When the hosted form is FrmRoutes, no query runs and 0 is returned.
            if ((frm as BlurryQueryRoute) != null)
            {
                (frm as BlurryQueryRoute).Query(keyword);
                // The query result count lets the caller skip showing the dialog when exactly one
                // route matches.
                int Count = (frm as BlurryQueryRoute).UserCount();
                return Count;
            }
            else
                return 0;
        }

        //返回查询用户结果
        public int UserCount()
        {
            // Casts to BlurryQueryRoute, so this has to be called only on a dialog built with
            // blurry true.
            int count = (this.frm as BlurryQueryRoute).UserCount();
            return count;
        }

        /// <summary>
        /// 对话框功能：选中第一行
        /// </summary>
        public void getFocus(bool param)
        {
            if (frm != null)
            {
                // True means the hosted form is FrmRoutes. False means it is BlurryQueryRoute.
                if (param)
                {
                    (frm as FrmRoutes).getFocus();
                }
                else
                {
                    (frm as BlurryQueryRoute).getFocus();
                }
            }
        }
    }
}
