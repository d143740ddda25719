/*
 * Adds the datetime column named by SetupData.UPDATE_DATE_FIELD to the same-named table in the
 * Sw3Sync database. The column is added only when sys.columns does not already list it for that
 * table, so repeated runs leave an existing column alone. DoWork executes the script and reports
 * progress only on success.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Threading;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.SqlServer;
using Sw3_Sync.DataTools;

namespace Sw3_Sync.Tasks
{
	class TaskCreateTable_Modify_Sw3Sync : BaseTask
	{
	    private readonly Table _table;

		public TaskCreateTable_Modify_Sw3Sync(Table table)
		{
			Name = SetupData.Sw3SyncDbName + ": modifying table " + table.TableName;
            _table = table;
		}

		public override int TaskCount()
		{
			return 1;
		}

        private string Command
        {
            get
            {
                var sb = new StringBuilder();
                // The existence check resolves the unqualified table name through the connection's
                // default schema.
                sb.AppendLine(String.Format("IF NOT EXISTS(SELECT [Name] FROM sys.columns WHERE [Name]=N'{0}' AND OBJECT_ID = OBJECT_ID(N'[{1}]'))", SetupData.UPDATE_DATE_FIELD, _table.TableName));
                sb.AppendLine("begin");
                // Here the table is named with the explicit dbo schema.
                sb.AppendLine(String.Format("ALTER TABLE [dbo].[{0}] ADD [{1}] datetime", _table.TableName, SetupData.UPDATE_DATE_FIELD));
                sb.Append("end");

                return sb.ToString();
            }
        }

	    public override bool DoWork()
		{
			SetupData.MainForm.UpdateCurrentTaskName(Name);
			Thread.Sleep(Thread_Sleep);
			
            string connectionString = SetupData.WizardData.GetConnectionString(SetupData.Sw3SyncDbName);
			
            // A false result from ExecuteCommand ends the task before progress is reported.
            if (!ExecuteCommand(connectionString, Command)) return false;
			
            SetupData.MainForm.UpdateProgress();
			Thread.Sleep(Thread_Sleep);
			
			return true;
		}
	}
}
