/*
 * Common record fields: an id, creating and modifying user and date, a delete flag, a value
 * dictionary, a tag, and new and modified state.
 */
using System;
using System.Collections.Generic;


namespace FlexGUI.Interface
{
    public interface IDataCurrency
    {
        long ObjectID {get;set;}
        long CreateUserID { get; set; }
        DateTime CreateDate { get; set; }
        long ModifyUserID { get; set; }
        DateTime ModifyDate { get; set; }
        bool IsDelete { get; set; }
        Dictionary<string, object> ValueDict { get; }
        object Tag { get; set; }
        /// <summary>
        /// IsNew can only be read, while IsModified can also be set.
        /// </summary>
        bool IsNew { get; }
        bool IsModified { get; set; }
    }
}
