using System.Data.SqlClient;

namespace Sw3_Sync.DataTools
{
    /// <summary>
    /// The SQL Server the wizard works on and the login to it.
    /// </summary>
    internal class WizardData
    {
        public string ServerName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }

        public string GetConnectionString(string databaseName)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = ServerName;
            builder.InitialCatalog = databaseName;
            builder.UserID = UserName;
            builder.Password = Password;
            return builder.ConnectionString;
        }
    }
}
