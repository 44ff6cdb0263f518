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
        /// A height the code gives the dialog (mainForm's 351 or 544) is in the designer's units: it
        /// grows with the fonts as the designed layout did, so docked panels keep their room.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (specified == BoundsSpecified.Height)
                height = (int)Math.Round(height * fontScale);
            base.SetBoundsCore(x, y, width, height, specified);
        }

        private float fontScale = 1;

        protected override void ScaleControl(System.Drawing.SizeF factor, BoundsSpecified specified)
        {
            fontScale = factor.Height;
            base.ScaleControl(factor, specified);
        }
    }
}
