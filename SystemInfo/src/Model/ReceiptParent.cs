/*
 * Holds a numeric code, a mark, a class name, a field name and notes as a model deriving from
 * DataCurrency, with each property reading or writing its backing field directly. No setter
 * checks, converts or raises anything, so null strings and any long value are stored as given.
 */
using FlexGUI.Common;

namespace SystemInfo.Model
{
    public class ReceiptParent : DataCurrency
    {
            /// <summary>
            /// Until a setter runs, codeID stays 0 and every string field stays null.
            /// </summary>
            private long codeID;
            private string mark;
            private string className;
            private string fieldName;
            private string notes;

            public long CodeID
            {
                get
                {
                    return this.codeID;
                }
                set
                {
                    this.codeID = value;
                }
            }
            public string Mark
            {
                get
                {
                    return this.mark;
                }
                set
                {
                    this.mark = value;
                }
            }
            /// <summary>
            /// ClassName and FieldName are plain strings; nothing here resolves them to an actual
            /// type or member.
            /// </summary>
            public string ClassName
            {
                get
                {
                    return this.className;
                }
                set
                {
                    this.className = value;
                }
            }
            public string FieldName
            {
                get
                {
                    return this.fieldName;
                }
                set
                {
                    this.fieldName = value;
                }
            }
            public string Notes
            {
                get
                {
                    return this.notes;
                }
                set
                {
                    this.notes = value;
                }
            }        
    }    
}
