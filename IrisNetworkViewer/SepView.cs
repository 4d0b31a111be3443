/*
 * Shows one stream control alone in its own resizable window, taken from the DVR form that opens
 * it. The constructor reads the stream's DVR.StreamControlTag and subscribes to the stream's
 * connection and click events. Load moves the control into this form, and SizeChanged keeps it
 * filling the window. For a playback stream the two buttons double or halve the speed with I-frame
 * mode on. Closing, whether by the user, by reqStop or by a lost or failed stream connection,
 * resets speed and I-frame mode and reports the index and playback flag back to the DVR.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IrisNetworkController;

namespace IrisNetworkViewer
{
    public class SepView : System.Windows.Forms.Form
    {
        private DVR parent;
        private StreamControl scontrol;
        private DVR.StreamControlTag sct;
        /// <summary>
        /// Passed back to the DVR through ClosingSepView when this window closes.
        /// </summary>
        private int index;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnSlow;
        private System.Windows.Forms.Button btnFast;
        /// <summary>
        /// Playback speed factor shared by both buttons, starting at normal speed 1.
        /// </summary>
        private int speed = 1;

        public SepView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// dvr must be the DVR, and scControl a StreamControl whose Tag is a
        /// DVR.StreamControlTag; any other type throws on the cast.
        /// </summary>
        public SepView(Object dvr, Object scControl, int index)
        {
            // Set first: SizeChanged, which sizes it, can fire inside InitializeComponent.
            scontrol = (StreamControl)scControl;
            InitializeComponent();

            parent = (DVR)dvr;
            sct = (DVR.StreamControlTag)scontrol.Tag;
            // The speed buttons are for playback; a click on the stream hides or shows them.
            btnFast.Visible = btnSlow.Visible = sct.isPB;

            scontrol.ConnectionLost += new System.EventHandler(scontrol_ConnectionLost);
            scontrol.ConnectionFailed += new System.EventHandler(scontrol_ConnectionFailed);

            scontrol.MouseClick += new MouseEventHandler(scontrol_MouseClick);

            this.index = index;
        }

        void scontrol_MouseClick(object sender, MouseEventArgs e)
        {
            // Right clicks are ignored; any other click hides the speed buttons of a playback
            // stream, or shows them again.
            if( e.Button == MouseButtons.Right )
            {
                return;
            }
            else
            {
                // With isPB false both buttons stay hidden; otherwise the fast button flips and
                // the slow one copies it.
                btnFast.Visible = sct.isPB && !btnFast.Visible;
                btnSlow.Visible = btnFast.Visible;
            }
        }

        void scontrol_ConnectionFailed(object sender, EventArgs e)
        {
            this.Close();
        }

        void scontrol_ConnectionLost(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SepView_Load(object sender, EventArgs e)
        {
            scontrol.Top = 0;
            scontrol.Left = 0;
            // Width and Height are the outer form size, so the offsets leave room for the frame: a
            // form 710 wide gives a stream 695 wide.
            scontrol.Width = this.Width - 15;
            scontrol.Height = this.Height - 35;
            // Adding the control to this form's Controls takes it out of its previous parent.
            this.Controls.Add(scontrol);
        }

        private void SepView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Normal mode and speed 1 are restored on the stream and the parent before the DVR is
            // told which view closed.
            parent.SetPBIFrame(false);
            scontrol.SetIFrame(false);
            scontrol.SetSpeed(1);
            parent.ClosingSepView(index,sct.isPB);
        }

        public void reqStop()
        {
            this.Close();
        }

        private void SepView_SizeChanged(object sender, EventArgs e)
        {
            scontrol.Width = this.Width - 15;
            scontrol.Height = this.Height - 35;
        }

        private void btnFast_Click(object sender, EventArgs e)
        {
            parent.SetPBIFrame(true);
            scontrol.SetIFrame(true);
            // Doubles on each click: 1, 2, 4, 8; I-frame mode is set on both the parent and this
            // stream first.
            speed = speed * 2;
            scontrol.SetSpeed(speed);
        }

        private void btnSlow_Click(object sender, EventArgs e)
        {
            parent.SetPBIFrame(true);
            scontrol.SetIFrame(true);
            // Integer halving, e.g. 8, 4, 2, and never below normal speed 1.
            speed = Math.Max(1, speed / 2);
            scontrol.SetSpeed(speed);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnSlow = new System.Windows.Forms.Button();
            this.btnFast = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnSlow
            // 
            this.btnSlow.Location = new System.Drawing.Point(281, 405);
            this.btnSlow.Name = "btnSlow";
            this.btnSlow.Size = new System.Drawing.Size(63, 52);
            this.btnSlow.TabIndex = 0;
            this.btnSlow.Text = "<<";
            this.btnSlow.UseVisualStyleBackColor = true;
            this.btnSlow.Visible = false;
            this.btnSlow.Click += new System.EventHandler(this.btnSlow_Click);
            // 
            // btnFast
            // 
            this.btnFast.Location = new System.Drawing.Point(350, 405);
            this.btnFast.Name = "btnFast";
            this.btnFast.Size = new System.Drawing.Size(63, 52);
            this.btnFast.TabIndex = 1;
            this.btnFast.Text = ">>";
            this.btnFast.UseVisualStyleBackColor = true;
            this.btnFast.Visible = false;
            this.btnFast.Click += new System.EventHandler(this.btnFast_Click);
            // 
            // SepView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 480);
            this.Controls.Add(this.btnFast);
            this.Controls.Add(this.btnSlow);
            this.Name = "SepView";
            this.Text = "View";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SepView_FormClosing);
            this.Load += new System.EventHandler(this.SepView_Load);
            this.SizeChanged += new System.EventHandler(this.SepView_SizeChanged);
            this.ResumeLayout(false);

        }
       
    }
}
