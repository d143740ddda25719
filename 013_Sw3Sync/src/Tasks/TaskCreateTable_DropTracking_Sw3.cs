/*
 * Removes the synchronisation objects named after one table from DB_SOLNOVAN_DATA: the _tracking
 * table, three triggers and eight stored procedures. Each drop is preceded by its own existence
 * check, so the script can run when any or all of these objects are missing. Progress is reported
 * only when the command succeeds.
 */
using System.Text;
using Sw3_Sync.DataTools;
using System.Threading;
using System.Data.SqlClient;

namespace Sw3_Sync.Tasks
{
    internal class TaskCreateTable_DropTracking_Sw3 : BaseTask
    {
        private Table _table;

        public TaskCreateTable_DropTracking_Sw3(Table table)
        {
            Name = string.Format("{0}: dropping tracking for table {1}", SetupData.DB_SOLNOVAN_DATA, table.TableName);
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
                StringBuilder sb = new StringBuilder();
                // In T-SQL an IF without BEGIN governs just the next statement, so each check
                // guards only the DROP that follows it.
                sb.AppendLine(string.Format("IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[{0}_tracking]') AND type in (N'U'))", _table.TableName));
                sb.AppendLine(string.Format("DROP TABLE [dbo].[{0}_tracking]", _table.TableName));

                // For table Orders the triggers checked are Orders_insert_trigger,
                // Orders_delete_trigger and Orders_update_trigger.
                sb.AppendLine(string.Format("IF EXISTS (SELECT * FROM sys.triggers WHERE object_id = OBJECT_ID(N'[dbo].[{0}_insert_trigger]'))", _table.TableName));
                sb.AppendLine(string.Format("DROP TRIGGER [dbo].[{0}_insert_trigger]", _table.TableName));
                sb.AppendLine(string.Format("IF EXISTS (SELECT * FROM sys.triggers WHERE object_id = OBJECT_ID(N'[dbo].[{0}_delete_trigger]'))", _table.TableName));
                sb.AppendLine(string.Format("DROP TRIGGER [dbo].[{0}_delete_trigger]", _table.TableName));
                sb.AppendLine(string.Format("IF EXISTS (SELECT * FROM sys.triggers WHERE object_id = OBJECT_ID(N'[dbo].[{0}_update_trigger]'))", _table.TableName));
                sb.AppendLine(string.Format("DROP TRIGGER [dbo].[{0}_update_trigger]", _table.TableName));

                // Each suffix yields one procedure name, such as Orders_selectchanges, and the
                // eight suffixes add sixteen lines of script.
                string[] aStoreProcedureNames = new string[] { "delete", "deletemetadata", "insert", "insertmetadata", "update", "updatemetadata", "selectrow", "selectchanges" };
                foreach (string sSpName in aStoreProcedureNames)
                {
                    // Types P and PC cover both T-SQL and CLR procedures.
                    sb.AppendLine(string.Format("IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[{0}_{1}]') AND type in (N'P', N'PC'))", _table.TableName, sSpName));
                    sb.AppendLine(string.Format("DROP PROCEDURE [dbo].[{0}_{1}]", _table.TableName, sSpName));
                }
                string command = sb.ToString();
                sb = null;
                return command;
            }
        }

        public override bool DoWork()
        {
            SetupData.MainForm.UpdateCurrentTaskName(Name);
            Thread.Sleep(Thread_Sleep);

            // This targets DB_SOLNOVAN_DATA; the Sw3Sync variant runs the same script against the
            // Sw3Sync database.
            string ConnectionString = SetupData.WizardData.GetConnectionString(SetupData.DB_SOLNOVAN_DATA);
            // On failure the task returns false without reporting progress.
            if (!ExecuteCommand(ConnectionString, Command))
            {
                return false;
            }
            SetupData.MainForm.UpdateProgress();
            Thread.Sleep(Thread_Sleep);
            return true;
        }
    }
}
