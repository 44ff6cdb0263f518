/*
 * Hosts one of two contact forms inside a SelectServiceDialog, chosen by the blurry flag at
 * construction. A BlurryQueryContact search form is used when blurry is true, and a FrmContactCom
 * put into select mode is used otherwise. The host is sized to the embedded form before SetForm
 * takes it. The Query and QueryTwo methods forward their terms to the search form and return its
 * contact count. With the other form they do nothing and return 0.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BaseInfo.Forms;
using CommonUI.BaseForm;

namespace BaseInfo.SelectService.SelectDialog
{
    /// <summary>
    /// 往来单位选择卡片
    /// </summary>
    public class ContactSelectDialog: SelectServiceDialog
    {
        /// <summary>
        /// Holds either a BlurryQueryContact or a FrmContactCom, fixed at construction. The other
        /// members cast it back to the type they need.
        /// </summary>
        public Form frm = null;


        public ContactSelectDialog(bool blurry,string chName)
        {
             if (blurry)
             {
                 frm = new BlurryQueryContact();                 
                
             }
             else
             {
                  frm = new FrmContactCom(chName);
                 (frm as FrmContactCom).SetForSelectDialog();
             }
            // Makes the host 10 wider than the embedded form, so a 600-wide form gives a 610-wide
            // dialog.
            this.Width = frm.Width + 10;
         
                SetForm(frm);
                
            
        }


        //买卖标志
        public ContactSelectDialog(bool blurry, string chName,bool isSellModel)
        {
            // Matches the two-argument constructor but passes isSellModel to FrmContactCom. The
            // flag has no effect when blurry is true.
            if (blurry)
            {
                frm = new BlurryQueryContact();

            }
            else
            {
                frm = new FrmContactCom(chName, isSellModel);
                (frm as FrmContactCom).SetForSelectDialog();
            }
            this.Width = frm.Width + 10;

            SetForm(frm);


        }
      


        public int Query(string keyword,string QueryMember)
        {
            // The as-cast yields null for a FrmContactCom, so a non-blurry dialog skips the query
            // and returns 0.
            if ((frm as BlurryQueryContact) != null)
            {
            (frm as BlurryQueryContact).Query(keyword,QueryMember);
            
            // The count is taken from the search form only after Query has run on it.
            int count = GetContacCount();
            return count;
            }
            return 0;
        }

        public int Query(string keyword, string kaUnitType, string QueryMember)
        {
            // Same guard and count steps as the two-argument Query, with kaUnitType passed through
            // as well.
            if ((frm as BlurryQueryContact) != null)
            {
                (frm as BlurryQueryContact).Query(keyword, kaUnitType, QueryMember);

                int count = GetContacCount();
                return count;
            }
            return 0;
        }

        public int QueryTwo(string keyword,string word,string QueryMember)
        {
            // QueryTwo passes two search terms instead of one and otherwise follows the same guard
            // and count steps.
            if ((frm as BlurryQueryContact) != null)
            {
                (frm as BlurryQueryContact).QueryTwo(keyword,word,QueryMember);

                int count = GetContacCount();
                return count;
            }
            return 0;
        }

        public int QueryTwo(string keyword, string word, string kaUnitType, string QueryMember)
        {
            if ((frm as BlurryQueryContact) != null)
            {
                (frm as BlurryQueryContact).QueryTwo(keyword, word, kaUnitType, QueryMember);

                int count = GetContacCount();
                return count;
            }
            return 0;
        }


        /// <summary>
        /// 设置第二调出的页面中搜索框的获取焦点
        /// </summary>
        /// <param name="param">判断子页面触发的条件</param>
        public void getFocus(bool param) {
            if (frm != null) {

                // param must match the form type: true casts to FrmContactCom and false to
                // BlurryQueryContact. With a mismatched flag the cast is null and the call throws
                // NullReferenceException.
                if (param)
                {
                    (frm as FrmContactCom).getFocus();
                }
                else {
                    (frm as BlurryQueryContact).getFocus();
                }

            }
        }

        //获得第二调出的页面中遍历的往来单位数量
       public int GetContacCount()
         {

            // Has no type guard, so it expects the embedded form to be BlurryQueryContact.
            int count = (frm as BlurryQueryContact).GetContacCount();
            return count;
         
          }



        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactSelectDialog));
            this.SuspendLayout();
            // 
            // ContactSelectDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(438, 370);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ContactSelectDialog";
            this.Text = "选择往来单位";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
