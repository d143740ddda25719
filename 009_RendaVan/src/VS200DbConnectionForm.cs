/*
 * Lets the user enter a VS200 database folder, user name and password, then checks four tables
 * before saving these values to Global.Config.Settings. Init fills the fields from settings and
 * shows a sentinel in place of a stored password. OK copies the inputs into fields, locks the
 * controls and starts a BackgroundWorker. The worker runs CheckTable for Hosts, HostAddress,
 * Visitors and Cloud and logs each step through AppendText. On completion the controls unlock
 * again; the values are saved and the form closes only when no check failed. The form refuses to
 * close while the worker runs.
 */
using System.ComponentModel;
using WelteDor.Database;
using System;
using System.Drawing;
using System.Windows.Forms;
using WelteDor;
using System.Threading;

namespace RendaVan
{
    public class VS200DbConnectionForm : BaseForm
    {
        /// <summary>
        /// Set on the worker thread and read by the completion handler after the worker has ended.
        /// </summary>
        private bool _bHasErrors;

        private IContainer components;

        private CustomEditBox textBoxDbFolder;

        private Label labelDbFolder;

        private CustomButton buttonDbPath;

        private CustomEditBox textBoxUsername;

        private Label label1;

        private CustomEditBox textBoxPassword;

        private Label label2;

        private CustomButton buttonOK;

        private CustomButton buttonCancel;

        private RichTextBox richTextBoxChecking;

        private BackgroundWorker backgroundWorker1;

        private FolderBrowserDialog folderBrowserDialog1;

        /// <summary>
        /// Shown instead of a stored password. If the box still holds it at OK, the stored password
        /// is kept unchanged.
        /// </summary>
        private string _passwordNotChanged = "!@#@!#$%&^%GGGRRttMs0651";

        /// <summary>
        /// Copies of the inputs, taken on the UI thread at OK, so the worker never reads the
        /// controls.
        /// </summary>
        private string _strVS200_DbPath = string.Empty;

        private string _strVS200_DbUsername = string.Empty;

        private string _strVS200_DbPassword = string.Empty;

        public VS200DbConnectionForm()
        {
            InitializeComponent();
        }

        public void Init()
        {
            textBoxDbFolder.Text = Global.Config.Settings.VS200_DbPath;
            textBoxUsername.Text = Global.Config.Settings.VS200_DbUsername;
            if (!string.IsNullOrWhiteSpace(Global.Config.Settings.VS200_DbPassword))
            {
                textBoxPassword.Text = _passwordNotChanged;
            }
        }

        private void buttonDbPath_Click(object sender, EventArgs e)
        {
            // The folder box is read-only, so this browser is the only way to change the path.
            folderBrowserDialog1.SelectedPath = textBoxDbFolder.Text;
            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                textBoxDbFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Locking the inputs stops edits and a second start while the worker runs;
            // RunWorkerAsync throws if the worker is already busy.
            buttonOK.Enabled = false;
            buttonCancel.Enabled = false;
            EnabledButtonClose = false;
            buttonDbPath.Enabled = false;
            textBoxUsername.ReadOnly = true;
            textBoxPassword.ReadOnly = true;
            _strVS200_DbPath = textBoxDbFolder.Text;
            _strVS200_DbUsername = textBoxUsername.Text;
            _strVS200_DbPassword = textBoxPassword.Text == _passwordNotChanged ? Global.Config.Settings.VS200_DbPassword : textBoxPassword.Text;
            _bHasErrors = false;
            richTextBoxChecking.Text = string.Empty;
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Keeps the form open until the completion handler has restored the controls and decided
        /// whether to save.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (backgroundWorker1.IsBusy)
            {
                e.Cancel = true;
            }
            else
            {
                base.OnClosing(e);
            }
        }

        /// <summary>
        /// Every table is checked, even after a failure, so the log shows all results. On full
        /// success the 2000 ms sleep keeps the log visible before the form closes.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs args)
        {
            _bHasErrors = false;
            if (!CheckTable("Hosts"))
            {
                _bHasErrors = true;
            }
            else
            {
                AppendText("Success", Color.DarkGreen, bBold: false);
            }
            Thread.Sleep(100);
            if (!CheckTable("HostAddress"))
            {
                _bHasErrors = true;
            }
            else
            {
                AppendText("Success", Color.DarkGreen, bBold: false);
            }
            Thread.Sleep(100);
            if (!CheckTable("Visitors"))
            {
                _bHasErrors = true;
            }
            else
            {
                AppendText("Success", Color.DarkGreen, bBold: false);
            }
            if (!CheckTable("Cloud"))
            {
                _bHasErrors = true;
            }
            else
            {
                AppendText("Success", Color.DarkGreen, bBold: false);
            }
            if (!_bHasErrors)
            {
                AppendText("Closing...", Color.DarkGray, bBold: true);
                Thread.Sleep(2000);
            }
        }

