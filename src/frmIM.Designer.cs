namespace asoc
{
    partial class frmIM
    {
        private void InitializeComponent()
        {
            this.txtHistory = new System.Windows.Forms.TextBox();
            this.txtInput = new System.Windows.Forms.TextBox();
            this.cmdSend = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.txtHistory.Location = new System.Drawing.Point(12, 12);
            this.txtHistory.Multiline = true;
            this.txtHistory.Name = "txtHistory";
            this.txtHistory.ReadOnly = true;
            this.txtHistory.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtHistory.Size = new System.Drawing.Size(296, 160);
            this.txtHistory.TabIndex = 2;
            this.txtInput.Location = new System.Drawing.Point(12, 180);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(228, 21);
            this.txtInput.TabIndex = 0;
            this.cmdSend.Location = new System.Drawing.Point(246, 179);
            this.cmdSend.Name = "cmdSend";
            this.cmdSend.Size = new System.Drawing.Size(62, 23);
            this.cmdSend.TabIndex = 1;
            this.cmdSend.Text = "Send";
            this.cmdSend.Click += new System.EventHandler(this.cmdSend_Click);
            this.AcceptButton = this.cmdSend;
            this.ClientSize = new System.Drawing.Size(320, 212);
            this.Controls.Add(this.cmdSend);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.txtHistory);
            this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Load += new System.EventHandler(this.frmIM_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmIM_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtHistory;
        private System.Windows.Forms.TextBox txtInput;
        private System.Windows.Forms.Button cmdSend;
    }
}
