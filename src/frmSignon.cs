/*
 * Signs on when the button is clicked. It builds a fresh Core, connects to the server and port
 * from settings, logs in with the typed screenname and password, and sets a profile. It then opens
 * the buddy list, starts the Core's Handle loop on a new thread and hides itself. The form stays
 * alive while hidden, because closing it closes all connections, aborts the handle thread and
 * exits the application.
 */
using System;
using System.Windows.Forms;
using oscar;
using oscar.Protocol;

namespace asoc
{
    public partial class frmSignon : Form
    {
        private Core _core;
        private string _server;
        private ushort _port;

        public frmSignon()
        {
            InitializeComponent();
            
            this.FormClosed += new FormClosedEventHandler(frmSignon_FormClosed);
        }

        private void frmSignon_FormClosed(object sender, FormClosedEventArgs e)
        {
            // _core is still null if the form is closed before any sign-on attempt.
            if (_core != null)
            {
                _core.Oscar.CloseAllConns();
                if (_core.HandleThread != null)
                    _core.HandleThread.Abort();
            }
            Application.Exit();
        }

        private void cmdSignon_Click(object sender, EventArgs e)
        {
            // Each click starts from a new Core, so a failed attempt leaves nothing behind for the
            // next.
            _core = new Core();
            Oscar o = _core.Oscar;
            _server = Properties.Settings.Default.Server;
            _port = Properties.Settings.Default.Port;
            statusSignon.Text = "Status: Signing on..";
            // A null result means the connection failed; connections are closed before returning.
            if (o.NewConnect(_server, _port, LoginFactory.DefaultServices()) == null)
            {
                statusSignon.Text = "Status: Error connecting..";
                
                o.CloseAllConns();
                return;
            }

            if (!o.Login(editSN.Text, editPW.Text))
            {
                statusSignon.Text = "Status: Error signing on..";
                o.CloseAllConns();
                return;
            }
            statusSignon.Text = "Status: Signed on..";

            UserInfo.SetProfile(o, "asoc (dev)");

            // The screenname is taken from the Oscar object after login, not from the text box.
            _core.Screenname = o.screenname;

            frmBuddylist blist =  new frmBuddylist(_core, this.editSN.Text, this);
            _core.FrmBList = blist;
            
            blist.Show();
            // Started once the buddy list is shown, since the first events go to it.
            _core.HandleThread = new System.Threading.Thread(_core.Handle);

            _core.HandleThread.Start();
            this.Hide();
        }

        private void cmdOptions_Click(object sender, EventArgs e)
        {
            Options opts = new Options();
            opts.ShowDialog();
        }
    }
}
