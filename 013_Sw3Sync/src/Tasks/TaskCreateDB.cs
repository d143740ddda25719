/*
 * Creates the Sw3Sync database and its two bookkeeping tables, SolnovanSyncSettings and
 * SolnovanSyncColumns. Every script is guarded by an existence check, so running the task again on
 * an existing setup changes nothing. DoWork first connects to master, because the database may not
 * exist yet, and only then reconnects to Sw3Sync to create the tables inside it.
 */
using System.Text;
using Sw3_Sync.DataTools;

namespace Sw3_Sync.Tasks
{
    internal class TaskCreateDB : BaseTask
    {
        public TaskCreateDB()
        {
            Name = string.Format("Create {0} database", SetupData.Sw3SyncDbName);
        }

        /// <summary>
        /// Counts as a single unit of progress although DoWork runs three commands.
        /// </summary>
        public override int TaskCount()
        {
            return 1;
        }

        private string Command_CreateDB
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // DB_ID returns NULL only when no database of that name exists, so CREATE DATABASE
                // is skipped if Sw3Sync is already there.
                sb.AppendLine(string.Format("IF DB_ID('{0}') IS NULL", SetupData.Sw3SyncDbName));
                sb.AppendLine("BEGIN");
                sb.AppendLine(string.Format("CREATE DATABASE [{0}]", SetupData.Sw3SyncDbName));
                sb.AppendLine("END");
                return sb.ToString();
            }
        }

        private string Command_CreateSynchColumnsTable
        {
            get
            {
                string SetupTable = SetupData.SolnovanSyncColumnsTableName;
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(string.Format("IF OBJECT_ID(N'{0}', N'U') IS NULL", SetupTable));
                sb.AppendLine("BEGIN");
                sb.AppendLine(string.Format("\tCREATE TABLE [dbo].[{0}](", SetupTable));
                sb.AppendLine("\tTableID varchar(128) NOT NULL,");
                sb.AppendLine("\tColumnID varchar(128) NOT NULL,");
                sb.AppendLine("\tTableName varchar(128) NOT NULL,");
                sb.AppendLine("\tColumnName varchar(128) NOT NULL,");
                sb.AppendLine("\tIsSetup bit default 0,");
                sb.AppendLine("\tColumnType varchar(128) NOT NULL,");
                // A column can be recorded only once per table, and this is checked both by the ID
                // pair and by the name pair. A second row for the same TableID and ColumnID fails
                // even if its names differ.
                sb.AppendLine(string.Format("\tCONSTRAINT [IX1_{0}] UNIQUE (TableID, ColumnID),", SetupTable));
                sb.AppendLine(string.Format("\tCONSTRAINT [IX2_{0}] UNIQUE (TableName, ColumnName)", SetupTable));
                sb.AppendLine(")");
                sb.AppendLine("END");
                return sb.ToString();
            }
        }

        private string Command_CreateSynchSettingsTable
        {
            get
            {
                string SettingTable = SetupData.SolnovanSyncSettingsTableName;
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(string.Format("IF OBJECT_ID(N'{0}', N'U') IS NULL", SettingTable));
                sb.AppendLine("BEGIN");
                sb.AppendLine(string.Format("\tCREATE TABLE [dbo].[{0}](", SettingTable));
                // Each table gets one settings row, keyed by TableID, and TableName is also
                // unique. The four datetime columns are nullable and IsBusy has a default, so a
                // row can be inserted with just the ID and name.
                sb.AppendLine("\tTableID varchar(128) NOT NULL PRIMARY KEY,");
                sb.AppendLine("\tTableName varchar(128) NOT NULL UNIQUE,");
                sb.AppendLine("\tSolnovanStartSyncDt datetime,");
                sb.AppendLine("\tSolnovanLastSyncDt datetime,");
                sb.AppendLine("\tOtherSystemStartSyncDt datetime,");
                sb.AppendLine("\tOtherSystemLastSyncDt datetime,");
                sb.AppendLine("\tIsBusy bit default 0");
                sb.AppendLine(")");
                sb.AppendLine("END");
                return sb.ToString();
            }
        }

        public override bool DoWork()
        {
            string ConnectionString = SetupData.WizardData.GetConnectionString(SetupData.MasterDatabaseName);
            bool bOK = ExecuteCommand(ConnectionString, Command_CreateDB);
            ConnectionString = SetupData.WizardData.GetConnectionString(SetupData.Sw3SyncDbName);
            // The && chain short-circuits. If creating the database fails, no table command runs,
            // and the columns table is only attempted after the settings table succeeded.
            return bOK
                && ExecuteCommand(ConnectionString, Command_CreateSynchSettingsTable)
                && ExecuteCommand(ConnectionString, Command_CreateSynchColumnsTable);
        }
    }
}
