/*
 * Holds the setup state shared by the tasks and the fixed names they build SQL from. The static
 * WizardData, SetupFieldID and MainForm are shared process-wide. The constructor creates the first
 * two only while they are still null, so constructing it again keeps the existing values. MainForm
 * is not set here and must be assigned before the table tasks run, because their DoWork methods
 * report through it. Tasks pass the database names to WizardData.GetConnectionString and use the
 * naming helpers to address triggers, tracking tables and the two bookkeeping tables.
 */
using System;

namespace Sw3_Sync.DataTools
{
    internal class SetupData
    {
        public static WizardData WizardData { get; set; }
        public static SetupFieldID SetupFieldID { get; set; }
        public static MainForm MainForm { get; set; }
        public SetupData()
        {
            if (WizardData == null)
            {
                WizardData = new WizardData();
            }
            if (SetupFieldID == null)
            {
                SetupFieldID = new SetupFieldID();
            }
        }

        public static string Sw3SyncDbName
        {
            get
            {
                return "Sw3Sync";
            }
        }

        public static string DB_SOLNOVAN_DATA
        {
            get
            {
                return "DB_SOLNOVAN_DATA";
            }
        }

        public static string MasterDatabaseName
        {
            get
            {
                return "master";
            }
        }

        public static string Sw3ConfigDatabaseConnectionString
        {
            get
            {
                return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\Seltalor3\Config\Database.mdb;Mode=Share Deny None;";
            }
        }

        public static string UPDATE_DATE_FIELD
        {
            get
            {
                return "SolnovanUpdateDt";
            }
        }

        /// <summary>
        /// Marker text that TaskTableRemove appends between its groups of statements; its value is
        /// the literal word NewCommandLine.
        /// </summary>
        public static string NewCommandLine
        {
            get
            {
                return "NewCommandLine";
            }
        }

        /// <summary>
        /// Trigger names lower-case the table name, so Orders gives tr_sc_orders_delete; the
        /// insert, insert_update and update variants below follow the same pattern.
        /// </summary>
        public static string TriggerDeleteName(string tableName)
        {
            return string.Format("tr_sc_{0}_delete", tableName.ToLower());
        }

        public static string TriggerInsertName(string tableName)
        {
            return string.Format("tr_sc_{0}_insert", tableName.ToLower());
        }

        public static string TriggerInsertUpdateName(string tableName)
        {
            return string.Format("tr_sc_{0}_insert_update", tableName.ToLower());
        }

        public static string TriggerUpdateName(string tableName)
        {
            return string.Format("tr_sc_{0}_update", tableName.ToLower());
        }

        public static string GlobalDeleteTempTable(string tableName)
        {
            // The ## prefix makes this a global temporary table, visible to every session. For
            // example, Orders gives ##Solnovan_orders_delete.
            return string.Format("##Solnovan_{0}_delete", tableName.ToLower());
        }

        /// <summary>
        /// Unlike the trigger names, this keeps the case: Orders gives Orders_tracking.
        /// </summary>
        public static string SyncTableName(string tableName)
        {
            return string.Format("{0}_tracking", tableName);
        }

        public static string SolnovanSyncColumnsTableName
        {
            get { return "SolnovanSyncColumns"; }
        }

        public static string SolnovanSyncSettingsTableName
        {
            get { return "SolnovanSyncSettings"; }
        }
    }
}
