/*
 * The constructor fills the picture box and time label from its arguments and keeps both for
 * btnSave_Click, which offers BMP or JPEG under a default name built from the time.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace IrisController
{
    /// <summary>
    /// Shows a still of one stream with its time and saves it to a file.
    /// </summary>
    public partial class ScreenShot : Form
    {
        private Image image;
        private DateTime time;

        public ScreenShot(Image image, DateTime time)
        {
            InitializeComponent();
            this.image = image;
            this.time = time;
            picScreenShot.Image = image;
            lblTime.Text = time.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg";
            sfd.FileName = time.ToString("yyyyMMdd_HHmmss");
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // FilterIndex is 1-based, so 2 means JPEG; any other choice saves a bitmap,
                // whatever extension the name has.
                image.Save(sfd.FileName, sfd.FilterIndex == 2 ? ImageFormat.Jpeg : ImageFormat.Bmp);
            }
        }
    }
}
