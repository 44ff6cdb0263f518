/*
 * Holds display and editing settings for one field as plain values. Each property reads and writes
 * its own private field, except SumType, which is an auto-property. Defaults come from the field
 * initializers, and nothing here checks or reacts to the values assigned.
 */
namespace FlexGUI.Common
{
    public class FieldMetaInfo
    {
        public string ColName
        {
            get { return colName; }
            set { colName = value; }
        }
        public string ColType
        {
            get { return colType; }
            set { colType = value; }
        }
        public bool IsMadantory
        {
            get { return isMadantory; }
            set { isMadantory = value; }
        }
        public string ColDisplayName
        {
            get { return colDisplayName; }
            set { colDisplayName = value; }
        }
        /// <summary>
        /// SumType has no initializer, so it starts as null, unlike the other text settings, which
        /// mostly start empty.
        /// </summary>
        public string SumType { get; set; }
        public string ColDescription
        {
            get { return colDescription; }
            set { colDescription = value; }
        }
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; }
        }
        public int Width
        {
            get { return width; }
            set { width = value; }
        }
        public bool Filter
        {
            get { return filter; }
            set { filter = value; }
        }
        public bool IsFixed
        {
            get { return isfixed; }
            set { isfixed = value; }
        }
        public string Format
        {
            get { return format; }
            set { format = value; }
        }
        public string CellType
        {
            get { return cellType; }
            set { cellType = value; }
        }//图片,日期
        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }
        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; }
        }

        /// <summary>
        /// colName has no initializer, so ColName is null until set, while the other string fields
        /// start as "" or "string".
        /// </summary>
        string colName;
        /// <summary>
        /// The column type defaults to the text "string", and width below defaults to 0.
        /// </summary>
        string colType = "string";
        bool isMadantory = false;
        string colDisplayName = "";
        string colDescription = "";
        bool readOnly = false;
        int width;
        bool filter = false;
        bool isfixed = false;
        string format = "";
        string cellType = "";
        /// <summary>
        /// visible is the only flag that starts true, so a new instance is shown but not read-only,
        /// filtered, fixed or mandatory.
        /// </summary>
        bool visible = true;
        string toolTipText = "";

        public FieldMetaInfo()
        { }
    }
}
