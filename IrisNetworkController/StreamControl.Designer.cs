namespace IrisNetworkController
{
    partial class StreamControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkStat = new System.Windows.Forms.Timer(this.components);
            this.lblOSD = new System.Windows.Forms.Label();
            this.lblNum = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // checkStat
            // 
            this.checkStat.Interval = 1000;
            this.checkStat.Tick += new System.EventHandler(this.checkStat_Tick);
            // 
            // lblOSD
            // 
            this.lblOSD.AutoSize = true;
            this.lblOSD.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblOSD.Location = new System.Drawing.Point(3, 0);
            this.lblOSD.Name = "lblOSD";
            this.lblOSD.Size = new System.Drawing.Size(33, 12);
            this.lblOSD.TabIndex = 0;
            this.lblOSD.Text = "CAM";
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.BackColor = System.Drawing.Color.Transparent;
            this.lblNum.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblNum.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblNum.ForeColor = System.Drawing.Color.White;
            this.lblNum.Location = new System.Drawing.Point(322, 0);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(0, 12);
            this.lblNum.TabIndex = 1;
            // 
            // StreamControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.lblNum);
            this.Controls.Add(this.lblOSD);
            this.Name = "StreamControl";
            this.Size = new System.Drawing.Size(322, 270);
            this.Load += new System.EventHandler(this.StreamControl_Load);
            this.SizeChanged += new System.EventHandler(this.StreamControl_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblOSD;
        private System.Windows.Forms.Timer checkStat;
        private System.Windows.Forms.Label lblNum;
    }
}
