namespace KC804Calibrate
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.colItem = new System.Windows.Forms.ColumnHeader();
            this.colMemo = new System.Windows.Forms.ColumnHeader();
            this.colPin1 = new System.Windows.Forms.ColumnHeader();
            this.colPin2 = new System.Windows.Forms.ColumnHeader();
            this.colRange = new System.Windows.Forms.ColumnHeader();
            this.colLow = new System.Windows.Forms.ColumnHeader();
            this.colHigh = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.colResult = new System.Windows.Forms.ColumnHeader();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.grpNet = new System.Windows.Forms.GroupBox();
            this.lblIP = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.lblMask = new System.Windows.Forms.Label();
            this.txtMask = new System.Windows.Forms.TextBox();
            this.lblGate = new System.Windows.Forms.Label();
            this.txtGate = new System.Windows.Forms.TextBox();
            this.lblMAC = new System.Windows.Forms.Label();
            this.txtMAC = new System.Windows.Forms.TextBox();
            this.chkDHCP = new System.Windows.Forms.CheckBox();
            this.btnChangeNet = new System.Windows.Forms.Button();
            this.grpCal = new System.Windows.Forms.GroupBox();
            this.lblRange = new System.Windows.Forms.Label();
            this.cboRange = new System.Windows.Forms.ComboBox();
            this.lblX = new System.Windows.Forms.Label();
            this.numX = new System.Windows.Forms.NumericUpDown();
            this.lblY = new System.Windows.Forms.Label();
            this.numY = new System.Windows.Forms.NumericUpDown();
            this.lblStd1 = new System.Windows.Forms.Label();
            this.txtStd1 = new System.Windows.Forms.TextBox();
            this.btnSample1 = new System.Windows.Forms.Button();
            this.lblAD1 = new System.Windows.Forms.Label();
            this.lblStd2 = new System.Windows.Forms.Label();
            this.txtStd2 = new System.Windows.Forms.TextBox();
            this.btnSample2 = new System.Windows.Forms.Button();
            this.lblAD2 = new System.Windows.Forms.Label();
            this.btnWrite = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.grpNet.SuspendLayout();
            this.grpCal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(12, 12);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(90, 27);
            this.btnOpen.TabIndex = 0;
            this.btnOpen.Text = "打开配置";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(108, 12);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(90, 27);
            this.btnConnect.TabIndex = 1;
            this.btnConnect.Text = "连接仪器";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(204, 12);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(90, 27);
            this.btnTest.TabIndex = 2;
            this.btnTest.Text = "测试";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colItem,
            this.colMemo,
            this.colPin1,
            this.colPin2,
            this.colRange,
            this.colLow,
            this.colHigh,
            this.colValue,
            this.colResult,
            this.colTime});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(12, 45);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(640, 520);
            this.listView1.TabIndex = 3;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // colItem
            // 
            this.colItem.Text = "项目";
            this.colItem.Width = 100;
            // 
            // colMemo
            // 
            this.colMemo.Text = "备注";
            this.colMemo.Width = 90;
            // 
            // colPin1
            // 
            this.colPin1.Text = "Pin1";
            this.colPin1.Width = 45;
            // 
            // colPin2
            // 
            this.colPin2.Text = "Pin2";
            this.colPin2.Width = 45;
            // 
            // colRange
            // 
            this.colRange.Text = "档位";
            this.colRange.Width = 45;
            // 
            // colLow
            // 
            this.colLow.Text = "下限";
            this.colLow.Width = 60;
            // 
            // colHigh
            // 
            this.colHigh.Text = "上限";
            this.colHigh.Width = 60;
            // 
            // colValue
            // 
            this.colValue.Text = "测量值";
            this.colValue.Width = 80;
            // 
            // colResult
            // 
            this.colResult.Text = "结果";
            this.colResult.Width = 60;
            // 
            // colTime
            // 
            this.colTime.Text = "耗时(ms)";
            this.colTime.Width = 60;
            // 
            // grpNet
            // 
            this.grpNet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpNet.Controls.Add(this.lblIP);
            this.grpNet.Controls.Add(this.txtIP);
            this.grpNet.Controls.Add(this.lblMask);
            this.grpNet.Controls.Add(this.txtMask);
            this.grpNet.Controls.Add(this.lblGate);
            this.grpNet.Controls.Add(this.txtGate);
            this.grpNet.Controls.Add(this.lblMAC);
            this.grpNet.Controls.Add(this.txtMAC);
            this.grpNet.Controls.Add(this.chkDHCP);
            this.grpNet.Controls.Add(this.btnChangeNet);
            this.grpNet.Location = new System.Drawing.Point(664, 45);
            this.grpNet.Name = "grpNet";
            this.grpNet.Size = new System.Drawing.Size(300, 190);
            this.grpNet.TabIndex = 4;
            this.grpNet.TabStop = false;
            this.grpNet.Text = "网络设置";
            // 
            // lblIP
            // 
            this.lblIP.Location = new System.Drawing.Point(10, 25);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(60, 20);
            this.lblIP.Text = "IP地址";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(80, 22);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(200, 21);
            this.txtIP.TabIndex = 0;
            // 
            // lblMask
            // 
            this.lblMask.Location = new System.Drawing.Point(10, 52);
            this.lblMask.Name = "lblMask";
            this.lblMask.Size = new System.Drawing.Size(60, 20);
            this.lblMask.Text = "子网掩码";
            // 
            // txtMask
            // 
            this.txtMask.Location = new System.Drawing.Point(80, 49);
            this.txtMask.Name = "txtMask";
            this.txtMask.Size = new System.Drawing.Size(200, 21);
            this.txtMask.TabIndex = 1;
            // 
            // lblGate
            // 
            this.lblGate.Location = new System.Drawing.Point(10, 79);
            this.lblGate.Name = "lblGate";
            this.lblGate.Size = new System.Drawing.Size(60, 20);
            this.lblGate.Text = "网关";
            // 
            // txtGate
            // 
            this.txtGate.Location = new System.Drawing.Point(80, 76);
            this.txtGate.Name = "txtGate";
            this.txtGate.Size = new System.Drawing.Size(200, 21);
            this.txtGate.TabIndex = 2;
            // 
            // lblMAC
            // 
            this.lblMAC.Location = new System.Drawing.Point(10, 106);
            this.lblMAC.Name = "lblMAC";
            this.lblMAC.Size = new System.Drawing.Size(60, 20);
            this.lblMAC.Text = "MAC";
            // 
            // txtMAC
            // 
            this.txtMAC.Location = new System.Drawing.Point(80, 103);
            this.txtMAC.Name = "txtMAC";
            this.txtMAC.ReadOnly = true;
            this.txtMAC.Size = new System.Drawing.Size(200, 21);
            this.txtMAC.TabIndex = 3;
            // 
            // chkDHCP
            // 
            this.chkDHCP.Location = new System.Drawing.Point(80, 130);
            this.chkDHCP.Name = "chkDHCP";
            this.chkDHCP.Size = new System.Drawing.Size(80, 20);
            this.chkDHCP.TabIndex = 4;
            this.chkDHCP.Text = "DHCP";
            this.chkDHCP.UseVisualStyleBackColor = true;
            // 
            // btnChangeNet
            // 
            this.btnChangeNet.Location = new System.Drawing.Point(80, 155);
            this.btnChangeNet.Name = "btnChangeNet";
            this.btnChangeNet.Size = new System.Drawing.Size(90, 27);
            this.btnChangeNet.TabIndex = 5;
            this.btnChangeNet.Text = "修改网络";
            this.btnChangeNet.UseVisualStyleBackColor = true;
            this.btnChangeNet.Click += new System.EventHandler(this.btnChangeNet_Click);
            // 
            // grpCal
            // 
            this.grpCal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCal.Controls.Add(this.lblRange);
            this.grpCal.Controls.Add(this.cboRange);
            this.grpCal.Controls.Add(this.lblX);
            this.grpCal.Controls.Add(this.numX);
            this.grpCal.Controls.Add(this.lblY);
            this.grpCal.Controls.Add(this.numY);
            this.grpCal.Controls.Add(this.lblStd1);
            this.grpCal.Controls.Add(this.txtStd1);
            this.grpCal.Controls.Add(this.btnSample1);
            this.grpCal.Controls.Add(this.lblAD1);
            this.grpCal.Controls.Add(this.lblStd2);
            this.grpCal.Controls.Add(this.txtStd2);
            this.grpCal.Controls.Add(this.btnSample2);
            this.grpCal.Controls.Add(this.lblAD2);
            this.grpCal.Controls.Add(this.btnWrite);
            this.grpCal.Location = new System.Drawing.Point(664, 245);
            this.grpCal.Name = "grpCal";
            this.grpCal.Size = new System.Drawing.Size(300, 210);
            this.grpCal.TabIndex = 5;
            this.grpCal.TabStop = false;
            this.grpCal.Text = "校准";
            // 
            // lblRange
            // 
            this.lblRange.Location = new System.Drawing.Point(10, 25);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(60, 20);
            this.lblRange.Text = "档位";
            // 
            // cboRange
            // 
            this.cboRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRange.Location = new System.Drawing.Point(80, 22);
            this.cboRange.Name = "cboRange";
            this.cboRange.Size = new System.Drawing.Size(200, 20);
            this.cboRange.TabIndex = 0;
            // 
            // lblX
            // 
            this.lblX.Location = new System.Drawing.Point(10, 54);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(60, 20);
            this.lblX.Text = "通道X";
            // 
            // numX
            // 
            this.numX.Location = new System.Drawing.Point(80, 51);
            this.numX.Maximum = new decimal(new int[] {
            511,
            0,
            0,
            0});
            this.numX.Name = "numX";
            this.numX.Size = new System.Drawing.Size(60, 21);
            this.numX.TabIndex = 1;
            // 
            // lblY
            // 
            this.lblY.Location = new System.Drawing.Point(150, 54);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(50, 20);
            this.lblY.Text = "通道Y";
            // 
            // numY
            // 
            this.numY.Location = new System.Drawing.Point(210, 51);
            this.numY.Maximum = new decimal(new int[] {
            511,
            0,
            0,
            0});
            this.numY.Name = "numY";
            this.numY.Size = new System.Drawing.Size(60, 21);
            this.numY.TabIndex = 2;
            // 
            // lblStd1
            // 
            this.lblStd1.Location = new System.Drawing.Point(10, 86);
            this.lblStd1.Name = "lblStd1";
            this.lblStd1.Size = new System.Drawing.Size(60, 20);
            this.lblStd1.Text = "标准值1";
            // 
            // txtStd1
            // 
            this.txtStd1.Location = new System.Drawing.Point(80, 83);
            this.txtStd1.Name = "txtStd1";
            this.txtStd1.Size = new System.Drawing.Size(90, 21);
            this.txtStd1.TabIndex = 3;
            // 
            // btnSample1
            // 
            this.btnSample1.Location = new System.Drawing.Point(176, 81);
            this.btnSample1.Name = "btnSample1";
            this.btnSample1.Size = new System.Drawing.Size(50, 25);
            this.btnSample1.TabIndex = 4;
            this.btnSample1.Text = "采样";
            this.btnSample1.UseVisualStyleBackColor = true;
            this.btnSample1.Click += new System.EventHandler(this.btnSample_Click);
            // 
            // lblAD1
            // 
            this.lblAD1.Location = new System.Drawing.Point(80, 108);
            this.lblAD1.Name = "lblAD1";
            this.lblAD1.Size = new System.Drawing.Size(200, 18);
            this.lblAD1.Text = "AD:";
            // 
            // lblStd2
            // 
            this.lblStd2.Location = new System.Drawing.Point(10, 134);
            this.lblStd2.Name = "lblStd2";
            this.lblStd2.Size = new System.Drawing.Size(60, 20);
            this.lblStd2.Text = "标准值2";
            // 
            // txtStd2
            // 
            this.txtStd2.Location = new System.Drawing.Point(80, 131);
            this.txtStd2.Name = "txtStd2";
            this.txtStd2.Size = new System.Drawing.Size(90, 21);
            this.txtStd2.TabIndex = 5;
            // 
            // btnSample2
            // 
            this.btnSample2.Location = new System.Drawing.Point(176, 129);
            this.btnSample2.Name = "btnSample2";
            this.btnSample2.Size = new System.Drawing.Size(50, 25);
            this.btnSample2.TabIndex = 6;
            this.btnSample2.Text = "采样";
            this.btnSample2.UseVisualStyleBackColor = true;
            this.btnSample2.Click += new System.EventHandler(this.btnSample_Click);
            // 
            // lblAD2
            // 
            this.lblAD2.Location = new System.Drawing.Point(80, 156);
            this.lblAD2.Name = "lblAD2";
            this.lblAD2.Size = new System.Drawing.Size(200, 18);
            this.lblAD2.Text = "AD:";
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(80, 177);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(90, 27);
            this.btnWrite.TabIndex = 7;
            this.btnWrite.Text = "写入";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 575);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(976, 22);
            this.statusStrip1.TabIndex = 6;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(961, 17);
            this.statusLabel.Spring = true;
            this.statusLabel.Text = "就绪";
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "配置文件(*.ini)|*.ini";
            this.openFileDialog1.Title = "打开配置";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(976, 597);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.grpNet);
            this.Controls.Add(this.grpCal);
            this.Controls.Add(this.statusStrip1);
            this.Name = "Form1";
            this.Text = "KC804校准";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.grpNet.ResumeLayout(false);
            this.grpNet.PerformLayout();
            this.grpCal.ResumeLayout(false);
            this.grpCal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Button btnOpen;
        internal System.Windows.Forms.Button btnConnect;
        internal System.Windows.Forms.Button btnTest;
        internal System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader colItem;
        private System.Windows.Forms.ColumnHeader colMemo;
        private System.Windows.Forms.ColumnHeader colPin1;
        private System.Windows.Forms.ColumnHeader colPin2;
        private System.Windows.Forms.ColumnHeader colRange;
        private System.Windows.Forms.ColumnHeader colLow;
        private System.Windows.Forms.ColumnHeader colHigh;
        private System.Windows.Forms.ColumnHeader colValue;
        private System.Windows.Forms.ColumnHeader colResult;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.GroupBox grpNet;
        private System.Windows.Forms.Label lblIP;
        internal System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Label lblMask;
        internal System.Windows.Forms.TextBox txtMask;
        private System.Windows.Forms.Label lblGate;
        internal System.Windows.Forms.TextBox txtGate;
        private System.Windows.Forms.Label lblMAC;
        internal System.Windows.Forms.TextBox txtMAC;
        internal System.Windows.Forms.CheckBox chkDHCP;
        internal System.Windows.Forms.Button btnChangeNet;
        private System.Windows.Forms.GroupBox grpCal;
        private System.Windows.Forms.Label lblRange;
        internal System.Windows.Forms.ComboBox cboRange;
        private System.Windows.Forms.Label lblX;
        internal System.Windows.Forms.NumericUpDown numX;
        private System.Windows.Forms.Label lblY;
        internal System.Windows.Forms.NumericUpDown numY;
        private System.Windows.Forms.Label lblStd1;
        internal System.Windows.Forms.TextBox txtStd1;
        internal System.Windows.Forms.Button btnSample1;
        internal System.Windows.Forms.Label lblAD1;
        private System.Windows.Forms.Label lblStd2;
        internal System.Windows.Forms.TextBox txtStd2;
        internal System.Windows.Forms.Button btnSample2;
        internal System.Windows.Forms.Label lblAD2;
        internal System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.StatusStrip statusStrip1;
        internal System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
