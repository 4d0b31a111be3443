using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IrisNetworkController;
using IrisNetworkViewer.Class;

namespace IrisNetworkViewer
{
    /// <summary>
    /// Shows the streams of the sequence large, in a grid. While here they show this window's
    /// menu, whose one item is Back, instead of the stream menu cms (its Maximize goes to the DVR);
    /// Back or closing the window returns each stream to its panel and menu and ends the sequence.
    /// </summary>
    public partial class frmMaximum : Form
    {
        private frmMain MainForm;
        private List<StreamControl> lstStream;
        private List<ContextMenuStrip> lstMenu = new List<ContextMenuStrip>();

        public frmMaximum(List<StreamControl> lstSeqStream, frmMain MainForm, ContextMenuStrip cms)
        {
            // A copy, because the sequence list is emptied when the streams go back. Set first:
            // Resize, which lays them out, can fire inside InitializeComponent.
            lstStream = new List<StreamControl>(lstSeqStream);
            InitializeComponent();
            this.MainForm = MainForm;
            cmsBack_Back.Text = ProgramMessage.GetMessage(10);

            for (int i = 0; i < lstStream.Count; i++)
            {
                lstMenu.Add(lstStream[i].ContextMenuStrip);
                lstStream[i].ContextMenuStrip = cmsBack;
                lstStream[i].Dock = DockStyle.None;
                this.Controls.Add(lstStream[i]);
            }
        }

        /// <summary>
        /// Lays the streams out in a grid of about as many columns as rows over the client area.
        /// </summary>
        internal static void LayoutStreams(Control parent, List<StreamControl> streams)
        {
            if (streams.Count == 0)
                return;

            int cols = (int)Math.Ceiling(Math.Sqrt(streams.Count));
            int rows = (streams.Count + cols - 1) / cols;
            int w = parent.ClientSize.Width / cols;
            int h = parent.ClientSize.Height / rows;

            for (int i = 0; i < streams.Count; i++)
                streams[i].Bounds = new Rectangle((i % cols) * w, (i / cols) * h, w, h);
        }

        /// <summary>
        /// Puts a stream back into the panel its tag names, filling it as before.
        /// </summary>
        internal static void ReturnStream(frmMain MainForm, StreamControl sc)
        {
            if (sc.IsDisposed)
                return;

            DVR.StreamControlTag tag = (DVR.StreamControlTag)sc.Tag;
            sc.Dock = DockStyle.Fill;
            MainForm.pnlStream[tag.pnlIdx].Controls.Add(sc);
        }

        private void frmMaximum_Resize(object sender, EventArgs e)
        {
            LayoutStreams(this, lstStream);
        }

        private void cmsBack_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            this.Close();
        }

        private void frmMaximum_FormClosing(object sender, FormClosingEventArgs e)
        {
            for (int i = 0; i < lstStream.Count; i++)
            {
                lstStream[i].ContextMenuStrip = lstMenu[i];
                lstStream[i].HideSeq();
                ReturnStream(MainForm, lstStream[i]);
            }

            DVR.seqIdx = 0;
            DVR.lstSeqStream.Clear();
        }
    }
}
