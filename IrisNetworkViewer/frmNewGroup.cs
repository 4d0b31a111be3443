using System;
using System.Windows.Forms;

namespace IrisNetworkViewer
{
    /// <summary>
    /// Asks for the name of a new group. isCancel stays true unless OK is pressed.
    /// </summary>
    public partial class frmNewGroup : Form
    {
        public string GroupName;
        public bool isCancel = true;

        public frmNewGroup()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            GroupName = txtGroupName.Text;
            isCancel = false;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
