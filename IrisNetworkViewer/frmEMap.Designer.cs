namespace IrisNetworkViewer
{
    partial class frmEMap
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmEMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Name = "frmEMap";
            this.Text = "E-Map";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEMap_FormClosing);
            this.Load += new System.EventHandler(this.frmEMap_Resize);
            this.Resize += new System.EventHandler(this.frmEMap_Resize);
            this.ResumeLayout(false);
        }
    }
}
