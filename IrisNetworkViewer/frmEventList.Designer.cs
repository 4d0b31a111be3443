namespace IrisNetworkViewer {
    partial class frmEventList {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabDVRLog = new System.Windows.Forms.TabPage();
            this.lstLog = new System.Windows.Forms.ListView();
            this.chLogTime = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chLogDVRName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chLogComment = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.cmbLogDVR = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dateLog = new System.Windows.Forms.DateTimePicker();
            this.tabEventSearch = new System.Windows.Forms.TabPage();
            this.lstSearchResult = new System.Windows.Forms.ListView();
            this.chTime = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chDVR = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chMotion = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chVL = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chSensor = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chAlarm = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chRec = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chPBCode = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chDVRCode = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.cmsPB = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsPB_Search = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbSearchDVR = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dateSearchEnd = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dateSearchStart = new System.Windows.Forms.DateTimePicker();
            this.tabMain.SuspendLayout();
            this.tabDVRLog.SuspendLayout();
            this.tabEventSearch.SuspendLayout();
            this.cmsPB.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabDVRLog);
            this.tabMain.Controls.Add(this.tabEventSearch);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(807, 391);
            this.tabMain.TabIndex = 0;
            // 
            // tabDVRLog
            // 
            this.tabDVRLog.Controls.Add(this.lstLog);
            this.tabDVRLog.Controls.Add(this.cmbLogDVR);
            this.tabDVRLog.Controls.Add(this.label3);
            this.tabDVRLog.Controls.Add(this.dateLog);
            this.tabDVRLog.Location = new System.Drawing.Point(4, 22);
            this.tabDVRLog.Name = "tabDVRLog";
            this.tabDVRLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabDVRLog.Size = new System.Drawing.Size(799, 365);
            this.tabDVRLog.TabIndex = 1;
            this.tabDVRLog.Text = "DVR Log";
            this.tabDVRLog.UseVisualStyleBackColor = true;
            // 
            // lstLog
            // 
            this.lstLog.BackColor = System.Drawing.Color.White;
            this.lstLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chLogTime,
            this.chLogDVRName,
            this.chLogComment});
            this.lstLog.ForeColor = System.Drawing.Color.Black;
            this.lstLog.FullRowSelect = true;
            this.lstLog.Location = new System.Drawing.Point(8, 74);
            this.lstLog.Name = "lstLog";
            this.lstLog.Size = new System.Drawing.Size(779, 279);
            this.lstLog.TabIndex = 1;
            this.lstLog.UseCompatibleStateImageBehavior = false;
            this.lstLog.View = System.Windows.Forms.View.Details;
            // 
            // chLogTime
            // 
            this.chLogTime.Text = "Time";
            this.chLogTime.Width = 150;
            // 
            // chLogDVRName
            // 
            this.chLogDVRName.Text = "DVR Name";
            this.chLogDVRName.Width = 100;
            // 
            // chLogComment
            // 
            this.chLogComment.Text = "Comment";
            this.chLogComment.Width = 400;
            // 
            // cmbLogDVR
            // 
            this.cmbLogDVR.FormattingEnabled = true;
            this.cmbLogDVR.Items.AddRange(new object[] {
            "ALL"});
            this.cmbLogDVR.Location = new System.Drawing.Point(239, 30);
            this.cmbLogDVR.Name = "cmbLogDVR";
            this.cmbLogDVR.Size = new System.Drawing.Size(137, 20);
            this.cmbLogDVR.TabIndex = 7;
            this.cmbLogDVR.SelectedIndexChanged += new System.EventHandler(this.cmbLogDVR_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "Select Date";
            // 
            // dateLog
            // 
            this.dateLog.CustomFormat = "YYYY";
            this.dateLog.Location = new System.Drawing.Point(8, 29);
            this.dateLog.Name = "dateLog";
            this.dateLog.Size = new System.Drawing.Size(184, 21);
            this.dateLog.TabIndex = 5;
            this.dateLog.ValueChanged += new System.EventHandler(this.dateLog_ValueChanged);
            // 
            // tabEventSearch
            // 
            this.tabEventSearch.Controls.Add(this.lstSearchResult);
            this.tabEventSearch.Controls.Add(this.cmbSearchDVR);
            this.tabEventSearch.Controls.Add(this.label2);
            this.tabEventSearch.Controls.Add(this.dateSearchEnd);
            this.tabEventSearch.Controls.Add(this.label1);
            this.tabEventSearch.Controls.Add(this.dateSearchStart);
            this.tabEventSearch.Location = new System.Drawing.Point(4, 22);
            this.tabEventSearch.Name = "tabEventSearch";
            this.tabEventSearch.Padding = new System.Windows.Forms.Padding(3);
            this.tabEventSearch.Size = new System.Drawing.Size(799, 365);
            this.tabEventSearch.TabIndex = 0;
            this.tabEventSearch.Text = "Event Log Search";
            this.tabEventSearch.UseVisualStyleBackColor = true;
            // 
            // lstSearchResult
            // 
            this.lstSearchResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chTime,
            this.chDVR,
            this.chMotion,
            this.chVL,
            this.chSensor,
            this.chAlarm,
            this.chRec,
            this.chPBCode,
            this.chDVRCode});
            this.lstSearchResult.ContextMenuStrip = this.cmsPB;
            this.lstSearchResult.FullRowSelect = true;
            this.lstSearchResult.Location = new System.Drawing.Point(8, 74);
            this.lstSearchResult.Name = "lstSearchResult";
            this.lstSearchResult.Size = new System.Drawing.Size(779, 279);
            this.lstSearchResult.TabIndex = 5;
            this.lstSearchResult.UseCompatibleStateImageBehavior = false;
            this.lstSearchResult.View = System.Windows.Forms.View.Details;
            // 
            // chTime
            // 
            this.chTime.Text = "Time";
            this.chTime.Width = 150;
            // 
            // chDVR
            // 
            this.chDVR.Text = "DVR Name";
            this.chDVR.Width = 118;
            // 
            // chMotion
            // 
            this.chMotion.Text = "Motion";
            // 
            // chVL
            // 
            this.chVL.Text = "V-Loss";
            // 
            // chSensor
            // 
            this.chSensor.Text = "Sensor";
            // 
            // chAlarm
            // 
            this.chAlarm.Text = "Alarm";
            // 
            // chRec
            // 
            this.chRec.Text = "Record";
            // 
            // chPBCode
            // 
            this.chPBCode.Text = "PB-Code";
            this.chPBCode.Width = 100;
            // 
            // chDVRCode
            // 
            this.chDVRCode.Text = "DVR-Code";
            this.chDVRCode.Width = 100;
            // 
            // cmsPB
            // 
            this.cmsPB.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsPB_Search});
            this.cmsPB.Name = "cmsPB";
            this.cmsPB.Size = new System.Drawing.Size(153, 48);
            this.cmsPB.Opening += new System.ComponentModel.CancelEventHandler(this.cmsPB_Opening);
            // 
            // cmsPB_Search
            // 
            this.cmsPB_Search.Name = "cmsPB_Search";
            this.cmsPB_Search.Size = new System.Drawing.Size(152, 22);
            this.cmsPB_Search.Text = "Search";
            this.cmsPB_Search.Click += new System.EventHandler(this.cmsPB_Search_Click);
            // 
            // cmbSearchDVR
            // 
            this.cmbSearchDVR.FormattingEnabled = true;
            this.cmbSearchDVR.Items.AddRange(new object[] {
            "ALL"});
            this.cmbSearchDVR.Location = new System.Drawing.Point(469, 29);
            this.cmbSearchDVR.Name = "cmbSearchDVR";
            this.cmbSearchDVR.Size = new System.Drawing.Size(137, 20);
            this.cmbSearchDVR.TabIndex = 4;
            this.cmbSearchDVR.SelectedIndexChanged += new System.EventHandler(this.cmbSearchDVR_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(198, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "~";
            // 
            // dateSearchEnd
            // 
            this.dateSearchEnd.CustomFormat = "YYYY";
            this.dateSearchEnd.Location = new System.Drawing.Point(218, 29);
            this.dateSearchEnd.Name = "dateSearchEnd";
            this.dateSearchEnd.Size = new System.Drawing.Size(184, 21);
            this.dateSearchEnd.TabIndex = 2;
            this.dateSearchEnd.ValueChanged += new System.EventHandler(this.dateSearchEnd_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "Select Date";
            // 
            // dateSearchStart
            // 
            this.dateSearchStart.CustomFormat = "YYYY";
            this.dateSearchStart.Location = new System.Drawing.Point(8, 29);
            this.dateSearchStart.Name = "dateSearchStart";
            this.dateSearchStart.Size = new System.Drawing.Size(184, 21);
            this.dateSearchStart.TabIndex = 0;
            this.dateSearchStart.ValueChanged += new System.EventHandler(this.dateSearchStart_ValueChanged);
            // 
            // frmEventList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 391);
            this.Controls.Add(this.tabMain);
            this.MinimumSize = new System.Drawing.Size(823, 429);
            this.Name = "frmEventList";
            this.ShowIcon = false;
            this.Text = "Event Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEventList_FormClosing);
            this.Load += new System.EventHandler(this.frmEventList_Load);
            this.tabMain.ResumeLayout(false);
            this.tabDVRLog.ResumeLayout(false);
            this.tabDVRLog.PerformLayout();
            this.tabEventSearch.ResumeLayout(false);
            this.tabEventSearch.PerformLayout();
            this.cmsPB.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabEventSearch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateSearchStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateSearchEnd;
        private System.Windows.Forms.ComboBox cmbSearchDVR;
        private System.Windows.Forms.ListView lstSearchResult;
        private System.Windows.Forms.ColumnHeader chTime;
        private System.Windows.Forms.ColumnHeader chDVR;
        private System.Windows.Forms.ColumnHeader chMotion;
        private System.Windows.Forms.ColumnHeader chVL;
        private System.Windows.Forms.ColumnHeader chSensor;
        private System.Windows.Forms.ColumnHeader chAlarm;
        private System.Windows.Forms.ColumnHeader chRec;
        private System.Windows.Forms.ColumnHeader chPBCode;
        private System.Windows.Forms.ColumnHeader chDVRCode;
        private System.Windows.Forms.TabPage tabDVRLog;
        private System.Windows.Forms.ListView lstLog;
        private System.Windows.Forms.ColumnHeader chLogTime;
        private System.Windows.Forms.ColumnHeader chLogDVRName;
        private System.Windows.Forms.ColumnHeader chLogComment;
        private System.Windows.Forms.ComboBox cmbLogDVR;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dateLog;
        private System.Windows.Forms.ContextMenuStrip cmsPB;
        private System.Windows.Forms.ToolStripMenuItem cmsPB_Search;
    }
}
