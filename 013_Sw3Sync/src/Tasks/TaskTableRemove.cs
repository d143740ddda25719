/*
 * Takes one table out of synchronisation in two steps. DoWork first drops the table's delete and
 * insert_update triggers in DB_SOLNOVAN_DATA. It then, in Sw3Sync, drops the table's copy and its
 * _tracking table and deletes its rows from SolnovanSyncColumns and SolnovanSyncSettings. Each
 * statement is guarded by an existence check, so the task can run on a partly removed table. If
 * the first command fails, the second is not run.
 */
using System;
using System.Linq;
using System.Text;
using Sw3_Sync.DataTools;
using System.Threading;

namespace Sw3_Sync.Tasks
{
    internal class TaskTableRemove : BaseTask
    {
        private Table _table;

        public TaskTableRemove(Table table)
            : base()
        {
            Name = string.Format("{0}: removing table {1}", SetupData.Sw3SyncDbName, table.TableName);
            _table = table;
        }

        public override int TaskCount()
        {
            return 1;
        }

        private string Command_Sw3Sync
        {
            get
            {
                string SetupTable = SetupData.SolnovanSyncColumnsTableName;
                string SettingTable = SetupData.SolnovanSyncSettingsTableName;
                string TrackingTable = SetupData.SyncTableName(_table.TableName);
                // Single quotes are doubled so the ID stays inside the SQL string literal: an ID
                // of a'b becomes a''b.
                string TableID = string.Format("{0}", _table.TableID).Replace("'", "''");
                StringBuilder sb = new StringBuilder();
                // This drops the Sw3Sync copy of the table, because the command runs on the
                // Sw3Sync connection.
                sb.AppendLine(string.Format("IF OBJECT_ID(N'{0}', N'U') IS NOT NULL", _table.TableName));
                sb.AppendLine("begin");
                sb.AppendLine(string.Format("DROP TABLE [{0}]", _table.TableName));
                sb.Append("end");
                // The marker follows "end" directly with no line break, and no marker is added
                // after the last group.
                sb.Append(SetupData.NewCommandLine);

                sb.AppendLine(string.Format("IF OBJECT_ID(N'{0}', N'U') IS NOT NULL", TrackingTable));
                sb.AppendLine("begin");
                sb.AppendLine(string.Format("DROP TABLE [{0}]", TrackingTable));
                sb.Append("end");
                sb.Append(SetupData.NewCommandLine);

                sb.AppendLine(string.Format("IF OBJECT_ID(N'{0}', N'U') IS NOT NULL", SetupTable));
                sb.AppendLine("begin");
                // Bookkeeping rows are matched by TableID, not by name, in both the columns and
                // the settings table.
                sb.AppendLine(string.Format("DELETE FROM [{0}] WHERE TableID='{1}'", SetupTable, TableID));
                sb.Append("end");
                sb.Append(SetupData.NewCommandLine);
                sb.AppendLine(string.Format("IF OBJECT_ID(N'{0}', N'U') IS NOT NULL", SettingTable));
                sb.AppendLine("begin");
                sb.AppendLine(string.Format("DELETE FROM [{0}] WHERE TableID='{1}'", SettingTable, TableID));
                sb.Append("end");
                return sb.ToString();
            }
        }

        private string Command_Sw3
        {
            get
            {
                // For Orders this is tr_sc_orders_delete, and the second drop removes
                // tr_sc_orders_insert_update. Triggers named by TriggerInsertName or
                // TriggerUpdateName are not dropped here.
                string TriggerName = SetupData.TriggerDeleteName(_table.TableName);
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(string.Format("IF OBJECT_ID (N'{0}', N'TR') IS NOT NULL", TriggerName));
                sb.AppendLine("BEGIN");
                sb.AppendLine(string.Format("\tDROP TRIGGER [{0}]", TriggerName));
                sb.AppendLine("END");
                // Here the marker is followed by a line break because AppendLine is used, unlike
                // in Command_Sw3Sync.
                sb.AppendLine(SetupData.NewCommandLine);

                TriggerName = SetupData.TriggerInsertUpdateName(_table.TableName);
                sb.AppendLine(string.Format("IF OBJECT_ID (N'{0}', N'TR') IS NOT NULL", TriggerName));
                sb.AppendLine("BEGIN");
                sb.AppendLine(string.Format("\tDROP TRIGGER [{0}]", TriggerName));
                sb.AppendLine("END");
                sb.AppendLine(SetupData.NewCommandLine);
                return sb.ToString();
            }
        }

        public override bool DoWork()
        {
            SetupData.MainForm.UpdateCurrentTaskName(Name);
            Thread.Sleep(Thread_Sleep);

            string ConnectionString = SetupData.WizardData.GetConnectionString(SetupData.DB_SOLNOVAN_DATA);
            // The DB_SOLNOVAN_DATA triggers are dropped before the Sw3Sync tables and rows are
            // removed.
            if (!ExecuteCommand(ConnectionString, Command_Sw3))
            {
                return false;
            }
            ConnectionString = SetupData.WizardData.GetConnectionString(SetupData.Sw3SyncDbName);
            if (!ExecuteCommand(ConnectionString, Command_Sw3Sync))
            {
                return false;
            }
            // A single progress unit covers both commands, matching TaskCount.
            SetupData.MainForm.UpdateProgress();
            Thread.Sleep(Thread_Sleep);
            return true;
        }
    }
}
