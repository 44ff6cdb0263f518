/*
 * Holds a long ID that defaults to 0, and a display name and description that stay null until
 * assigned, alongside the members of DataCurrency. Every property is a plain get/set over its
 * field.
 */
using CommonUI.Common;

namespace CommonUI.Model
{
    public class DataDictionaryDetail : FlexGUI.Common.DataCurrency
    {
        private long _ID = 0;
        private string _DisplayName;
        private string _Description;

        public long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string DisplayName
        {
            get { return _DisplayName; }
            set { _DisplayName = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
    }
}
