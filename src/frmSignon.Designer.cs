namespace asoc
{
    partial class frmSignon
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSignon));
            this.editSN = new System.Windows.Forms.TextBox();
            this.editPW = new System.Windows.Forms.TextBox();
            this.imgSignon = new System.Windows.Forms.PictureBox();
            this.lblSN = new System.Windows.Forms.Label();
            this.lblPW = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusSignon = new System.Windows.Forms.ToolStripStatusLabel();
            this.cmdSignon = new System.Windows.Forms.Button();
            this.cmdOptions = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.imgSignon)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // editSN
            // 
            this.editSN.Location = new System.Drawing.Point(32, 154);
            this.editSN.MaxLength = 16;
            this.editSN.Name = "editSN";
            this.editSN.Size = new System.Drawing.Size(116, 21);
            this.editSN.TabIndex = 0;
            // 
            // editPW
            // 
            this.editPW.Location = new System.Drawing.Point(32, 200);
            this.editPW.Name = "editPW";
            this.editPW.Size = new System.Drawing.Size(116, 21);
            this.editPW.TabIndex = 1;
            this.editPW.UseSystemPasswordChar = true;
            // 
            // imgSignon
            // 
            this.imgSignon.Image = global::asoc.Properties.Resources.signon;
            this.imgSignon.Location = new System.Drawing.Point(32, 9);
            this.imgSignon.Name = "imgSignon";
            this.imgSignon.Size = new System.Drawing.Size(116, 103);
            this.imgSignon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgSignon.TabIndex = 2;
            this.imgSignon.TabStop = false;
            // 
            // lblSN
            // 
            this.lblSN.AutoSize = true;
            this.lblSN.Location = new System.Drawing.Point(32, 135);
            this.lblSN.Name = "lblSN";
            this.lblSN.Size = new System.Drawing.Size(69, 13);
            this.lblSN.TabIndex = 3;
            this.lblSN.Text = "Screenname:";
            // 
            // lblPW
            // 
            this.lblPW.AutoSize = true;
            this.lblPW.Location = new System.Drawing.Point(32, 181);
            this.lblPW.Name = "lblPW";
            this.lblPW.Size = new System.Drawing.Size(56, 13);
            this.lblPW.TabIndex = 4;
            this.lblPW.Text = "Password:";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusSignon});
            this.statusStrip1.Location = new System.Drawing.Point(0, 258);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(180, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusSignon
            // 
            this.statusSignon.Name = "statusSignon";
            this.statusSignon.Size = new System.Drawing.Size(70, 17);
            this.statusSignon.Text = "Status: Idle..";
            // 
            // cmdSignon
            // 
            this.cmdSignon.Location = new System.Drawing.Point(90, 226);
            this.cmdSignon.Name = "cmdSignon";
            this.cmdSignon.Size = new System.Drawing.Size(58, 23);
            this.cmdSignon.TabIndex = 2;
            this.cmdSignon.Text = "Signon";
            this.cmdSignon.UseVisualStyleBackColor = true;
            this.cmdSignon.Click += new System.EventHandler(this.cmdSignon_Click);
            // 
            // cmdOptions
            // 
            this.cmdOptions.Location = new System.Drawing.Point(32, 226);
            this.cmdOptions.Name = "cmdOptions";
            this.cmdOptions.Size = new System.Drawing.Size(56, 23);
            this.cmdOptions.TabIndex = 6;
            this.cmdOptions.Text = "Options";
            this.cmdOptions.UseVisualStyleBackColor = true;
            this.cmdOptions.Click += new System.EventHandler(this.cmdOptions_Click);
            // 
            // frmSignon
            // 
            this.AcceptButton = this.cmdSignon;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(180, 280);
            this.Controls.Add(this.cmdOptions);
            this.Controls.Add(this.cmdSignon);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.lblPW);
            this.Controls.Add(this.lblSN);
            this.Controls.Add(this.imgSignon);
            this.Controls.Add(this.editPW);
            this.Controls.Add(this.editSN);
            this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSignon";
            this.Text = "asoc";
            ((System.ComponentModel.ISupportInitialize)(this.imgSignon)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox editSN;
        private System.Windows.Forms.TextBox editPW;
        private System.Windows.Forms.PictureBox imgSignon;
        private System.Windows.Forms.Label lblSN;
        private System.Windows.Forms.Label lblPW;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusSignon;
        private System.Windows.Forms.Button cmdSignon;
        private System.Windows.Forms.Button cmdOptions;
    }
}
