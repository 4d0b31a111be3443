/*
 * Turns a user's pick into a map from channel number to a queue of recorded files and passes it,
 * with the form's current size, to fp. A chosen file gives channel 0. A chosen folder gives one
 * channel per subfolder or, when it has none, channel 0 from its own files. A third toolbar button
 * launches a converter on a chosen file without waiting for it, and closing the form stops fp.
 * Each handler disposes its dialog in a finally block and turns any failure into a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IrisNetworkViewer.Class;
using System.IO;

namespace IrisNetworkViewer
{
    /// <summary>
    /// Form that hands recorded files to the FilePlayer control fp, as a map from channel index to
    /// a queue of files played in order.
    /// </summary>
    public class frmFilePlayer : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the last file picked through FileOpen; FolderOpen and the converter leave it
        /// unchanged.
        /// </summary>
        private string FilePath;

        private int xs, ys;

        private IrisNetworkViewer.frmMain MainForm;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnOpenFile;

        private Panel[] pnlStream = new Panel[16];
        private IrisNetworkController.StreamControl[] scControl = new IrisNetworkController.StreamControl[16];
        private System.Windows.Forms.ToolStripButton btnOpenFolder;
        /// <summary>
        /// Created and docked to fill in InitializeComponent; both open paths end in its
        /// initialize, and FormClosing calls its Stop.
        /// </summary>
        private IrisController.FilePlayer fp;
        private System.Windows.Forms.ToolStripButton btnOpenConvert;

        public frmFilePlayer()
        {
            InitializeComponent();
            xs = 1; ys = 1;
        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            FileOpen();
        }

        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            FolderOpen();
        }

        /// <summary>
        /// Cancelling the dialog leaves fp untouched; any file name is accepted, with or without an
        /// extension.
        /// </summary>
        private void FileOpen()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            try
            {
                if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Built fresh on every opening, so keys from an earlier file or folder never
                    // reach this call.
                    Dictionary<int, Queue<FileInfo>> AllFiles = new  Dictionary<int, Queue<FileInfo>>();
                    Queue<FileInfo> FileInfos = new Queue<FileInfo>();
                    FilePath = ofd.FileName;

                    xs = ys = 1;

                    FileInfo[] files;

					// A companion audio file is the chosen path with ".g723" appended; when it
					// exists it is queued right after the video in the same channel.
					if (new FileInfo(FilePath + ".g723").Exists)
					{
						files = new FileInfo[2];
						files[0] = new FileInfo(FilePath);
						files[1] = new FileInfo(FilePath + ".g723");
						FileInfos.Enqueue(files[0]);
						FileInfos.Enqueue(files[1]);
					}
					else
					{
						files = new FileInfo[1];
						files[0] = new FileInfo(FilePath);
						FileInfos.Enqueue(files[0]);
					}

                    // Opening a single file always yields exactly one channel, key 0.
                    AllFiles.Add(0,FileInfos);
                    
                    // The player is sized from the form's outer Width and Height at the moment of
                    // opening.
                    fp.initialize(AllFiles, this.Width, this.Height, false);
                }
            }
            catch (Exception)
            {
                // Any exception, from the dialog through initialize, ends here with message 8.
                MessageBox.Show(ProgramMessage.GetMessage(8));
            }
            finally
            {
                // Runs on OK, cancel and exception alike.
                ofd.Dispose();
            }
        }

        /// <summary>
        /// Example: a folder with subfolders A and B, where A holds rec1, rec1.g723 and rec2 and B
        /// holds only notes.txt, gives one key each: A's queue holds rec1 and rec2 in GetFiles
        /// order, and B's queue is empty. Files lying directly in the chosen folder are then
        /// ignored.
        /// </summary>
        private void FolderOpen()
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            try
            {
                if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
					// Advanced only after a subfolder's queue is added, so keys run from 0 to n-1
					// without gaps.
					int chanel = 0;
                    Dictionary<int, Queue<FileInfo>> AllFiles = new Dictionary<int, Queue<FileInfo>>();

                    string path = fbd.SelectedPath;
                    // Each immediate subfolder becomes one channel, numbered from 0 in the order
                    // GetDirectories returns; deeper folders are not read.
                    string[] ChanelDirectories = Directory.GetDirectories(path);

					// Files directly in the chosen folder are read only when it has no subfolders.
					if (ChanelDirectories.Length > 0)
					{

						foreach (string dir in ChanelDirectories)
						{
							DirectoryInfo di = new DirectoryInfo(dir);
							FileInfo[] files = di.GetFiles();

							Queue<FileInfo> dump = new Queue<FileInfo>();

                            for (int i = 0; i < files.Count(); i++)
                            {
                                // Only names without any dot are queued, so ".g723" companions and
                                // other files with extensions are skipped. Queue order is the
                                // order GetFiles returns.
                                if (!files[i].Name.Contains("."))
                                {
                                    dump.Enqueue(files[i]);
                                }
                            }
                            // A subfolder with no matching files still takes a channel number,
                            // with an empty queue.
                            AllFiles.Add(chanel, dump);
                            chanel++;
						} //foreach end;

					} //if end.
					else //layer0 file.
					{
						DirectoryInfo di = new DirectoryInfo(path);
						FileInfo[] files = di.GetFiles();

						Queue<FileInfo> dump = new Queue<FileInfo>();

						for( int i = 0 ; i < files.Count() ; i++ )
						{
							// Same dot-free filter as for subfolders; a folder holding only dotted
							// names gives channel 0 an empty queue.
							if ( !files[i].Name.Contains("."))
							{
								dump.Enqueue(files[i]);
							}
						}
						AllFiles.Add(0, dump);
					}

                    // AllFiles always has at least one key here, since either at least one
                    // subfolder was found or key 0 was added.
                    fp.initialize(AllFiles, this.Width, this.Height, false);

                }
            }
            catch (Exception)
            {
                // Message 9 here, against 8 in FileOpen, tells a folder failure from a file
                // failure.
                MessageBox.Show(ProgramMessage.GetMessage(9));
            }
            finally
            {
                fbd.Dispose();
            }

        }

        private void dumy(Dictionary<int,Queue<FileInfo>> files)
        {

        }

        private void frmFilePlayer_Load(object sender, EventArgs e)
        {
                      
        }

        private void fp_Load(object sender, EventArgs e)
        {

        }

        private void btnOpenConvert_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            try
            {
                if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The converter is found in the program folder, whatever the current directory.
                    // Output is the input name plus ".avi", e.g. "rec1" becomes "rec1.avi".
                    string filepath = Application.StartupPath + "\\avc2avi.exe";
                    // Each path is wrapped in double quotes so that names with spaces stay one
                    // argument.
                    System.Diagnostics.Process.Start(filepath, "-i \"" + ofd.FileName + "\" -o \"" + ofd.FileName + ".avi\"");
                    // Process.Start does not wait, so this reports only that the conversion began.
                    MessageBox.Show("Converting Start!");
                }
            }
            catch (Exception ex)
            {
                // Failures, including a missing converter, are shown to the user.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                ofd.Dispose();
            }

        }

        private void frmFilePlayer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stop playback before the form goes away.
            fp.Stop();
        }

        /// <summary>
        /// InitializeComponent here never assigns components, so it stays null and only the base
        /// disposal runs, which also disposes child controls such as fp.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// fp is added before toolStrip1, and the strip keeps ToolStrip's default Top docking.
        /// Docking is laid out starting from the last-added control, so the strip takes the top
        /// first and fp fills the area below it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFilePlayer));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnOpenFile = new System.Windows.Forms.ToolStripButton();
            this.btnOpenFolder = new System.Windows.Forms.ToolStripButton();
            this.btnOpenConvert = new System.Windows.Forms.ToolStripButton();
            this.fp = new IrisController.FilePlayer();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOpenFile,
            this.btnOpenFolder,
            this.btnOpenConvert});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(762, 39);
            this.toolStrip1.TabIndex = 0;
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpenFile.Image = global::IrisNetworkViewer.Properties.Resources.open_file;
            this.btnOpenFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(36, 36);
            this.btnOpenFile.Text = "파일 열기";
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpenFolder.Image = global::IrisNetworkViewer.Properties.Resources.open_folder;
            this.btnOpenFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Size = new System.Drawing.Size(36, 36);
            this.btnOpenFolder.Text = "폴더 열기";
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // btnOpenConvert
            // 
            this.btnOpenConvert.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenConvert.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOpenConvert.BackgroundImage")));
            this.btnOpenConvert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpenConvert.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenConvert.Image")));
            this.btnOpenConvert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpenConvert.Name = "btnOpenConvert";
            this.btnOpenConvert.Size = new System.Drawing.Size(36, 36);
            this.btnOpenConvert.Text = "AVI Convert";
            this.btnOpenConvert.Click += new System.EventHandler(this.btnOpenConvert_Click);
            // 
            // fp
            // 
            this.fp.BackColor = System.Drawing.Color.Black;
            this.fp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fp.Location = new System.Drawing.Point(0, 39);
            this.fp.Margin = new System.Windows.Forms.Padding(0);
            this.fp.Name = "fp";
            this.fp.Size = new System.Drawing.Size(762, 474);
            this.fp.TabIndex = 1;
            this.fp.Load += new System.EventHandler(this.fp_Load);
            // 
            // frmFilePlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(762, 513);
            this.Controls.Add(this.fp);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmFilePlayer";
            this.ShowIcon = false;
            this.Text = "FilePlayer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFilePlayer_FormClosing);
            this.Load += new System.EventHandler(this.frmFilePlayer_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
