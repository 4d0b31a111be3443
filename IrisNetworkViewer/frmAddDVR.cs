using System;
using System.Windows.Forms;
using IrisNetworkViewer.Class;

namespace IrisNetworkViewer
{
    /// <summary>
    /// Adds a DVR (name, address, port, id, password), or modifies the one given with its tree node.
    /// On OK a new DVR is left in dvr with a new unique key; isCancel stays true unless OK succeeds.
    /// </summary>
    public partial class frmAddDVR : Form
    {
        public DVR dvr;
        public bool isCancel = true;

        private frmMain MainForm;
        private TreeNode Node;

        public frmAddDVR(frmMain MainForm)
        {
            InitializeComponent();
            this.MainForm = MainForm;
            this.Text = ProgramMessage.GetMessage((int)ProgramMessage.Idx.AddDVR);
        }

        public frmAddDVR(frmMain MainForm, DVR dvr, TreeNode Node)
            : this(MainForm)
        {
            this.dvr = dvr;
            this.Node = Node;
            this.Text = ProgramMessage.GetMessage((int)ProgramMessage.Idx.Modify);

            txtName.Text = dvr.GetDVRName();
            txtAddress.Text = dvr.GetDVRIP();
            txtPort.Text = dvr.GetDVRPort().ToString();
            txtId.Text = dvr.GetDVRId();
            txtPassword.Text = dvr.GetDVRPw();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int port;

            // Every field must be filled, and the port must be a number.
            if (txtName.Text == "" || txtAddress.Text == "" || txtId.Text == "" || txtPassword.Text == ""
                || !int.TryParse(txtPort.Text, out port))
            {
                MessageBox.Show(ProgramMessage.GetMessage(7));
                return;
            }

            if (Node == null)
            {
                dvr = new DVR(MainForm, txtName.Text, txtId.Text, txtPassword.Text, txtAddress.Text, port);
                dvr.SetDVRUniqueKey(Guid.NewGuid().ToString("N"));
            }
            else
            {
                dvr.SetDVR(txtName.Text, txtId.Text, txtPassword.Text, txtAddress.Text, port);
                Node.Text = txtName.Text;
            }

            isCancel = false;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
