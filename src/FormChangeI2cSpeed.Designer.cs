namespace UnitedUI
{
    partial class FormChangeI2cSpeed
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
            this.nudSpeed = new System.Windows.Forms.NumericUpDown();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpeed)).BeginInit();
            this.SuspendLayout();
            // 
            // nudSpeed
            // 
            this.nudSpeed.Location = new System.Drawing.Point(12, 12);
            this.nudSpeed.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudSpeed.Name = "nudSpeed";
            this.nudSpeed.Size = new System.Drawing.Size(120, 20);
            this.nudSpeed.TabIndex = 0;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(138, 10);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 23);
            this.btnRead.TabIndex = 1;
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(219, 10);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 2;
            this.btnSet.Text = "Set";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // FormChangeI2cSpeed
            // 
            this.ClientSize = new System.Drawing.Size(306, 45);
            this.Controls.Add(this.nudSpeed);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChangeI2cSpeed";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "I2C Speed";
            this.Load += new System.EventHandler(this.FormChangeI2cSpeed_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormChangeI2cSpeed_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.nudSpeed)).EndInit();
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.NumericUpDown nudSpeed;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnSet;
    }
}
