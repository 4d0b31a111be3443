using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IrisNetworkController;

namespace IrisNetworkViewer
{
    /// <summary>
    /// E-Map: shows the live streams of one DVR together in one window. frmMain has taken them out
    /// of their panels; closing the window puts them back.
    /// </summary>
    public partial class frmEMap : Form
    {
        private frmMain MainForm;
        private List<StreamControl> lstStream = new List<StreamControl>();

        public frmEMap(object mainForm, DVR dvr)
        {
            InitializeComponent();
            this.MainForm = (frmMain)mainForm;
            this.Text = "E-Map: " + dvr.GetDVRName();

            for (int i = 0; i < dvr.GetChannelCount(); i++)
            {
                StreamControl sc = dvr.GetStreamControl(i);

                if (dvr.GetLiveChannelState(i + 1) && sc != null)
                {
                    sc.Dock = DockStyle.None;
                    lstStream.Add(sc);
                    this.Controls.Add(sc);
                }
            }
        }

        private void frmEMap_Resize(object sender, EventArgs e)
        {
            frmMaximum.LayoutStreams(this, lstStream);
        }

        private void frmEMap_FormClosing(object sender, FormClosingEventArgs e)
        {
            for (int i = 0; i < lstStream.Count; i++)
                frmMaximum.ReturnStream(MainForm, lstStream[i]);
        }
    }
}
