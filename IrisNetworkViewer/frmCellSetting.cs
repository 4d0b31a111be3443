using System;
using System.Windows.Forms;

namespace IrisNetworkViewer
{
    /// <summary>
    /// Asks for the grid layout: CurX columns by CurY rows, at most 8 by 8 for the 64 panels.
    /// isCancel stays true unless OK is pressed.
    /// </summary>
    public partial class frmCellSetting : Form
    {
        public int CurX;
        public int CurY;
        public bool isCancel = true;

        public frmCellSetting(frmMain MainForm)
        {
            InitializeComponent();
            this.Owner = MainForm;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CurX = (int)nudX.Value;
            CurY = (int)nudY.Value;
            isCancel = false;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
