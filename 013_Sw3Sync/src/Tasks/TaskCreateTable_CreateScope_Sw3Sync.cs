/*
 * Copies the table's scope from DB_SOLNOVAN_DATA into the Sw3Sync database and then synchronises
 * the two. The scope description is read back from DB_SOLNOVAN_DATA, so CreateScope_Sw3 must have
 * provisioned it first. An existing Sw3Sync scope of the same name is deprovisioned and
 * provisioned again. After the scope is applied, a two-way sync runs between the databases. Any
 * exception leaves its message in Error and makes DoWork return false without reporting progress.
 */
using System;
using System.Linq;
using Sw3_Sync.DataTools;
using System.Threading;
using Microsoft.Synchronization;
using Microsoft.Synchronization.Data.SqlServer;
using Microsoft.Synchronization.Data;
using System.Data.SqlClient;

namespace Sw3_Sync.Tasks
{
    internal class TaskCreateTable_CreateScope_Sw3Sync : BaseTask
    {
        private Table _table;

        public TaskCreateTable_CreateScope_Sw3Sync(Table table)
        {
            Name = string.Format("{0}: creating scope for table {1}", SetupData.Sw3SyncDbName, table.TableName);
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

            string SyncConnectionString_Target = SetupData.WizardData.GetConnectionString(SetupData.Sw3SyncDbName);
            string SyncConnectionString_Soft = SetupData.WizardData.GetConnectionString(SetupData.DB_SOLNOVAN_DATA);
            DbSyncScopeDescription scopeDesc = null;
            SqlSyncScopeProvisioning serverProvision = null;
            string ScopeName = string.Format("{0}_Scope", _table.TableName);
            bool bOK = false;

            using (SqlConnection sConn_DataSoft = new SqlConnection(SyncConnectionString_Soft))
            {
                using (SqlConnection sConn_DataSoft_Sync = new SqlConnection(SyncConnectionString_Target))
                {
                    try
                    {
                        //Define Solnovan Server Tables scope
                        scopeDesc = SqlSyncDescriptionBuilder.GetDescriptionForScope(ScopeName, sConn_DataSoft);
                        // Provisioning targets the Sw3Sync connection while the description came
                        // from DB_SOLNOVAN_DATA, so both databases get the same column set.
                        serverProvision = new SqlSyncScopeProvisioning(sConn_DataSoft_Sync, scopeDesc);

                        if (serverProvision.ScopeExists(ScopeName))
                        {
                            serverProvision = null;
                            sConn_DataSoft_Sync.Close();
                            SqlSyncScopeDeprovisioning deprovisioning = new SqlSyncScopeDeprovisioning(sConn_DataSoft_Sync);
                            deprovisioning.DeprovisionScope(ScopeName);
                            serverProvision = new SqlSyncScopeProvisioning(sConn_DataSoft_Sync, scopeDesc);
                        }
                        // Skip means provisioning creates no base table in Sw3Sync, so the table
                        // named in the scope has to exist there already.
                        serverProvision.SetCreateTableDefault(DbSyncCreationOption.Skip);

                        //Apply the scope
                        serverProvision.Apply();
                        serverProvision = null;
                        scopeDesc = null;
                        // The connections are closed but not disposed, so the providers below can
                        // use the same objects.
                        sConn_DataSoft_Sync.Close();
                        sConn_DataSoft.Close();

                        //Synchronize the tracking tables
                        SyncOrchestrator SyncOrch = new SyncOrchestrator()
                        {
                            LocalProvider = new SqlSyncProvider(ScopeName, sConn_DataSoft_Sync),
                            RemoteProvider = new SqlSyncProvider(ScopeName, sConn_DataSoft),
                            Direction = SyncDirectionOrder.DownloadAndUpload
                        };
                        // Sw3Sync is the local side and DB_SOLNOVAN_DATA the remote side.
                        // DownloadAndUpload first brings remote changes into Sw3Sync and then
                        // sends local changes back.
                        SyncOrch.Synchronize();
                        bOK = true;
                        sConn_DataSoft_Sync.Close();
                        sConn_DataSoft.Close();
                    }
                    catch (Exception ex)
                    {
                        sConn_DataSoft_Sync.Close();
                        sConn_DataSoft.Close();
                        Error = ex.Message;
                    }
                }
            }
            serverProvision = null;
            scopeDesc = null;
            // Progress is reported only after both provisioning and synchronisation succeeded.
            if (bOK)
            {
                SetupData.MainForm.UpdateProgress();
                Thread.Sleep(Thread_Sleep);
            }
            return bOK;
        }
    }
}
