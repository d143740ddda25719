/*
 * Provisions a Sync Framework scope named after the table in DB_SOLNOVAN_DATA, covering the
 * primary key plus every checked field. If a scope of that name already exists, it is
 * deprovisioned and provisioned again from the new description, so the current field selection
 * replaces the old one. Any exception is caught and its message stored in Error. Progress is
 * reported only when the scope was applied.
 */
using System;
using Sw3_Sync.DataTools;
using System.Threading;
using Microsoft.Synchronization.Data.SqlServer;
using Microsoft.Synchronization.Data;
using System.Data.SqlClient;
using System.Collections.ObjectModel;

namespace Sw3_Sync.Tasks
{
    internal class TaskCreateTable_CreateScope_Sw3 : BaseTask
    {
        private Table _table;

        public TaskCreateTable_CreateScope_Sw3(Table table)
        {
            Name = string.Format("{0}: creating scope for table {1}", SetupData.DB_SOLNOVAN_DATA, table.TableName);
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

            string SyncConnectionString_Soft = SetupData.WizardData.GetConnectionString(SetupData.DB_SOLNOVAN_DATA);
            DbSyncScopeDescription scopeDesc = null;
            Collection<string> columns = null;
            DbSyncTableDescription tableDesc = null;
            SqlSyncScopeProvisioning serverProvision = null;
            // For table Orders the scope is Orders_Scope; CreateScope_Sw3Sync builds the same name
            // to look this scope up.
            string ScopeName = string.Format("{0}_Scope", _table.TableName);
            bool bOK = false;

            using (SqlConnection sConn_DataSoft = new SqlConnection(SyncConnectionString_Soft))
            {
                try
                {
                    //Define Solnovan Server Tables scope
                    scopeDesc = new DbSyncScopeDescription(ScopeName);
                    columns = new Collection<string>();
                    // The primary key is added first and always, whether or not it is checked. If
                    // it is also a checked field, it is not added a second time.
                    columns.Add(_table.PrimaryKey);
                    foreach (Field field in _table.Fields)
                    {
                        // Example: with primary key RigID and checked fields rigid and Name, the
                        // list becomes RigID, Name.
                        if (field.Checked && !string.Equals(field.RealName, _table.PrimaryKey, StringComparison.OrdinalIgnoreCase))
                        {
                            columns.Add(field.RealName);
                        }
                    }
                    // Column names and types are read from the live table through the
                    // DB_SOLNOVAN_DATA connection, so the table and every listed column must exist
                    // there.
                    tableDesc = SqlSyncDescriptionBuilder.GetDescriptionForTable(_table.TableName, columns, sConn_DataSoft);
                    scopeDesc.Tables.Add(tableDesc);
                    serverProvision = new SqlSyncScopeProvisioning(sConn_DataSoft, scopeDesc);

                    // An existing scope is removed first so that the new column list replaces the
                    // old one.
                    if (serverProvision.ScopeExists(ScopeName))
                    {
                        serverProvision = null;
                        sConn_DataSoft.Close();
                        SqlSyncScopeDeprovisioning deprovisioning = new SqlSyncScopeDeprovisioning(sConn_DataSoft);
                        deprovisioning.DeprovisionScope(ScopeName);
                        serverProvision = new SqlSyncScopeProvisioning(sConn_DataSoft, scopeDesc);
                    }

                    // CreateOrUseExisting lets provisioning use the base table already in
                    // DB_SOLNOVAN_DATA rather than requiring it to be absent.
                    serverProvision.SetCreateTableDefault(DbSyncCreationOption.CreateOrUseExisting);

                    //Apply the scope
                    serverProvision.Apply();
                    bOK = true;
                }
                catch (Exception ex)
                {
                    sConn_DataSoft.Close();
                    // Only the message is kept; bOK stays false, so DoWork returns false and
                    // reports no progress.
                    Error = ex.Message;
                }
            }
            serverProvision = null;
            tableDesc = null;
            columns = null;
            scopeDesc = null;
            if (bOK)
            {
                SetupData.MainForm.UpdateProgress();
                Thread.Sleep(Thread_Sleep);
            }
            return bOK;
        }
    }
}
