namespace UnitedUI
{
    partial class FormMain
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cboPort = new System.Windows.Forms.ComboBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnI2cSpeed = new System.Windows.Forms.Button();
            this.btnMonInterval = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.chkPreserve = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.dgvReg = new System.Windows.Forms.DataGridView();
            this.colAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cboKind = new System.Windows.Forms.ComboBox();
            this.txtData = new System.Windows.Forms.TextBox();
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.lstLog = new System.Windows.Forms.ListBox();
            this.tmrRecv = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReg)).BeginInit();
            this.SuspendLayout();
            // 
            // cboPort
            // 
            this.cboPort.Location = new System.Drawing.Point(12, 12);
            this.cboPort.Name = "cboPort";
            this.cboPort.Size = new System.Drawing.Size(160, 21);
            this.cboPort.TabIndex = 0;
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(178, 11);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 1;
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnI2cSpeed
            // 
            this.btnI2cSpeed.Location = new System.Drawing.Point(640, 11);
            this.btnI2cSpeed.Name = "btnI2cSpeed";
            this.btnI2cSpeed.Size = new System.Drawing.Size(120, 23);
            this.btnI2cSpeed.TabIndex = 2;
            this.btnI2cSpeed.Text = "I2C Speed";
            this.btnI2cSpeed.Click += new System.EventHandler(this.btnI2cSpeed_Click);
            // 
            // btnMonInterval
            // 
            this.btnMonInterval.Location = new System.Drawing.Point(766, 11);
            this.btnMonInterval.Name = "btnMonInterval";
            this.btnMonInterval.Size = new System.Drawing.Size(120, 23);
            this.btnMonInterval.TabIndex = 3;
            this.btnMonInterval.Text = "Mon Interval";
            this.btnMonInterval.Click += new System.EventHandler(this.btnMonInterval_Click);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(12, 41);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 23);
            this.btnRead.TabIndex = 4;
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(93, 41);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(75, 23);
            this.btnWrite.TabIndex = 5;
            this.btnWrite.Text = "Write";
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // chkPreserve
            // 
            this.chkPreserve.Location = new System.Drawing.Point(178, 43);
            this.chkPreserve.Name = "chkPreserve";
            this.chkPreserve.Size = new System.Drawing.Size(80, 20);
            this.chkPreserve.TabIndex = 6;
            this.chkPreserve.Text = "Preserve";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(264, 41);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(345, 41);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(75, 23);
            this.btnLoad.TabIndex = 8;
            this.btnLoad.Text = "Load";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // dgvReg
            // 
            this.dgvReg.AllowUserToAddRows = false;
            this.dgvReg.AllowUserToDeleteRows = false;
            this.dgvReg.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvReg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAddr,
            this.colValue});
            this.dgvReg.Location = new System.Drawing.Point(12, 70);
            this.dgvReg.Name = "dgvReg";
            this.dgvReg.RowHeadersVisible = false;
            this.dgvReg.Size = new System.Drawing.Size(876, 330);
            this.dgvReg.TabIndex = 9;
            this.dgvReg.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReg_CellValueChanged);
            // 
            // colAddr
            // 
            this.colAddr.HeaderText = "Addr";
            this.colAddr.Name = "colAddr";
            this.colAddr.ReadOnly = true;
            // 
            // colValue
            // 
            this.colValue.HeaderText = "Value";
            this.colValue.Name = "colValue";
            // 
            // cboKind
            // 
            this.cboKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboKind.Location = new System.Drawing.Point(12, 408);
            this.cboKind.Name = "cboKind";
            this.cboKind.Size = new System.Drawing.Size(180, 21);
            this.cboKind.TabIndex = 10;
            // 
            // txtData
            // 
            this.txtData.Location = new System.Drawing.Point(198, 408);
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(300, 20);
            this.txtData.TabIndex = 11;
            // 
            // chkEnable
            // 
            this.chkEnable.Location = new System.Drawing.Point(504, 408);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(70, 20);
            this.chkEnable.TabIndex = 12;
            this.chkEnable.Text = "Enable";
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(580, 407);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 13;
            this.btnSend.Text = "Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // lstLog
            // 
            this.lstLog.HorizontalScrollbar = true;
            this.lstLog.Location = new System.Drawing.Point(12, 438);
            this.lstLog.Name = "lstLog";
            this.lstLog.Size = new System.Drawing.Size(876, 186);
            this.lstLog.TabIndex = 14;
            // 
            // tmrRecv
            // 
            this.tmrRecv.Interval = 50;
            this.tmrRecv.Tick += new System.EventHandler(this.tmrRecv_Tick);
            // 
            // FormMain
            // 
            this.ClientSize = new System.Drawing.Size(900, 636);
            this.Controls.Add(this.cboPort);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnI2cSpeed);
            this.Controls.Add(this.btnMonInterval);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.chkPreserve);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.dgvReg);
            this.Controls.Add(this.cboKind);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.chkEnable);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.lstLog);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cboPort;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnI2cSpeed;
        private System.Windows.Forms.Button btnMonInterval;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.CheckBox chkPreserve;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnLoad;
        internal System.Windows.Forms.DataGridView dgvReg;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAddr;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.ComboBox cboKind;
        private System.Windows.Forms.TextBox txtData;
        private System.Windows.Forms.CheckBox chkEnable;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.ListBox lstLog;
        private System.Windows.Forms.Timer tmrRecv;
    }
}