        private bool CheckTable(string tableName)
        {
            AppendText(String.Format("Checking table {0}...", tableName), Color.DarkBlue, bBold: true);
            // Create returns null for a name it does not know, and that counts as a failed check.
            var pTable = DbTable.Create(tableName);
            if (pTable is null)
            {
                AppendText(String.Format("Table {0} is unknown", tableName), Color.Red, bBold: false);
                return false;
            }
            pTable.SetDbData(_strVS200_DbPath, _strVS200_DbUsername, _strVS200_DbPassword);
            // The handler is attached only around Check, so that table's messages go into the log;
            // detaching drops the table's reference to this form.
            pTable.OnEventMessage += Table_OnEventMessage;
            bool bSuccess = pTable.Check();
            pTable.OnEventMessage -= Table_OnEventMessage;
            pTable = null;
            return bSuccess;
        }

        void Table_OnEventMessage(string message, bool bError)
        {
            AppendText(message, bError ? Color.Red : Color.DarkGreen, bBold: false);
        }

        private void AppendText(string text, Color color, bool bBold)
        {
            // When called from the worker, it re-runs itself on the UI thread through Invoke,
            // which blocks the worker until the text is added.
            if (InvokeRequired)
            {
                Invoke(new Action<string, Color, bool>(AppendText), new object[]
                {
                    text,
                    color,
                    bBold
                });
                return;
            }
            // Moving the caret to the end makes the color and font apply only to the new line.
            // Afterwards the old color and the control's font are restored, so the next line
            // starts plain.
            richTextBoxChecking.SelectionStart = richTextBoxChecking.TextLength;
            richTextBoxChecking.SelectionLength = 0;
            Color selectionColor = richTextBoxChecking.SelectionColor;
            Font selectionFont = richTextBoxChecking.Font;
            if (bBold)
            {
                richTextBoxChecking.SelectionFont = new Font(richTextBoxChecking.Font, FontStyle.Bold | FontStyle.Italic);
            }
            richTextBoxChecking.SelectionColor = color;
            richTextBoxChecking.AppendText(string.Format("{0}{1}", text, Environment.NewLine));
            richTextBoxChecking.SelectionColor = selectionColor;
            richTextBoxChecking.SelectionFont = selectionFont;
            richTextBoxChecking.SelectionStart = richTextBoxChecking.Text.Length;
            richTextBoxChecking.ScrollToCaret();
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            buttonOK.Enabled = true;
            buttonCancel.Enabled = true;
            EnabledButtonClose = true;
            buttonDbPath.Enabled = true;
            textBoxUsername.ReadOnly = false;
            textBoxPassword.ReadOnly = false;
            // e.Error is set when DoWork threw. The settings are saved and the dialog closes with
            // OK only when nothing threw and no table failed.
            if (!_bHasErrors && e.Error == null)
            {
                Global.Config.Settings.VS200_DbPath = _strVS200_DbPath;
                Global.Config.Settings.VS200_DbUsername = _strVS200_DbUsername;
                Global.Config.Settings.VS200_DbPassword = _strVS200_DbPassword;
                base.DialogResult = DialogResult.OK;
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and wires the click and worker handlers. Because OK is the
        /// AcceptButton, Enter starts the check. Where the OK button carries a DialogResult,
        /// OnClosing refuses the close it causes while the worker runs.
        /// </summary>
        private void InitializeComponent()
        {
            textBoxDbFolder = new CustomEditBox();
            labelDbFolder = new Label();
            buttonDbPath = new CustomButton();
            textBoxUsername = new CustomEditBox();
            label1 = new Label();
            textBoxPassword = new CustomEditBox();
            label2 = new Label();
            buttonOK = new CustomButton();
            buttonCancel = new CustomButton();
            richTextBoxChecking = new RichTextBox();
            backgroundWorker1 = new BackgroundWorker();
            folderBrowserDialog1 = new FolderBrowserDialog();
            SuspendLayout();
            labelTitle.Size = new Size(668, 17);
            labelTitle.Text = "VS200 Db settings";
            textBoxDbFolder.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            textBoxDbFolder.Location = new Point(200, 66);
            textBoxDbFolder.Margin = new Padding(4);
            textBoxDbFolder.Name = "textBoxDbFolder";
            textBoxDbFolder.ReadOnly = true;
            textBoxDbFolder.Size = new Size(528, 22);
            textBoxDbFolder.TabIndex = 1;
            textBoxDbFolder.TabStop = false;
            labelDbFolder.Location = new Point(17, 63);
            labelDbFolder.Margin = new Padding(4, 0, 4, 0);
            labelDbFolder.Name = "labelDbFolder";
            labelDbFolder.Size = new Size(173, 25);
            labelDbFolder.TabIndex = 0;
            labelDbFolder.Text = "VS200 Db folder:";
            labelDbFolder.TextAlign = ContentAlignment.MiddleRight;
            buttonDbPath.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            buttonDbPath.BackColor = Color.FromArgb(40, 96, 144);
            buttonDbPath.FlatStyle = FlatStyle.Flat;
            buttonDbPath.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonDbPath.ForeColor = Color.WhiteSmoke;
            buttonDbPath.Location = new Point(737, 62);
            buttonDbPath.Margin = new Padding(4);
            buttonDbPath.Name = "buttonDbPath";
            buttonDbPath.Size = new Size(63, 34);
            buttonDbPath.TabIndex = 2;
            buttonDbPath.Text = "<<";
            buttonDbPath.UseVisualStyleBackColor = false;
            buttonDbPath.Click += buttonDbPath_Click;
            textBoxUsername.Location = new Point(200, 98);
            textBoxUsername.Margin = new Padding(4);
            textBoxUsername.Name = "textBoxUsername";
            textBoxUsername.Size = new Size(289, 22);
            textBoxUsername.TabIndex = 4;
            label1.Location = new Point(17, 95);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(173, 25);
            label1.TabIndex = 3;
            label1.Text = "User name:";
            label1.TextAlign = ContentAlignment.MiddleRight;
            textBoxPassword.Location = new Point(200, 130);
            textBoxPassword.Margin = new Padding(4);
            textBoxPassword.Name = "textBoxPassword";
            textBoxPassword.PasswordChar = '*';
            textBoxPassword.Size = new Size(289, 22);
            textBoxPassword.TabIndex = 6;
            label2.Location = new Point(17, 127);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(173, 25);
            label2.TabIndex = 5;
            label2.Text = "Password:";
            label2.TextAlign = ContentAlignment.MiddleRight;
            buttonOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            buttonOK.BackColor = Color.FromArgb(40, 96, 144);
            // Mono closes the dialog as soon as the button sets the result, before the check runs; there the
            // completion handler sets it.
            if (Type.GetType("Mono.Runtime") == null) buttonOK.DialogResult = DialogResult.OK;
            buttonOK.FlatStyle = FlatStyle.Flat;
            buttonOK.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonOK.ForeColor = Color.WhiteSmoke;
            buttonOK.Location = new Point(200, 387);
            buttonOK.Margin = new Padding(4);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(111, 34);
            buttonOK.TabIndex = 7;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = false;
            buttonOK.Click += buttonOK_Click;
            buttonCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            buttonCancel.BackColor = Color.FromArgb(40, 96, 144);
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.FlatStyle = FlatStyle.Flat;
            buttonCancel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonCancel.ForeColor = Color.WhiteSmoke;
            buttonCancel.Location = new Point(320, 387);
            buttonCancel.Margin = new Padding(4);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(111, 34);
            buttonCancel.TabIndex = 8;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = false;
            richTextBoxChecking.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            richTextBoxChecking.Location = new Point(20, 168);
            richTextBoxChecking.Name = "richTextBoxChecking";
            richTextBoxChecking.Size = new Size(780, 200);
            richTextBoxChecking.TabIndex = 9;
            richTextBoxChecking.TabStop = false;
            richTextBoxChecking.Text = "";
            richTextBoxChecking.WordWrap = false;
            backgroundWorker1.DoWork += backgroundWorker1_DoWork;
            backgroundWorker1.RunWorkerCompleted += backgroundWorker1_RunWorkerCompleted;
            AcceptButton = buttonOK;
            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(824, 436);
            Controls.Add(richTextBoxChecking);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOK);
            Controls.Add(textBoxPassword);
            Controls.Add(label2);
            Controls.Add(textBoxUsername);
            Controls.Add(label1);
            Controls.Add(buttonDbPath);
            Controls.Add(textBoxDbFolder);
            Controls.Add(labelDbFolder);
            MinimumSize = new Size(824, 436);
            Name = "VS200DbConnectionForm";
            ShowInTaskbar = false;
            Text = "VS200 Db settings";
            Controls.SetChildIndex(labelDbFolder, 0);
            Controls.SetChildIndex(textBoxDbFolder, 0);
            Controls.SetChildIndex(buttonDbPath, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(textBoxUsername, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(textBoxPassword, 0);
            Controls.SetChildIndex(buttonOK, 0);
            Controls.SetChildIndex(buttonCancel, 0);
            Controls.SetChildIndex(richTextBoxChecking, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
