/*
 * Removes the synchronisation provisioning for one table in the Sw3Sync database. It follows the
 * same steps as the DB_SOLNOVAN_DATA variant. An existing scope named after the table is
 * deprovisioned, then the scope_info, scope_config and schema_info tables are dropped if present.
 * An exception from the first step is stored in Error, skips the table drop and makes DoWork
 * return false. Progress is reported only when both steps succeed.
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
	class TaskCreateTable_DropScope_Sw3Sync : BaseTask
	{
	    private readonly Table _table;

	    public TaskCreateTable_DropScope_Sw3Sync(Table table)
		{
			Name = SetupData.Sw3SyncDbName + ": dropping scope for table " + table.TableName;
            _table = table;
		}

		public override int TaskCount()
		{
			return 1;
		}
		
		public override bool DoWork()
		{
			SetupData.MainForm.UpdateCurrentTaskName(Name);
			Thread.Sleep(Thread_Sleep); 
			
            string connectionString = SetupData.WizardData.GetConnectionString(SetupData.Sw3SyncDbName);

		    // For a table named "Items" the scope looked up and removed is "Items_Scope".
		    string scopeName = _table.TableName + "_Scope";
		    // Starts false, so any exception in the provisioning block leaves the task marked as
		    // failed.
		    bool result = false;

            using (SqlConnection cn = new SqlConnection(connectionString))
				{
					try
					{
						SqlSyncScopeProvisioning ss = new SqlSyncScopeProvisioning(cn);
                        // A missing scope is not treated as an error; the code simply falls
                        // through to result = true.
                        if (ss.ScopeExists(scopeName))
                        {
                            cn.Close();
							SqlSyncScopeDeprovisioning ssd = new SqlSyncScopeDeprovisioning(cn);
                            ssd.DeprovisionScope(scopeName);
						}
                        
                        result = true;
					}
					catch (Exception ex)
					{
						// Error carries only the exception message; the stack and the exception
						// type are not kept.
						cn.Close();
						Error = ex.Message;
					}
				}
			
			// DropScopeTables is skipped when deprovisioning failed, because the &&
			// short-circuits.
			result = result && DropScopeTables();
			
            if (result)
			{
				SetupData.MainForm.UpdateProgress();
				Thread.Sleep(Thread_Sleep); 
			}
			
			return result;
		}

	    private string Command
	    {
            get
            {
                var sb = new StringBuilder();
                // The OBJECT_ID guards make the script succeed whether or not each table exists.
                // None of the three names depends on _table, so they are removed for the whole
                // Sw3Sync database.
                sb.AppendLine("IF OBJECT_ID (N'scope_info', N'U') IS NOT NULL");
                sb.AppendLine("begin");
                sb.AppendLine("  drop table scope_info");
                sb.AppendLine("end");
                sb.AppendLine("IF OBJECT_ID (N'scope_config', N'U') IS NOT NULL");
                sb.AppendLine("begin");
                sb.AppendLine("  drop table scope_config");
                sb.AppendLine("end");
                sb.AppendLine("IF OBJECT_ID (N'schema_info', N'U') IS NOT NULL");
                sb.AppendLine("begin");
                sb.AppendLine("  drop table schema_info");
                sb.Append("end");
                
                return sb.ToString();
            }
	    }

        /// <summary>
        /// Resolves the Sw3Sync connection again and returns ExecuteCommand's success flag
        /// unchanged.
        /// </summary>
        private bool DropScopeTables()
		{

			var connectionString = SetupData.WizardData.GetConnectionString(SetupData.Sw3SyncDbName);

		    return ExecuteCommand(connectionString, Command);
		}
	}
}
