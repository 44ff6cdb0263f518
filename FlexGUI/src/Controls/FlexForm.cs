using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace FlexGUI.Controls
{
    /// <summary>
    /// Its own skin entry is applied in the constructor by type name, so subclasses need their own
    /// entry.
    /// </summary>
    public class FlexForm : Form
    {
        /// <summary>
        /// 自定义验证Validator
        /// </summary>
        public FlexValidator _RequiredValidator
        {
            get
            {
                // Built lazily so forms without required fields never create a validator.
                if (requiredValidator == null)
                    BuildRequiredValidator();

                return requiredValidator;
            }
        }
        FlexValidator requiredValidator = null;

        public FlexForm()
        {
            // Set before the skin so a skin BackColor overrides this default.
            this.BackColor = System.Drawing.Color.FromArgb(250, 253, 255);
            FlexGUI.Helper.SkinHelper.SetDefaultStyle(this);
        }

        /// <summary>
        /// Under Mono a form can't be lower than its frame: a smaller height (such as the 0 a
        /// sliding balloon starts from) turns into a huge one. So the height stops at the frame.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, Math.Max(height, Height - ClientSize.Height), specified);
        }

        protected void BuildRequiredValidator()
        {
            requiredValidator = new FlexValidator();
            requiredValidator.ErrorAppearance.BackColor = System.Drawing.Color.FromArgb(255, 180, 180);
            requiredValidator.NotificationSettings.Action = NotificationAction.FlashControl;
            requiredValidator.NotificationSettings.Caption = "提示";
            requiredValidator.NotificationSettings.Text = "此处不能为空";
            requiredValidator.NotificationSettings.Image = Properties.Resources.bullet_error;
            // Validation runs only when explicitly requested, not as focus leaves a field.
            requiredValidator.ValidationTrigger = ValidationTrigger.OnValidationRequest;
        }
    }
}
