using System;
using FlexGUI.Controls;
using System.Windows.Forms;

namespace CommonUI.BaseForm
{
    public partial class BaseDialog : SimpleBindingForm
    {
        public BaseDialog()
        {
            // FormTitle, ReadOnly and the button properties need these controls built first.
            InitializeComponent();
        }

        /// <summary>
        /// A size the code gives the dialog (mainForm's height 351 or 544, NewsEditForm's 613x560)
        /// is in the designer's units: it grows with the fonts as the designed layout did, so the
        /// fields and docked panels keep their room. The scaling itself sets sizes already grown.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (!scaling && !clientSizing && (specified & BoundsSpecified.Height) != 0 && (specified & BoundsSpecified.Location) == 0)
            {
                height = (int)Math.Round(height * fontScale.Height);
                if ((specified & BoundsSpecified.Width) != 0)
                    width = (int)Math.Round(width * fontScale.Width);
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        private System.Drawing.SizeF fontScale = new System.Drawing.SizeF(1, 1);
        private bool scaling;
        private bool clientSizing;

        /// <summary>The designer's ClientSize is scaled by the form's own scaling.</summary>
        protected override void SetClientSizeCore(int x, int y)
        {
            clientSizing = true;
            try { base.SetClientSizeCore(x, y); }
            finally { clientSizing = false; }
        }

        /// <summary>Mono's border style setter sets the designer's size again: scaled later too.</summary>
        public new FormBorderStyle FormBorderStyle
        {
            get { return base.FormBorderStyle; }
            set
            {
                clientSizing = true;
                try { base.FormBorderStyle = value; }
                finally { clientSizing = false; }
            }
        }

        protected override void ScaleControl(System.Drawing.SizeF factor, BoundsSpecified specified)
        {
            fontScale = factor;
            scaling = true;
            try { base.ScaleControl(factor, specified); }
            finally { scaling = false; }
        }
    }
}
