/*
 * Static helper that drives status bar panels assigned from outside this class: an info label, a
 * user label, a progress bar and an activity indicator. Each method checks its panel for null, so
 * calls do nothing until the fields are set. Each ShowStatusProcessBar overload first hides both
 * indicators, and the export helper pairs it with CloseStatusProcessBarAndResetText in a finally
 * block. Application.DoEvents runs after the changes so the status bar repaints while the caller
 * keeps the UI thread busy.
 */
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using Infragistics.Win.UltraWinStatusBar;

namespace FlexGUI.Service
{
    public class StatusBarService
    {

        /// <summary>
        /// Null until code outside this class assigns them.
        /// </summary>
        public static UltraStatusPanel StatusInfoLable = null;
        public static UltraStatusPanel StatusLabelUser = null;
        public static UltraStatusPanel StatusProcessBar = null;
        public static UltraStatusPanel ActivityIndicatorBar = null;
        /// <summary>
        /// 重置状态栏信息
        /// </summary>
        public static void ResetStatusLableInfo()
        {
            // Does nothing without an info panel; otherwise the text reverts to the program name
            // from FlexGUIGlobal.
            if (StatusInfoLable != null)
                StatusInfoLable.Text = FlexGUIGlobal.Instance.ProgramAppName;
        }

        public static void ShowTipInfo(string info)
        {
            if (StatusInfoLable != null)
                StatusInfoLable.Text = info;
        }

        public static void SetCurrentUser(string userName)
        {
            if (StatusLabelUser != null)
                StatusLabelUser.Text = string.Format("当前用户：{0}", userName);
        }



        /// <summary>
        /// 显示状态栏进度条
        /// </summary>
        public static void ShowStatusProcessBar()
        {

            CloseStatusProcessBar();
            // Lets the hide take effect on screen before the indicator is shown.
            Application.DoEvents();

            if (ActivityIndicatorBar != null && ActivityIndicatorBar.Control != null)
            {
                Infragistics.Win.UltraActivityIndicator.UltraActivityIndicator sab = ActivityIndicatorBar.Control as Infragistics.Win.UltraActivityIndicator.UltraActivityIndicator;
                // Animation is switched on here and switched off again in CloseStatusProcessBar.
                sab.AnimationEnabled = true;

                ActivityIndicatorBar.Visible = true;
                Application.DoEvents();
            }
        }


        /// <summary>
        /// 显示状态栏进度条
        /// </summary>
        /// <param name="process">等待的时间</param>
        public static void ShowStatusProcessBar(int process)
        {

            CloseStatusProcessBar();
            Application.DoEvents();

            if (StatusProcessBar != null)
            {

                // Hides the label drawn on the bar, so only the filled amount shows.
                StatusProcessBar.ProgressBarInfo.ShowLabel = false;
               
                StatusProcessBar.ProgressBarInfo.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Default;

                // The bar shows this fixed value; nothing here advances it.
                StatusProcessBar.ProgressBarInfo.Value = process;

                StatusProcessBar.Visible = true;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// 关闭状态栏进度条
        /// </summary>
        public static void CloseStatusProcessBar()
        {
            if (StatusProcessBar != null)
            {
                StatusProcessBar.Visible = false;
            }

            if (ActivityIndicatorBar != null && ActivityIndicatorBar.Control != null)
            {
                Infragistics.Win.UltraActivityIndicator.UltraActivityIndicator sab = ActivityIndicatorBar.Control as Infragistics.Win.UltraActivityIndicator.UltraActivityIndicator;
                sab.AnimationEnabled = false;
                ActivityIndicatorBar.Visible = false;
            }

        }


        /// <summary>
        /// 显示状态栏进度条
        /// </summary>
        public static void ShowStatusProcessBar(string textToShow)
        {
            // The text is set first, so the DoEvents calls inside the overload repaint it along
            // with the indicator.
            ShowTipInfo(textToShow);
            ShowStatusProcessBar();
        }


        /// <summary>
        /// 显示状态栏进度条
        /// </summary>
        public static void ShowStatusProcessBar(string textToShow, int process)
        {
            ShowTipInfo(textToShow);
            ShowStatusProcessBar(process);
        }



        /// <summary>
        /// 关闭状态栏进度条并且重置状态栏信息
        /// </summary>
        public static void CloseStatusProcessBarAndResetText()
        {

            if (StatusProcessBar != null)
            {
                StatusProcessBar.Visible = false;
            }
            // The text reverts to the program name before CloseStatusProcessBar hides both
            // indicators.
            ResetStatusLableInfo();
            CloseStatusProcessBar();
            Application.DoEvents();
        }
    }
}
