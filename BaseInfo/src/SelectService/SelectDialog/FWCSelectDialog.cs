/*
 * Wraps a BlurryQueryFWC grid form inside the shared SelectServiceDialog shell. The constructor
 * hosts the inner form through SetForm. Query and UserCount pass through to it, so a caller can
 * search by a parent ID and then check how many rows came back.
 */
using CommonUI.BaseForm;
using System.Windows.Forms;
using System.ComponentModel;
namespace BaseInfo.SelectService.SelectDialog
{
   public class FWCSelectDialog:SelectServiceDialog
   {
       private IContainer components = null;
       /// <summary>
       /// This is the hosted search form. Every method here casts it to BlurryQueryFWC.
       /// </summary>
       private Form frm = null;

       public FWCSelectDialog()
       {
           frm = new BlurryQueryFWC();

           // The shell is made 10 pixels wider than the inner form; for example, an inner width of
           // 344 gives 354.
           this.Width = frm.Width + 10;
           this.SetForm(frm);
       }

        /// <summary>
        /// Returns the row count after querying by the parent ID, or 0 when frm is not a
        /// BlurryQueryFWC.
        /// </summary>
        public int Query(string yybID)
        { //是带父节点进行查询 
            if ((frm as BlurryQueryFWC) != null)
            {
                (frm as BlurryQueryFWC).Query( yybID);
                int userCount = (frm as BlurryQueryFWC).UserCount();

            return userCount;
                    }
            else
                return 0;
            }
            /// <summary>
            /// Reports the count from the last query. It does not run a new query.
            /// </summary>
            public int UserCount(){
               
               int userCount = (frm as BlurryQueryFWC).UserCount();
                return userCount;
            }

        /// <summary>
        /// The flag is ignored: focus always goes to the inner form's first row.
        /// </summary>
        public void getFocus(bool param)
        {
            if (frm != null)
            {
                (frm as BlurryQueryFWC).getFocus();
             }
        }
        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "UserSelectDialog";
        }

        #endregion
    }
}
