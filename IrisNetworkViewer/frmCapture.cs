/*
 * Shows the image, camera id and DVR name it is given, with the moment the form was built, and on
 * Save writes that same image in the format picked in the dialog.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace IrisNetworkViewer
{
    /// <summary>
    /// Shows a still of a stream with its DVR name, camera id and time, and saves it to a file.
    /// </summary>
    public partial class frmCapture : Form
    {
        private Image img;
        private string CamID;
        private string DVRName;
        private DateTime dt;

        public frmCapture(Image img, string CamID, string DVRName)
        {
            InitializeComponent();
            this.img = img;
            this.CamID = CamID;
            this.DVRName = DVRName;
            // Taken once here, so the label and the suggested file name always show the same
            // moment.
            this.dt = DateTime.Now;

            picCapture.Image = img;
            lblInfo.Text = DVRName + "  " + CamID + "  " + dt.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "JPEG|*.jpg|Bitmap|*.bmp";
            sfd.FileName = DVRName + "_" + CamID + "_" + dt.ToString("yyyyMMdd_HHmmss") + ".jpg";

            // FilterIndex counts from 1, so 2 is the Bitmap entry and every other choice saves
            // JPEG.
            if (sfd.ShowDialog() == DialogResult.OK)
                img.Save(sfd.FileName, sfd.FilterIndex == 2 ? ImageFormat.Bmp : ImageFormat.Jpeg);
        }
    }
}
