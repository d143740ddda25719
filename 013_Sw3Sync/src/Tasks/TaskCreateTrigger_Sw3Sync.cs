/*
 * Builds and runs T-SQL that installs three AFTER triggers (delete, insert and update) on one
 * table, so that each change to the table's checked columns is recorded in a sync table kept for
 * that table. Each Command_ property builds one script in the same shape: drop the trigger if it
 * exists, a separator line, then CREATE TRIGGER. Each trigger body gathers one row per affected
 * key and checked column into a table variable and copies the last recorded value and dates from
 * the sync table. It then stamps either the sync-tool date or the other-system date with the
 * current time, and MERGEs the rows into the sync table under an operation letter. DoWork runs the
 * three scripts in order against the Sw3Sync database and stops at the first one that fails.
 */
using Sw3_Sync.DataTools;
using System.Text;
using System.Threading;

namespace Sw3_Sync.Tasks {
    internal class TaskCreateTrigger_Sw3Sync : BaseTask {
        /// <summary>
        /// Source of the table name, primary key and field list used by all three scripts; it is
        /// set once in the constructor and only read afterwards.
        /// </summary>
        private Table _table;

        /// <summary>
        /// The Name built here is the text DoWork shows on the main form while this task runs.
        /// </summary>
        public TaskCreateTrigger_Sw3Sync(Table table) {
            Name = SetupData.Sw3SyncDbName + ": creating triggers for table " + table.TableName;
            _table = table;
        }

        /// <summary>
        /// The three scripts count as one progress step, which matches the single UpdateProgress
        /// call that DoWork makes after all three succeed.
        /// </summary>
        public override int TaskCount() {
            // We executing 1 command
            return 1;
        }

