namespace IrisNetworkViewer
{
    partial class frmOption
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.Cancel = new System.Windows.Forms.Button();
            this.Update = new System.Windows.Forms.Button();
            this.RemoteConfigTab = new System.Windows.Forms.TabControl();
            this.SystemTab = new System.Windows.Forms.TabPage();
            this.VersionInfo = new System.Windows.Forms.TextBox();
            this.Pass = new System.Windows.Forms.TextBox();
            this.VideoFormat = new System.Windows.Forms.TextBox();
            this.DateFormat = new System.Windows.Forms.ComboBox();
            this.TimeFormat = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Display = new System.Windows.Forms.TabPage();
            this.label46 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.Default = new System.Windows.Forms.Button();
            this.PopupTime = new System.Windows.Forms.ComboBox();
            this.TimeDateOSD = new System.Windows.Forms.ComboBox();
            this.SPOTTime = new System.Windows.Forms.TextBox();
            this.DWELTime = new System.Windows.Forms.TextBox();
            this.Contrast = new System.Windows.Forms.TextBox();
            this.Bright = new System.Windows.Forms.TextBox();
            this.SelectCH = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.Camera = new System.Windows.Forms.TabPage();
            this.PTZ = new System.Windows.Forms.ComboBox();
            this.CameraNo = new System.Windows.Forms.ComboBox();
            this.CameraID = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.Record = new System.Windows.Forms.TabPage();
            this.RecordSchedule = new System.Windows.Forms.ComboBox();
            this.Audio = new System.Windows.Forms.ComboBox();
            this.FrameRate_Record = new System.Windows.Forms.ComboBox();
            this.Quality_Record = new System.Windows.Forms.ComboBox();
            this.Record_Record = new System.Windows.Forms.ComboBox();
            this.Resolution = new System.Windows.Forms.ComboBox();
            this.SelectCH_Record = new System.Windows.Forms.ComboBox();
            this.StopKey = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.Motion = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAllDeselect = new System.Windows.Forms.Button();
            this.btnAllSelect = new System.Windows.Forms.Button();
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.grdMotionArea = new System.Windows.Forms.DataGridView();
            this.label25 = new System.Windows.Forms.Label();
            this.SelectCH_Motion = new System.Windows.Forms.ComboBox();
            this.Event = new System.Windows.Forms.TabPage();
            this.Buzzer = new System.Windows.Forms.ComboBox();
            this.TriggerOut = new System.Windows.Forms.ComboBox();
            this.Input = new System.Windows.Forms.ComboBox();
            this.SensorType = new System.Windows.Forms.ComboBox();
            this.Sensitivity = new System.Windows.Forms.ComboBox();
            this.Duration = new System.Windows.Forms.ComboBox();
            this.PreRecord = new System.Windows.Forms.ComboBox();
            this.EventList = new System.Windows.Forms.ComboBox();
            this.FrameRate = new System.Windows.Forms.ComboBox();
            this.Quality = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.SelectCH_Event = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.Weekly = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmbWeekScheduleType = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.grdWeekSchedule = new System.Windows.Forms.DataGridView();
            this.label47 = new System.Windows.Forms.Label();
            this.SelectCH_Wk = new System.Windows.Forms.ComboBox();
            this.Monthly = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbMonthScheduleType = new System.Windows.Forms.ComboBox();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.grdMonthSchedule = new System.Windows.Forms.DataGridView();
            this.label48 = new System.Windows.Forms.Label();
            this.SelectCH_Mon = new System.Windows.Forms.ComboBox();
            this.HDD = new System.Windows.Forms.TabPage();
            this.Free = new System.Windows.Forms.TextBox();
            this.Total = new System.Windows.Forms.TextBox();
            this.OverWrite = new System.Windows.Forms.CheckBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.Sub = new System.Windows.Forms.TabPage();
            this.TimeOut9 = new System.Windows.Forms.ComboBox();
            this.TimeOut8 = new System.Windows.Forms.ComboBox();
            this.TimeOut7 = new System.Windows.Forms.ComboBox();
            this.TimeOut6 = new System.Windows.Forms.ComboBox();
            this.TimeOut5 = new System.Windows.Forms.ComboBox();
            this.TimeOut4 = new System.Windows.Forms.ComboBox();
            this.TimeOut3 = new System.Windows.Forms.ComboBox();
            this.TimeOut2 = new System.Windows.Forms.ComboBox();
            this.TimeOut1 = new System.Windows.Forms.ComboBox();
            this.TimeOut0 = new System.Windows.Forms.ComboBox();
            this.Network9 = new System.Windows.Forms.CheckBox();
            this.Network8 = new System.Windows.Forms.CheckBox();
            this.Network7 = new System.Windows.Forms.CheckBox();
            this.Network6 = new System.Windows.Forms.CheckBox();
            this.Network5 = new System.Windows.Forms.CheckBox();
            this.Network4 = new System.Windows.Forms.CheckBox();
            this.Network3 = new System.Windows.Forms.CheckBox();
            this.Network2 = new System.Windows.Forms.CheckBox();
            this.Network1 = new System.Windows.Forms.CheckBox();
            this.Network0 = new System.Windows.Forms.CheckBox();
            this.PTZ9 = new System.Windows.Forms.CheckBox();
            this.PTZ8 = new System.Windows.Forms.CheckBox();
            this.PTZ7 = new System.Windows.Forms.CheckBox();
            this.PTZ6 = new System.Windows.Forms.CheckBox();
            this.PTZ5 = new System.Windows.Forms.CheckBox();
            this.PTZ4 = new System.Windows.Forms.CheckBox();
            this.PTZ3 = new System.Windows.Forms.CheckBox();
            this.PTZ2 = new System.Windows.Forms.CheckBox();
            this.PTZ1 = new System.Windows.Forms.CheckBox();
            this.PTZ0 = new System.Windows.Forms.CheckBox();
            this.Search0 = new System.Windows.Forms.CheckBox();
            this.Search1 = new System.Windows.Forms.CheckBox();
            this.Search2 = new System.Windows.Forms.CheckBox();
            this.Search3 = new System.Windows.Forms.CheckBox();
            this.Search4 = new System.Windows.Forms.CheckBox();
            this.Search5 = new System.Windows.Forms.CheckBox();
            this.Search6 = new System.Windows.Forms.CheckBox();
            this.Search7 = new System.Windows.Forms.CheckBox();
            this.Search8 = new System.Windows.Forms.CheckBox();
            this.Search9 = new System.Windows.Forms.CheckBox();
            this.Setup9 = new System.Windows.Forms.CheckBox();
            this.Setup8 = new System.Windows.Forms.CheckBox();
            this.Setup7 = new System.Windows.Forms.CheckBox();
            this.Setup6 = new System.Windows.Forms.CheckBox();
            this.Setup5 = new System.Windows.Forms.CheckBox();
            this.Setup4 = new System.Windows.Forms.CheckBox();
            this.Setup3 = new System.Windows.Forms.CheckBox();
            this.Setup2 = new System.Windows.Forms.CheckBox();
            this.Setup1 = new System.Windows.Forms.CheckBox();
            this.Setup0 = new System.Windows.Forms.CheckBox();
            this.UserID9 = new System.Windows.Forms.TextBox();
            this.UserID8 = new System.Windows.Forms.TextBox();
            this.UserID4 = new System.Windows.Forms.TextBox();
            this.UserID5 = new System.Windows.Forms.TextBox();
            this.UserID6 = new System.Windows.Forms.TextBox();
            this.UserID7 = new System.Windows.Forms.TextBox();
            this.UserID3 = new System.Windows.Forms.TextBox();
            this.UserID2 = new System.Windows.Forms.TextBox();
            this.UserID1 = new System.Windows.Forms.TextBox();
            this.UserID0 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.RemoteConfigTab.SuspendLayout();
            this.SystemTab.SuspendLayout();
            this.Display.SuspendLayout();
            this.Camera.SuspendLayout();
            this.Record.SuspendLayout();
            this.Motion.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMotionArea)).BeginInit();
            this.Event.SuspendLayout();
            this.Weekly.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdWeekSchedule)).BeginInit();
            this.Monthly.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMonthSchedule)).BeginInit();
            this.HDD.SuspendLayout();
            this.Sub.SuspendLayout();
            this.SuspendLayout();
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(601, 500);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(101, 29);
            this.Cancel.TabIndex = 5;
            this.Cancel.Text = "Exit";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Update
            // 
            this.Update.Location = new System.Drawing.Point(484, 500);
            this.Update.Name = "Update";
            this.Update.Size = new System.Drawing.Size(101, 29);
            this.Update.TabIndex = 4;
            this.Update.Text = "Update";
            this.Update.UseVisualStyleBackColor = true;
            this.Update.Click += new System.EventHandler(this.Update_Click);
            // 
            // RemoteConfigTab
            // 
            this.RemoteConfigTab.Controls.Add(this.SystemTab);
            this.RemoteConfigTab.Controls.Add(this.Display);
            this.RemoteConfigTab.Controls.Add(this.Camera);
            this.RemoteConfigTab.Controls.Add(this.Record);
            this.RemoteConfigTab.Controls.Add(this.Motion);
            this.RemoteConfigTab.Controls.Add(this.Event);
            this.RemoteConfigTab.Controls.Add(this.Weekly);
            this.RemoteConfigTab.Controls.Add(this.Monthly);
            this.RemoteConfigTab.Controls.Add(this.HDD);
            this.RemoteConfigTab.Controls.Add(this.Sub);
            this.RemoteConfigTab.Location = new System.Drawing.Point(12, 12);
            this.RemoteConfigTab.Name = "RemoteConfigTab";
            this.RemoteConfigTab.SelectedIndex = 0;
            this.RemoteConfigTab.Size = new System.Drawing.Size(695, 480);
            this.RemoteConfigTab.TabIndex = 6;
            this.RemoteConfigTab.SelectedIndexChanged += new System.EventHandler(this.RemoteConfigTab_SelectedIndexChanged);
            // 
            // SystemTab
            // 
            this.SystemTab.Controls.Add(this.VersionInfo);
            this.SystemTab.Controls.Add(this.Pass);
            this.SystemTab.Controls.Add(this.VideoFormat);
            this.SystemTab.Controls.Add(this.DateFormat);
            this.SystemTab.Controls.Add(this.TimeFormat);
            this.SystemTab.Controls.Add(this.label5);
            this.SystemTab.Controls.Add(this.label4);
            this.SystemTab.Controls.Add(this.label3);
            this.SystemTab.Controls.Add(this.label2);
            this.SystemTab.Controls.Add(this.label1);
            this.SystemTab.Location = new System.Drawing.Point(4, 22);
            this.SystemTab.Name = "SystemTab";
            this.SystemTab.Padding = new System.Windows.Forms.Padding(3);
            this.SystemTab.Size = new System.Drawing.Size(687, 454);
            this.SystemTab.TabIndex = 0;
            this.SystemTab.Text = "System";
            this.SystemTab.UseVisualStyleBackColor = true;
            // 
            // VersionInfo
            // 
            this.VersionInfo.Location = new System.Drawing.Point(348, 288);
            this.VersionInfo.Name = "VersionInfo";
            this.VersionInfo.ReadOnly = true;
            this.VersionInfo.Size = new System.Drawing.Size(121, 21);
            this.VersionInfo.TabIndex = 32;
            // 
            // Pass
            // 
            this.Pass.Location = new System.Drawing.Point(348, 167);
            this.Pass.Name = "Pass";
            this.Pass.ReadOnly = true;
            this.Pass.Size = new System.Drawing.Size(121, 21);
            this.Pass.TabIndex = 31;
            this.Pass.UseSystemPasswordChar = true;
            // 
            // VideoFormat
            // 
            this.VideoFormat.Location = new System.Drawing.Point(348, 138);
            this.VideoFormat.Name = "VideoFormat";
            this.VideoFormat.ReadOnly = true;
            this.VideoFormat.Size = new System.Drawing.Size(121, 21);
            this.VideoFormat.TabIndex = 30;
            // 
            // DateFormat
            // 
            this.DateFormat.FormattingEnabled = true;
            this.DateFormat.Location = new System.Drawing.Point(348, 245);
            this.DateFormat.Name = "DateFormat";
            this.DateFormat.Size = new System.Drawing.Size(121, 20);
            this.DateFormat.TabIndex = 29;
            this.DateFormat.SelectedIndexChanged += new System.EventHandler(this.DateFormat_SelectedIndexChanged);
            // 
            // TimeFormat
            // 
            this.TimeFormat.FormattingEnabled = true;
            this.TimeFormat.Location = new System.Drawing.Point(348, 205);
            this.TimeFormat.Name = "TimeFormat";
            this.TimeFormat.Size = new System.Drawing.Size(121, 20);
            this.TimeFormat.TabIndex = 28;
            this.TimeFormat.SelectedIndexChanged += new System.EventHandler(this.TimeFormat_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(234, 297);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 12);
            this.label5.TabIndex = 22;
            this.label5.Text = "Version Info";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(234, 253);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 12);
            this.label4.TabIndex = 21;
            this.label4.Text = "Date Format";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(234, 213);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 20;
            this.label3.Text = "Time Format";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(234, 170);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "Password";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(234, 141);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 12);
            this.label1.TabIndex = 18;
            this.label1.Text = "Video Format";
            // 
            // Display
            // 
            this.Display.Controls.Add(this.label46);
            this.Display.Controls.Add(this.label45);
            this.Display.Controls.Add(this.Default);
            this.Display.Controls.Add(this.PopupTime);
            this.Display.Controls.Add(this.TimeDateOSD);
            this.Display.Controls.Add(this.SPOTTime);
            this.Display.Controls.Add(this.DWELTime);
            this.Display.Controls.Add(this.Contrast);
            this.Display.Controls.Add(this.Bright);
            this.Display.Controls.Add(this.SelectCH);
            this.Display.Controls.Add(this.label13);
            this.Display.Controls.Add(this.label12);
            this.Display.Controls.Add(this.label11);
            this.Display.Controls.Add(this.label10);
            this.Display.Controls.Add(this.label9);
            this.Display.Controls.Add(this.label8);
            this.Display.Controls.Add(this.label7);
            this.Display.Controls.Add(this.label6);
            this.Display.Location = new System.Drawing.Point(4, 22);
            this.Display.Name = "Display";
            this.Display.Padding = new System.Windows.Forms.Padding(3);
            this.Display.Size = new System.Drawing.Size(687, 454);
            this.Display.TabIndex = 1;
            this.Display.Text = "Display";
            this.Display.UseVisualStyleBackColor = true;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(370, 261);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(42, 12);
            this.label46.TabIndex = 17;
            this.label46.Text = "[SEC]";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(370, 222);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(42, 12);
            this.label45.TabIndex = 16;
            this.label45.Text = "[SEC]";
            // 
            // Default
            // 
            this.Default.Location = new System.Drawing.Point(322, 177);
            this.Default.Name = "Default";
            this.Default.Size = new System.Drawing.Size(75, 23);
            this.Default.TabIndex = 15;
            this.Default.Text = "Default";
            this.Default.UseVisualStyleBackColor = true;
            // 
            // PopupTime
            // 
            this.PopupTime.FormattingEnabled = true;
            this.PopupTime.Location = new System.Drawing.Point(322, 323);
            this.PopupTime.Name = "PopupTime";
            this.PopupTime.Size = new System.Drawing.Size(121, 20);
            this.PopupTime.TabIndex = 14;
            this.PopupTime.SelectedIndexChanged += new System.EventHandler(this.PopupTime_SelectedIndexChanged);
            // 
            // TimeDateOSD
            // 
            this.TimeDateOSD.FormattingEnabled = true;
            this.TimeDateOSD.Location = new System.Drawing.Point(322, 287);
            this.TimeDateOSD.Name = "TimeDateOSD";
            this.TimeDateOSD.Size = new System.Drawing.Size(121, 20);
            this.TimeDateOSD.TabIndex = 13;
            this.TimeDateOSD.SelectedIndexChanged += new System.EventHandler(this.TimeDateOSD_SelectedIndexChanged);
            // 
            // SPOTTime
            // 
            this.SPOTTime.Location = new System.Drawing.Point(322, 258);
            this.SPOTTime.Name = "SPOTTime";
            this.SPOTTime.Size = new System.Drawing.Size(42, 21);
            this.SPOTTime.TabIndex = 12;
            // 
            // DWELTime
            // 
            this.DWELTime.Location = new System.Drawing.Point(322, 219);
            this.DWELTime.Name = "DWELTime";
            this.DWELTime.Size = new System.Drawing.Size(42, 21);
            this.DWELTime.TabIndex = 11;
            // 
            // Contrast
            // 
            this.Contrast.Location = new System.Drawing.Point(322, 140);
            this.Contrast.Name = "Contrast";
            this.Contrast.Size = new System.Drawing.Size(42, 21);
            this.Contrast.TabIndex = 10;
            // 
            // Bright
            // 
            this.Bright.Location = new System.Drawing.Point(322, 95);
            this.Bright.Name = "Bright";
            this.Bright.Size = new System.Drawing.Size(42, 21);
            this.Bright.TabIndex = 9;
            // 
            // SelectCH
            // 
            this.SelectCH.FormattingEnabled = true;
            this.SelectCH.Location = new System.Drawing.Point(322, 65);
            this.SelectCH.Name = "SelectCH";
            this.SelectCH.Size = new System.Drawing.Size(121, 20);
            this.SelectCH.TabIndex = 8;
            this.SelectCH.SelectedIndexChanged += new System.EventHandler(this.SelectCH_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(176, 331);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(69, 12);
            this.label13.TabIndex = 7;
            this.label13.Text = "Popup time";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(176, 295);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(88, 12);
            this.label12.TabIndex = 6;
            this.label12.Text = "TimeDate OSD";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(176, 258);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(111, 12);
            this.label11.TabIndex = 5;
            this.label11.Text = "SPOT Time [1-60]";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(176, 222);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(140, 12);
            this.label10.TabIndex = 4;
            this.label10.Text = "SEQ.DWEL Time [1-60]";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(176, 187);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(43, 12);
            this.label9.TabIndex = 3;
            this.label9.Text = "Default";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(176, 142);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(52, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "Contrast";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(176, 103);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 12);
            this.label7.TabIndex = 1;
            this.label7.Text = "Bright";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(176, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "Select CH";
            // 
            // Camera
            // 
            this.Camera.Controls.Add(this.PTZ);
            this.Camera.Controls.Add(this.CameraNo);
            this.Camera.Controls.Add(this.CameraID);
            this.Camera.Controls.Add(this.label16);
            this.Camera.Controls.Add(this.label15);
            this.Camera.Controls.Add(this.label14);
            this.Camera.Location = new System.Drawing.Point(4, 22);
            this.Camera.Name = "Camera";
            this.Camera.Padding = new System.Windows.Forms.Padding(3);
            this.Camera.Size = new System.Drawing.Size(687, 454);
            this.Camera.TabIndex = 2;
            this.Camera.Text = "Camera";
            this.Camera.UseVisualStyleBackColor = true;
            // 
            // PTZ
            // 
            this.PTZ.FormattingEnabled = true;
            this.PTZ.Location = new System.Drawing.Point(306, 188);
            this.PTZ.Name = "PTZ";
            this.PTZ.Size = new System.Drawing.Size(121, 20);
            this.PTZ.TabIndex = 6;
            this.PTZ.SelectedIndexChanged += new System.EventHandler(this.PTZ_SelectedIndexChanged);
            // 
            // CameraNo
            // 
            this.CameraNo.FormattingEnabled = true;
            this.CameraNo.Location = new System.Drawing.Point(306, 106);
            this.CameraNo.Name = "CameraNo";
            this.CameraNo.Size = new System.Drawing.Size(121, 20);
            this.CameraNo.TabIndex = 5;
            this.CameraNo.SelectedIndexChanged += new System.EventHandler(this.CameraNo_SelectedIndexChanged);
            // 
            // CameraID
            // 
            this.CameraID.Location = new System.Drawing.Point(307, 146);
            this.CameraID.Name = "CameraID";
            this.CameraID.Size = new System.Drawing.Size(100, 21);
            this.CameraID.TabIndex = 4;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(223, 188);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 2;
            this.label16.Text = "PTZ";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(223, 155);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 12);
            this.label15.TabIndex = 1;
            this.label15.Text = "Camera ID";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(223, 115);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 12);
            this.label14.TabIndex = 0;
            this.label14.Text = "Camera No";
            // 
            // Record
            // 
            this.Record.Controls.Add(this.RecordSchedule);
            this.Record.Controls.Add(this.Audio);
            this.Record.Controls.Add(this.FrameRate_Record);
            this.Record.Controls.Add(this.Quality_Record);
            this.Record.Controls.Add(this.Record_Record);
            this.Record.Controls.Add(this.Resolution);
            this.Record.Controls.Add(this.SelectCH_Record);
            this.Record.Controls.Add(this.StopKey);
            this.Record.Controls.Add(this.label24);
            this.Record.Controls.Add(this.label23);
            this.Record.Controls.Add(this.label22);
            this.Record.Controls.Add(this.label21);
            this.Record.Controls.Add(this.label20);
            this.Record.Controls.Add(this.label19);
            this.Record.Controls.Add(this.label18);
            this.Record.Controls.Add(this.label17);
            this.Record.Location = new System.Drawing.Point(4, 22);
            this.Record.Name = "Record";
            this.Record.Padding = new System.Windows.Forms.Padding(3);
            this.Record.Size = new System.Drawing.Size(687, 454);
            this.Record.TabIndex = 3;
            this.Record.Text = "Record";
            this.Record.UseVisualStyleBackColor = true;
            // 
            // RecordSchedule
            // 
            this.RecordSchedule.FormattingEnabled = true;
            this.RecordSchedule.Location = new System.Drawing.Point(317, 307);
            this.RecordSchedule.Name = "RecordSchedule";
            this.RecordSchedule.Size = new System.Drawing.Size(121, 20);
            this.RecordSchedule.TabIndex = 15;
            this.RecordSchedule.SelectedIndexChanged += new System.EventHandler(this.RecordSchedule_SelectedIndexChanged);
            // 
            // Audio
            // 
            this.Audio.FormattingEnabled = true;
            this.Audio.Location = new System.Drawing.Point(317, 277);
            this.Audio.Name = "Audio";
            this.Audio.Size = new System.Drawing.Size(121, 20);
            this.Audio.TabIndex = 14;
            this.Audio.SelectedIndexChanged += new System.EventHandler(this.Audio_SelectedIndexChanged);
            // 
            // FrameRate_Record
            // 
            this.FrameRate_Record.FormattingEnabled = true;
            this.FrameRate_Record.Location = new System.Drawing.Point(317, 251);
            this.FrameRate_Record.Name = "FrameRate_Record";
            this.FrameRate_Record.Size = new System.Drawing.Size(121, 20);
            this.FrameRate_Record.TabIndex = 13;
            this.FrameRate_Record.SelectedIndexChanged += new System.EventHandler(this.FrameRate_Record_SelectedIndexChanged);
            // 
            // Quality_Record
            // 
            this.Quality_Record.FormattingEnabled = true;
            this.Quality_Record.Location = new System.Drawing.Point(317, 220);
            this.Quality_Record.Name = "Quality_Record";
            this.Quality_Record.Size = new System.Drawing.Size(121, 20);
            this.Quality_Record.TabIndex = 12;
            this.Quality_Record.SelectedIndexChanged += new System.EventHandler(this.Quality_Record_SelectedIndexChanged);
            // 
            // Record_Record
            // 
            this.Record_Record.FormattingEnabled = true;
            this.Record_Record.Location = new System.Drawing.Point(317, 192);
            this.Record_Record.Name = "Record_Record";
            this.Record_Record.Size = new System.Drawing.Size(121, 20);
            this.Record_Record.TabIndex = 11;
            this.Record_Record.SelectedIndexChanged += new System.EventHandler(this.Record_Record_SelectedIndexChanged);
            // 
            // Resolution
            // 
            this.Resolution.FormattingEnabled = true;
            this.Resolution.Location = new System.Drawing.Point(317, 162);
            this.Resolution.Name = "Resolution";
            this.Resolution.Size = new System.Drawing.Size(121, 20);
            this.Resolution.TabIndex = 10;
            this.Resolution.SelectedIndexChanged += new System.EventHandler(this.Resolution_SelectedIndexChanged);
            // 
            // SelectCH_Record
            // 
            this.SelectCH_Record.FormattingEnabled = true;
            this.SelectCH_Record.Location = new System.Drawing.Point(317, 110);
            this.SelectCH_Record.Name = "SelectCH_Record";
            this.SelectCH_Record.Size = new System.Drawing.Size(121, 20);
            this.SelectCH_Record.TabIndex = 9;
            this.SelectCH_Record.SelectedIndexChanged += new System.EventHandler(this.SelectCH_Record_SelectedIndexChanged);
            // 
            // StopKey
            // 
            this.StopKey.FormattingEnabled = true;
            this.StopKey.Location = new System.Drawing.Point(317, 136);
            this.StopKey.Name = "StopKey";
            this.StopKey.Size = new System.Drawing.Size(121, 20);
            this.StopKey.TabIndex = 8;
            this.StopKey.SelectedIndexChanged += new System.EventHandler(this.StopKey_SelectedIndexChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(209, 307);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(102, 12);
            this.label24.TabIndex = 7;
            this.label24.Text = "Record Schedule";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(209, 280);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(37, 12);
            this.label23.TabIndex = 6;
            this.label23.Text = "Audio";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(209, 251);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(66, 12);
            this.label22.TabIndex = 5;
            this.label22.Text = "FrameRate";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(209, 220);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(44, 12);
            this.label21.TabIndex = 4;
            this.label21.Text = "Quality";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(209, 192);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(45, 12);
            this.label20.TabIndex = 3;
            this.label20.Text = "Record";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(209, 162);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(64, 12);
            this.label19.TabIndex = 2;
            this.label19.Text = "Resolution";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(209, 113);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(74, 12);
            this.label18.TabIndex = 1;
            this.label18.Text = "SELECT CH";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(209, 139);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(50, 12);
            this.label17.TabIndex = 0;
            this.label17.Text = "Stopkey";
            // 
            // Motion
            // 
            this.Motion.Controls.Add(this.panel1);
            this.Motion.Controls.Add(this.label25);
            this.Motion.Controls.Add(this.SelectCH_Motion);
            this.Motion.Location = new System.Drawing.Point(4, 22);
            this.Motion.Name = "Motion";
            this.Motion.Padding = new System.Windows.Forms.Padding(3);
            this.Motion.Size = new System.Drawing.Size(687, 454);
            this.Motion.TabIndex = 4;
            this.Motion.Text = "Motion Area";
            this.Motion.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAllDeselect);
            this.panel1.Controls.Add(this.btnAllSelect);
            this.panel1.Controls.Add(this.picPreview);
            this.panel1.Controls.Add(this.grdMotionArea);
            this.panel1.Location = new System.Drawing.Point(3, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(681, 404);
            this.panel1.TabIndex = 3;
            // 
            // btnAllDeselect
            // 
            this.btnAllDeselect.Location = new System.Drawing.Point(432, 315);
            this.btnAllDeselect.Name = "btnAllDeselect";
            this.btnAllDeselect.Size = new System.Drawing.Size(82, 24);
            this.btnAllDeselect.TabIndex = 5;
            this.btnAllDeselect.Text = "모두 해제";
            this.btnAllDeselect.UseVisualStyleBackColor = true;
            this.btnAllDeselect.Click += new System.EventHandler(this.btnAllDeselect_Click);
            // 
            // btnAllSelect
            // 
            this.btnAllSelect.Location = new System.Drawing.Point(344, 315);
            this.btnAllSelect.Name = "btnAllSelect";
            this.btnAllSelect.Size = new System.Drawing.Size(82, 24);
            this.btnAllSelect.TabIndex = 4;
            this.btnAllSelect.Text = "모두 선택";
            this.btnAllSelect.UseVisualStyleBackColor = true;
            this.btnAllSelect.Click += new System.EventHandler(this.btnAllSelect_Click);
            // 
            // picPreview
            // 
            this.picPreview.Location = new System.Drawing.Point(184, 9);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(330, 300);
            this.picPreview.TabIndex = 3;
            this.picPreview.TabStop = false;
            this.picPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.picPreview_Paint);
            this.picPreview.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picPreview_MouseClick);
            this.picPreview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picPreview_MouseDown);
            this.picPreview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picPreview_MouseUp);
            // 
            // grdMotionArea
            // 
            this.grdMotionArea.AllowUserToAddRows = false;
            this.grdMotionArea.AllowUserToDeleteRows = false;
            this.grdMotionArea.AllowUserToResizeColumns = false;
            this.grdMotionArea.AllowUserToResizeRows = false;
            this.grdMotionArea.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdMotionArea.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdMotionArea.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdMotionArea.ColumnHeadersVisible = false;
            this.grdMotionArea.EnableHeadersVisualStyles = false;
            this.grdMotionArea.Location = new System.Drawing.Point(410, 101);
            this.grdMotionArea.Name = "grdMotionArea";
            this.grdMotionArea.ReadOnly = true;
            this.grdMotionArea.RowHeadersVisible = false;
            this.grdMotionArea.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdMotionArea.RowTemplate.Height = 23;
            this.grdMotionArea.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdMotionArea.Size = new System.Drawing.Size(48, 41);
            this.grdMotionArea.TabIndex = 2;
            this.grdMotionArea.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMotionArea_CellClick);
            this.grdMotionArea.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdMotionArea_CellMouseDown);
            this.grdMotionArea.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdMotionArea_CellMouseUp);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(221, 21);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(61, 12);
            this.label25.TabIndex = 1;
            this.label25.Text = "Select CH";
            // 
            // SelectCH_Motion
            // 
            this.SelectCH_Motion.FormattingEnabled = true;
            this.SelectCH_Motion.Location = new System.Drawing.Point(303, 18);
            this.SelectCH_Motion.Name = "SelectCH_Motion";
            this.SelectCH_Motion.Size = new System.Drawing.Size(121, 20);
            this.SelectCH_Motion.TabIndex = 0;
            this.SelectCH_Motion.SelectedIndexChanged += new System.EventHandler(this.SelectCH_Motion_SelectedIndexChanged);
            // 
            // Event
            // 
            this.Event.Controls.Add(this.Buzzer);
            this.Event.Controls.Add(this.TriggerOut);
            this.Event.Controls.Add(this.Input);
            this.Event.Controls.Add(this.SensorType);
            this.Event.Controls.Add(this.Sensitivity);
            this.Event.Controls.Add(this.Duration);
            this.Event.Controls.Add(this.PreRecord);
            this.Event.Controls.Add(this.EventList);
            this.Event.Controls.Add(this.FrameRate);
            this.Event.Controls.Add(this.Quality);
            this.Event.Controls.Add(this.label36);
            this.Event.Controls.Add(this.label35);
            this.Event.Controls.Add(this.label34);
            this.Event.Controls.Add(this.label33);
            this.Event.Controls.Add(this.label32);
            this.Event.Controls.Add(this.label31);
            this.Event.Controls.Add(this.label30);
            this.Event.Controls.Add(this.label29);
            this.Event.Controls.Add(this.label28);
            this.Event.Controls.Add(this.label27);
            this.Event.Controls.Add(this.SelectCH_Event);
            this.Event.Controls.Add(this.label26);
            this.Event.Location = new System.Drawing.Point(4, 22);
            this.Event.Name = "Event";
            this.Event.Padding = new System.Windows.Forms.Padding(3);
            this.Event.Size = new System.Drawing.Size(687, 454);
            this.Event.TabIndex = 5;
            this.Event.Text = "Event";
            this.Event.UseVisualStyleBackColor = true;
            // 
            // Buzzer
            // 
            this.Buzzer.FormattingEnabled = true;
            this.Buzzer.Location = new System.Drawing.Point(527, 233);
            this.Buzzer.Name = "Buzzer";
            this.Buzzer.Size = new System.Drawing.Size(121, 20);
            this.Buzzer.TabIndex = 21;
            this.Buzzer.SelectedIndexChanged += new System.EventHandler(this.Buzzer_SelectedIndexChanged);
            // 
            // TriggerOut
            // 
            this.TriggerOut.FormattingEnabled = true;
            this.TriggerOut.Location = new System.Drawing.Point(527, 193);
            this.TriggerOut.Name = "TriggerOut";
            this.TriggerOut.Size = new System.Drawing.Size(121, 20);
            this.TriggerOut.TabIndex = 20;
            this.TriggerOut.SelectedIndexChanged += new System.EventHandler(this.TriggerOut_SelectedIndexChanged);
            // 
            // Input
            // 
            this.Input.FormattingEnabled = true;
            this.Input.Location = new System.Drawing.Point(527, 150);
            this.Input.Name = "Input";
            this.Input.Size = new System.Drawing.Size(121, 20);
            this.Input.TabIndex = 19;
            this.Input.SelectedIndexChanged += new System.EventHandler(this.Input_SelectedIndexChanged);
            // 
            // SensorType
            // 
            this.SensorType.FormattingEnabled = true;
            this.SensorType.Location = new System.Drawing.Point(527, 111);
            this.SensorType.Name = "SensorType";
            this.SensorType.Size = new System.Drawing.Size(121, 20);
            this.SensorType.TabIndex = 18;
            this.SensorType.SelectedIndexChanged += new System.EventHandler(this.SensorType_SelectedIndexChanged);
            // 
            // Sensitivity
            // 
            this.Sensitivity.FormattingEnabled = true;
            this.Sensitivity.Location = new System.Drawing.Point(527, 77);
            this.Sensitivity.Name = "Sensitivity";
            this.Sensitivity.Size = new System.Drawing.Size(121, 20);
            this.Sensitivity.TabIndex = 17;
            this.Sensitivity.SelectedIndexChanged += new System.EventHandler(this.Sensitivity_SelectedIndexChanged);
            // 
            // Duration
            // 
            this.Duration.FormattingEnabled = true;
            this.Duration.Location = new System.Drawing.Point(150, 225);
            this.Duration.Name = "Duration";
            this.Duration.Size = new System.Drawing.Size(121, 20);
            this.Duration.TabIndex = 16;
            this.Duration.SelectedIndexChanged += new System.EventHandler(this.Duration_SelectedIndexChanged);
            // 
            // PreRecord
            // 
            this.PreRecord.FormattingEnabled = true;
            this.PreRecord.Location = new System.Drawing.Point(150, 188);
            this.PreRecord.Name = "PreRecord";
            this.PreRecord.Size = new System.Drawing.Size(121, 20);
            this.PreRecord.TabIndex = 15;
            this.PreRecord.SelectedIndexChanged += new System.EventHandler(this.PreRecord_SelectedIndexChanged);
            // 
            // EventList
            // 
            this.EventList.FormattingEnabled = true;
            this.EventList.Location = new System.Drawing.Point(150, 150);
            this.EventList.Name = "EventList";
            this.EventList.Size = new System.Drawing.Size(121, 20);
            this.EventList.TabIndex = 14;
            this.EventList.SelectedIndexChanged += new System.EventHandler(this.EventList_SelectedIndexChanged);
            // 
            // FrameRate
            // 
            this.FrameRate.FormattingEnabled = true;
            this.FrameRate.Location = new System.Drawing.Point(150, 111);
            this.FrameRate.Name = "FrameRate";
            this.FrameRate.Size = new System.Drawing.Size(121, 20);
            this.FrameRate.TabIndex = 13;
            this.FrameRate.SelectedIndexChanged += new System.EventHandler(this.FrameRate_SelectedIndexChanged);
            // 
            // Quality
            // 
            this.Quality.FormattingEnabled = true;
            this.Quality.Location = new System.Drawing.Point(150, 77);
            this.Quality.Name = "Quality";
            this.Quality.Size = new System.Drawing.Size(121, 20);
            this.Quality.TabIndex = 12;
            this.Quality.SelectedIndexChanged += new System.EventHandler(this.Quality_SelectedIndexChanged);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(42, 233);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(51, 12);
            this.label36.TabIndex = 11;
            this.label36.Text = "Duration";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(424, 233);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(45, 12);
            this.label35.TabIndex = 10;
            this.label35.Text = "Buzzer";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(426, 196);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(68, 12);
            this.label34.TabIndex = 9;
            this.label34.Text = "Trigger Out";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(42, 196);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(64, 12);
            this.label33.TabIndex = 8;
            this.label33.Text = "PreRecord";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(426, 158);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(32, 12);
            this.label32.TabIndex = 7;
            this.label32.Text = "Input";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(42, 158);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(46, 12);
            this.label31.TabIndex = 6;
            this.label31.Text = "EVENT";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(42, 119);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(70, 12);
            this.label30.TabIndex = 5;
            this.label30.Text = "Frame Rate";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(426, 119);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(78, 12);
            this.label29.TabIndex = 4;
            this.label29.Text = "Sensor Type";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(42, 85);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(44, 12);
            this.label28.TabIndex = 3;
            this.label28.Text = "Quality";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(426, 85);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(62, 12);
            this.label27.TabIndex = 2;
            this.label27.Text = "Sensitivity";
            // 
            // SelectCH_Event
            // 
            this.SelectCH_Event.FormattingEnabled = true;
            this.SelectCH_Event.Location = new System.Drawing.Point(324, 30);
            this.SelectCH_Event.Name = "SelectCH_Event";
            this.SelectCH_Event.Size = new System.Drawing.Size(121, 20);
            this.SelectCH_Event.TabIndex = 1;
            this.SelectCH_Event.SelectedIndexChanged += new System.EventHandler(this.SelectCH_Event_SelectedIndexChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(227, 30);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(61, 12);
            this.label26.TabIndex = 0;
            this.label26.Text = "Select CH";
            // 
            // Weekly
            // 
            this.Weekly.Controls.Add(this.panel3);
            this.Weekly.Controls.Add(this.label47);
            this.Weekly.Controls.Add(this.SelectCH_Wk);
            this.Weekly.Location = new System.Drawing.Point(4, 22);
            this.Weekly.Name = "Weekly";
            this.Weekly.Padding = new System.Windows.Forms.Padding(3);
            this.Weekly.Size = new System.Drawing.Size(687, 454);
            this.Weekly.TabIndex = 6;
            this.Weekly.Text = "Weekly Schedule";
            this.Weekly.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cmbWeekScheduleType);
            this.panel3.Controls.Add(this.label50);
            this.panel3.Controls.Add(this.label49);
            this.panel3.Controls.Add(this.grdWeekSchedule);
            this.panel3.Location = new System.Drawing.Point(0, 39);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(687, 415);
            this.panel3.TabIndex = 5;
            // 
            // cmbWeekScheduleType
            // 
            this.cmbWeekScheduleType.FormattingEnabled = true;
            this.cmbWeekScheduleType.Items.AddRange(new object[] {
            "Delete",
            "Record",
            "Event"});
            this.cmbWeekScheduleType.Location = new System.Drawing.Point(201, 266);
            this.cmbWeekScheduleType.Name = "cmbWeekScheduleType";
            this.cmbWeekScheduleType.Size = new System.Drawing.Size(138, 20);
            this.cmbWeekScheduleType.TabIndex = 6;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label50.ForeColor = System.Drawing.Color.Blue;
            this.label50.Location = new System.Drawing.Point(103, 269);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(51, 12);
            this.label50.TabIndex = 5;
            this.label50.Text = "EVENT";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label49.ForeColor = System.Drawing.Color.Red;
            this.label49.Location = new System.Drawing.Point(36, 269);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(61, 12);
            this.label49.TabIndex = 4;
            this.label49.Text = "RECORD";
            // 
            // grdWeekSchedule
            // 
            this.grdWeekSchedule.AllowUserToAddRows = false;
            this.grdWeekSchedule.AllowUserToDeleteRows = false;
            this.grdWeekSchedule.AllowUserToResizeColumns = false;
            this.grdWeekSchedule.AllowUserToResizeRows = false;
            this.grdWeekSchedule.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdWeekSchedule.ColumnHeadersHeight = 21;
            this.grdWeekSchedule.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdWeekSchedule.EnableHeadersVisualStyles = false;
            this.grdWeekSchedule.Location = new System.Drawing.Point(0, 0);
            this.grdWeekSchedule.Name = "grdWeekSchedule";
            this.grdWeekSchedule.RowHeadersWidth = 60;
            this.grdWeekSchedule.RowTemplate.Height = 23;
            this.grdWeekSchedule.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdWeekSchedule.Size = new System.Drawing.Size(687, 247);
            this.grdWeekSchedule.TabIndex = 3;
            this.grdWeekSchedule.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdWeekSchedule_CellMouseDown);
            this.grdWeekSchedule.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdWeekSchedule_CellMouseUp);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(225, 16);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(61, 12);
            this.label47.TabIndex = 3;
            this.label47.Text = "Select CH";
            // 
            // SelectCH_Wk
            // 
            this.SelectCH_Wk.FormattingEnabled = true;
            this.SelectCH_Wk.Location = new System.Drawing.Point(307, 13);
            this.SelectCH_Wk.Name = "SelectCH_Wk";
            this.SelectCH_Wk.Size = new System.Drawing.Size(121, 20);
            this.SelectCH_Wk.TabIndex = 2;
            this.SelectCH_Wk.SelectedIndexChanged += new System.EventHandler(this.SelectCH_Wk_SelectedIndexChanged);
            // 
            // Monthly
            // 
            this.Monthly.Controls.Add(this.panel2);
            this.Monthly.Controls.Add(this.label48);
            this.Monthly.Controls.Add(this.SelectCH_Mon);
            this.Monthly.Location = new System.Drawing.Point(4, 22);
            this.Monthly.Name = "Monthly";
            this.Monthly.Padding = new System.Windows.Forms.Padding(3);
            this.Monthly.Size = new System.Drawing.Size(687, 454);
            this.Monthly.TabIndex = 7;
            this.Monthly.Text = "Monthly Schedule";
            this.Monthly.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmbMonthScheduleType);
            this.panel2.Controls.Add(this.label51);
            this.panel2.Controls.Add(this.label52);
            this.panel2.Controls.Add(this.grdMonthSchedule);
            this.panel2.Location = new System.Drawing.Point(0, 41);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(686, 413);
            this.panel2.TabIndex = 4;
            // 
            // cmbMonthScheduleType
            // 
            this.cmbMonthScheduleType.FormattingEnabled = true;
            this.cmbMonthScheduleType.Items.AddRange(new object[] {
            "Delete",
            "Record",
            "Event"});
            this.cmbMonthScheduleType.Location = new System.Drawing.Point(231, 367);
            this.cmbMonthScheduleType.Name = "cmbMonthScheduleType";
            this.cmbMonthScheduleType.Size = new System.Drawing.Size(138, 20);
            this.cmbMonthScheduleType.TabIndex = 9;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label51.ForeColor = System.Drawing.Color.Blue;
            this.label51.Location = new System.Drawing.Point(133, 370);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(51, 12);
            this.label51.TabIndex = 8;
            this.label51.Text = "EVENT";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label52.ForeColor = System.Drawing.Color.Red;
            this.label52.Location = new System.Drawing.Point(66, 370);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(61, 12);
            this.label52.TabIndex = 7;
            this.label52.Text = "RECORD";
            // 
            // grdMonthSchedule
            // 
            this.grdMonthSchedule.AllowUserToAddRows = false;
            this.grdMonthSchedule.AllowUserToDeleteRows = false;
            this.grdMonthSchedule.AllowUserToResizeColumns = false;
            this.grdMonthSchedule.AllowUserToResizeRows = false;
            this.grdMonthSchedule.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdMonthSchedule.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.grdMonthSchedule.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdMonthSchedule.EnableHeadersVisualStyles = false;
            this.grdMonthSchedule.Location = new System.Drawing.Point(0, 0);
            this.grdMonthSchedule.Name = "grdMonthSchedule";
            this.grdMonthSchedule.RowHeadersWidth = 60;
            this.grdMonthSchedule.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdMonthSchedule.RowTemplate.Height = 23;
            this.grdMonthSchedule.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdMonthSchedule.Size = new System.Drawing.Size(686, 338);
            this.grdMonthSchedule.TabIndex = 3;
            this.grdMonthSchedule.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdMonthSchedule_CellMouseDown);
            this.grdMonthSchedule.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdMonthSchedule_CellMouseUp);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(229, 18);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(61, 12);
            this.label48.TabIndex = 3;
            this.label48.Text = "Select CH";
            // 
            // SelectCH_Mon
            // 
            this.SelectCH_Mon.FormattingEnabled = true;
            this.SelectCH_Mon.Location = new System.Drawing.Point(311, 15);
            this.SelectCH_Mon.Name = "SelectCH_Mon";
            this.SelectCH_Mon.Size = new System.Drawing.Size(121, 20);
            this.SelectCH_Mon.TabIndex = 2;
            this.SelectCH_Mon.SelectedIndexChanged += new System.EventHandler(this.SelectCH_Mon_SelectedIndexChanged);
            // 
            // HDD
            // 
            this.HDD.Controls.Add(this.Free);
            this.HDD.Controls.Add(this.Total);
            this.HDD.Controls.Add(this.OverWrite);
            this.HDD.Controls.Add(this.label38);
            this.HDD.Controls.Add(this.label37);
            this.HDD.Location = new System.Drawing.Point(4, 22);
            this.HDD.Name = "HDD";
            this.HDD.Padding = new System.Windows.Forms.Padding(3);
            this.HDD.Size = new System.Drawing.Size(687, 454);
            this.HDD.TabIndex = 8;
            this.HDD.Text = "HDD";
            this.HDD.UseVisualStyleBackColor = true;
            // 
            // Free
            // 
            this.Free.Location = new System.Drawing.Point(321, 139);
            this.Free.Name = "Free";
            this.Free.ReadOnly = true;
            this.Free.Size = new System.Drawing.Size(100, 21);
            this.Free.TabIndex = 5;
            // 
            // Total
            // 
            this.Total.Location = new System.Drawing.Point(321, 65);
            this.Total.Name = "Total";
            this.Total.ReadOnly = true;
            this.Total.Size = new System.Drawing.Size(100, 21);
            this.Total.TabIndex = 4;
            // 
            // OverWrite
            // 
            this.OverWrite.AutoSize = true;
            this.OverWrite.Location = new System.Drawing.Point(291, 204);
            this.OverWrite.Name = "OverWrite";
            this.OverWrite.Size = new System.Drawing.Size(77, 16);
            this.OverWrite.TabIndex = 3;
            this.OverWrite.Text = "OverWrite";
            this.OverWrite.UseVisualStyleBackColor = true;
            this.OverWrite.CheckedChanged += new System.EventHandler(this.OverWrite_CheckedChanged);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(233, 148);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(30, 12);
            this.label38.TabIndex = 1;
            this.label38.Text = "Free";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(233, 75);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(33, 12);
            this.label37.TabIndex = 0;
            this.label37.Text = "Total";
            // 
            // Sub
            // 
            this.Sub.Controls.Add(this.TimeOut9);
            this.Sub.Controls.Add(this.TimeOut8);
            this.Sub.Controls.Add(this.TimeOut7);
            this.Sub.Controls.Add(this.TimeOut6);
            this.Sub.Controls.Add(this.TimeOut5);
            this.Sub.Controls.Add(this.TimeOut4);
            this.Sub.Controls.Add(this.TimeOut3);
            this.Sub.Controls.Add(this.TimeOut2);
            this.Sub.Controls.Add(this.TimeOut1);
            this.Sub.Controls.Add(this.TimeOut0);
            this.Sub.Controls.Add(this.Network9);
            this.Sub.Controls.Add(this.Network8);
            this.Sub.Controls.Add(this.Network7);
            this.Sub.Controls.Add(this.Network6);
            this.Sub.Controls.Add(this.Network5);
            this.Sub.Controls.Add(this.Network4);
            this.Sub.Controls.Add(this.Network3);
            this.Sub.Controls.Add(this.Network2);
            this.Sub.Controls.Add(this.Network1);
            this.Sub.Controls.Add(this.Network0);
            this.Sub.Controls.Add(this.PTZ9);
            this.Sub.Controls.Add(this.PTZ8);
            this.Sub.Controls.Add(this.PTZ7);
            this.Sub.Controls.Add(this.PTZ6);
            this.Sub.Controls.Add(this.PTZ5);
            this.Sub.Controls.Add(this.PTZ4);
            this.Sub.Controls.Add(this.PTZ3);
            this.Sub.Controls.Add(this.PTZ2);
            this.Sub.Controls.Add(this.PTZ1);
            this.Sub.Controls.Add(this.PTZ0);
            this.Sub.Controls.Add(this.Search0);
            this.Sub.Controls.Add(this.Search1);
            this.Sub.Controls.Add(this.Search2);
            this.Sub.Controls.Add(this.Search3);
            this.Sub.Controls.Add(this.Search4);
            this.Sub.Controls.Add(this.Search5);
            this.Sub.Controls.Add(this.Search6);
            this.Sub.Controls.Add(this.Search7);
            this.Sub.Controls.Add(this.Search8);
            this.Sub.Controls.Add(this.Search9);
            this.Sub.Controls.Add(this.Setup9);
            this.Sub.Controls.Add(this.Setup8);
            this.Sub.Controls.Add(this.Setup7);
            this.Sub.Controls.Add(this.Setup6);
            this.Sub.Controls.Add(this.Setup5);
            this.Sub.Controls.Add(this.Setup4);
            this.Sub.Controls.Add(this.Setup3);
            this.Sub.Controls.Add(this.Setup2);
            this.Sub.Controls.Add(this.Setup1);
            this.Sub.Controls.Add(this.Setup0);
            this.Sub.Controls.Add(this.UserID9);
            this.Sub.Controls.Add(this.UserID8);
            this.Sub.Controls.Add(this.UserID4);
            this.Sub.Controls.Add(this.UserID5);
            this.Sub.Controls.Add(this.UserID6);
            this.Sub.Controls.Add(this.UserID7);
            this.Sub.Controls.Add(this.UserID3);
            this.Sub.Controls.Add(this.UserID2);
            this.Sub.Controls.Add(this.UserID1);
            this.Sub.Controls.Add(this.UserID0);
            this.Sub.Controls.Add(this.label44);
            this.Sub.Controls.Add(this.label43);
            this.Sub.Controls.Add(this.label42);
            this.Sub.Controls.Add(this.label41);
            this.Sub.Controls.Add(this.label40);
            this.Sub.Controls.Add(this.label39);
            this.Sub.Location = new System.Drawing.Point(4, 22);
            this.Sub.Name = "Sub";
            this.Sub.Padding = new System.Windows.Forms.Padding(3);
            this.Sub.Size = new System.Drawing.Size(687, 454);
            this.Sub.TabIndex = 9;
            this.Sub.Text = "Sub Users";
            this.Sub.UseVisualStyleBackColor = true;
            // 
            // TimeOut9
            // 
            this.TimeOut9.FormattingEnabled = true;
            this.TimeOut9.Location = new System.Drawing.Point(498, 330);
            this.TimeOut9.Name = "TimeOut9";
            this.TimeOut9.Size = new System.Drawing.Size(62, 20);
            this.TimeOut9.TabIndex = 65;
            // 
            // TimeOut8
            // 
            this.TimeOut8.FormattingEnabled = true;
            this.TimeOut8.Location = new System.Drawing.Point(498, 302);
            this.TimeOut8.Name = "TimeOut8";
            this.TimeOut8.Size = new System.Drawing.Size(62, 20);
            this.TimeOut8.TabIndex = 64;
            // 
            // TimeOut7
            // 
            this.TimeOut7.FormattingEnabled = true;
            this.TimeOut7.Location = new System.Drawing.Point(498, 275);
            this.TimeOut7.Name = "TimeOut7";
            this.TimeOut7.Size = new System.Drawing.Size(62, 20);
            this.TimeOut7.TabIndex = 63;
            // 
            // TimeOut6
            // 
            this.TimeOut6.FormattingEnabled = true;
            this.TimeOut6.Location = new System.Drawing.Point(498, 247);
            this.TimeOut6.Name = "TimeOut6";
            this.TimeOut6.Size = new System.Drawing.Size(62, 20);
            this.TimeOut6.TabIndex = 62;
            // 
            // TimeOut5
            // 
            this.TimeOut5.FormattingEnabled = true;
            this.TimeOut5.Location = new System.Drawing.Point(498, 220);
            this.TimeOut5.Name = "TimeOut5";
            this.TimeOut5.Size = new System.Drawing.Size(62, 20);
            this.TimeOut5.TabIndex = 61;
            // 
            // TimeOut4
            // 
            this.TimeOut4.FormattingEnabled = true;
            this.TimeOut4.Location = new System.Drawing.Point(498, 192);
            this.TimeOut4.Name = "TimeOut4";
            this.TimeOut4.Size = new System.Drawing.Size(62, 20);
            this.TimeOut4.TabIndex = 60;
            // 
            // TimeOut3
            // 
            this.TimeOut3.FormattingEnabled = true;
            this.TimeOut3.Location = new System.Drawing.Point(498, 166);
            this.TimeOut3.Name = "TimeOut3";
            this.TimeOut3.Size = new System.Drawing.Size(62, 20);
            this.TimeOut3.TabIndex = 59;
            // 
            // TimeOut2
            // 
            this.TimeOut2.FormattingEnabled = true;
            this.TimeOut2.Location = new System.Drawing.Point(498, 139);
            this.TimeOut2.Name = "TimeOut2";
            this.TimeOut2.Size = new System.Drawing.Size(62, 20);
            this.TimeOut2.TabIndex = 58;
            // 
            // TimeOut1
            // 
            this.TimeOut1.FormattingEnabled = true;
            this.TimeOut1.Location = new System.Drawing.Point(498, 112);
            this.TimeOut1.Name = "TimeOut1";
            this.TimeOut1.Size = new System.Drawing.Size(62, 20);
            this.TimeOut1.TabIndex = 57;
            // 
            // TimeOut0
            // 
            this.TimeOut0.FormattingEnabled = true;
            this.TimeOut0.Location = new System.Drawing.Point(498, 84);
            this.TimeOut0.Name = "TimeOut0";
            this.TimeOut0.Size = new System.Drawing.Size(62, 20);
            this.TimeOut0.TabIndex = 56;
            // 
            // Network9
            // 
            this.Network9.AutoSize = true;
            this.Network9.Location = new System.Drawing.Point(426, 334);
            this.Network9.Name = "Network9";
            this.Network9.Size = new System.Drawing.Size(42, 16);
            this.Network9.TabIndex = 55;
            this.Network9.Text = "ON";
            this.Network9.UseVisualStyleBackColor = true;
            // 
            // Network8
            // 
            this.Network8.AutoSize = true;
            this.Network8.Location = new System.Drawing.Point(426, 305);
            this.Network8.Name = "Network8";
            this.Network8.Size = new System.Drawing.Size(42, 16);
            this.Network8.TabIndex = 54;
            this.Network8.Text = "ON";
            this.Network8.UseVisualStyleBackColor = true;
            // 
            // Network7
            // 
            this.Network7.AutoSize = true;
            this.Network7.Location = new System.Drawing.Point(426, 278);
            this.Network7.Name = "Network7";
            this.Network7.Size = new System.Drawing.Size(42, 16);
            this.Network7.TabIndex = 53;
            this.Network7.Text = "ON";
            this.Network7.UseVisualStyleBackColor = true;
            // 
            // Network6
            // 
            this.Network6.AutoSize = true;
            this.Network6.Location = new System.Drawing.Point(426, 246);
            this.Network6.Name = "Network6";
            this.Network6.Size = new System.Drawing.Size(42, 16);
            this.Network6.TabIndex = 52;
            this.Network6.Text = "ON";
            this.Network6.UseVisualStyleBackColor = true;
            // 
            // Network5
            // 
            this.Network5.AutoSize = true;
            this.Network5.Location = new System.Drawing.Point(426, 224);
            this.Network5.Name = "Network5";
            this.Network5.Size = new System.Drawing.Size(42, 16);
            this.Network5.TabIndex = 51;
            this.Network5.Text = "ON";
            this.Network5.UseVisualStyleBackColor = true;
            // 
            // Network4
            // 
            this.Network4.AutoSize = true;
            this.Network4.Location = new System.Drawing.Point(426, 197);
            this.Network4.Name = "Network4";
            this.Network4.Size = new System.Drawing.Size(42, 16);
            this.Network4.TabIndex = 50;
            this.Network4.Text = "ON";
            this.Network4.UseVisualStyleBackColor = true;
            // 
            // Network3
            // 
            this.Network3.AutoSize = true;
            this.Network3.Location = new System.Drawing.Point(426, 170);
            this.Network3.Name = "Network3";
            this.Network3.Size = new System.Drawing.Size(42, 16);
            this.Network3.TabIndex = 49;
            this.Network3.Text = "ON";
            this.Network3.UseVisualStyleBackColor = true;
            // 
            // Network2
            // 
            this.Network2.AutoSize = true;
            this.Network2.Location = new System.Drawing.Point(426, 141);
            this.Network2.Name = "Network2";
            this.Network2.Size = new System.Drawing.Size(42, 16);
            this.Network2.TabIndex = 48;
            this.Network2.Text = "ON";
            this.Network2.UseVisualStyleBackColor = true;
            // 
            // Network1
            // 
            this.Network1.AutoSize = true;
            this.Network1.Location = new System.Drawing.Point(426, 116);
            this.Network1.Name = "Network1";
            this.Network1.Size = new System.Drawing.Size(42, 16);
            this.Network1.TabIndex = 47;
            this.Network1.Text = "ON";
            this.Network1.UseVisualStyleBackColor = true;
            // 
            // Network0
            // 
            this.Network0.AutoSize = true;
            this.Network0.Location = new System.Drawing.Point(426, 89);
            this.Network0.Name = "Network0";
            this.Network0.Size = new System.Drawing.Size(42, 16);
            this.Network0.TabIndex = 46;
            this.Network0.Text = "ON";
            this.Network0.UseVisualStyleBackColor = true;
            // 
            // PTZ9
            // 
            this.PTZ9.AutoSize = true;
            this.PTZ9.Location = new System.Drawing.Point(373, 334);
            this.PTZ9.Name = "PTZ9";
            this.PTZ9.Size = new System.Drawing.Size(42, 16);
            this.PTZ9.TabIndex = 45;
            this.PTZ9.Text = "ON";
            this.PTZ9.UseVisualStyleBackColor = true;
            // 
            // PTZ8
            // 
            this.PTZ8.AutoSize = true;
            this.PTZ8.Location = new System.Drawing.Point(373, 306);
            this.PTZ8.Name = "PTZ8";
            this.PTZ8.Size = new System.Drawing.Size(42, 16);
            this.PTZ8.TabIndex = 44;
            this.PTZ8.Text = "ON";
            this.PTZ8.UseVisualStyleBackColor = true;
            // 
            // PTZ7
            // 
            this.PTZ7.AutoSize = true;
            this.PTZ7.Location = new System.Drawing.Point(373, 279);
            this.PTZ7.Name = "PTZ7";
            this.PTZ7.Size = new System.Drawing.Size(42, 16);
            this.PTZ7.TabIndex = 43;
            this.PTZ7.Text = "ON";
            this.PTZ7.UseVisualStyleBackColor = true;
            // 
            // PTZ6
            // 
            this.PTZ6.AutoSize = true;
            this.PTZ6.Location = new System.Drawing.Point(373, 248);
            this.PTZ6.Name = "PTZ6";
            this.PTZ6.Size = new System.Drawing.Size(42, 16);
            this.PTZ6.TabIndex = 42;
            this.PTZ6.Text = "ON";
            this.PTZ6.UseVisualStyleBackColor = true;
            // 
            // PTZ5
            // 
            this.PTZ5.AutoSize = true;
            this.PTZ5.Location = new System.Drawing.Point(373, 224);
            this.PTZ5.Name = "PTZ5";
            this.PTZ5.Size = new System.Drawing.Size(42, 16);
            this.PTZ5.TabIndex = 41;
            this.PTZ5.Text = "ON";
            this.PTZ5.UseVisualStyleBackColor = true;
            // 
            // PTZ4
            // 
            this.PTZ4.AutoSize = true;
            this.PTZ4.Location = new System.Drawing.Point(373, 197);
            this.PTZ4.Name = "PTZ4";
            this.PTZ4.Size = new System.Drawing.Size(42, 16);
            this.PTZ4.TabIndex = 40;
            this.PTZ4.Text = "ON";
            this.PTZ4.UseVisualStyleBackColor = true;
            // 
            // PTZ3
            // 
            this.PTZ3.AutoSize = true;
            this.PTZ3.Location = new System.Drawing.Point(374, 170);
            this.PTZ3.Name = "PTZ3";
            this.PTZ3.Size = new System.Drawing.Size(42, 16);
            this.PTZ3.TabIndex = 39;
            this.PTZ3.Text = "ON";
            this.PTZ3.UseVisualStyleBackColor = true;
            // 
            // PTZ2
            // 
            this.PTZ2.AutoSize = true;
            this.PTZ2.Location = new System.Drawing.Point(374, 143);
            this.PTZ2.Name = "PTZ2";
            this.PTZ2.Size = new System.Drawing.Size(42, 16);
            this.PTZ2.TabIndex = 38;
            this.PTZ2.Text = "ON";
            this.PTZ2.UseVisualStyleBackColor = true;
            // 
            // PTZ1
            // 
            this.PTZ1.AutoSize = true;
            this.PTZ1.Location = new System.Drawing.Point(374, 116);
            this.PTZ1.Name = "PTZ1";
            this.PTZ1.Size = new System.Drawing.Size(42, 16);
            this.PTZ1.TabIndex = 37;
            this.PTZ1.Text = "ON";
            this.PTZ1.UseVisualStyleBackColor = true;
            // 
            // PTZ0
            // 
            this.PTZ0.AutoSize = true;
            this.PTZ0.Location = new System.Drawing.Point(374, 89);
            this.PTZ0.Name = "PTZ0";
            this.PTZ0.Size = new System.Drawing.Size(42, 16);
            this.PTZ0.TabIndex = 36;
            this.PTZ0.Text = "ON";
            this.PTZ0.UseVisualStyleBackColor = true;
            // 
            // Search0
            // 
            this.Search0.AutoSize = true;
            this.Search0.Location = new System.Drawing.Point(310, 89);
            this.Search0.Name = "Search0";
            this.Search0.Size = new System.Drawing.Size(42, 16);
            this.Search0.TabIndex = 35;
            this.Search0.Text = "ON";
            this.Search0.UseVisualStyleBackColor = true;
            // 
            // Search1
            // 
            this.Search1.AutoSize = true;
            this.Search1.Location = new System.Drawing.Point(310, 116);
            this.Search1.Name = "Search1";
            this.Search1.Size = new System.Drawing.Size(42, 16);
            this.Search1.TabIndex = 34;
            this.Search1.Text = "ON";
            this.Search1.UseVisualStyleBackColor = true;
            // 
            // Search2
            // 
            this.Search2.AutoSize = true;
            this.Search2.Location = new System.Drawing.Point(310, 143);
            this.Search2.Name = "Search2";
            this.Search2.Size = new System.Drawing.Size(42, 16);
            this.Search2.TabIndex = 33;
            this.Search2.Text = "ON";
            this.Search2.UseVisualStyleBackColor = true;
            // 
            // Search3
            // 
            this.Search3.AutoSize = true;
            this.Search3.Location = new System.Drawing.Point(310, 170);
            this.Search3.Name = "Search3";
            this.Search3.Size = new System.Drawing.Size(42, 16);
            this.Search3.TabIndex = 32;
            this.Search3.Text = "ON";
            this.Search3.UseVisualStyleBackColor = true;
            // 
            // Search4
            // 
            this.Search4.AutoSize = true;
            this.Search4.Location = new System.Drawing.Point(310, 196);
            this.Search4.Name = "Search4";
            this.Search4.Size = new System.Drawing.Size(42, 16);
            this.Search4.TabIndex = 31;
            this.Search4.Text = "ON";
            this.Search4.UseVisualStyleBackColor = true;
            // 
            // Search5
            // 
            this.Search5.AutoSize = true;
            this.Search5.Location = new System.Drawing.Point(310, 224);
            this.Search5.Name = "Search5";
            this.Search5.Size = new System.Drawing.Size(42, 16);
            this.Search5.TabIndex = 30;
            this.Search5.Text = "ON";
            this.Search5.UseVisualStyleBackColor = true;
            // 
            // Search6
            // 
            this.Search6.AutoSize = true;
            this.Search6.Location = new System.Drawing.Point(310, 249);
            this.Search6.Name = "Search6";
            this.Search6.Size = new System.Drawing.Size(42, 16);
            this.Search6.TabIndex = 29;
            this.Search6.Text = "ON";
            this.Search6.UseVisualStyleBackColor = true;
            // 
            // Search7
            // 
            this.Search7.AutoSize = true;
            this.Search7.Location = new System.Drawing.Point(310, 277);
            this.Search7.Name = "Search7";
            this.Search7.Size = new System.Drawing.Size(42, 16);
            this.Search7.TabIndex = 28;
            this.Search7.Text = "ON";
            this.Search7.UseVisualStyleBackColor = true;
            // 
            // Search8
            // 
            this.Search8.AutoSize = true;
            this.Search8.Location = new System.Drawing.Point(310, 306);
            this.Search8.Name = "Search8";
            this.Search8.Size = new System.Drawing.Size(42, 16);
            this.Search8.TabIndex = 27;
            this.Search8.Text = "ON";
            this.Search8.UseVisualStyleBackColor = true;
            // 
            // Search9
            // 
            this.Search9.AutoSize = true;
            this.Search9.Location = new System.Drawing.Point(310, 334);
            this.Search9.Name = "Search9";
            this.Search9.Size = new System.Drawing.Size(42, 16);
            this.Search9.TabIndex = 26;
            this.Search9.Text = "ON";
            this.Search9.UseVisualStyleBackColor = true;
            // 
            // Setup9
            // 
            this.Setup9.AutoSize = true;
            this.Setup9.Location = new System.Drawing.Point(240, 334);
            this.Setup9.Name = "Setup9";
            this.Setup9.Size = new System.Drawing.Size(42, 16);
            this.Setup9.TabIndex = 25;
            this.Setup9.Text = "ON";
            this.Setup9.UseVisualStyleBackColor = true;
            // 
            // Setup8
            // 
            this.Setup8.AutoSize = true;
            this.Setup8.Location = new System.Drawing.Point(240, 306);
            this.Setup8.Name = "Setup8";
            this.Setup8.Size = new System.Drawing.Size(42, 16);
            this.Setup8.TabIndex = 24;
            this.Setup8.Text = "ON";
            this.Setup8.UseVisualStyleBackColor = true;
            // 
            // Setup7
            // 
            this.Setup7.AutoSize = true;
            this.Setup7.Location = new System.Drawing.Point(240, 279);
            this.Setup7.Name = "Setup7";
            this.Setup7.Size = new System.Drawing.Size(42, 16);
            this.Setup7.TabIndex = 23;
            this.Setup7.Text = "ON";
            this.Setup7.UseVisualStyleBackColor = true;
            // 
            // Setup6
            // 
            this.Setup6.AutoSize = true;
            this.Setup6.Location = new System.Drawing.Point(240, 251);
            this.Setup6.Name = "Setup6";
            this.Setup6.Size = new System.Drawing.Size(42, 16);
            this.Setup6.TabIndex = 22;
            this.Setup6.Text = "ON";
            this.Setup6.UseVisualStyleBackColor = true;
            // 
            // Setup5
            // 
            this.Setup5.AutoSize = true;
            this.Setup5.Location = new System.Drawing.Point(240, 224);
            this.Setup5.Name = "Setup5";
            this.Setup5.Size = new System.Drawing.Size(42, 16);
            this.Setup5.TabIndex = 21;
            this.Setup5.Text = "ON";
            this.Setup5.UseVisualStyleBackColor = true;
            // 
            // Setup4
            // 
            this.Setup4.AutoSize = true;
            this.Setup4.Location = new System.Drawing.Point(240, 197);
            this.Setup4.Name = "Setup4";
            this.Setup4.Size = new System.Drawing.Size(42, 16);
            this.Setup4.TabIndex = 20;
            this.Setup4.Text = "ON";
            this.Setup4.UseVisualStyleBackColor = true;
            // 
            // Setup3
            // 
            this.Setup3.AutoSize = true;
            this.Setup3.Location = new System.Drawing.Point(240, 170);
            this.Setup3.Name = "Setup3";
            this.Setup3.Size = new System.Drawing.Size(42, 16);
            this.Setup3.TabIndex = 19;
            this.Setup3.Text = "ON";
            this.Setup3.UseVisualStyleBackColor = true;
            // 
            // Setup2
            // 
            this.Setup2.AutoSize = true;
            this.Setup2.Location = new System.Drawing.Point(240, 143);
            this.Setup2.Name = "Setup2";
            this.Setup2.Size = new System.Drawing.Size(42, 16);
            this.Setup2.TabIndex = 18;
            this.Setup2.Text = "ON";
            this.Setup2.UseVisualStyleBackColor = true;
            // 
            // Setup1
            // 
            this.Setup1.AutoSize = true;
            this.Setup1.Location = new System.Drawing.Point(240, 116);
            this.Setup1.Name = "Setup1";
            this.Setup1.Size = new System.Drawing.Size(42, 16);
            this.Setup1.TabIndex = 17;
            this.Setup1.Text = "ON";
            this.Setup1.UseVisualStyleBackColor = true;
            // 
            // Setup0
            // 
            this.Setup0.AutoSize = true;
            this.Setup0.Location = new System.Drawing.Point(240, 89);
            this.Setup0.Name = "Setup0";
            this.Setup0.Size = new System.Drawing.Size(42, 16);
            this.Setup0.TabIndex = 16;
            this.Setup0.Text = "ON";
            this.Setup0.UseVisualStyleBackColor = true;
            // 
            // UserID9
            // 
            this.UserID9.Location = new System.Drawing.Point(129, 327);
            this.UserID9.Name = "UserID9";
            this.UserID9.Size = new System.Drawing.Size(100, 21);
            this.UserID9.TabIndex = 15;
            // 
            // UserID8
            // 
            this.UserID8.Location = new System.Drawing.Point(129, 300);
            this.UserID8.Name = "UserID8";
            this.UserID8.Size = new System.Drawing.Size(100, 21);
            this.UserID8.TabIndex = 14;
            // 
            // UserID4
            // 
            this.UserID4.Location = new System.Drawing.Point(129, 192);
            this.UserID4.Name = "UserID4";
            this.UserID4.Size = new System.Drawing.Size(100, 21);
            this.UserID4.TabIndex = 13;
            // 
            // UserID5
            // 
            this.UserID5.Location = new System.Drawing.Point(129, 219);
            this.UserID5.Name = "UserID5";
            this.UserID5.Size = new System.Drawing.Size(100, 21);
            this.UserID5.TabIndex = 12;
            // 
            // UserID6
            // 
            this.UserID6.Location = new System.Drawing.Point(129, 246);
            this.UserID6.Name = "UserID6";
            this.UserID6.Size = new System.Drawing.Size(100, 21);
            this.UserID6.TabIndex = 11;
            // 
            // UserID7
            // 
            this.UserID7.Location = new System.Drawing.Point(129, 273);
            this.UserID7.Name = "UserID7";
            this.UserID7.Size = new System.Drawing.Size(100, 21);
            this.UserID7.TabIndex = 10;
            // 
            // UserID3
            // 
            this.UserID3.Location = new System.Drawing.Point(129, 165);
            this.UserID3.Name = "UserID3";
            this.UserID3.Size = new System.Drawing.Size(100, 21);
            this.UserID3.TabIndex = 9;
            // 
            // UserID2
            // 
            this.UserID2.Location = new System.Drawing.Point(129, 138);
            this.UserID2.Name = "UserID2";
            this.UserID2.Size = new System.Drawing.Size(100, 21);
            this.UserID2.TabIndex = 8;
            // 
            // UserID1
            // 
            this.UserID1.Location = new System.Drawing.Point(129, 111);
            this.UserID1.Name = "UserID1";
            this.UserID1.Size = new System.Drawing.Size(100, 21);
            this.UserID1.TabIndex = 7;
            // 
            // UserID0
            // 
            this.UserID0.Location = new System.Drawing.Point(129, 84);
            this.UserID0.Name = "UserID0";
            this.UserID0.Size = new System.Drawing.Size(100, 21);
            this.UserID0.TabIndex = 6;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(496, 69);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(53, 12);
            this.label44.TabIndex = 5;
            this.label44.Text = "TimeOut";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(424, 69);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(51, 12);
            this.label43.TabIndex = 4;
            this.label43.Text = "Network";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(372, 69);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(29, 12);
            this.label42.TabIndex = 3;
            this.label42.Text = "PTZ";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(308, 69);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(45, 12);
            this.label41.TabIndex = 2;
            this.label41.Text = "Search";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(245, 69);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(37, 12);
            this.label40.TabIndex = 1;
            this.label40.Text = "Setup";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(154, 69);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(46, 12);
            this.label39.TabIndex = 0;
            this.label39.Text = "User ID";
            // 
            // frmOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(717, 541);
            this.Controls.Add(this.RemoteConfigTab);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.Update);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmOption";
            this.Text = "옵션";
            this.Load += new System.EventHandler(this.frmOption_Load);
            this.Shown += new System.EventHandler(this.frmOption_Shown);
            this.RemoteConfigTab.ResumeLayout(false);
            this.SystemTab.ResumeLayout(false);
            this.SystemTab.PerformLayout();
            this.Display.ResumeLayout(false);
            this.Display.PerformLayout();
            this.Camera.ResumeLayout(false);
            this.Camera.PerformLayout();
            this.Record.ResumeLayout(false);
            this.Record.PerformLayout();
            this.Motion.ResumeLayout(false);
            this.Motion.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMotionArea)).EndInit();
            this.Event.ResumeLayout(false);
            this.Event.PerformLayout();
            this.Weekly.ResumeLayout(false);
            this.Weekly.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdWeekSchedule)).EndInit();
            this.Monthly.ResumeLayout(false);
            this.Monthly.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMonthSchedule)).EndInit();
            this.HDD.ResumeLayout(false);
            this.HDD.PerformLayout();
            this.Sub.ResumeLayout(false);
            this.Sub.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button Update;
        private System.Windows.Forms.TabControl RemoteConfigTab;
        private System.Windows.Forms.TabPage SystemTab;
        private System.Windows.Forms.TextBox VersionInfo;
        private System.Windows.Forms.TextBox Pass;
        private System.Windows.Forms.TextBox VideoFormat;
        private System.Windows.Forms.ComboBox DateFormat;
        private System.Windows.Forms.ComboBox TimeFormat;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage Display;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Button Default;
        private System.Windows.Forms.ComboBox PopupTime;
        private System.Windows.Forms.ComboBox TimeDateOSD;
        private System.Windows.Forms.TextBox SPOTTime;
        private System.Windows.Forms.TextBox DWELTime;
        private System.Windows.Forms.TextBox Contrast;
        private System.Windows.Forms.TextBox Bright;
        private System.Windows.Forms.ComboBox SelectCH;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage Camera;
        private System.Windows.Forms.ComboBox PTZ;
        private System.Windows.Forms.ComboBox CameraNo;
        private System.Windows.Forms.TextBox CameraID;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TabPage Record;
        private System.Windows.Forms.ComboBox RecordSchedule;
        private System.Windows.Forms.ComboBox Audio;
        private System.Windows.Forms.ComboBox FrameRate_Record;
        private System.Windows.Forms.ComboBox Quality_Record;
        private System.Windows.Forms.ComboBox Record_Record;
        private System.Windows.Forms.ComboBox Resolution;
        private System.Windows.Forms.ComboBox SelectCH_Record;
        private System.Windows.Forms.ComboBox StopKey;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TabPage Motion;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView grdMotionArea;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox SelectCH_Motion;
        private System.Windows.Forms.TabPage Event;
        private System.Windows.Forms.ComboBox Buzzer;
        private System.Windows.Forms.ComboBox TriggerOut;
        private System.Windows.Forms.ComboBox Input;
        private System.Windows.Forms.ComboBox SensorType;
        private System.Windows.Forms.ComboBox Sensitivity;
        private System.Windows.Forms.ComboBox Duration;
        private System.Windows.Forms.ComboBox PreRecord;
        private System.Windows.Forms.ComboBox EventList;
        private System.Windows.Forms.ComboBox FrameRate;
        private System.Windows.Forms.ComboBox Quality;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox SelectCH_Event;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TabPage Weekly;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView grdWeekSchedule;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.ComboBox SelectCH_Wk;
        private System.Windows.Forms.TabPage Monthly;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView grdMonthSchedule;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.ComboBox SelectCH_Mon;
        private System.Windows.Forms.TabPage HDD;
        private System.Windows.Forms.TextBox Free;
        private System.Windows.Forms.TextBox Total;
        private System.Windows.Forms.CheckBox OverWrite;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TabPage Sub;
        private System.Windows.Forms.ComboBox TimeOut9;
        private System.Windows.Forms.ComboBox TimeOut8;
        private System.Windows.Forms.ComboBox TimeOut7;
        private System.Windows.Forms.ComboBox TimeOut6;
        private System.Windows.Forms.ComboBox TimeOut5;
        private System.Windows.Forms.ComboBox TimeOut4;
        private System.Windows.Forms.ComboBox TimeOut3;
        private System.Windows.Forms.ComboBox TimeOut2;
        private System.Windows.Forms.ComboBox TimeOut1;
        private System.Windows.Forms.ComboBox TimeOut0;
        private System.Windows.Forms.CheckBox Network9;
        private System.Windows.Forms.CheckBox Network8;
        private System.Windows.Forms.CheckBox Network7;
        private System.Windows.Forms.CheckBox Network6;
        private System.Windows.Forms.CheckBox Network5;
        private System.Windows.Forms.CheckBox Network4;
        private System.Windows.Forms.CheckBox Network3;
        private System.Windows.Forms.CheckBox Network2;
        private System.Windows.Forms.CheckBox Network1;
        private System.Windows.Forms.CheckBox Network0;
        private System.Windows.Forms.CheckBox PTZ9;
        private System.Windows.Forms.CheckBox PTZ8;
        private System.Windows.Forms.CheckBox PTZ7;
        private System.Windows.Forms.CheckBox PTZ6;
        private System.Windows.Forms.CheckBox PTZ5;
        private System.Windows.Forms.CheckBox PTZ4;
        private System.Windows.Forms.CheckBox PTZ3;
        private System.Windows.Forms.CheckBox PTZ2;
        private System.Windows.Forms.CheckBox PTZ1;
        private System.Windows.Forms.CheckBox PTZ0;
        private System.Windows.Forms.CheckBox Search0;
        private System.Windows.Forms.CheckBox Search1;
        private System.Windows.Forms.CheckBox Search2;
        private System.Windows.Forms.CheckBox Search3;
        private System.Windows.Forms.CheckBox Search4;
        private System.Windows.Forms.CheckBox Search5;
        private System.Windows.Forms.CheckBox Search6;
        private System.Windows.Forms.CheckBox Search7;
        private System.Windows.Forms.CheckBox Search8;
        private System.Windows.Forms.CheckBox Search9;
        private System.Windows.Forms.CheckBox Setup9;
        private System.Windows.Forms.CheckBox Setup8;
        private System.Windows.Forms.CheckBox Setup7;
        private System.Windows.Forms.CheckBox Setup6;
        private System.Windows.Forms.CheckBox Setup5;
        private System.Windows.Forms.CheckBox Setup4;
        private System.Windows.Forms.CheckBox Setup3;
        private System.Windows.Forms.CheckBox Setup2;
        private System.Windows.Forms.CheckBox Setup1;
        private System.Windows.Forms.CheckBox Setup0;
        private System.Windows.Forms.TextBox UserID9;
        private System.Windows.Forms.TextBox UserID8;
        private System.Windows.Forms.TextBox UserID4;
        private System.Windows.Forms.TextBox UserID5;
        private System.Windows.Forms.TextBox UserID6;
        private System.Windows.Forms.TextBox UserID7;
        private System.Windows.Forms.TextBox UserID3;
        private System.Windows.Forms.TextBox UserID2;
        private System.Windows.Forms.TextBox UserID1;
        private System.Windows.Forms.TextBox UserID0;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.PictureBox picPreview;
        private System.Windows.Forms.Button btnAllDeselect;
        private System.Windows.Forms.Button btnAllSelect;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.ComboBox cmbWeekScheduleType;
        private System.Windows.Forms.ComboBox cmbMonthScheduleType;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
    }
}
