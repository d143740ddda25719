/*
 * Recreates, in the Sw3Sync database, the change table that belongs to one source table. The
 * Command property builds a script that drops any existing table of that name, creates it with ID,
 * ColumnName, Operation, old and new values and four timestamp columns, and then adds a unique
 * index. DoWork sends that script through ExecuteCommand and reports progress only when it returns
 * true.
 */
using System;
using System.Data.SqlClient;
using System.Threading;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.SqlServer;
using Sw3_Sync.DataTools;

namespace Sw3_Sync.Tasks
{
	class TaskCreateTable_CreateSyncTable : BaseTask
	{
	    private readonly Table _table;

		public TaskCreateTable_CreateSyncTable(Table table)
		{
			Name = SetupData.Sw3SyncDbName + ": creating synch data for table " + table.TableName;
            _table = table;
		}

		/// <summary>
		/// DoWork calls UpdateProgress at most once, on success, which matches this count of one.
		/// </summary>
		public override int TaskCount()
		{
			return 1;
		}
        
        private string Command
        {
            get
            {
                var syncTable = SetupData.SyncTableName(_table.TableName);
                var sb = new System.Text.StringBuilder();
                // Dropping first lets the task run more than once, but any rows already in the
                // change table are lost each time.
                sb.AppendLine(String.Format("IF OBJECT_ID(N'{0}', N'U') IS NOT NULL", syncTable));
                sb.AppendLine("BEGIN");
                sb.AppendLine(String.Format("\tDROP TABLE [{0}]", syncTable));
                sb.AppendLine("END");
                sb.AppendLine(SetupData.NewCommandLine);
                sb.AppendLine(String.Format("CREATE TABLE [dbo].[{0}](", syncTable));
                sb.AppendLine("\tID bigint not null,");
                sb.AppendLine("\tColumnName varchar(128) not null,");
                sb.AppendLine("\tOperation varchar(1),");
                sb.AppendLine("\tOldValue varbinary(max),");
                sb.AppendLine("\tNewValue varbinary(max),");
                sb.AppendLine("\tSolnovanUpdateDt datetime null,");
                sb.AppendLine("\tSolnovanSyncDt datetime NULL,");
                sb.AppendLine("\tOtherSystemUpdateDt datetime,");
                sb.AppendLine("\tOtherSystemSynchDt datetime)");
                sb.AppendLine(SetupData.NewCommandLine);
                // The index allows at most one row for each pair of record ID and column name. For
                // example, two rows for ID 5 and column 'Name' are rejected.
                sb.AppendLine(String.Format("CREATE UNIQUE INDEX IX_{0} ON [{0}] (ID, ColumnName)", syncTable));

                return sb.ToString();
            }
        }

        public override bool DoWork()
		{
			SetupData.MainForm.UpdateCurrentTaskName(Name);
			Thread.Sleep(Thread_Sleep);

            string connectionString = SetupData.WizardData.GetConnectionString(SetupData.Sw3SyncDbName);

            // A failed script returns false before UpdateProgress, so a failed table does not
            // advance the progress display.
            if (!ExecuteCommand(connectionString, Command)) return false;

            SetupData.MainForm.UpdateProgress();
			Thread.Sleep(Thread_Sleep);
			
			return true;
		}
	}
}
