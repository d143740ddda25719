using System;
using System.Data.SqlClient;
using System.Threading;
using Sw3_Sync.DataTools;

namespace Sw3_Sync.Tasks
{
    /// <summary>
    /// Adds the table's row to the settings table of the sync database.
    /// </summary>
    internal class TaskCreateTable_FillSynchSettings : BaseTask
    {
        private readonly Table _table;

        public TaskCreateTable_FillSynchSettings(Table table)
        {
            Name = string.Format("{0}: filling {1} for table {2}", SetupData.Sw3SyncDbName, SetupData.SolnovanSyncSettingsTableName, table.TableName);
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
            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                using (SqlCommand command = new SqlCommand(string.Format("INSERT INTO [dbo].[{0}] (TableID, TableName) VALUES (@TableID, @TableName)", SetupData.SolnovanSyncSettingsTableName), connection))
                {
                    command.Parameters.AddWithValue("@TableID", _table.TableID);
                    command.Parameters.AddWithValue("@TableName", _table.TableName);
                    connection.Open();
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                return false;
            }

            SetupData.MainForm.UpdateProgress();
            Thread.Sleep(Thread_Sleep);
            return true;
        }
    }
}