        /// <summary>
        /// Builds the delete trigger script. A deleted row has no new value, so only OldValue is
        /// filled, and it comes from the sync table rather than from the deleted row.
        /// </summary>
        private string Command_4Delete {
            get {
                string triggerName = SetupData.TriggerDeleteName(_table.TableName);
                string globalTempTableName = SetupData.GlobalDeleteTempTable(_table.TableName);
                string syncTableName = SetupData.SyncTableName(_table.TableName);

                StringBuilder sb = new StringBuilder();
                // OBJECT_ID with type N'TR' matches only a trigger, so an existing trigger of that
                // name is dropped first and the task can run again on a table that already has its
                // triggers.
                sb.AppendLine(string.Format("IF OBJECT_ID (N'{0}', N'TR') IS NOT NULL", triggerName));
                sb.AppendLine("BEGIN");
                sb.AppendLine(string.Format("	DROP TRIGGER [{0}]", triggerName));
                sb.AppendLine("END");

                // In SQL Server, CREATE TRIGGER must be the first statement in its batch, so the
                // drop and the create are split by this separator line.
                sb.AppendLine(SetupData.NewCommandLine);

                sb.AppendLine(string.Format("CREATE TRIGGER [dbo].[{0}] ON [dbo].[{1}]", triggerName, _table.TableName));
                sb.AppendLine("AFTER delete AS");

                sb.AppendLine("BEGIN");
                // It's for unexpected cases, when deleting 0 rows
                sb.AppendLine("	IF @@ROWCOUNT = 0");
                sb.AppendLine("		RETURN;");

                sb.AppendLine(string.Empty);

                // Disabling messages
                sb.AppendLine("	SET NOCOUNT ON;");

                sb.AppendLine(string.Empty);

                // ID is bigint, so the primary key values must convert to bigint. IsSolnovan
                // starts at 0 for each row and is set to 1 only by the tempdb check below.
                sb.AppendLine("	DECLARE @temp_table TABLE");
                sb.AppendLine("	(");
                sb.AppendLine("		ID bigint,");
                sb.AppendLine("		ColumnName varchar(128),");
                sb.AppendLine("		OldValue varbinary(max),");
                sb.AppendLine("		SolnovanUpdateDt datetime,");
                sb.AppendLine("		OtherSystemUpdateDt datetime,");
                sb.AppendLine("		IsSolnovan bit default 0");
                sb.AppendLine("	);");

                sb.AppendLine(string.Empty);

                // Fields that are not Checked get no rows, so changes to those columns are never
                // written to the sync table.
                foreach (Field field in _table.Fields) {
                    if (!field.Checked)
                        continue;

                    sb.AppendLine("	INSERT INTO @temp_table (ID, ColumnName)");
                    // Each checked field adds one row per deleted row, with the column name stored
                    // as a literal. For example, 3 checked fields and 2 deleted rows give 6 rows
                    // in @temp_table.
                    sb.AppendLine(string.Format("	SELECT d.[{0}], '{1}'", _table.PrimaryKey, field.RealName));
                    sb.AppendLine("	FROM deleted as d");
                    sb.AppendLine(string.Empty);
                }

                // OldValue takes the NewValue last stored for the same ID and column, and both
                // dates are carried over. Pairs with no row in the sync table keep NULL in all
                // three columns.
                sb.AppendLine("	UPDATE A SET A.SolnovanUpdateDt = B.SolnovanUpdateDt, A.OtherSystemUpdateDt = B.OtherSystemUpdateDt, A.OldValue=B.NewValue FROM @temp_table A");
                sb.AppendLine(string.Format("		INNER JOIN {0} B ON B.ID = A.ID AND B.ColumnName = A.ColumnName", syncTableName));

                sb.AppendLine(string.Empty);

                // Determine who it was: solnovan or other
                sb.AppendLine(string.Format("	IF OBJECT_ID('tempdb..[{0}]', N'U') IS NOT NULL", globalTempTableName));
                sb.AppendLine("	BEGIN");
                sb.AppendLine(string.Format("		UPDATE A SET A.IsSolnovan = 1 FROM @temp_table A"));
                // The join uses ID alone, so each column row of a listed key is flagged, whatever
                // its ColumnName.
                sb.AppendLine(string.Format("		INNER JOIN [{0}] B ON B.ID = A.ID", globalTempTableName));
                // A row counts as made by the sync tool only when its key is listed in the global
                // temp table, which is found through tempdb so another session can fill it. If
                // that table does not exist, every deleted row stays IsSolnovan = 0 and is stamped
                // as a change from the other system.
                sb.AppendLine("	END");

                sb.AppendLine(string.Empty);

                // Exactly one of the two dates is set to the current time, chosen by the flag. The
                // other date keeps the value copied from the sync table, or NULL.
                sb.AppendLine("	UPDATE @temp_table SET SolnovanUpdateDt = GETDATE() WHERE IsSolnovan = 1");
                sb.AppendLine("	UPDATE @temp_table SET OtherSystemUpdateDt = GETDATE() WHERE IsSolnovan = 0");

                sb.AppendLine(string.Empty);

                // Remember all changes
                sb.AppendLine(string.Format("	MERGE [{0}] AS target", syncTableName));
                sb.AppendLine("		USING (SELECT ID, ColumnName, OldValue, SolnovanUpdateDt, OtherSystemUpdateDt FROM @temp_table) AS source");
                sb.AppendLine("		ON (target.ID = source.ID AND target.ColumnName = source.ColumnName)");
                sb.AppendLine("	WHEN MATCHED THEN");
                sb.AppendLine("		UPDATE SET");
                // A delete sets NewValue to NULL and keeps the last known value in OldValue.
                sb.AppendLine("			Operation = 'D',");
                sb.AppendLine("			ColumnName = source.ColumnName,");
                sb.AppendLine("			OldValue = source.OldValue,");
                sb.AppendLine("			NewValue = NULL,");
                sb.AppendLine("			SolnovanUpdateDt = source.SolnovanUpdateDt,");
                sb.AppendLine("			OtherSystemUpdateDt = source.OtherSystemUpdateDt");
                // No other matching
                sb.AppendLine("	WHEN NOT MATCHED THEN  ");
                sb.AppendLine("		INSERT (ID, Operation, ColumnName, OldValue, NewValue, SolnovanUpdateDt, OtherSystemUpdateDt)");
                sb.AppendLine("		VALUES (source.ID, 'D', source.ColumnName, source.OldValue, NULL, source.SolnovanUpdateDt, source.OtherSystemUpdateDt);");

                sb.AppendLine("END");

                // The delete script ends with a separator line, while the insert and update
                // scripts end at the trigger's END.
                sb.AppendLine(SetupData.NewCommandLine);

                string command = sb.ToString();
                sb = null;

                return command;
            }
        }

