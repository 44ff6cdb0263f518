namespace FlexGUI.Service
{
    public static class NetAdvantageLocalizationHelper
    {
        /// <summary>
        /// Would set the Chinese texts of the NetAdvantage controls; the stand-in controls have
        /// no localizable texts, so there is nothing to set.
        /// </summary>
        public static void Localization()
        {
        }
    }
}
