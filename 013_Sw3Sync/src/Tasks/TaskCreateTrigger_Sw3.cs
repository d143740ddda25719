/*
 * Installs two triggers on a table in the DB_SOLNOVAN_DATA database that copy its changes into the
 * same-named table in the Sw3Sync database. The delete trigger removes the mirror rows whose
 * primary key matches the deleted rows. The insert/update trigger gathers the changed, checked
 * fields for each key. For each key it builds one dynamic statement that updates the mirror row if
 * it exists and inserts it otherwise, then executes it. Both triggers return without doing
 * anything when any of these hold: the Sw3Sync database is missing, its settings table, mirror
 * table or sync table is missing, the table has no settings row, or that row's IsBusy is 1. DoWork
 * installs the delete trigger first and the insert/update trigger only if that succeeded.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Threading;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.SqlServer;
using Sw3_Sync.DataTools;

namespace Sw3_Sync.Tasks
{
	class TaskCreateTrigger_Sw3 : BaseTask
	{
	    private Table _table;

	    public TaskCreateTrigger_Sw3(Table table)
		{
			Name = SetupData.DB_SOLNOVAN_DATA + ": creating triggers for table " + table.TableName;
	        _table = table;
		}

		public override int TaskCount()
		{
			return 1;
		}

        /// <summary>
        /// Each script drops any trigger of the same name before creating it, so reinstalling
        /// replaces the old definition.
        /// </summary>
        private string Command_4Delete
        {
            get
            {
                string triggerName = SetupData.TriggerDeleteName(_table.TableName);
                string tempTableName = SetupData.GlobalDeleteTempTable(_table.TableName);
                string syncTable = SetupData.SyncTableName(_table.TableName);

                StringBuilder sb = new StringBuilder();

                sb.AppendLine(String.Format("IF OBJECT_ID (N'{0}', N'TR') IS NOT NULL", triggerName));
                sb.AppendLine("BEGIN");
                sb.AppendLine(String.Format("\tDROP TRIGGER [{0}]", triggerName));
                sb.AppendLine("END");

                sb.AppendLine(SetupData.NewCommandLine);

                sb.AppendLine(String.Format("CREATE TRIGGER [dbo].[{0}] ON [dbo].[{1}]", triggerName, _table.TableName));
                sb.AppendLine("AFTER delete AS");
                sb.AppendLine("BEGIN");
                // @@ROWCOUNT must be read before any other statement resets it. Here it still
                // reflects the rows touched by the firing DELETE, so a delete that removed nothing
                // ends at once.
                sb.AppendLine("\tIF @@ROWCOUNT = 0");
                sb.AppendLine("\t\tRETURN;");
                sb.AppendLine(String.Empty);
                // When the Sw3Sync database is absent, the trigger leaves and the source delete
                // proceeds with no mirroring.
                sb.AppendLine(String.Format("\tIF DB_ID('{0}') IS NULL", SetupData.Sw3SyncDbName));
                sb.AppendLine("\t\tRETURN;");
                sb.AppendLine(String.Empty);
                sb.AppendLine("\tDECLARE @Busy bit");
                sb.AppendLine(String.Empty);
                sb.AppendLine("\tBEGIN TRY");
                // The db..name form makes OBJECT_ID look in the Sw3Sync database rather than the
                // current one.
                sb.AppendLine(String.Format("\t\tIF OBJECT_ID(N'{0}..{1}', N'U') IS NULL OR", SetupData.Sw3SyncDbName, SetupData.SolnovanSyncSettingsTableName));
                sb.AppendLine(String.Format("\t\t   OBJECT_ID(N'{0}..{1}', N'U') IS NULL OR", SetupData.Sw3SyncDbName, _table.TableName));
                sb.AppendLine(String.Format("\t\t   OBJECT_ID(N'{0}..{1}', N'U') IS NULL", SetupData.Sw3SyncDbName, syncTable));
                sb.AppendLine("\t\t\tRETURN;");
                sb.AppendLine(String.Format("\t\tIF NOT EXISTS (SELECT IsBusy FROM [{0}].[dbo].[{1}] WHERE TableName = '{2}')", SetupData.Sw3SyncDbName, SetupData.SolnovanSyncSettingsTableName, _table.TableName));
                sb.AppendLine("\t\t\tRETURN;");
                // A NULL IsBusy is treated as 0 below, so only an explicit 1 stops the mirroring.
                sb.AppendLine(String.Format("\t\tSELECT @Busy = IsBusy FROM [{0}].[dbo].[{1}] WHERE TableName = '{2}'", SetupData.Sw3SyncDbName, SetupData.SolnovanSyncSettingsTableName, _table.TableName));
                sb.AppendLine("\t\tIF IsNull(@Busy, 0) = 1");
                sb.AppendLine("\t\t\tRETURN;");
                sb.AppendLine("\tEND TRY");
                // Any error raised by the checks makes the trigger return quietly instead of
                // failing the user's delete.
                sb.AppendLine("\tBEGIN CATCH");
                sb.AppendLine("\t\tRETURN;");
                sb.AppendLine("\tEND CATCH");
                sb.AppendLine(String.Empty);
                sb.AppendLine("\tSET NOCOUNT ON;");
                sb.AppendLine("\tSET XACT_ABORT OFF;");
                sb.AppendLine(String.Empty);
                // The temp table is looked up in tempdb and created only when missing, otherwise
                // truncated, so it starts empty in either case. It is truncated again at the end
                // of the trigger.
                sb.AppendLine(String.Format("\tIF OBJECT_ID('tempdb..[{0}]', N'U') IS NULL", tempTableName));
                sb.AppendLine("\tBEGIN");
                sb.AppendLine(String.Format("\t\tEXEC sp_executesql N'CREATE TABLE {0} (ID bigint)'", tempTableName));
                sb.AppendLine("\tEND");
                sb.AppendLine("\tELSE");
                sb.AppendLine("\tBEGIN");
                sb.AppendLine(String.Format("\t\tTRUNCATE TABLE {0}", tempTableName));
                sb.AppendLine("\tEND");
                sb.AppendLine(String.Empty);
                sb.AppendLine(String.Format("\tINSERT INTO {0} (ID)", tempTableName));
                sb.AppendLine(String.Format("\tSELECT [{0}] FROM deleted", _table.PrimaryKey));
                sb.AppendLine(String.Empty);
                // Mirror rows are matched to deleted rows on the primary key. Errors from this
                // delete are caught and not reported.
                sb.AppendLine("\tBEGIN TRY");
                sb.AppendLine(String.Format("\t\tDELETE A FROM [{0}].[dbo].[{1}] A", SetupData.Sw3SyncDbName, _table.TableName));
                sb.AppendLine(String.Format("\t\tINNER JOIN deleted B ON A.[{0}] = B.[{0}]", _table.PrimaryKey));
                sb.AppendLine("\tEND TRY");
                sb.AppendLine("\tBEGIN CATCH");
                sb.AppendLine("\tEND CATCH");
                sb.AppendLine(String.Empty);
                sb.AppendLine(String.Format("\tTRUNCATE TABLE {0}", tempTableName));
                sb.AppendLine("END");

                return sb.ToString();
            }
        }
		
        private string Command_4InsertUpdate
        {
            get
            {
                string triggerName = SetupData.TriggerInsertUpdateName(_table.TableName);
                string tempTableName = SetupData.GlobalDeleteTempTable(_table.TableName);
                // The sync table name is used here only in the existence check that gates the
                // trigger.
                string syncTable = SetupData.SyncTableName(_table.TableName);
                
                StringBuilder sb = new StringBuilder();

                sb.AppendLine(String.Format("IF OBJECT_ID (N'{0}', N'TR') IS NOT NULL", triggerName));
                sb.AppendLine("BEGIN");
                sb.AppendLine(String.Format("\tDROP TRIGGER [{0}]", triggerName));
                sb.AppendLine("END");

                sb.AppendLine(SetupData.NewCommandLine);

                sb.AppendLine(String.Format("CREATE TRIGGER [dbo].[{0}] ON [dbo].[{1}]", triggerName, _table.TableName));
                sb.AppendLine("AFTER insert, update AS");
                sb.AppendLine("BEGIN");
                // This is the same early exit as in the delete trigger. The check must be the
                // first statement so it still sees the count from the firing INSERT or UPDATE.
                sb.AppendLine("\tIF @@ROWCOUNT = 0");
                sb.AppendLine("\t\tRETURN;");
                sb.AppendLine(String.Empty);
                sb.AppendLine(String.Format("\tIF DB_ID('{0}') IS NULL", SetupData.Sw3SyncDbName));
                sb.AppendLine("\t\tRETURN;");
                sb.AppendLine(String.Empty);
                sb.AppendLine("\tDECLARE @Busy bit");
                sb.AppendLine(String.Empty);
                sb.AppendLine("\tBEGIN TRY");
                sb.AppendLine(String.Format("\t\tIF OBJECT_ID(N'{0}..{1}', N'U') IS NULL OR", SetupData.Sw3SyncDbName, SetupData.SolnovanSyncSettingsTableName));
                sb.AppendLine(String.Format("\t\t   OBJECT_ID(N'{0}..{1}', N'U') IS NULL OR", SetupData.Sw3SyncDbName, _table.TableName));
                sb.AppendLine(String.Format("\t\t   OBJECT_ID(N'{0}..{1}', N'U') IS NULL", SetupData.Sw3SyncDbName, syncTable));
                sb.AppendLine("\t\t\tRETURN;");
                sb.AppendLine(String.Format("\t\tIF NOT EXISTS (SELECT IsBusy FROM [{0}].[dbo].[{1}] WHERE TableName = '{2}')", SetupData.Sw3SyncDbName, SetupData.SolnovanSyncSettingsTableName, _table.TableName));
                sb.AppendLine("\t\t\tRETURN;");
                sb.AppendLine(String.Format("\t\tSELECT @Busy = IsBusy FROM [{0}].[dbo].[{1}] WHERE TableName = '{2}'", SetupData.Sw3SyncDbName, SetupData.SolnovanSyncSettingsTableName, _table.TableName));
                sb.AppendLine("\t\tIF IsNull(@Busy, 0) = 1");
                sb.AppendLine("\t\t\tRETURN;");
                sb.AppendLine("\tEND TRY");
                sb.AppendLine("\tBEGIN CATCH");
                sb.AppendLine("\t\tRETURN;");
                sb.AppendLine("\tEND CATCH");
                sb.AppendLine(String.Empty);
                sb.AppendLine("\tSET NOCOUNT ON;");
                sb.AppendLine("\tSET XACT_ABORT OFF;");
                sb.AppendLine(String.Empty);
                // Holds one row per affected record and changed, checked column, with the value
                // cast to varbinary(max) so that every column type fits a single column.
                sb.AppendLine("\tDECLARE @temp_table TABLE");
                sb.AppendLine("\t(");
                sb.AppendLine("\t\tID bigint, ");
                sb.AppendLine("\t\tColumnName varchar(128),");
                sb.AppendLine("\t\tNewValue varbinary(max)");
                sb.AppendLine("\t)");
                sb.AppendLine(String.Empty);

                // Only checked fields get an IF UPDATE block, so unchecked columns are never
                // copied. IF UPDATE is true for every column on an INSERT. On an UPDATE it is true
                // for each column in the SET list, even when the value did not change.
                foreach (Field field in _table.Fields)
                {
                    if (!field.Checked) continue;
                    sb.AppendLine(String.Format("\tIF UPDATE([{0}])", field.RealName));
                    sb.AppendLine("\tBEGIN");
                    sb.AppendLine("\t\tINSERT INTO @temp_table (ID, ColumnName, NewValue)");
                    // The value is read from the source table joined to inserted on the key, and
                    // the column name is stored as a literal. For example, field Price on key 7
                    // gives the row (7, 'Price', Price as varbinary).
                    sb.AppendLine(String.Format("\t\tSELECT i.[{0}], '{1}', CONVERT(varbinary(max), t.[{1}])", _table.PrimaryKey, field.RealName));
                    sb.AppendLine("\t\tFROM inserted as i");
                    sb.AppendLine(String.Format("\t\tINNER JOIN [{0}] as t ON t.[{1}]=i.[{1}]", _table.TableName, _table.PrimaryKey));
                    sb.AppendLine("\tEND");
                    sb.AppendLine(String.Empty);
                }

                sb.AppendLine(String.Empty);
                sb.AppendLine("\tDECLARE @LastID bigint");
                sb.AppendLine("\tDECLARE @SQL varchar(max), @SQL_Exist varchar(512), @SQL_Insert varchar(max), @SQL_Update varchar(max), @SQL_Values varchar(max)");
                sb.AppendLine("\tDECLARE @ColumnName varchar(128), @ID bigint, @NewValue varbinary(max)");
                sb.AppendLine(String.Empty);
                // Ordering by ID keeps all columns of one key together, which the change-of-ID
                // test in the loop depends on.
                sb.AppendLine("\tDECLARE read_cursor CURSOR FORWARD_ONLY FAST_FORWARD READ_ONLY FOR");
                sb.AppendLine("\tSELECT ID, ColumnName, NewValue FROM @temp_table ORDER BY ID, ColumnName;");
                sb.AppendLine(String.Empty);
                sb.AppendLine("\tSET @LastID = NULL;");
                sb.AppendLine("\tSET @SQL_Insert = NULL;");
                sb.AppendLine("\tSET @SQL_Values = NULL;");
                sb.AppendLine("\tSET @SQL_Update = NULL;");
                sb.AppendLine("\tSET @SQL_Exist = NULL;");
                sb.AppendLine(String.Empty);
                sb.AppendLine("\tOPEN read_cursor");
                sb.AppendLine(String.Empty);
                sb.AppendLine("\tFETCH NEXT FROM read_cursor INTO @ID, @ColumnName, @NewValue;");
                sb.AppendLine(String.Empty);
                sb.AppendLine("\tWHILE @@FETCH_STATUS = 0  ");
                sb.AppendLine("\tBEGIN  ");
                // A new ID means the previous key's statement is complete. It is closed and
                // executed before the fragments for the new key are started.
                sb.AppendLine("\t\tIF @LastID IS NULL OR @LastID <> @ID");
                sb.AppendLine("\t\tBEGIN");
                sb.AppendLine("\t\t\tIF @LastID IS NOT NULL ");
                sb.AppendLine("\t\t\tBEGIN ");
                // Each fragment ends with a comma, so one character is removed before closing. For
                // key 7 with NAME='abc' and QTY=5, the code produces "IF EXISTS (...WHERE [key]=7)
                // BEGIN UPDATE ... SET [SolnovanUpdateDt]=GETDATE(), NAME='abc',QTY=5 WHERE
                // [key]=7 END ELSE BEGIN INSERT INTO ... ([key],[SolnovanUpdateDt],NAME,QTY)
                // VALUES (7,GETDATE(),'abc',5) END".
                sb.AppendLine("\t\t\t\tSET @SQL_Values = LEFT(@SQL_Values, LEN(@SQL_Values) - 1) + ')';");
                sb.AppendLine("\t\t\t\tSET @SQL_Insert = LEFT(@SQL_Insert, LEN(@SQL_Insert) - 1) + ') ' + @SQL_Values;");
                sb.AppendLine(String.Format("\t\t\t\tSET @SQL_Update = LEFT(@SQL_Update, LEN(@SQL_Update) - 1) + ' WHERE [{0}]=' + CAST(@LastID as varchar);", _table.PrimaryKey));
                sb.AppendLine("\t\t\t\tSET @SQL = @SQL_Exist + ' ' + @SQL_Update + ' END ELSE ' + @SQL_Insert + ' END';");
                sb.AppendLine(String.Empty);
                sb.AppendLine("\t\t\t\tBEGIN TRY");
                // A failing statement is printed rather than raised, so the remaining keys are
                // still processed.
                sb.AppendLine("\t\t\t\t\tEXEC (@SQL);");
                sb.AppendLine("\t\t\t\tEND TRY");
                sb.AppendLine("\t\t\t\tBEGIN CATCH");
                sb.AppendLine("\t\t\t\t\tPRINT @SQL");
                sb.AppendLine("\t\t\t\tEND CATCH");
                sb.AppendLine("\t\t\tEND");
                sb.AppendLine(String.Empty);

                sb.AppendLine("\t\t\tSET @LastID = @ID");
                sb.AppendLine(String.Empty);
                // The existence test for the mirror row uses the key cast to text, for example
                // "WHERE [key]=7".
                sb.AppendLine(String.Format("\t\t\tSET @SQL_Exist = 'IF EXISTS (SELECT [{0}] FROM [{1}].[dbo].[{2}] WHERE [{0}]=' + CAST(@LastID as varchar) + ')';", _table.PrimaryKey, SetupData.Sw3SyncDbName, _table.TableName));
                // Every mirrored update or insert also stamps SolnovanUpdateDt with the current
                // time.
                sb.AppendLine(String.Format("\t\t\tSET @SQL_Update = 'BEGIN UPDATE [{0}].[dbo].[{1}] SET [SolnovanUpdateDt]=GETDATE(), ';", SetupData.Sw3SyncDbName, _table.TableName));
                sb.AppendLine(String.Format("\t\t\tSET @SQL_Insert = 'BEGIN INSERT INTO [{0}].[dbo].[{1}] ([{2}],[SolnovanUpdateDt],';", SetupData.Sw3SyncDbName, _table.TableName, _table.PrimaryKey));
                // VALUES starts with the key and GETDATE(), matching the first two names in the
                // INSERT column list.
                sb.AppendLine("\t\t\tSET @SQL_Values = 'VALUES (' + CAST(@LastID as varchar) + ',GETDATE(),';");
                sb.AppendLine("\t\tEND");
                sb.AppendLine(String.Empty);

                sb.AppendLine("\t\tBEGIN");
                // The column name is added to the INSERT list before its type is known. For types
                // that write no value, the else branch below removes it again.
                sb.AppendLine("\t\t\tSET @SQL_Insert = @SQL_Insert + @ColumnName + ',';");
                sb.AppendLine(String.Empty);
                // A NULL value is written as NULL whatever the column type. This test comes before
                // the per-field branches, so a NULL never reaches the conversions.
                sb.AppendLine("\t\t\tIF @NewValue IS NULL");
                sb.AppendLine("\t\t\tBEGIN");
                sb.AppendLine("\t\t\t\tSET @SQL_Update = @SQL_Update + @ColumnName + '=NULL,';");
                sb.AppendLine("\t\t\t\tSET @SQL_Values = @SQL_Values + 'NULL,';");
                sb.AppendLine("\t\t\tEND");

                foreach (Field field in _table.Fields)
                {
                    if (!field.Checked) continue;
                    // Compares the upper-cased column name from the cursor with RealName as
                    // written in Field.
                    sb.AppendLine(String.Format("\t\t\tELSE IF (Upper(@ColumnName) = '{0}')", field.RealName));
                    sb.AppendLine("\t\t\tBEGIN");

                    // Types other than varchar, datetime, long and varbinary add nothing to UPDATE
                    // or VALUES, and their column is taken back out of the INSERT column list.
                    if (field.FieldType.Equals("varchar", StringComparison.OrdinalIgnoreCase))
                    {
                        // The bytes are turned back into text and single quotes are doubled, so
                        // O'Brien is written as 'O''Brien'.
                        sb.AppendLine("\t\t\t\tSET @SQL_Update = @SQL_Update + @ColumnName + '=''' + REPLACE(CONVERT(varchar(max), @NewValue), '''', '''''') + ''',';");
                        sb.AppendLine("\t\t\t\tSET @SQL_Values = @SQL_Values + '''' + REPLACE(CONVERT(varchar(max), @NewValue), '''', '''''') + ''',';");
                    }
                    else if (field.FieldType.Equals("datetime", StringComparison.OrdinalIgnoreCase))
                    {
                        // Style 113 renders the date as day, month name, year and time down to
                        // milliseconds, inside quotes.
                        sb.AppendLine("\t\t\t\tSET @SQL_Update = @SQL_Update + @ColumnName + '=''' + CONVERT(varchar, CONVERT(datetime, @NewValue), 113) + ''',';");
                        sb.AppendLine("\t\t\t\tSET @SQL_Values = @SQL_Values + '''' + CONVERT(varchar, CONVERT(datetime, @NewValue), 113) + ''',';");
                    }
                    else if (field.FieldType.Equals("long", StringComparison.OrdinalIgnoreCase))
                    {
                        // The stored bytes are converted to int and written as a bare number with
                        // no quotes.
                        sb.AppendLine("\t\t\t\tSET @SQL_Update = @SQL_Update + @ColumnName + '=' + CAST(CONVERT(int, @NewValue) as varchar) + ',';");
                        sb.AppendLine("\t\t\t\tSET @SQL_Values = @SQL_Values + CAST(CONVERT(int, @NewValue) as varchar) + ',';");
                    }
                    else if (field.FieldType.Equals("varbinary", StringComparison.OrdinalIgnoreCase))
                    {
                        // Style 2 yields hex digits without the 0x prefix, so the prefix is added
                        // to form a binary literal, for example 0x0AFF.
                        sb.AppendLine("\t\t\t\tSET @SQL_Update = @SQL_Update + @ColumnName + '=0x' + CONVERT(varchar(max), @NewValue, 2) + ',';");
                        sb.AppendLine("\t\t\t\tSET @SQL_Values = @SQL_Values + '0x' + CONVERT(varchar(max), @NewValue, 2) + ',';");
                    }
                    else
                    {
                        // Removes the column name and its comma. With ColumnName 'QTY', the list
                        // ending "NAME,QTY," loses four characters and ends at "NAME,".
                        sb.AppendLine("\t\t\t\tSET @SQL_Insert = LEFT(@SQL_Insert, LEN(@SQL_Insert) - LEN(@ColumnName) - 1);");
                    }
                    sb.AppendLine("\t\t\tEND");
                }

                sb.AppendLine("\t\tEND");
                sb.AppendLine(String.Empty);
                // Fetches the next row for the same key, or the first row of the next key.
                sb.AppendLine("\t\tFETCH NEXT FROM read_cursor INTO @ID, @ColumnName, @NewValue;");
                sb.AppendLine("\tEND");

                sb.AppendLine(String.Empty);
                sb.AppendLine("\tCLOSE read_cursor;  ");
                sb.AppendLine("\tDEALLOCATE read_cursor;");
                sb.AppendLine(String.Empty);
                // The last key never sees an ID change, so it is closed and executed here. An
                // empty table variable leaves @LastID NULL, and then nothing runs.
                sb.AppendLine("\tIF @LastID IS NOT NULL ");
                sb.AppendLine("\tBEGIN ");
                sb.AppendLine("\t\tSET @SQL_Values = LEFT(@SQL_Values, LEN(@SQL_Values) - 1) + ')';");
                sb.AppendLine("\t\tSET @SQL_Insert = LEFT(@SQL_Insert, LEN(@SQL_Insert) - 1) + ') ' + @SQL_Values;");
                sb.AppendLine(String.Format("\t\tSET @SQL_Update = LEFT(@SQL_Update, LEN(@SQL_Update) - 1) + ' WHERE [{0}]=' + CAST(@LastID as varchar);", _table.PrimaryKey));
                sb.AppendLine("\t\tSET @SQL = @SQL_Exist + ' ' + @SQL_Update + ' END ELSE ' + @SQL_Insert + ' END';");
                sb.AppendLine(String.Empty);
                sb.AppendLine("\t\tBEGIN TRY");
                sb.AppendLine("\t\t\tEXEC (@SQL);");
                sb.AppendLine("\t\tEND TRY");
                sb.AppendLine("\t\tBEGIN CATCH");
                sb.AppendLine("\t\t\tPRINT @SQL");
                sb.AppendLine("\t\tEND CATCH");
                sb.AppendLine("\tEND");
                
                sb.AppendLine("END");
                string result = sb.ToString();
                sb = null;
                return result;
            }
        }

	    public override bool DoWork()
		{
			SetupData.MainForm.UpdateCurrentTaskName(Name);
			Thread.Sleep(Thread_Sleep);

            string connectionString = SetupData.WizardData.GetConnectionString(SetupData.DB_SOLNOVAN_DATA);
            
            // The && short-circuits: if installing the delete trigger fails, the insert/update
            // trigger is not attempted. The delete trigger stays in place if only the second
            // script fails.
            bool result = ExecuteCommand(connectionString, Command_4Delete) && ExecuteCommand(connectionString, Command_4InsertUpdate);
            
            // Progress is advanced only when both triggers were installed.
            if (result)
			{
				SetupData.MainForm.UpdateProgress();
				Thread.Sleep(Thread_Sleep);
			}
			
			return result;
		}
	}
}
