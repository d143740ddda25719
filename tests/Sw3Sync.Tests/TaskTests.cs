/*
 * Runs the sync setup tasks against a local test server that records every batch it receives,
 * along with that batch's database and parameters. Each test starts a server on its own port and
 * points the static wizard settings at it. Assertions read the recorded batches, and AssertBatches
 * checks that they arrive in order. The tests cover creating the database, the full add-table
 * sequence, replacing only the triggers, removing a table with quotes escaped, and stopping on a
 * failed batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SqlServerStandIn;
using Sw3_Sync;
using Sw3_Sync.DataTools;
using Sw3_Sync.Tasks;
using Xunit;

namespace Sw3Sync.Tests
{
    public class TaskTests : IDisposable
    {
        /// <summary>
        /// Names of the data and sync databases. Each expected batch is prefixed with one of them.
        /// </summary>
        private const string Data = "DB_SOLNOVAN_DATA", Sync = "Sw3Sync";
        private readonly Server _server = new Server();

        public TaskTests()
        {
            new SetupData();
            // WizardData and MainForm are static and shared between tests, so each test overwrites
            // them with its own server, in SQL Server's host,port form, and an empty task list.
            SetupData.WizardData.ServerName = "127.0.0.1," + _server.Port;
            SetupData.WizardData.UserName = "sa";
            SetupData.WizardData.Password = "sa";
            SetupData.MainForm = new MainForm(new List<BaseTask>());
        }

        public void Dispose() => _server.Dispose();

        /// <summary>
        /// With no flags, the table is set up to be added. Either flag selects its own mode and
        /// turns UpdateTable off. Only the name column is checked, and the note column is not.
        /// </summary>
        private static Table Orders(bool remove = false, bool triggers = false)
        {
            Table table = new Table { TableID = "T_ORD", TableName = "Orders", PrimaryKey = "F_ORD_ID", UpdateTable = !remove && !triggers, RemoveTable = remove, UpdateTriggers = triggers };
            table.Fields.Add(new Field { Checked = true, FieldID = "F_ORD_NAME", RealName = "F_ORD_NAME", FieldType = "varchar", SetupField = true });
            table.Fields.Add(new Field { Checked = false, FieldID = "F_ORD_NOTE", RealName = "F_ORD_NOTE", FieldType = "varchar" });
            return table;
        }

        /// <summary>The batches hold the given texts, in this order, each in its database and split at every marker.</summary>
        private List<Batch> AssertBatches(params string[] expected)
        {
            List<Batch> batches = _server.Batches;
            // No batch may still contain the command separator, which shows that every script was
            // split at it before being sent.
            Assert.DoesNotContain(batches, b => b.Text.Contains(SetupData.NewCommandLine));
            int at = 0;
            foreach (string item in expected)
            {
                string database = item.Substring(0, item.IndexOf(' ')), text = item.Substring(item.IndexOf(' ') + 1);
                while (at < batches.Count && !(batches[at].Database == database && batches[at].Text.Contains(text))) at++;
                Assert.True(at < batches.Count, "missing or out of order: " + item);
                // CREATE TRIGGER must begin its batch
                if (text.StartsWith("CREATE TRIGGER")) Assert.StartsWith(text, batches[at].Text.TrimStart());
                at++;
            }
            return batches;
        }

        [Fact]
        public void Program_AddsEverySetupTableAndClosesWhenDone()
        {
            // the server named in 013's App.config, which the test project takes as its own
            using (Server server = new Server(14330))
            {
                // WinForms needs an STA thread. Making it a background thread means a window that
                // never closes cannot keep the test process alive after the 60-second wait.
                Thread window = new Thread(() => typeof(MainForm).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] })) { IsBackground = true };
                window.SetApartmentState(ApartmentState.STA);
                window.Start();
                Assert.True(window.Join(60000), "the window did not close");
                List<Batch> batches = server.Batches;
                Assert.Contains(batches, b => b.Database == "master" && b.Text.Contains("CREATE DATABASE [Sw3Sync]"));
                // Exactly two settings rows are inserted, DBT_CD and then DBT_VISITOR, which ties
                // the insert order to the setup tables.
                Assert.Equal(new object[] { "DBT_CD", "DBT_VISITOR" }, batches.Where(b => b.Text.Contains("INSERT INTO [dbo].[SolnovanSyncSettings]")).Select(b => b.Parameters["@TableID"]));
                Assert.Contains(batches, b => b.Database == Data && b.Text.Contains("[dbo].[tr_sc_dbt_visitor_insert_update]") && b.Text.Contains("[F_VISITOR_ID]"));
            }
        }

        [Fact]
        public void CreateDB_CreatesTheDatabaseThenItsTwoTables()
        {
            Assert.True(new TaskCreateDB().DoWork());
            AssertBatches("master CREATE DATABASE [Sw3Sync]",
                Sync + " CREATE TABLE [dbo].[SolnovanSyncSettings]",
                Sync + " CREATE TABLE [dbo].[SolnovanSyncColumns]");
        }

        [Fact]
        public void AddTable_RunsTheStepsInOrder()
        {
            TaskTable task = new TaskTable(Orders());
            // The add-table task reports 15 steps, covering the cleanup, creation and trigger
            // batches listed below.
            Assert.Equal(15, task.TaskCount());
            Assert.True(task.DoWork(), task.Error);

            List<Batch> batches = AssertBatches(
                Data + " DROP TABLE [dbo].[Orders_tracking]",
                Data + " DROP TRIGGER [tr_sc_orders_delete]",
                Sync + " DROP TABLE [Orders]",
                Sync + " DELETE FROM [SolnovanSyncSettings] WHERE TableID='T_ORD'",
                Sync + " DROP TABLE [dbo].[Orders_tracking]",
                Data + " DROP TABLE [dbo].[Orders_tracking]",
                Sync + " DROP TABLE [dbo].[Orders_tracking]",
                Data + " drop table scope_info",
                Sync + " drop table scope_info",
                Sync + " ALTER TABLE [dbo].[Orders] ADD [SolnovanUpdateDt] datetime",
                Sync + " INSERT INTO [dbo].[SolnovanSyncSettings]",
                Sync + " INSERT INTO [dbo].[SolnovanSyncColumns]",
                Sync + " CREATE TABLE [dbo].[Orders_tracking]",
                Sync + " CREATE UNIQUE INDEX IX_Orders_tracking",
                Sync + " CREATE TRIGGER [dbo].[tr_sc_orders_delete]",
                Sync + " CREATE TRIGGER [dbo].[tr_sc_orders_insert]",
                Sync + " CREATE TRIGGER [dbo].[tr_sc_orders_update]",
                Data + " CREATE TRIGGER [dbo].[tr_sc_orders_delete]",
                Data + " CREATE TRIGGER [dbo].[tr_sc_orders_insert_update]");

            Batch settings = batches.Single(b => b.Text.Contains("INSERT INTO [dbo].[SolnovanSyncSettings]"));
            Assert.Equal("T_ORD", settings.Parameters["@TableID"]);
            Assert.Equal("Orders", settings.Parameters["@TableName"]);
            // Single proves that the unchecked note column gets no column row. The name column is
            // saved with its type and with IsSetup set to true.
            Batch column = batches.Single(b => b.Text.Contains("INSERT INTO [dbo].[SolnovanSyncColumns]"));
            Assert.Equal("F_ORD_NAME", column.Parameters["@ColumnName"]);
            Assert.Equal(true, column.Parameters["@IsSetup"]);
            Assert.Equal("varchar", column.Parameters["@ColumnType"]);
        }

        [Fact]
        public void UpdateTriggers_OnlyReplacesTheTriggers()
        {
            Table table = Orders(triggers: true);
            table.Fields.Add(new Field { Checked = true, FieldID = "F_ORD_QTY", RealName = "F_ORD_QTY", FieldType = "int" });
            Assert.True(new TaskTable(table).DoWork());
            List<Batch> batches = AssertBatches(
                Sync + " DROP TRIGGER [tr_sc_orders_delete]",
                Sync + " CREATE TRIGGER [dbo].[tr_sc_orders_delete]",
                Sync + " CREATE TRIGGER [dbo].[tr_sc_orders_insert]",
                Sync + " CREATE TRIGGER [dbo].[tr_sc_orders_update]",
                Data + " CREATE TRIGGER [dbo].[tr_sc_orders_delete]",
                Data + " CREATE TRIGGER [dbo].[tr_sc_orders_insert_update]");
            // Ten batches, all of them about triggers, show that trigger mode touches no tables or
            // settings rows.
            Assert.Equal(10, batches.Count);
            Assert.All(batches, b => Assert.Contains("TRIGGER", b.Text));
            // the int column, which is not copied, leaves no empty block behind
            Assert.DoesNotMatch(@"\bBEGIN\s+END\b", batches.Last().Text);
        }

        [Fact]
        public void RemoveTable_DropsTriggersThenTablesAndRows()
        {
            Table table = Orders(remove: true);
            // The apostrophe in the id must come out doubled inside the quoted DELETE literals.
            table.TableID = "T'ORD";
            Assert.True(new TaskTable(table).DoWork());
            List<Batch> batches = AssertBatches(
                Data + " DROP TRIGGER [tr_sc_orders_delete]",
                Data + " DROP TRIGGER [tr_sc_orders_insert_update]",
                Sync + " DROP TABLE [Orders]",
                Sync + " DROP TABLE [Orders_tracking]",
                Sync + " DELETE FROM [SolnovanSyncColumns] WHERE TableID='T''ORD'",
                Sync + " DELETE FROM [SolnovanSyncSettings] WHERE TableID='T''ORD'");
            Assert.Equal(6, batches.Count);
        }

        [Fact]
        public void FailingBatch_StopsTheTaskWithItsError()
        {
            // Every batch containing this text fails with the given message. Earlier batches still
            // succeed.
            _server.FailOn = "CREATE TRIGGER [dbo].[tr_sc_orders_insert]";
            _server.FailMessage = "Cannot find the object \"Orders\".";
            TaskTable task = new TaskTable(Orders(triggers: true));

            Assert.False(task.DoWork());
            Assert.Contains("Cannot find the object \"Orders\".", task.Error);
            // Nothing runs after the failure: no batch reaches the data database and the update
            // trigger is never sent.
            Assert.DoesNotContain(_server.Batches, b => b.Database == Data || b.Text.Contains("tr_sc_orders_update"));

            _server.FailOn = null;
            // Rerunning the same task after the fault is cleared succeeds and resets Error to
            // empty.
            Assert.True(task.DoWork());
            Assert.Equal(string.Empty, task.Error);
        }
    }
}
