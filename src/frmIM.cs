/*
 * Holds one conversation, titled by the peer's screen name. Send passes the text to ICBM.SendIM
 * over Core's connection and echoes it into the history. Load registers the window with Core, and
 * closing unregisters it.
 */
using System;
using System.Windows.Forms;
using oscar.Protocol;

namespace asoc
{
    public partial class frmIM : Form
    {
        private Core _core;
        private string _sn;

        public string Screenname { get { return _sn; } }

        public frmIM(Core c, string sn)
        {
            _core = c;
            _sn = sn;
            InitializeComponent();
            this.Text = sn;
        }

        // Core's handler thread calls it.
        public void RecvIM(string sn, string msg)
        {
            // cmdSend_Click also calls this on the UI thread, where Invoke runs the delegate
            // directly.
            this.Invoke((MethodInvoker)delegate { txtHistory.AppendText(sn + ": " + msg + Environment.NewLine); });
        }

        private void cmdSend_Click(object sender, EventArgs e)
        {
            ICBM.SendIM(_core.Oscar, _sn, txtInput.Text);
            // The echoed line uses Core's screen name, not whatever was typed at sign-on.
            RecvIM(_core.Screenname, txtInput.Text);
            txtInput.Clear();
            // Under Mono, Enter on the AcceptButton moves the focus to the button.
            txtInput.Focus();
        }

        private void frmIM_Load(object sender, EventArgs e)
        {
            _core.AddIM(this);
        }

        private void frmIM_FormClosed(object sender, FormClosedEventArgs e)
        {
            _core.RemIM(this);
        }
    }
}
