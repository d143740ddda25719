/*
 * Removes the synchronisation provisioning for one table in the DB_SOLNOVAN_DATA database. A scope
 * named after the table is deprovisioned if it exists. Afterwards the scope_info, scope_config and
 * schema_info tables are dropped where present. The table drop runs only when the deprovision step
 * did not throw. Progress is reported only when both steps succeed, and an exception is stored in
 * Error rather than rethrown.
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
	class TaskCreateTable_DropScope_Sw3 : BaseTask
	{
	    private readonly Table _table;

		public TaskCreateTable_DropScope_Sw3(Table table)
		{
			Name = SetupData.DB_SOLNOVAN_DATA + ": dropping scope for table " + table.TableName;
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
			
            string connectionString = SetupData.WizardData.GetConnectionString(SetupData.DB_SOLNOVAN_DATA);

            // The scope name is the table name plus a fixed suffix, for example "Orders" gives
            // "Orders_Scope".
            string scopeName = _table.TableName + "_Scope";
            // result stays false if anything inside the try block throws, and that skips the table
            // drop below.
            bool result = false;

            using (SqlConnection cn = new SqlConnection(connectionString))
				{
					try
					{
						SqlSyncScopeProvisioning ss = new SqlSyncScopeProvisioning(cn);
                        // ScopeExists lets a table that was never provisioned pass: no deprovision
                        // call is made and result still becomes true.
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
						cn.Close();
						Error = ex.Message;
					}
				}

            // The && short-circuits, so DropScopeTables runs only after the scope step succeeded.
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
                // Each drop is guarded by OBJECT_ID, so tables that are already gone cause no
                // error. These table names do not depend on _table, so the drop affects the whole
                // database, not just this table's scope.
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
	    /// Uses the same connection lookup as DoWork and passes ExecuteCommand's result straight
	    /// back.
	    /// </summary>
	    private bool DropScopeTables()
		{
			string connectionString = SetupData.WizardData.GetConnectionString(SetupData.DB_SOLNOVAN_DATA);

		    return ExecuteCommand(connectionString, Command);
		}
	}
}
