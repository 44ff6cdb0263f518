/*
 * Data access contract that takes a SQL string and returns a DataSet.
 */
using System.Data;

namespace FlexGUI.Interface
{
    public interface IDAO
    {
        DataSet GetResultSet(string strSql);
    }
}
