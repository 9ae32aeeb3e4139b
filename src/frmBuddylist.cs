/*
 * Lists the online buddies of the signed-on user and opens IM windows. Presence and message calls
 * from another thread go through Invoke, which runs them on the UI thread and blocks the caller
 * until done. Add Buddy opens a modal dialog. Closing this form closes the sign-on form it was
 * given.
 */
using System;
using System.Windows.Forms;

namespace asoc
{
    // The buddies that are online. Core's handler thread calls BuddyOnline, BuddyOffline and NewIM.
    public partial class frmBuddylist : Form
    {
        private Core _core;
        private frmSignon _signon;

        public frmBuddylist(Core c, string sn, frmSignon signon)
        {
            _core = c;
            _signon = signon;
            InitializeComponent();
            this.Text = sn;
        }

        public void BuddyOnline(string sn)
        {
            this.Invoke((MethodInvoker)delegate
            {
                // A buddy reported online twice is listed only once.
                if (!lstBuddies.Items.Contains(sn))
                    lstBuddies.Items.Add(sn);
            });
        }

        public void BuddyOffline(string sn)
        {
            // Removing a name that is not listed does nothing.
            this.Invoke((MethodInvoker)delegate { lstBuddies.Items.Remove(sn); });
        }

        public void NewIM(string sn, string msg)
        {
            this.Invoke((MethodInvoker)delegate
            {
                frmIM im = new frmIM(_core, sn);
                im.Show();
                // Show runs Load, which registers the window with Core, and creates the handle
                // that the Invoke inside RecvIM needs.
                im.RecvIM(sn, msg);
            });
        }

        private void cmdAddBuddy_Click(object sender, EventArgs e)
        {
            new frmAddBuddy(_core).ShowDialog(this);
        }

        private void lstBuddies_DoubleClick(object sender, EventArgs e)
        {
            if (lstBuddies.SelectedItem != null)
                new frmIM(_core, (string)lstBuddies.SelectedItem).Show();
        }

        // Closing the hidden sign-on form signs off and exits the program.
        private void frmBuddylist_FormClosed(object sender, FormClosedEventArgs e)
        {
            _signon.Close();
        }
    }
}
