/*
 * Rebuilds the synchronisation setup for one table as a fixed chain of subtasks that run in list
 * order. The first phase provisions a scope in DB_SOLNOVAN_DATA, runs TaskTableRemove, and
 * provisions and synchronises the same scope in Sw3Sync. The second phase drops the tracking
 * objects and scopes in both databases, then runs the modify, settings fill, columns fill and
 * sync-table subtasks and installs triggers in both databases. DoWork stops at the first subtask
 * that fails.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using Microsoft.Synchronization.Data.SqlServer;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization;
using System.Data.OleDb;
using Sw3_Sync.DataTools;
using System.Threading;

namespace Sw3_Sync.Tasks
{
    internal class TaskCreateTable : BaseTask
    {
        private Table _table;
        private List<BaseTask> _tasks = new List<BaseTask>();

        /// <summary>
        /// Order matters: CreateScope_Sw3Sync reads the scope description from DB_SOLNOVAN_DATA, so
        /// CreateScope_Sw3 must come before it.
        /// </summary>
        public TaskCreateTable(Table table)
        {
            Name = string.Format("{0}: creating table {1}", SetupData.Sw3SyncDbName, table.TableName);
            _table = table;

            //Dropping tracking objects
            _tasks.Add(new TaskCreateTable_DropTracking_Sw3(_table));
            //Scope SOLNOVAN table
            _tasks.Add(new TaskCreateTable_CreateScope_Sw3(_table));
            //Remove rigs from Solnovan Sync tables
            _tasks.Add(new TaskTableRemove(_table));
            //Dropping tracking objects in sync database
            _tasks.Add(new TaskCreateTable_DropTracking_Sw3Sync(_table));
            //Scope SOLNOVAN Sync table
            _tasks.Add(new TaskCreateTable_CreateScope_Sw3Sync(_table));

            //Modify table
            //Drop tracking tables
            _tasks.Add(new TaskCreateTable_DropTracking_Sw3(_table));
            // The same drop-tracking subtasks run a second time, now after the scopes have been
            // applied and synchronised.
            _tasks.Add(new TaskCreateTable_DropTracking_Sw3Sync(_table));
            //Drop scope table
            _tasks.Add(new TaskCreateTable_DropScope_Sw3(_table));
            _tasks.Add(new TaskCreateTable_DropScope_Sw3Sync(_table));
            //Modify table to type datetime
            _tasks.Add(new TaskCreateTable_Modify_Sw3Sync(_table));
            //Fill in SolnovanSyncSettings table
            _tasks.Add(new TaskCreateTable_FillSynchSettings(_table));
            //Fill in SolnovanSyncColumns table
            _tasks.Add(new TaskCreateTable_FillSynchColumns(_table));
            //Create Sync table
            _tasks.Add(new TaskCreateTable_CreateSyncTable(_table));

            //Create triggers
            _tasks.Add(new TaskCreateTrigger_Sw3Sync(_table));
            _tasks.Add(new TaskCreateTrigger_Sw3(_table));
        }

        /// <summary>
        /// The progress total is the sum of the subtasks' counts. A subtask type that appears twice
        /// in the list is counted each time.
        /// </summary>
        public override int TaskCount()
        {
            int iReturn = 0;
            foreach (BaseTask task in _tasks)
            {
                iReturn += task.TaskCount();
            }
            return iReturn;
        }

        public override bool DoWork()
        {
            SetupData.MainForm.UpdateCurrentTaskName(Name);
            Thread.Sleep(Thread_Sleep);
            foreach (BaseTask task in _tasks)
            {
                if (!task.DoWork())
                {
                    // The failing subtask's message is passed up; subtasks that already ran are
                    // not undone.
                    Error = task.Error;
                    return false;
                }
            }
            return true;
        }
    }
}
