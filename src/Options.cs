/*
 * Edits the sign-on server and port: the constructor copies both from the user settings into the
 * boxes, and OK writes them back, saves and closes.
 */
using System;
using System.Windows.Forms;

namespace asoc
{
    public partial class Options : Form
    {
        public Options()
        {
            InitializeComponent();
            txtServer.Text = Properties.Settings.Default.Server;
            numPort.Value = Properties.Settings.Default.Port;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.Server = txtServer.Text;
            // The number box runs from the default minimum 0 to ushort.MaxValue, so this cast
            // always fits.
            Properties.Settings.Default.Port = (ushort)numPort.Value;
            Properties.Settings.Default.Save();
            this.Close();
        }
    }
}
