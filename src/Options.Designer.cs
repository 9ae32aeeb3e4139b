namespace asoc
{
    partial class Options
    {
        private void InitializeComponent()
        {
            System.Windows.Forms.Label lblServer = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblPort = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.numPort = new System.Windows.Forms.NumericUpDown();
            this.cmdOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
            this.SuspendLayout();
            lblServer.AutoSize = true;
            lblServer.Location = new System.Drawing.Point(12, 15);
            lblServer.Text = "Server:";
            lblPort.AutoSize = true;
            lblPort.Location = new System.Drawing.Point(12, 42);
            lblPort.Text = "Port:";
            this.txtServer.Location = new System.Drawing.Point(60, 12);
            this.txtServer.Size = new System.Drawing.Size(160, 21);
            this.numPort.Location = new System.Drawing.Point(60, 39);
            this.numPort.Maximum = ushort.MaxValue;
            this.numPort.Size = new System.Drawing.Size(70, 21);
            this.numPort.TabIndex = 1;
            this.cmdOK.Location = new System.Drawing.Point(160, 70);
            this.cmdOK.Size = new System.Drawing.Size(60, 23);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            this.AcceptButton = this.cmdOK;
            this.ClientSize = new System.Drawing.Size(232, 104);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.numPort);
            this.Controls.Add(lblPort);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(lblServer);
            this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Text = "Options";
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.NumericUpDown numPort;
        private System.Windows.Forms.Button cmdOK;
    }
}
