namespace RendaVan
{
    partial class UserControl_Device
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkBoxDeviceEnabled = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxAccessReader1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxAccessReaderType1 = new RendaVan.CustomComboBox();
            this.labelLane1ReaderType = new System.Windows.Forms.Label();
            this.textBoxOutput1 = new System.Windows.Forms.TextBox();
            this.textBoxEnrolmentReader1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelLane1EnrolmentReaderRef = new System.Windows.Forms.Label();
            this.checkBoxEnrolment1 = new System.Windows.Forms.CheckBox();
            this.checkBoxVerify1 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxAccessReader2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxAccessReaderType2 = new RendaVan.CustomComboBox();
            this.labelLane2AccessReaderType = new System.Windows.Forms.Label();
            this.textBoxOutput2 = new System.Windows.Forms.TextBox();
            this.textBoxEnrolmentReader2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.labelLane2ReaderRef = new System.Windows.Forms.Label();
            this.checkBoxEnrolment2 = new System.Windows.Forms.CheckBox();
            this.checkBoxVerify2 = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.textBoxSerialNumber = new RendaVan.CustomEditBox();
            this.checkBoxOnlyVS100 = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxDeviceEnabled
            // 
            this.checkBoxDeviceEnabled.Location = new System.Drawing.Point(350, 7);
            this.checkBoxDeviceEnabled.Name = "checkBoxDeviceEnabled";
            this.checkBoxDeviceEnabled.Size = new System.Drawing.Size(70, 17);
            this.checkBoxDeviceEnabled.TabIndex = 2;
            this.checkBoxDeviceEnabled.Text = "Enabled";
            this.toolTip1.SetToolTip(this.checkBoxDeviceEnabled, "Enable device on site");
            this.checkBoxDeviceEnabled.UseVisualStyleBackColor = true;
            this.checkBoxDeviceEnabled.CheckedChanged += new System.EventHandler(this.checkBoxDeviceEnabled_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Maroon;
            this.label1.Location = new System.Drawing.Point(10, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Serial No:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxAccessReader1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.comboBoxAccessReaderType1);
            this.groupBox1.Controls.Add(this.labelLane1ReaderType);
            this.groupBox1.Controls.Add(this.textBoxOutput1);
            this.groupBox1.Controls.Add(this.textBoxEnrolmentReader1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.labelLane1EnrolmentReaderRef);
            this.groupBox1.Controls.Add(this.checkBoxEnrolment1);
            this.groupBox1.Controls.Add(this.checkBoxVerify1);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(6, 30);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(281, 152);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "LANE 1";
            // 
            // textBoxAccessReader1
            // 
            this.textBoxAccessReader1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxAccessReader1.Location = new System.Drawing.Point(116, 90);
            this.textBoxAccessReader1.Name = "textBoxAccessReader1";
            this.textBoxAccessReader1.Size = new System.Drawing.Size(92, 22);
            this.textBoxAccessReader1.TabIndex = 7;
            this.textBoxAccessReader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 17);
            this.label2.TabIndex = 6;
            this.label2.Text = "Access reader:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.label2, "Access reader reference");
            // 
            // comboBoxAccessReaderType1
            // 
            this.comboBoxAccessReaderType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAccessReaderType1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxAccessReaderType1.FormattingEnabled = true;
            this.comboBoxAccessReaderType1.Location = new System.Drawing.Point(114, 117);
            this.comboBoxAccessReaderType1.Name = "comboBoxAccessReaderType1";
            this.comboBoxAccessReaderType1.Size = new System.Drawing.Size(161, 24);
            this.comboBoxAccessReaderType1.TabIndex = 9;
            // 
            // labelLane1ReaderType
            // 
            this.labelLane1ReaderType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLane1ReaderType.Location = new System.Drawing.Point(13, 117);
            this.labelLane1ReaderType.Name = "labelLane1ReaderType";
            this.labelLane1ReaderType.Size = new System.Drawing.Size(95, 17);
            this.labelLane1ReaderType.TabIndex = 8;
            this.labelLane1ReaderType.Text = "Reader type:";
            this.labelLane1ReaderType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.labelLane1ReaderType, "Reader type");
            // 
            // textBoxOutput1
            // 
            this.textBoxOutput1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxOutput1.Location = new System.Drawing.Point(152, 60);
            this.textBoxOutput1.Name = "textBoxOutput1";
            this.textBoxOutput1.Size = new System.Drawing.Size(92, 22);
            this.textBoxOutput1.TabIndex = 5;
            this.textBoxOutput1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxEnrolmentReader1
            // 
            this.textBoxEnrolmentReader1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEnrolmentReader1.Location = new System.Drawing.Point(15, 61);
            this.textBoxEnrolmentReader1.Name = "textBoxEnrolmentReader1";
            this.textBoxEnrolmentReader1.Size = new System.Drawing.Size(92, 22);
            this.textBoxEnrolmentReader1.TabIndex = 4;
            this.textBoxEnrolmentReader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(149, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 17);
            this.label3.TabIndex = 3;
            this.label3.Text = "Output ref:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLane1EnrolmentReaderRef
            // 
            this.labelLane1EnrolmentReaderRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLane1EnrolmentReaderRef.Location = new System.Drawing.Point(13, 41);
            this.labelLane1EnrolmentReaderRef.Name = "labelLane1EnrolmentReaderRef";
            this.labelLane1EnrolmentReaderRef.Size = new System.Drawing.Size(95, 17);
            this.labelLane1EnrolmentReaderRef.TabIndex = 2;
            this.labelLane1EnrolmentReaderRef.Text = "Enrol reader:";
            this.labelLane1EnrolmentReaderRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.labelLane1EnrolmentReaderRef, "Enrolment reader reference (NOT biometric reader reference!)");
            // 
            // checkBoxEnrolment1
            // 
            this.checkBoxEnrolment1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEnrolment1.Location = new System.Drawing.Point(152, 17);
            this.checkBoxEnrolment1.Name = "checkBoxEnrolment1";
            this.checkBoxEnrolment1.Size = new System.Drawing.Size(123, 21);
            this.checkBoxEnrolment1.TabIndex = 1;
            this.checkBoxEnrolment1.Text = "Biometric enrolment";
            this.checkBoxEnrolment1.UseVisualStyleBackColor = true;
            // 
            // checkBoxVerify1
            // 
            this.checkBoxVerify1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxVerify1.Location = new System.Drawing.Point(16, 17);
            this.checkBoxVerify1.Name = "checkBoxVerify1";
            this.checkBoxVerify1.Size = new System.Drawing.Size(112, 21);
            this.checkBoxVerify1.TabIndex = 0;
            this.checkBoxVerify1.Text = "Verify visitor";
            this.checkBoxVerify1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxAccessReader2);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.comboBoxAccessReaderType2);
            this.groupBox2.Controls.Add(this.labelLane2AccessReaderType);
            this.groupBox2.Controls.Add(this.textBoxOutput2);
            this.groupBox2.Controls.Add(this.textBoxEnrolmentReader2);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.labelLane2ReaderRef);
            this.groupBox2.Controls.Add(this.checkBoxEnrolment2);
            this.groupBox2.Controls.Add(this.checkBoxVerify2);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(292, 30);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(288, 152);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "LANE 2";
            // 
            // textBoxAccessReader2
            // 
            this.textBoxAccessReader2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxAccessReader2.Location = new System.Drawing.Point(121, 90);
            this.textBoxAccessReader2.Name = "textBoxAccessReader2";
            this.textBoxAccessReader2.Size = new System.Drawing.Size(92, 22);
            this.textBoxAccessReader2.TabIndex = 7;
            this.textBoxAccessReader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(9, 92);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(106, 17);
            this.label5.TabIndex = 6;
            this.label5.Text = "Access reader:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.label5, "Access reader reference");
            // 
            // comboBoxAccessReaderType2
            // 
            this.comboBoxAccessReaderType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAccessReaderType2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxAccessReaderType2.FormattingEnabled = true;
            this.comboBoxAccessReaderType2.Location = new System.Drawing.Point(121, 117);
            this.comboBoxAccessReaderType2.Name = "comboBoxAccessReaderType2";
            this.comboBoxAccessReaderType2.Size = new System.Drawing.Size(161, 24);
            this.comboBoxAccessReaderType2.TabIndex = 9;
            // 
            // labelLane2AccessReaderType
            // 
            this.labelLane2AccessReaderType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLane2AccessReaderType.Location = new System.Drawing.Point(20, 117);
            this.labelLane2AccessReaderType.Name = "labelLane2AccessReaderType";
            this.labelLane2AccessReaderType.Size = new System.Drawing.Size(95, 17);
            this.labelLane2AccessReaderType.TabIndex = 8;
            this.labelLane2AccessReaderType.Text = "Reader type:";
            this.labelLane2AccessReaderType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.labelLane2AccessReaderType, "Reader type");
            // 
            // textBoxOutput2
            // 
            this.textBoxOutput2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxOutput2.Location = new System.Drawing.Point(152, 60);
            this.textBoxOutput2.Name = "textBoxOutput2";
            this.textBoxOutput2.Size = new System.Drawing.Size(92, 22);
            this.textBoxOutput2.TabIndex = 5;
            this.textBoxOutput2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxEnrolmentReader2
            // 
            this.textBoxEnrolmentReader2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEnrolmentReader2.Location = new System.Drawing.Point(15, 61);
            this.textBoxEnrolmentReader2.Name = "textBoxEnrolmentReader2";
            this.textBoxEnrolmentReader2.Size = new System.Drawing.Size(92, 22);
            this.textBoxEnrolmentReader2.TabIndex = 4;
            this.textBoxEnrolmentReader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(149, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 17);
            this.label4.TabIndex = 3;
            this.label4.Text = "Output ref:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLane2ReaderRef
            // 
            this.labelLane2ReaderRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLane2ReaderRef.Location = new System.Drawing.Point(13, 41);
            this.labelLane2ReaderRef.Name = "labelLane2ReaderRef";
            this.labelLane2ReaderRef.Size = new System.Drawing.Size(95, 17);
            this.labelLane2ReaderRef.TabIndex = 2;
            this.labelLane2ReaderRef.Text = "Enrol reader:";
            this.labelLane2ReaderRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.labelLane2ReaderRef, "Enrol reader reference (NOT biometric reader reference!)");
            // 
            // checkBoxEnrolment2
            // 
            this.checkBoxEnrolment2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEnrolment2.Location = new System.Drawing.Point(152, 17);
            this.checkBoxEnrolment2.Name = "checkBoxEnrolment2";
            this.checkBoxEnrolment2.Size = new System.Drawing.Size(124, 21);
            this.checkBoxEnrolment2.TabIndex = 1;
            this.checkBoxEnrolment2.Text = "Biometric enrolment";
            this.checkBoxEnrolment2.UseVisualStyleBackColor = true;
            // 
            // checkBoxVerify2
            // 
            this.checkBoxVerify2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxVerify2.Location = new System.Drawing.Point(16, 17);
            this.checkBoxVerify2.Name = "checkBoxVerify2";
            this.checkBoxVerify2.Size = new System.Drawing.Size(112, 21);
            this.checkBoxVerify2.TabIndex = 0;
            this.checkBoxVerify2.Text = "Verify visitor";
            this.checkBoxVerify2.UseVisualStyleBackColor = true;
            // 
            // textBoxSerialNumber
            // 
            this.textBoxSerialNumber.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSerialNumber.ForeColor = System.Drawing.Color.Maroon;
            this.textBoxSerialNumber.Location = new System.Drawing.Point(112, 6);
            this.textBoxSerialNumber.Name = "textBoxSerialNumber";
            this.textBoxSerialNumber.ReadOnly = true;
            this.textBoxSerialNumber.Size = new System.Drawing.Size(229, 20);
            this.textBoxSerialNumber.TabIndex = 1;
            this.textBoxSerialNumber.TabStop = false;
            // 
            // checkBoxOnlyVS100
            // 
            this.checkBoxOnlyVS100.Location = new System.Drawing.Point(435, 7);
            this.checkBoxOnlyVS100.Name = "checkBoxOnlyVS100";
            this.checkBoxOnlyVS100.Size = new System.Drawing.Size(101, 17);
            this.checkBoxOnlyVS100.TabIndex = 3;
            this.checkBoxOnlyVS100.Text = "VS100 only";
            this.toolTip1.SetToolTip(this.checkBoxOnlyVS100, "Use this device as VS100 only");
            this.checkBoxOnlyVS100.UseVisualStyleBackColor = true;
            // 
            // UserControl_Device
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.checkBoxOnlyVS100);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBoxDeviceEnabled);
            this.Controls.Add(this.textBoxSerialNumber);
            this.Name = "UserControl_Device";
            this.Size = new System.Drawing.Size(588, 185);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CustomEditBox textBoxSerialNumber;
        private System.Windows.Forms.CheckBox checkBoxDeviceEnabled;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxEnrolment1;
        private System.Windows.Forms.CheckBox checkBoxVerify1;
        private System.Windows.Forms.Label labelLane1EnrolmentReaderRef;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxOutput1;
        private System.Windows.Forms.TextBox textBoxEnrolmentReader1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBoxOutput2;
        private System.Windows.Forms.TextBox textBoxEnrolmentReader2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelLane2ReaderRef;
        private System.Windows.Forms.CheckBox checkBoxEnrolment2;
        private System.Windows.Forms.CheckBox checkBoxVerify2;
        private System.Windows.Forms.ToolTip toolTip1;
        private CustomComboBox comboBoxAccessReaderType1;
        private System.Windows.Forms.Label labelLane1ReaderType;
        private CustomComboBox comboBoxAccessReaderType2;
        private System.Windows.Forms.Label labelLane2AccessReaderType;
        private System.Windows.Forms.TextBox textBoxAccessReader1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxAccessReader2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBoxOnlyVS100;

    }
}
