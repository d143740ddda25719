namespace RendaVan
{
    partial class UserControl_Activation
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.buttonGetActivationKey = new CustomButton();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxProductKey = new CustomMaskedEditBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonUpdate = new CustomButton();
            this.textBoxActivationKey = new CustomEditBox();
            this.textBoxError = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonGetActivationKey
            // 
            this.buttonGetActivationKey.BackColor = System.Drawing.Color.FromArgb(40, 96, 144);
            this.buttonGetActivationKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGetActivationKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGetActivationKey.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.buttonGetActivationKey.Location = new System.Drawing.Point(700, 54);
            this.buttonGetActivationKey.Margin = new System.Windows.Forms.Padding(4);
            this.buttonGetActivationKey.Name = "buttonGetActivationKey";
            this.buttonGetActivationKey.Size = new System.Drawing.Size(100, 34);
            this.buttonGetActivationKey.TabIndex = 4;
            this.buttonGetActivationKey.Text = "<< Get";
            this.buttonGetActivationKey.UseVisualStyleBackColor = false;
            this.buttonGetActivationKey.Click += new System.EventHandler(this.buttonGetActivationKey_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(4, 58);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(173, 25);
            this.label2.TabIndex = 2;
            this.label2.Text = "Activation key:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxProductKey
            // 
            this.textBoxProductKey.Location = new System.Drawing.Point(187, 27);
            this.textBoxProductKey.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxProductKey.Mask = "AAAAAAAA-AAAAAAAA-AAAAAAAA-AAAAAAAA";
            this.textBoxProductKey.Name = "textBoxProductKey";
            this.textBoxProductKey.Size = new System.Drawing.Size(504, 22);
            this.textBoxProductKey.TabIndex = 1;
            this.textBoxProductKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxProductKey.TextChanged += new System.EventHandler(this.textBoxProductKey_TextChanged);
            this.textBoxProductKey.Enter += new System.EventHandler(this.textBoxProductKey_Enter);
            this.textBoxProductKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxProductKey_KeyPress);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(4, 25);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(173, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "Product key:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.BackColor = System.Drawing.Color.FromArgb(40, 96, 144);
            this.buttonUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpdate.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.buttonUpdate.Location = new System.Drawing.Point(187, 140);
            this.buttonUpdate.Margin = new System.Windows.Forms.Padding(4);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(237, 34);
            this.buttonUpdate.TabIndex = 6;
            this.buttonUpdate.Text = "Update / Get Latest";
            this.buttonUpdate.UseVisualStyleBackColor = false;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // textBoxActivationKey
            // 
            this.textBoxActivationKey.Location = new System.Drawing.Point(187, 60);
            this.textBoxActivationKey.Name = "textBoxActivationKey";
            this.textBoxActivationKey.ReadOnly = true;
            this.textBoxActivationKey.Size = new System.Drawing.Size(504, 22);
            this.textBoxActivationKey.TabIndex = 7;
            this.textBoxActivationKey.TabStop = false;
            this.textBoxActivationKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxError
            // 
            this.textBoxError.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxError.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxError.ForeColor = System.Drawing.Color.Red;
            this.textBoxError.Location = new System.Drawing.Point(187, 88);
            this.textBoxError.Multiline = true;
            this.textBoxError.Name = "textBoxError";
            this.textBoxError.ReadOnly = true;
            this.textBoxError.Size = new System.Drawing.Size(504, 45);
            this.textBoxError.TabIndex = 8;
            this.textBoxError.TabStop = false;
            // 
            // UserControl_Activation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxError);
            this.Controls.Add(this.textBoxActivationKey);
            this.Controls.Add(this.buttonUpdate);
            this.Controls.Add(this.buttonGetActivationKey);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxProductKey);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UserControl_Activation";
            this.Size = new System.Drawing.Size(840, 190);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CustomButton buttonGetActivationKey;
        private System.Windows.Forms.Label label2;
        private CustomMaskedEditBox textBoxProductKey;
        private System.Windows.Forms.Label label1;
        private CustomButton buttonUpdate;
        private CustomEditBox textBoxActivationKey;
        private System.Windows.Forms.TextBox textBoxError;
    }
}
