namespace M2S_I2C
{
    partial class Form1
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Exit = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.Disconnect = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.CoreI2C = new System.Windows.Forms.RadioButton();
            this.MSS = new System.Windows.Forms.RadioButton();
            this.Slave_Address = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.Get_C_S_A = new System.Windows.Forms.Button();
            this.Get_MSS_S_A = new System.Windows.Forms.Button();
            this.Set_C_S_A = new System.Windows.Forms.Button();
            this.Set_MSS_S_A = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.Core_Slave_Address = new System.Windows.Forms.TextBox();
            this.MSS_S_Address = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.Write_Data = new System.Windows.Forms.RichTextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.Write_b = new System.Windows.Forms.Button();
            this.Read_b = new System.Windows.Forms.Button();
            this.Write_Read_b = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.NByteRead = new System.Windows.Forms.TextBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.Character_Count = new System.Windows.Forms.TextBox();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // Exit
            // 
            this.Exit.Location = new System.Drawing.Point(328, 221);
            this.Exit.Name = "Exit";
            this.Exit.Size = new System.Drawing.Size(70, 25);
            this.Exit.TabIndex = 34;
            this.Exit.Text = "Exit";
            this.Exit.UseVisualStyleBackColor = true;
            this.Exit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 261);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(678, 22);
            this.statusStrip1.TabIndex = 76;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Disconnect
            // 
            this.Disconnect.Location = new System.Drawing.Point(19, 221);
            this.Disconnect.Name = "Disconnect";
            this.Disconnect.Size = new System.Drawing.Size(70, 25);
            this.Disconnect.TabIndex = 29;
            this.Disconnect.Text = "Disconnect";
            this.Disconnect.UseVisualStyleBackColor = true;
            this.Disconnect.Click += new System.EventHandler(this.Disconnect_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(408, 214);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(249, 37);
            this.pictureBox2.TabIndex = 105;
            this.pictureBox2.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.CoreI2C);
            this.groupBox2.Controls.Add(this.MSS);
            this.groupBox2.Location = new System.Drawing.Point(19, 128);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(88, 80);
            this.groupBox2.TabIndex = 106;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Master";
            // 
            // CoreI2C
            // 
            this.CoreI2C.AutoSize = true;
            this.CoreI2C.Location = new System.Drawing.Point(14, 40);
            this.CoreI2C.Name = "CoreI2C";
            this.CoreI2C.Size = new System.Drawing.Size(63, 17);
            this.CoreI2C.TabIndex = 116;
            this.CoreI2C.TabStop = true;
            this.CoreI2C.Text = "CoreI2C";
            this.CoreI2C.UseVisualStyleBackColor = true;
            // 
            // MSS
            // 
            this.MSS.AutoSize = true;
            this.MSS.Location = new System.Drawing.Point(14, 19);
            this.MSS.Name = "MSS";
            this.MSS.Size = new System.Drawing.Size(67, 17);
            this.MSS.TabIndex = 115;
            this.MSS.TabStop = true;
            this.MSS.Text = "MSS I2C";
            this.MSS.UseVisualStyleBackColor = true;
            // 
            // Slave_Address
            // 
            this.Slave_Address.Location = new System.Drawing.Point(146, 18);
            this.Slave_Address.MaxLength = 2;
            this.Slave_Address.Name = "Slave_Address";
            this.Slave_Address.Size = new System.Drawing.Size(35, 20);
            this.Slave_Address.TabIndex = 114;
            this.Slave_Address.Text = "21";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Slave Address (Hex)";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.Get_C_S_A);
            this.groupBox3.Controls.Add(this.Get_MSS_S_A);
            this.groupBox3.Controls.Add(this.Set_C_S_A);
            this.groupBox3.Controls.Add(this.Set_MSS_S_A);
            this.groupBox3.Controls.Add(this.button1);
            this.groupBox3.Controls.Add(this.Core_Slave_Address);
            this.groupBox3.Controls.Add(this.MSS_S_Address);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.comboBox3);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Location = new System.Drawing.Point(19, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(296, 114);
            this.groupBox3.TabIndex = 107;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Configurations";
            // 
            // Get_C_S_A
            // 
            this.Get_C_S_A.Location = new System.Drawing.Point(248, 79);
            this.Get_C_S_A.Name = "Get_C_S_A";
            this.Get_C_S_A.Size = new System.Drawing.Size(33, 21);
            this.Get_C_S_A.TabIndex = 115;
            this.Get_C_S_A.Text = "Get";
            this.Get_C_S_A.UseVisualStyleBackColor = true;
            this.Get_C_S_A.Click += new System.EventHandler(this.Get_C_S_A_Click);
            // 
            // Get_MSS_S_A
            // 
            this.Get_MSS_S_A.Location = new System.Drawing.Point(248, 48);
            this.Get_MSS_S_A.Name = "Get_MSS_S_A";
            this.Get_MSS_S_A.Size = new System.Drawing.Size(33, 21);
            this.Get_MSS_S_A.TabIndex = 116;
            this.Get_MSS_S_A.Text = "Get";
            this.Get_MSS_S_A.UseVisualStyleBackColor = true;
            this.Get_MSS_S_A.Click += new System.EventHandler(this.Get_MSS_S_A_Click);
            // 
            // Set_C_S_A
            // 
            this.Set_C_S_A.Location = new System.Drawing.Point(209, 79);
            this.Set_C_S_A.Name = "Set_C_S_A";
            this.Set_C_S_A.Size = new System.Drawing.Size(33, 21);
            this.Set_C_S_A.TabIndex = 109;
            this.Set_C_S_A.Text = "Set";
            this.Set_C_S_A.UseVisualStyleBackColor = true;
            this.Set_C_S_A.Click += new System.EventHandler(this.Set_C_S_A_Click);
            // 
            // Set_MSS_S_A
            // 
            this.Set_MSS_S_A.Location = new System.Drawing.Point(209, 48);
            this.Set_MSS_S_A.Name = "Set_MSS_S_A";
            this.Set_MSS_S_A.Size = new System.Drawing.Size(33, 21);
            this.Set_MSS_S_A.TabIndex = 113;
            this.Set_MSS_S_A.Text = "Set";
            this.Set_MSS_S_A.UseVisualStyleBackColor = true;
            this.Set_MSS_S_A.Click += new System.EventHandler(this.Set_MSS_S_A_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(209, 19);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(72, 21);
            this.button1.TabIndex = 108;
            this.button1.Text = "Set";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // Core_Slave_Address
            // 
            this.Core_Slave_Address.Location = new System.Drawing.Point(170, 80);
            this.Core_Slave_Address.MaxLength = 2;
            this.Core_Slave_Address.Name = "Core_Slave_Address";
            this.Core_Slave_Address.Size = new System.Drawing.Size(31, 20);
            this.Core_Slave_Address.TabIndex = 112;
            this.Core_Slave_Address.Text = "31";
            // 
            // MSS_S_Address
            // 
            this.MSS_S_Address.Location = new System.Drawing.Point(170, 49);
            this.MSS_S_Address.MaxLength = 2;
            this.MSS_S_Address.Name = "MSS_S_Address";
            this.MSS_S_Address.Size = new System.Drawing.Size(31, 20);
            this.MSS_S_Address.TabIndex = 108;
            this.MSS_S_Address.Text = "21";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 83);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(144, 13);
            this.label5.TabIndex = 111;
            this.label5.Text = "CoreI2C Slave Address (Hex)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(148, 13);
            this.label4.TabIndex = 110;
            this.label4.Text = "MSS I2C Slave Address (Hex)";
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Items.AddRange(new object[] {
            "400 kHz",
            "200 kHz",
            "150 kHz",
            "125 kHz",
            "107 kHz",
            "93 kHz",
            "25 kHz"});
            this.comboBox3.Location = new System.Drawing.Point(136, 19);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(65, 21);
            this.comboBox3.TabIndex = 109;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 108;
            this.label3.Text = "Frequency";
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox5.Controls.Add(this.Character_Count);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.button3);
            this.groupBox5.Controls.Add(this.button2);
            this.groupBox5.Controls.Add(this.Write_Data);
            this.groupBox5.Location = new System.Drawing.Point(327, 8);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(333, 200);
            this.groupBox5.TabIndex = 102;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Write Data";
            // 
            // Write_Data
            // 
            this.Write_Data.Location = new System.Drawing.Point(15, 20);
            this.Write_Data.MaxLength = 1024;
            this.Write_Data.Name = "Write_Data";
            this.Write_Data.Size = new System.Drawing.Size(302, 140);
            this.Write_Data.TabIndex = 0;
            this.Write_Data.Text = "";
            this.Write_Data.TextChanged += new System.EventHandler(this.Write_Data_TextChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.Slave_Address);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Location = new System.Drawing.Point(119, 128);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(196, 47);
            this.groupBox4.TabIndex = 115;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Slave";
            // 
            // Write_b
            // 
            this.Write_b.Location = new System.Drawing.Point(96, 221);
            this.Write_b.Name = "Write_b";
            this.Write_b.Size = new System.Drawing.Size(70, 25);
            this.Write_b.TabIndex = 116;
            this.Write_b.Text = "Write";
            this.Write_b.UseVisualStyleBackColor = true;
            this.Write_b.Click += new System.EventHandler(this.Write_b_Click);
            // 
            // Read_b
            // 
            this.Read_b.Location = new System.Drawing.Point(173, 221);
            this.Read_b.Name = "Read_b";
            this.Read_b.Size = new System.Drawing.Size(70, 25);
            this.Read_b.TabIndex = 117;
            this.Read_b.Text = "Read";
            this.Read_b.UseVisualStyleBackColor = true;
            this.Read_b.Click += new System.EventHandler(this.Read_b_Click);
            // 
            // Write_Read_b
            // 
            this.Write_Read_b.Location = new System.Drawing.Point(250, 221);
            this.Write_Read_b.Name = "Write_Read_b";
            this.Write_Read_b.Size = new System.Drawing.Size(70, 25);
            this.Write_Read_b.TabIndex = 118;
            this.Write_Read_b.Text = "Write-read";
            this.Write_Read_b.UseVisualStyleBackColor = true;
            this.Write_Read_b.Click += new System.EventHandler(this.Write_Read_b_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(125, 187);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 13);
            this.label1.TabIndex = 119;
            this.label1.Text = "No. of Bytes to Read (Deci)";
            // 
            // NByteRead
            // 
            this.NByteRead.Location = new System.Drawing.Point(265, 184);
            this.NByteRead.MaxLength = 4;
            this.NByteRead.Name = "NByteRead";
            this.NByteRead.Size = new System.Drawing.Size(35, 20);
            this.NByteRead.TabIndex = 120;
            this.NByteRead.Text = "64";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(15, 169);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(55, 22);
            this.button2.TabIndex = 121;
            this.button2.Text = "Clear";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(84, 169);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(55, 22);
            this.button3.TabIndex = 122;
            this.button3.Text = "Save";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(144, 174);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(115, 13);
            this.label6.TabIndex = 123;
            this.label6.Text = "Character Count (Deci)";
            // 
            // Character_Count
            // 
            this.Character_Count.Location = new System.Drawing.Point(267, 171);
            this.Character_Count.MaxLength = 4;
            this.Character_Count.Name = "Character_Count";
            this.Character_Count.ReadOnly = true;
            this.Character_Count.Size = new System.Drawing.Size(50, 20);
            this.Character_Count.TabIndex = 121;
            this.Character_Count.Text = "0";
            this.Character_Count.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(678, 283);
            this.Controls.Add(this.NByteRead);
            this.Controls.Add(this.Write_Read_b);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Read_b);
            this.Controls.Add(this.Write_b);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.Disconnect);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.Exit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "I2C Multiple Masters and Multiple Slaves";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button Exit;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Button Disconnect;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox Core_Slave_Address;
        private System.Windows.Forms.TextBox MSS_S_Address;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button Set_C_S_A;
        private System.Windows.Forms.Button Set_MSS_S_A;
        private System.Windows.Forms.RadioButton CoreI2C;
        private System.Windows.Forms.RadioButton MSS;
        private System.Windows.Forms.TextBox Slave_Address;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RichTextBox Write_Data;
        private System.Windows.Forms.Button Get_C_S_A;
        private System.Windows.Forms.Button Get_MSS_S_A;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button Write_b;
        private System.Windows.Forms.Button Read_b;
        private System.Windows.Forms.Button Write_Read_b;
        private System.Windows.Forms.TextBox NByteRead;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox Character_Count;
        private System.Windows.Forms.Label label6;
    }
}
