/*
 * Reads every ID and ModuleName row of ThirdDBQuery through the Enterprise Library database
 * configured as "DataSourceConnectionBMSAccess" and returns each row as one "ID|ModuleName" string
 * in an ArrayList. Any exception gives an empty list, the same result as an empty table.
 */
using System.Collections;

namespace WebFrame.Shell
{
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Data;

    public class CtlShellController
    {
        public ArrayList GetSearchModuleNames()
        {
            try
            {
                Database database = DatabaseFactory.CreateDatabase("DataSourceConnectionBMSAccess");
                string strSQL = "select ID,ModuleName from ThirdDBQuery;";
                DataSet tset = database.ExecuteDataSet(CommandType.Text, strSQL);
                ArrayList valuelist = new ArrayList();
                for (int i = 0; i < tset.Tables[0].Rows.Count; i++)
                {
                    string ID = tset.Tables[0].Rows[i]["ID"].ToString();
                    string ModuleName = tset.Tables[0].Rows[i]["ModuleName"].ToString();
                    // A row with ID 3 and ModuleName "Orders" becomes "3|Orders"; the order
                    // follows the row order the query returns.
                    valuelist.Add(ID + "|" + ModuleName);
                }
                return valuelist;
            }
            catch
            {
                return new ArrayList();
            }
        }
    }
}
