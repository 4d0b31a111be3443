namespace IrisNetworkViewer
{
    partial class frmMaximum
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
            this.components = new System.ComponentModel.Container();
            this.cmsBack = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsBack_Back = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsBack
            // 
            this.cmsBack.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsBack_Back});
            this.cmsBack.Name = "cmsBack";
            this.cmsBack.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsBack_ItemClicked);
            // 
            // cmsBack_Back
            // 
            this.cmsBack_Back.Name = "cmsBack_Back";
            this.cmsBack_Back.Text = "Back";
            // 
            // frmMaximum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.ContextMenuStrip = this.cmsBack;
            this.Name = "frmMaximum";
            this.Text = "Maximum";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMaximum_FormClosing);
            this.Load += new System.EventHandler(this.frmMaximum_Resize);
            this.Resize += new System.EventHandler(this.frmMaximum_Resize);
            this.cmsBack.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ContextMenuStrip cmsBack;
        private System.Windows.Forms.ToolStripMenuItem cmsBack_Back;
    }
}
