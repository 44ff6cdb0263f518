/*
 * Hosts one of two goods forms in a SelectServiceDialog. The blurry flag picks a BlurryQueryGoods
 * search form when true, or a FrmGoods list in select mode when false. Query and the match count
 * only act on the blurry form. getFocus casts to a form type chosen by its argument, so that
 * argument has to agree with the form the constructor created.
 */
using System;
using System.ComponentModel;
using CommonUI.BaseForm;
using BaseInfo.Forms;


namespace BaseInfo.SelectService.SelectDialog
{
    public class GoodSelectDialog :  CommonUI.BaseForm.SelectServiceDialog
    {
        private System.Windows.Forms.Form frm = null;
        public GoodSelectDialog(bool blurry)
        {
            if (blurry)
            {
                frm = new BlurryQueryGoods();
            }
            else
            {
                frm = new FrmGoods();
                (frm as FrmGoods).SetForSelectDialog();
            }

            this.Width = frm.Width + 10;
            this.SetForm(frm);
        }
       
        public void GetComByNode()
        {
            if ((frm as FrmGoods) != null)
            {
                (frm as FrmGoods).GetComByNode();
            }
        }

        public int Query(string keyword)//含查询的搜索
        {
            // When the hosted form is FrmGoods, no query runs and 0 is returned.
            if ((frm as BlurryQueryGoods) != null)
            {
                (frm as BlurryQueryGoods).Query(keyword);
                // This is the number of goods the keyword matched, which callers can use to decide
                // whether the dialog needs to be shown.
                int Count = GetGoodsCount();
                return Count;
            }
            else
                return 0;
        }
        /// <summary>
        /// 对话框功能：选中第一行
        /// </summary>
        public void getFocus(bool param)
        {
            if (frm != null)
            {
                // True means the hosted form is FrmGoods (constructor flag false). False means it
                // is BlurryQueryGoods.
                if (param)
                {
                    (frm as FrmGoods).getFocus();
                }
                else
                {
                    (frm as BlurryQueryGoods).getFocus();
                }
            }
        }
        /// <summary>
        /// Reads the match count from the hosted form, which has to be a BlurryQueryGoods.
        /// </summary>
        private int GetGoodsCount()
        {
            int count = (this.frm as BlurryQueryGoods).GetGoodsCount();
            return count;
        }
        #region 影响到设计器界面
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GoodSelectDialog));
            this.SuspendLayout();
            // 
            // GoodSelectDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(438, 370);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GoodSelectDialog";
            this.Text = "选择商品";
            this.Load += new System.EventHandler(this.GoodSelectDialog_Load);
            this.ResumeLayout(false);

        }

        private void GoodSelectDialog_Load(object sender, EventArgs e)
        {
            (frm as FrmGoods).getFocus();
        }
        #endregion
    }
}
