/*
 * Turns one table's requested change into subtasks and runs them. The flags are checked in
 * priority order: RemoveTable wins over UpdateTable, which wins over UpdateTriggers, so only one
 * branch is taken. If no flag is set, the list stays empty, TaskCount is 0 and DoWork returns
 * true.
 */
using System.Collections.Generic;
using System.Linq;
using Sw3_Sync.DataTools;
using System.Threading;

namespace Sw3_Sync.Tasks
{
    internal class TaskTable : BaseTask
    {
        private List<BaseTask> _tasks = new List<BaseTask>();

        public TaskTable(Table table)
        {
            // For a removed table Orders the name is "Remove table Orders from exchange process";
            // otherwise it is "Change table Orders".
            Name = string.Format("{0} table {1}{2}", table.RemoveTable ? "Remove" : "Change", table.TableName, table.RemoveTable ? " from exchange process" : "");

            if (table.RemoveTable)
            {
                _tasks.Add(new TaskTableRemove(table));
            }
            else if (table.UpdateTable)
            {
                _tasks.Add(new TaskCreateTable(table));
            }
            else if (table.UpdateTriggers)
            {
                _tasks.Add(new TaskCreateTrigger_Sw3Sync(table));
                _tasks.Add(new TaskCreateTrigger_Sw3(table));
            }
        }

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
            // Cleared first so that an earlier failure's message does not survive a successful
            // run.
            Error = string.Empty;
            foreach (BaseTask task in _tasks)
            {
                if (!task.DoWork())
                {
                    Error = task.Error;
                    return false;
                }
            }
            return true;
        }
    }
}