        /// <summary>
        /// Builds the insert trigger script. Unlike the delete trigger, it reads new values from
        /// the table and decides the owner from the inserted rows instead of a tempdb table.
        /// </summary>
        private string Command_4Insert {
            get {
                string triggerName = SetupData.TriggerInsertName(_table.TableName);
                string syncTableName = SetupData.SyncTableName(_table.TableName);

                StringBuilder sb = new StringBuilder();
                sb.AppendLine(string.Format("IF OBJECT_ID (N'{0}', N'TR') IS NOT NULL", triggerName));
                sb.AppendLine("BEGIN");
                sb.AppendLine(string.Format("	DROP TRIGGER [{0}]", triggerName));
                sb.AppendLine("END");

                sb.AppendLine(SetupData.NewCommandLine);

                sb.AppendLine(string.Format("CREATE TRIGGER [dbo].[{0}] ON [dbo].[{1}]", triggerName, _table.TableName));
                sb.AppendLine("AFTER insert AS");

                sb.AppendLine("BEGIN");
                // It's for unexpected cases, when inserting 0 rows
                sb.AppendLine("	if @@ROWCOUNT = 0");
                sb.AppendLine("		return;");

                sb.AppendLine(string.Empty);

                // Disabling messages
                sb.AppendLine("	SET NOCOUNT ON;");

                sb.AppendLine(string.Empty);

                // Holds a SolnovanUpdateDt value read from inserted, used below to decide the
                // owner of the insert.
                sb.AppendLine("	DECLARE @tempDateTime datetime");

                sb.AppendLine(string.Empty);

                sb.AppendLine("	DECLARE @temp_table TABLE");
                sb.AppendLine("	(");
                sb.AppendLine("		ID bigint,");
                sb.AppendLine("		ColumnName varchar(128),");
                sb.AppendLine("		OldValue varbinary(max),");
                sb.AppendLine("		NewValue varbinary(max),");
                sb.AppendLine("		SolnovanUpdateDt datetime,");
                sb.AppendLine("		OtherSystemUpdateDt datetime");
                sb.AppendLine("	);");

                sb.AppendLine(string.Empty);

                foreach (Field field in _table.Fields) {
                    if (!field.Checked)
                        continue;

                    sb.AppendLine(string.Format("	IF UPDATE([{0}])", field.RealName));
                    sb.AppendLine("	BEGIN");
                    sb.AppendLine("		INSERT INTO @temp_table (ID, ColumnName, NewValue)");
                    // The value is read from the table joined back on the primary key and
                    // converted to varbinary(max), so columns of any type fit the single NewValue
                    // column.
                    sb.AppendLine(string.Format("		SELECT i.[{0}], '{1}', CONVERT(varbinary(max), t.[{1}])", _table.PrimaryKey, field.RealName));
                    sb.AppendLine("		FROM inserted as i");
                    sb.AppendLine(string.Format("		INNER JOIN [{0}] as t ON t.[{1}]=i.[{1}]", _table.TableName, _table.PrimaryKey));
                    sb.AppendLine("	END");

                    sb.AppendLine(string.Empty);
                }

                // If the sync table already holds a row for the ID and column, its NewValue
                // becomes OldValue and its dates are carried over. Otherwise these stay NULL.
                sb.AppendLine("	UPDATE A SET A.SolnovanUpdateDt = B.SolnovanUpdateDt, A.OtherSystemUpdateDt = B.OtherSystemUpdateDt, A.OldValue=B.NewValue FROM @temp_table A");
                sb.AppendLine(string.Format("	INNER JOIN {0} B ON B.ID = A.ID AND B.ColumnName = A.ColumnName", syncTableName));

                sb.AppendLine(string.Empty);

                // UPDATE() on an insert is true for each column the statement names, so the owner
                // is read from the value of SolnovanUpdateDt itself: non-null means the sync tool,
                // null means the other system.
                sb.AppendLine("	IF UPDATE (SolnovanUpdateDt)");
                sb.AppendLine("	BEGIN");
                // With several inserted rows the variable takes the SolnovanUpdateDt of just one
                // of them, and that single value decides the owner for every row in @temp_table.
                sb.AppendLine("		SELECT @tempDateTime = SolnovanUpdateDt FROM inserted");
                sb.AppendLine("		IF @tempDateTime IS NOT NULL");
                sb.AppendLine("			UPDATE @temp_table SET SolnovanUpdateDt = GETDATE()");
                sb.AppendLine("		ELSE");
                sb.AppendLine("			UPDATE @temp_table SET OtherSystemUpdateDt = GETDATE()");
                sb.AppendLine("	END");
                // When the insert does not touch SolnovanUpdateDt, each row is stamped as a change
                // from the other system.
                sb.AppendLine("	ELSE");
                sb.AppendLine("	BEGIN");
                sb.AppendLine("		UPDATE @temp_table SET OtherSystemUpdateDt = GETDATE()");
                sb.AppendLine("	END");

                sb.AppendLine(string.Empty);

                // Remember all changes
                sb.AppendLine(string.Format("	MERGE [{0}] AS target", syncTableName));
                sb.AppendLine("		USING (SELECT ID, ColumnName, OldValue, NewValue, SolnovanUpdateDt, OtherSystemUpdateDt FROM @temp_table) AS source");
                sb.AppendLine("		ON (target.ID = source.ID AND target.ColumnName = source.ColumnName)");
                sb.AppendLine("	WHEN MATCHED THEN");
                sb.AppendLine("		UPDATE SET");
                // An existing pair for a reused key is overwritten with operation 'I'. Its
                // OldValue keeps the value last recorded before the insert.
                sb.AppendLine("			Operation = 'I',");
                sb.AppendLine("			ColumnName = source.ColumnName,");
                sb.AppendLine("			OldValue = source.OldValue,");
                sb.AppendLine("			NewValue = source.NewValue,");
                sb.AppendLine("			SolnovanUpdateDt = source.SolnovanUpdateDt,");
                sb.AppendLine("			OtherSystemUpdateDt = source.OtherSystemUpdateDt");
                // No other matching
                sb.AppendLine("	WHEN NOT MATCHED THEN");
                sb.AppendLine("		INSERT (ID, Operation, ColumnName, OldValue, NewValue, SolnovanUpdateDt, OtherSystemUpdateDt)");
                sb.AppendLine("		VALUES (source.ID, 'I', source.ColumnName, source.OldValue, source.NewValue, source.SolnovanUpdateDt, source.OtherSystemUpdateDt);");

                sb.AppendLine("END");

                string command = sb.ToString();
                sb = null;

                return command;
            }
        }

