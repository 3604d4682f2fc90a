// Stand-in for Enterprise Library's Data block, which no registry serves.
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public static class DatabaseFactory
    {
        public static Database CreateDatabase(string name)
        {
            // An unknown name gives a Database with null settings in this stub, while Enterprise
            // Library throws at creation.
            return new Database { Settings = ConfigurationManager.ConnectionStrings[name] };
        }
    }

    public class Database
    {
        public ConnectionStringSettings Settings { get; set; }

        public DataSet ExecuteDataSet(CommandType commandType, string commandText)
        {
            DbProviderFactory factory = DbProviderFactories.GetFactory(Settings.ProviderName);
            DbConnection connection = factory.CreateConnection();
            connection.ConnectionString = Settings.ConnectionString;
            DbDataAdapter adapter = factory.CreateDataAdapter();
            adapter.SelectCommand = connection.CreateCommand();
            adapter.SelectCommand.CommandType = commandType;
            adapter.SelectCommand.CommandText = commandText;
            DataSet dataSet = new DataSet();
            adapter.Fill(dataSet);
            return dataSet;
        }
    }
}
