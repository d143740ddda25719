using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Sw3_Sync.Tasks;

namespace Sw3_Sync
{
    /// <summary>
    /// Progress window: runs the tasks one after another on a worker thread, showing the current
    /// task's name and the progress; it closes when all are done and shows the error when one fails.
    /// </summary>
    internal class MainForm : Form
    {
        private readonly Label _taskName = new Label { Dock = DockStyle.Top, Height = 30 };
        private readonly ProgressBar _progress = new ProgressBar { Dock = DockStyle.Top };
        private readonly List<BaseTask> _tasks;

        public MainForm(List<BaseTask> tasks)
        {
            _tasks = tasks;
            Text = "Sw3Sync";
            ClientSize = new Size(520, 60);
            Controls.Add(_progress);
            Controls.Add(_taskName);
            _progress.Maximum = Math.Max(1, tasks.Sum(task => task.TaskCount()));
            Shown += (sender, e) => new Thread(Run) { IsBackground = true }.Start();
        }

        private void Run()
        {
            foreach (BaseTask task in _tasks)
            {
                UpdateCurrentTaskName(task.Name);
                if (!task.DoWork())
                {
                    UpdateCurrentTaskName(task.Name + " failed: " + task.Error);
                    return;
                }
            }
            UpdateCurrentTaskName("Done");
            Invoke(new Action(Close));
        }

        public void UpdateCurrentTaskName(string name)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(UpdateCurrentTaskName), name);
                return;
            }
            Console.WriteLine(name);
            _taskName.Text = name;
        }

        public void UpdateProgress()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(UpdateProgress));
                return;
            }
            _progress.Value = Math.Min(_progress.Value + 1, _progress.Maximum);
        }
    }
}
