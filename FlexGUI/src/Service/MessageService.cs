/*
 * Shows message boxes through one shared message-box manager, giving each box the Vista style,
 * right-aligned buttons, no help button and the program name from global settings as the caption.
 * Show applies these four settings to a caller-built info object, overwriting its own values,
 * while the other methods build a fresh info object and choose the buttons and icon that fit their
 * purpose.
 */
using Infragistics.Win.UltraMessageBox;
using System.Windows.Forms;

namespace FlexGUI.Service
{
    public class MessageService
    {
        /// <summary>
        /// Created once, when the class is first used, and shared by all calls.
        /// </summary>
        static UltraMessageBoxManager boxManager = new UltraMessageBoxManager();

        /// <summary>
        /// A new object on each call, so one box's buttons, icon and text never carry over to the
        /// next.
        /// </summary>
        static UltraMessageBoxInfo BuildUltraMessageBoxInfo()
        {
            return new UltraMessageBoxInfo()
            {
                Style = MessageBoxStyle.Vista,
                ButtonAlignment = Infragistics.Win.HAlign.Right,
                ShowHelpButton = Infragistics.Win.DefaultableBoolean.False,
                Caption = FlexGUIGlobal.Instance.ProgramAppName        
            };
        }

        public static DialogResult Show(UltraMessageBoxInfo message)
        {
            // Overwrites any style, alignment, help button or caption the caller set; only the
            // text, buttons and icon remain the caller's.
            message.Style = MessageBoxStyle.Vista;
            message.ButtonAlignment = Infragistics.Win.HAlign.Right;
            message.ShowHelpButton = Infragistics.Win.DefaultableBoolean.False;
            message.Caption = FlexGUIGlobal.Instance.ProgramAppName;
            return boxManager.ShowMessageBox(message);
        }

        public static DialogResult ShowQuestion(string message)
        {
            UltraMessageBoxInfo msg = BuildUltraMessageBoxInfo();
            msg.Buttons = MessageBoxButtons.YesNo;
            msg.Icon = MessageBoxIcon.Question;
            msg.Text = message;
            return boxManager.ShowMessageBox(msg);
        }

        public static DialogResult ShowQuestionCancel(string message)
        {
            UltraMessageBoxInfo msg = BuildUltraMessageBoxInfo();
            msg.Buttons = MessageBoxButtons.YesNoCancel;
            msg.Icon = MessageBoxIcon.Question;
            msg.Text = message;
            return boxManager.ShowMessageBox(msg);
        }

        /// <summary>
        /// OK and Cancel buttons with a warning icon, so the result is DialogResult.OK or
        /// DialogResult.Cancel.
        /// </summary>
        public static DialogResult ShowQuestionOK(string message)
        {
            UltraMessageBoxInfo msg = BuildUltraMessageBoxInfo();
            msg.Buttons = MessageBoxButtons.OKCancel;
            msg.Icon = MessageBoxIcon.Warning;
            msg.Text = message;
            return boxManager.ShowMessageBox(msg);
        }

        public static DialogResult ShowWarningOK(string message)
        {
            UltraMessageBoxInfo msg = BuildUltraMessageBoxInfo();
            msg.Buttons = MessageBoxButtons.OK;
            msg.Icon = MessageBoxIcon.Warning;
            msg.Text = message;
            return boxManager.ShowMessageBox(msg);
        }

        /// <summary>
        /// Yes and No buttons with a warning icon, unlike ShowWarningOK, which offers a single OK
        /// button.
        /// </summary>
        public static DialogResult ShowWarning(string message)
        {
            UltraMessageBoxInfo msg = BuildUltraMessageBoxInfo();
            msg.Buttons = MessageBoxButtons.YesNo;
            msg.Icon = MessageBoxIcon.Warning;
            msg.Text = message;
            return boxManager.ShowMessageBox(msg);
        }


        /// <summary>
        /// The result is discarded, since a single OK button leaves no choice to report.
        /// </summary>
        public static void ShowInformation(string message)
        {
            UltraMessageBoxInfo msg = BuildUltraMessageBoxInfo();
            msg.Buttons = MessageBoxButtons.OK;
            msg.Icon = MessageBoxIcon.Information;
            msg.Text = message;
            boxManager.ShowMessageBox(msg);
        }
    }
}
