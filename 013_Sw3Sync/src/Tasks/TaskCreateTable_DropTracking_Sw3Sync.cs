/*
 * Runs against the Sw3Sync database the same drop script as the DB_SOLNOVAN_DATA variant. It drops
 * the table's _tracking table, its insert, delete and update triggers and eight procedures, each
 * only if it exists. TaskCreateTable runs it twice, before and after the scopes are provisioned,
 * and the existence checks let each run proceed whatever is present. Progress is reported only on
 * success.
 */
using System.Text;
using Sw3_Sync.DataTools;
using System.Threading;

namespace Sw3_Sync.Tasks
{
    internal class TaskCreateTable_DropTracking_Sw3Sync: BaseTask
    {
        private Table _table;

        public TaskCreateTable_DropTracking_Sw3Sync(Table table)
        {
            Name = string.Format("{0}: dropping tracking for table {1}", SetupData.Sw3SyncDbName, table.TableName);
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
                // Type U limits the check to user tables, so the DROP TABLE runs only when a table
                // of that name exists.
                sb.AppendLine(string.Format("IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[{0}_tracking]') AND type in (N'U'))", _table.TableName));
                sb.AppendLine(string.Format("DROP TABLE [dbo].[{0}_tracking]", _table.TableName));

                sb.AppendLine(string.Format("IF EXISTS (SELECT * FROM sys.triggers WHERE object_id = OBJECT_ID(N'[dbo].[{0}_insert_trigger]'))", _table.TableName));
                sb.AppendLine(string.Format("DROP TRIGGER [dbo].[{0}_insert_trigger]", _table.TableName));
                sb.AppendLine(string.Format("IF EXISTS (SELECT * FROM sys.triggers WHERE object_id = OBJECT_ID(N'[dbo].[{0}_delete_trigger]'))", _table.TableName));
                sb.AppendLine(string.Format("DROP TRIGGER [dbo].[{0}_delete_trigger]", _table.TableName));
                sb.AppendLine(string.Format("IF EXISTS (SELECT * FROM sys.triggers WHERE object_id = OBJECT_ID(N'[dbo].[{0}_update_trigger]'))", _table.TableName));
                sb.AppendLine(string.Format("DROP TRIGGER [dbo].[{0}_update_trigger]", _table.TableName));

                // Suffixes combine with the table name, so Orders gives Orders_delete through
                // Orders_selectchanges.
                string[] aStoreProcedureNames = new string[] { "delete", "deletemetadata", "insert", "insertmetadata", "update", "updatemetadata", "selectrow", "selectchanges" };
                foreach (string sSpName in aStoreProcedureNames)
                {
                    // Each check is a one-statement IF that guards only the DROP PROCEDURE after
                    // it.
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

            string Connection_Target = SetupData.WizardData.GetConnectionString(SetupData.Sw3SyncDbName);

            // Returns false without reporting progress when the script fails.
            if (!ExecuteCommand(Connection_Target, Command))
            {
                return false;
            }
            SetupData.MainForm.UpdateProgress();
            Thread.Sleep(Thread_Sleep);
            return true;
        }
    }
}
