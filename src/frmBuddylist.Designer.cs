namespace asoc
{
    partial class frmBuddylist
    {
        private void InitializeComponent()
        {
            this.lstBuddies = new System.Windows.Forms.ListBox();
            this.cmdAddBuddy = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lstBuddies.Location = new System.Drawing.Point(12, 12);
            this.lstBuddies.Name = "lstBuddies";
            this.lstBuddies.Size = new System.Drawing.Size(156, 225);
            this.lstBuddies.DoubleClick += new System.EventHandler(this.lstBuddies_DoubleClick);
            this.cmdAddBuddy.Location = new System.Drawing.Point(90, 245);
            this.cmdAddBuddy.Name = "cmdAddBuddy";
            this.cmdAddBuddy.Size = new System.Drawing.Size(78, 23);
            this.cmdAddBuddy.Text = "Add Buddy";
            this.cmdAddBuddy.Click += new System.EventHandler(this.cmdAddBuddy_Click);
            this.ClientSize = new System.Drawing.Size(180, 280);
            this.Controls.Add(this.cmdAddBuddy);
            this.Controls.Add(this.lstBuddies);
            this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBuddylist_FormClosed);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox lstBuddies;
        private System.Windows.Forms.Button cmdAddBuddy;
    }
}
