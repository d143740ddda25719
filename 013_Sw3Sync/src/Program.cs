using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using Sw3_Sync.DataTools;
using Sw3_Sync.Tasks;

namespace Sw3_Sync
{
    /// <summary>
    /// Creates the exchange database on the server of the settings, then adds (or with "triggers"
    /// updates the triggers of, or with "remove" removes) each setup table with its setup fields.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            new SetupData();
            SetupData.WizardData.ServerName = ConfigurationManager.AppSettings["Server"];
            SetupData.WizardData.UserName = ConfigurationManager.AppSettings["User"];
            SetupData.WizardData.Password = ConfigurationManager.AppSettings["Password"];
            string mode = args.Length > 0 ? args[0] : string.Empty;

            List<BaseTask> tasks = new List<BaseTask>();
            tasks.Add(new TaskCreateDB());
            foreach (string tableID in SetupData.SetupFieldID.SetupFields.Keys)
            {
                Table table = new Table();
                table.TableID = tableID;
                table.TableName = tableID;
                table.PrimaryKey = string.Format("F{0}_ID", tableID.Substring(tableID.IndexOf('_')));
                table.RemoveTable = mode == "remove";
                table.UpdateTriggers = mode == "triggers";
                table.UpdateTable = mode == string.Empty;
                foreach (string fieldID in SetupData.SetupFieldID.SetupFields[tableID].Keys)
                {
                    table.Fields.Add(new Field { Checked = true, FieldID = fieldID, SetupField = true, RealName = fieldID, FieldType = "varchar" });
                }
                tasks.Add(new TaskTable(table));
            }

            Application.EnableVisualStyles();
            SetupData.MainForm = new MainForm(tasks);
            Application.Run(SetupData.MainForm);
        }
    }
}
