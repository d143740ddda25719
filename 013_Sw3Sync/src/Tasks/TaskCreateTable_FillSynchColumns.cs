using System;
using System.Data.SqlClient;
using System.Threading;
using Sw3_Sync.DataTools;

namespace Sw3_Sync.Tasks
{
    /// <summary>
    /// Adds one row per checked field of the table to the columns table of the sync database.
    /// </summary>
    internal class TaskCreateTable_FillSynchColumns : BaseTask
    {
        private readonly Table _table;

        public TaskCreateTable_FillSynchColumns(Table table)
        {
            Name = string.Format("{0}: filling {1} for table {2}", SetupData.Sw3SyncDbName, SetupData.SolnovanSyncColumnsTableName, table.TableName);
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
                {
                    connection.Open();
                    foreach (Field field in _table.Fields)
                    {
                        if (!field.Checked) continue;
                        using (SqlCommand command = new SqlCommand(string.Format("INSERT INTO [dbo].[{0}] (TableID, ColumnID, TableName, ColumnName, IsSetup, ColumnType) VALUES (@TableID, @ColumnID, @TableName, @ColumnName, @IsSetup, @ColumnType)", SetupData.SolnovanSyncColumnsTableName), connection))
                        {
                            command.Parameters.AddWithValue("@TableID", _table.TableID);
                            command.Parameters.AddWithValue("@ColumnID", field.FieldID);
                            command.Parameters.AddWithValue("@TableName", _table.TableName);
                            command.Parameters.AddWithValue("@ColumnName", field.RealName);
                            command.Parameters.AddWithValue("@IsSetup", field.SetupField);
                            command.Parameters.AddWithValue("@ColumnType", field.FieldType);
                            command.ExecuteNonQuery();
                        }
                    }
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