        /// <summary>
        /// Builds the update trigger script. It has the same shape as the insert script, but the
        /// owner is decided only by whether SolnovanUpdateDt is in the SET list.
        /// </summary>
        private string Command_4Update {
            get {
                string triggerName = SetupData.TriggerUpdateName(_table.TableName);
                string syncTableName = SetupData.SyncTableName(_table.TableName);

                StringBuilder sb = new StringBuilder();
                sb.AppendLine(string.Format("IF OBJECT_ID (N'{0}', N'TR') IS NOT NULL", triggerName));
                sb.AppendLine("BEGIN");
                sb.AppendLine(string.Format("	DROP TRIGGER [{0}]", triggerName));
                sb.AppendLine("END");

                sb.AppendLine(SetupData.NewCommandLine);

                sb.AppendLine(string.Format("CREATE TRIGGER [dbo].[{0}] ON [dbo].[{1}]", triggerName, _table.TableName));
                sb.AppendLine("AFTER UPDATE AS");

                sb.AppendLine("BEGIN");
                // It's for unexpected cases, when updating 0 rows
                sb.AppendLine("	if @@ROWCOUNT = 0");
                sb.AppendLine("		return;");

                sb.AppendLine(string.Empty);

                // Disabling messages
                sb.AppendLine("	SET NOCOUNT ON;");

                sb.AppendLine(string.Empty);

                sb.AppendLine("	DECLARE @temp_table TABLE");
                sb.AppendLine("	(");
                sb.AppendLine("		ID bigint,");
                sb.AppendLine("		ColumnName varchar(128),");
                sb.AppendLine("		OldValue varbinary(max),");
                sb.AppendLine("		NewValue varbinary(max),");
                sb.AppendLine("		SolnovanUpdateDt datetime,");
                sb.AppendLine("		OtherSystemUpdateDt datetime");
                sb.AppendLine("	);");

                sb.AppendLine(string.Empty);

                foreach (Field field in _table.Fields) {
                    if (!field.Checked)
                        continue;

                    // In an update trigger, UPDATE(column) is true when the column is in the SET
                    // list, even if its value did not change. Only those checked columns get rows.
                    sb.AppendLine(string.Format("	IF UPDATE([{0}])", field.RealName));
                    sb.AppendLine("	BEGIN");
                    sb.AppendLine("		INSERT INTO @temp_table (ID, ColumnName, NewValue)");
                    // The value after the update is read back from the table by primary key and
                    // stored as varbinary(max) in NewValue.
                    sb.AppendLine(string.Format("		SELECT i.[{0}], '{1}', CONVERT(varbinary(max), t.[{1}])", _table.PrimaryKey, field.RealName));
                    sb.AppendLine("		FROM inserted as i");
                    sb.AppendLine(string.Format("		INNER JOIN [{0}] as t ON t.[{1}]=i.[{1}]", _table.TableName, _table.PrimaryKey));
                    sb.AppendLine("	END");

                    sb.AppendLine(string.Empty);
                }

                // The previous NewValue in the sync table becomes OldValue, so each row holds the
                // before and after pair for one column.
                sb.AppendLine("	UPDATE A SET A.SolnovanUpdateDt = B.SolnovanUpdateDt, A.OtherSystemUpdateDt = B.OtherSystemUpdateDt, A.OldValue=B.NewValue FROM @temp_table A");
                sb.AppendLine(string.Format("	INNER JOIN {0} B ON B.ID = A.ID AND B.ColumnName = A.ColumnName", syncTableName));

                sb.AppendLine(string.Empty);

                // For updates only whether SolnovanUpdateDt was named in the SET list counts, not
                // its value, so a writer that leaves that column out is always recorded as the
                // other system.
                sb.AppendLine("	IF UPDATE (SolnovanUpdateDt)");
                sb.AppendLine("	BEGIN");
                sb.AppendLine("		UPDATE @temp_table SET SolnovanUpdateDt = GETDATE()");
                sb.AppendLine("	END");
                sb.AppendLine("	ELSE");
                sb.AppendLine("	BEGIN");
                sb.AppendLine("		UPDATE @temp_table SET OtherSystemUpdateDt = GETDATE()");
                sb.AppendLine("	END");

                sb.AppendLine(string.Empty);

                // Remember all changes
                sb.AppendLine(string.Format("	MERGE [{0}] AS target", syncTableName));
                sb.AppendLine("		USING (SELECT ID, ColumnName, OldValue, NewValue, SolnovanUpdateDt, OtherSystemUpdateDt FROM @temp_table) AS source");
                sb.AppendLine("		ON (target.ID = source.ID AND target.ColumnName = source.ColumnName)");
                sb.AppendLine("	WHEN MATCHED THEN");
                sb.AppendLine("		UPDATE SET");
                // A matching row is overwritten with operation 'U', whatever operation it recorded
                // before.
                sb.AppendLine("			Operation = 'U',");
                sb.AppendLine("			ColumnName = source.ColumnName,");
                sb.AppendLine("			OldValue = source.OldValue,");
                sb.AppendLine("			NewValue = source.NewValue,");
                sb.AppendLine("			SolnovanUpdateDt = source.SolnovanUpdateDt,");
                sb.AppendLine("			OtherSystemUpdateDt = source.OtherSystemUpdateDt");
                // No other matching
                sb.AppendLine("	WHEN NOT MATCHED THEN");
                sb.AppendLine("		INSERT (ID, Operation, ColumnName, OldValue, NewValue, SolnovanUpdateDt, OtherSystemUpdateDt)");
                sb.AppendLine("		VALUES (source.ID, 'U', source.ColumnName, source.OldValue, source.NewValue, source.SolnovanUpdateDt, source.OtherSystemUpdateDt);");

                sb.AppendLine("END");

                string command = sb.ToString();
                sb = null;

                return command;
            }
        }

        /// <summary>
        /// Runs the delete, insert and update scripts in that order. Each later script runs only if
        /// the previous ExecuteCommand returned true, and the first false result is returned to the
        /// caller.
        /// </summary>
        public override bool DoWork() {
            // Shows the task name on the main form before any database work starts, then pauses
            // for Thread_Sleep.
            SetupData.MainForm.UpdateCurrentTaskName(Name);
            Thread.Sleep(Thread_Sleep);

            // The triggers reference [dbo].[table] without a database name, so they are created in
            // the Sw3Sync database that this connection string points to.
            string connectionString = SetupData.WizardData.GetConnectionString(SetupData.Sw3SyncDbName);
            // If the delete script fails, the insert and update scripts are skipped and the table
            // is left without those two triggers.
            bool result = ExecuteCommand(connectionString, Command_4Delete);

            if (result)
                result = ExecuteCommand(connectionString, Command_4Insert);

            if (result)
                result = ExecuteCommand(connectionString, Command_4Update);

            // Progress advances only when all three triggers were created; a failure leaves the
            // progress bar unchanged.
            if (result) {
                SetupData.MainForm.UpdateProgress();
                Thread.Sleep(Thread_Sleep);
            }

            return result;
        }
    }
}
