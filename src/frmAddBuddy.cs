using System;
using System.Linq;
using System.Windows.Forms;
using oscar;

namespace asoc
{
    public partial class frmAddBuddy : Form
    {
        private Core _core;
        public frmAddBuddy(Core c)
        {
            _core = c;
            InitializeComponent();
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            // The new buddy always goes into the first group. First() throws if no groups are
            // loaded.
            ushort groupid = _core.Oscar.Groups.First().id;
            ushort buddyid = 0;
            // The new id is one above the highest buddy id in any group; a highest id of 7 gives
            // 8, and no buddies give 1.
            for (int i = 0; i < _core.Oscar.Groups.Count;i++)
                for (int j = 0; j < _core.Oscar.Groups[i].buddies.Count; j++)
                    if (_core.Oscar.Groups[i].buddies[j].id > buddyid)
                        buddyid = _core.Oscar.Groups[i].buddies[j].id;
            buddyid++;

            // The add is sent between an edit start and an edit stop.
            SSI.SSIEditStart(_core.Oscar);
            SSI.SSIAddBuddy(_core.Oscar, txtSN.Text, groupid, buddyid);
            SSI.SSIEditStop(_core.Oscar);
            this.Close();
        }
    }
}
