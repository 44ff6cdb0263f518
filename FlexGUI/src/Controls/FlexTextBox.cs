/*
 * Infragistics text editor with a BindEvents list and a Required flag. Construction applies the
 * skin first, then forces non-OS theming and the Vista frost display style, so skin values for
 * those two are overridden. Setting Required to true tints the box and marks it required in its
 * FlexForm's validator.
 */
using System.Collections.Generic;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using FlexGUI.Common;
using Infragistics.Win.Misc;
using System.Windows.Forms;

namespace FlexGUI.Controls
{
    public class FlexTextBox : UltraTextEditor, Interface.IFlexGUIControl
    {
        private List<Event> bindEvents;
        public List<Event> BindEvents
        {
            get { return bindEvents; }
            set { bindEvents = value; }
        }

        private bool _Required = false;
        FlexForm pForm = null;
        public FlexTextBox()
        {
            FlexGUI.Helper.SkinHelper.SetDefaultStyle(this);
            this.UseOsThemes = DefaultableBoolean.False;
            this.DisplayStyle = EmbeddableElementDisplayStyle.WindowsVistaFrost;
        }
        /// <summary>
        /// 必填项
        /// </summary>
        public bool Required
        {
            get { return _Required; }
            set
            {
                // Setting false only stores the flag; an earlier tint and validator registration
                // remain.
                _Required = value;
                if (_Required)
                {
                    // FindForm finds a form only once the box is parented, so true set before that
                    // stores the flag and nothing else; a later true set tries again.
                    if (pForm == null)
                        pForm = this.FindForm() as FlexForm;

                    if (pForm == null)//非FlexForm窗体，不执行BackColor.否则会Cast转换异常
                        return;

                    this.BackColor = System.Drawing.Color.LightYellow;
                    pForm._RequiredValidator.GetValidationSettings(this).NotificationSettings.Image = null;
                    pForm._RequiredValidator.GetValidationSettings(this).IsRequired = true;
                }
            }
        }
    }
}
