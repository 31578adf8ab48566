namespace WelbeZo
{
    partial class MainForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.notifyMain = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuNotify = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_Count = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Show = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Pause = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Export = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.tb_ConnParam = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_ConnectType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gb_Connect = new System.Windows.Forms.GroupBox();
            this.gb_Settings = new System.Windows.Forms.GroupBox();
            this.gb_AreaType = new System.Windows.Forms.GroupBox();
            this.cb_ReadArea = new System.Windows.Forms.ComboBox();
            this.gb_FilterTime = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_FilterTime = new System.Windows.Forms.ComboBox();
            this.gb_EndType = new System.Windows.Forms.GroupBox();
            this.cb_EndFlag = new System.Windows.Forms.ComboBox();
            this.tc_Main = new System.Windows.Forms.TabControl();
            this.tp_Main = new System.Windows.Forms.TabPage();
            this.tp_Config = new System.Windows.Forms.TabPage();
            this.gb_Config = new System.Windows.Forms.GroupBox();
            this.chk_AutoRead = new System.Windows.Forms.CheckBox();
            this.chk_ToASCII = new System.Windows.Forms.CheckBox();
            this.chk_TopMost = new System.Windows.Forms.CheckBox();
            this.chk_Beep = new System.Windows.Forms.CheckBox();
            this.chk_ConfigSave = new System.Windows.Forms.CheckBox();
            this.chk_SystemStart = new System.Windows.Forms.CheckBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_ShowHotKey = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_PauseHotKey = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_StopHotKey = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_ReadHotKey = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.tsb_Start = new System.Windows.Forms.ToolStripButton();
            this.tsb_Pause = new System.Windows.Forms.ToolStripButton();
            this.tsb_Stop = new System.Windows.Forms.ToolStripButton();
            this.tsb_Export = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_Close = new System.Windows.Forms.ToolStripButton();
            this.tsl_Count = new System.Windows.Forms.ToolStripLabel();
            this.tsl_CountValue = new System.Windows.Forms.ToolStripLabel();
            this.contextMenuNotify.SuspendLayout();
            this.gb_Connect.SuspendLayout();
            this.gb_Settings.SuspendLayout();
            this.gb_AreaType.SuspendLayout();
            this.gb_FilterTime.SuspendLayout();
            this.gb_EndType.SuspendLayout();
            this.tc_Main.SuspendLayout();
            this.tp_Main.SuspendLayout();
            this.tp_Config.SuspendLayout();
            this.gb_Config.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyMain
            // 
            resources.ApplyResources(this.notifyMain, "notifyMain");
            this.notifyMain.ContextMenuStrip = this.contextMenuNotify;
            this.notifyMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyMain_MouseDoubleClick);
            // 
            // contextMenuNotify
            // 
            this.contextMenuNotify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_Count,
            this.tsmi_Show,
            this.tsmi_Pause,
            this.tsmi_Export,
            this.tsmi_Exit});
            this.contextMenuNotify.Name = "contextMenuNotify";
            resources.ApplyResources(this.contextMenuNotify, "contextMenuNotify");
            // 
            // tsmi_Count
            // 
            this.tsmi_Count.Name = "tsmi_Count";
            resources.ApplyResources(this.tsmi_Count, "tsmi_Count");
            // 
            // tsmi_Show
            // 
            this.tsmi_Show.Name = "tsmi_Show";
            resources.ApplyResources(this.tsmi_Show, "tsmi_Show");
            this.tsmi_Show.Click += new System.EventHandler(this.tsmi_Show_Click);
            // 
            // tsmi_Pause
            // 
            this.tsmi_Pause.Name = "tsmi_Pause";
            resources.ApplyResources(this.tsmi_Pause, "tsmi_Pause");
            this.tsmi_Pause.Click += new System.EventHandler(this.tsmi_Pause_Click);
            // 
            // tsmi_Export
            // 
            this.tsmi_Export.Name = "tsmi_Export";
            resources.ApplyResources(this.tsmi_Export, "tsmi_Export");
            this.tsmi_Export.Click += new System.EventHandler(this.tsmi_Export_Click);
            // 
            // tsmi_Exit
            // 
            this.tsmi_Exit.Name = "tsmi_Exit";
            resources.ApplyResources(this.tsmi_Exit, "tsmi_Exit");
            this.tsmi_Exit.Click += new System.EventHandler(this.tsmi_Exit_Click);
            // 
            // tb_ConnParam
            // 
            resources.ApplyResources(this.tb_ConnParam, "tb_ConnParam");
            this.tb_ConnParam.Name = "tb_ConnParam";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // cb_ConnectType
            // 
            this.cb_ConnectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ConnectType.FormattingEnabled = true;
            this.cb_ConnectType.Items.AddRange(new object[] {
            resources.GetString("cb_ConnectType.Items"),
            resources.GetString("cb_ConnectType.Items1"),
            resources.GetString("cb_ConnectType.Items2"),
            resources.GetString("cb_ConnectType.Items3")});
            resources.ApplyResources(this.cb_ConnectType, "cb_ConnectType");
            this.cb_ConnectType.Name = "cb_ConnectType";
            this.cb_ConnectType.SelectedIndexChanged += new System.EventHandler(this.cb_ConnectType_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // gb_Connect
            // 
            this.gb_Connect.Controls.Add(this.label1);
            this.gb_Connect.Controls.Add(this.cb_ConnectType);
            this.gb_Connect.Controls.Add(this.tb_ConnParam);
            this.gb_Connect.Controls.Add(this.label2);
            resources.ApplyResources(this.gb_Connect, "gb_Connect");
            this.gb_Connect.Name = "gb_Connect";
            this.gb_Connect.TabStop = false;
            // 
            // gb_Settings
            // 
            this.gb_Settings.Controls.Add(this.gb_AreaType);
            this.gb_Settings.Controls.Add(this.gb_FilterTime);
            this.gb_Settings.Controls.Add(this.gb_EndType);
            resources.ApplyResources(this.gb_Settings, "gb_Settings");
            this.gb_Settings.Name = "gb_Settings";
            this.gb_Settings.TabStop = false;
            // 
            // gb_AreaType
            // 
            this.gb_AreaType.Controls.Add(this.cb_ReadArea);
            resources.ApplyResources(this.gb_AreaType, "gb_AreaType");
            this.gb_AreaType.Name = "gb_AreaType";
            this.gb_AreaType.TabStop = false;
            this.gb_AreaType.Tag = "1";
            // 
            // cb_ReadArea
            // 
            this.cb_ReadArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ReadArea.FormattingEnabled = true;
            this.cb_ReadArea.Items.AddRange(new object[] {
            resources.GetString("cb_ReadArea.Items"),
            resources.GetString("cb_ReadArea.Items1")});
            resources.ApplyResources(this.cb_ReadArea, "cb_ReadArea");
            this.cb_ReadArea.Name = "cb_ReadArea";
            // 
            // gb_FilterTime
            // 
            this.gb_FilterTime.Controls.Add(this.label3);
            this.gb_FilterTime.Controls.Add(this.cb_FilterTime);
            resources.ApplyResources(this.gb_FilterTime, "gb_FilterTime");
            this.gb_FilterTime.Name = "gb_FilterTime";
            this.gb_FilterTime.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cb_FilterTime
            // 
            this.cb_FilterTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_FilterTime.FormattingEnabled = true;
            this.cb_FilterTime.Items.AddRange(new object[] {
            resources.GetString("cb_FilterTime.Items"),
            resources.GetString("cb_FilterTime.Items1"),
            resources.GetString("cb_FilterTime.Items2"),
            resources.GetString("cb_FilterTime.Items3"),
            resources.GetString("cb_FilterTime.Items4"),
            resources.GetString("cb_FilterTime.Items5"),
            resources.GetString("cb_FilterTime.Items6"),
            resources.GetString("cb_FilterTime.Items7"),
            resources.GetString("cb_FilterTime.Items8")});
            resources.ApplyResources(this.cb_FilterTime, "cb_FilterTime");
            this.cb_FilterTime.Name = "cb_FilterTime";
            // 
            // gb_EndType
            // 
            this.gb_EndType.Controls.Add(this.cb_EndFlag);
            resources.ApplyResources(this.gb_EndType, "gb_EndType");
            this.gb_EndType.Name = "gb_EndType";
            this.gb_EndType.TabStop = false;
            // 
            // cb_EndFlag
            // 
            this.cb_EndFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_EndFlag.FormattingEnabled = true;
            this.cb_EndFlag.Items.AddRange(new object[] {
            resources.GetString("cb_EndFlag.Items"),
            resources.GetString("cb_EndFlag.Items1"),
            resources.GetString("cb_EndFlag.Items2"),
            resources.GetString("cb_EndFlag.Items3"),
            resources.GetString("cb_EndFlag.Items4"),
            resources.GetString("cb_EndFlag.Items5"),
            resources.GetString("cb_EndFlag.Items6")});
            resources.ApplyResources(this.cb_EndFlag, "cb_EndFlag");
            this.cb_EndFlag.Name = "cb_EndFlag";
            // 
            // tc_Main
            // 
            this.tc_Main.Controls.Add(this.tp_Main);
            this.tc_Main.Controls.Add(this.tp_Config);
            this.tc_Main.Controls.Add(this.tabPage1);
            resources.ApplyResources(this.tc_Main, "tc_Main");
            this.tc_Main.Name = "tc_Main";
            this.tc_Main.SelectedIndex = 0;
            // 
            // tp_Main
            // 
            this.tp_Main.Controls.Add(this.gb_Connect);
            this.tp_Main.Controls.Add(this.gb_Settings);
            resources.ApplyResources(this.tp_Main, "tp_Main");
            this.tp_Main.Name = "tp_Main";
            this.tp_Main.UseVisualStyleBackColor = true;
            // 
            // tp_Config
            // 
            this.tp_Config.Controls.Add(this.gb_Config);
            resources.ApplyResources(this.tp_Config, "tp_Config");
            this.tp_Config.Name = "tp_Config";
            this.tp_Config.UseVisualStyleBackColor = true;
            // 
            // gb_Config
            // 
            this.gb_Config.Controls.Add(this.chk_AutoRead);
            this.gb_Config.Controls.Add(this.chk_ToASCII);
            this.gb_Config.Controls.Add(this.chk_TopMost);
            this.gb_Config.Controls.Add(this.chk_Beep);
            this.gb_Config.Controls.Add(this.chk_ConfigSave);
            this.gb_Config.Controls.Add(this.chk_SystemStart);
            resources.ApplyResources(this.gb_Config, "gb_Config");
            this.gb_Config.Name = "gb_Config";
            this.gb_Config.TabStop = false;
            // 
            // chk_AutoRead
            // 
            resources.ApplyResources(this.chk_AutoRead, "chk_AutoRead");
            this.chk_AutoRead.Name = "chk_AutoRead";
            this.chk_AutoRead.UseVisualStyleBackColor = true;
            this.chk_AutoRead.CheckedChanged += new System.EventHandler(this.chk_AutoRead_CheckedChanged);
            // 
            // chk_ToASCII
            // 
            resources.ApplyResources(this.chk_ToASCII, "chk_ToASCII");
            this.chk_ToASCII.Name = "chk_ToASCII";
            this.chk_ToASCII.UseVisualStyleBackColor = true;
            this.chk_ToASCII.CheckedChanged += new System.EventHandler(this.chk_ToASCII_CheckedChanged);
            // 
            // chk_TopMost
            // 
            resources.ApplyResources(this.chk_TopMost, "chk_TopMost");
            this.chk_TopMost.Checked = true;
            this.chk_TopMost.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_TopMost.Name = "chk_TopMost";
            this.chk_TopMost.UseVisualStyleBackColor = true;
            // 
            // chk_Beep
            // 
            resources.ApplyResources(this.chk_Beep, "chk_Beep");
            this.chk_Beep.Name = "chk_Beep";
            this.chk_Beep.UseVisualStyleBackColor = true;
            this.chk_Beep.CheckedChanged += new System.EventHandler(this.chk_Beep_CheckedChanged);
            // 
            // chk_ConfigSave
            // 
            resources.ApplyResources(this.chk_ConfigSave, "chk_ConfigSave");
            this.chk_ConfigSave.Checked = true;
            this.chk_ConfigSave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_ConfigSave.Name = "chk_ConfigSave";
            this.chk_ConfigSave.UseVisualStyleBackColor = true;
            this.chk_ConfigSave.CheckedChanged += new System.EventHandler(this.chk_ConfigSave_CheckedChanged);
            // 
            // chk_SystemStart
            // 
            resources.ApplyResources(this.chk_SystemStart, "chk_SystemStart");
            this.chk_SystemStart.Name = "chk_SystemStart";
            this.chk_SystemStart.UseVisualStyleBackColor = true;
            this.chk_SystemStart.CheckedChanged += new System.EventHandler(this.chk_SystemStart_CheckedChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.tb_ShowHotKey);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.tb_PauseHotKey);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.tb_StopHotKey);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.tb_ReadHotKey);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Controls.Add(this.button1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // tb_ShowHotKey
            // 
            resources.ApplyResources(this.tb_ShowHotKey, "tb_ShowHotKey");
            this.tb_ShowHotKey.Name = "tb_ShowHotKey";
            this.tb_ShowHotKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            this.tb_ShowHotKey.KeyUp += new System.Windows.Forms.KeyEventHandler(this.keyUp);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // tb_PauseHotKey
            // 
            resources.ApplyResources(this.tb_PauseHotKey, "tb_PauseHotKey");
            this.tb_PauseHotKey.Name = "tb_PauseHotKey";
            this.tb_PauseHotKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            this.tb_PauseHotKey.KeyUp += new System.Windows.Forms.KeyEventHandler(this.keyUp);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // tb_StopHotKey
            // 
            resources.ApplyResources(this.tb_StopHotKey, "tb_StopHotKey");
            this.tb_StopHotKey.Name = "tb_StopHotKey";
            this.tb_StopHotKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            this.tb_StopHotKey.KeyUp += new System.Windows.Forms.KeyEventHandler(this.keyUp);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tb_ReadHotKey
            // 
            resources.ApplyResources(this.tb_ReadHotKey, "tb_ReadHotKey");
            this.tb_ReadHotKey.Name = "tb_ReadHotKey";
            this.tb_ReadHotKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            this.tb_ReadHotKey.KeyUp += new System.Windows.Forms.KeyEventHandler(this.keyUp);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // toolStripMain
            // 
            this.toolStripMain.BackColor = System.Drawing.SystemColors.HotTrack;
            this.toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMain.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsb_Start,
            this.tsb_Pause,
            this.tsb_Stop,
            this.tsb_Export,
            this.toolStripSeparator1,
            this.tsb_Close,
            this.tsl_Count,
            this.tsl_CountValue});
            resources.ApplyResources(this.toolStripMain, "toolStripMain");
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripMain_MouseDown);
            this.toolStripMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolStripMain_MouseMove);
            this.toolStripMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripMain_MouseUp);
            // 
            // tsb_Start
            // 
            this.tsb_Start.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Start.Image = global::WelbeZo.Properties.Resources.media_playback_start;
            resources.ApplyResources(this.tsb_Start, "tsb_Start");
            this.tsb_Start.Name = "tsb_Start";
            this.tsb_Start.Click += new System.EventHandler(this.tsb_Start_Click);
            // 
            // tsb_Pause
            // 
            this.tsb_Pause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Pause.Image = global::WelbeZo.Properties.Resources.media_playback_pause;
            resources.ApplyResources(this.tsb_Pause, "tsb_Pause");
            this.tsb_Pause.Name = "tsb_Pause";
            this.tsb_Pause.Click += new System.EventHandler(this.tsb_Pause_Click);
            // 
            // tsb_Stop
            // 
            this.tsb_Stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Stop.Image = global::WelbeZo.Properties.Resources.media_playback_stop;
            resources.ApplyResources(this.tsb_Stop, "tsb_Stop");
            this.tsb_Stop.Name = "tsb_Stop";
            this.tsb_Stop.Click += new System.EventHandler(this.tsb_Stop_Click);
            // 
            // tsb_Export
            // 
            this.tsb_Export.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Export.Image = global::WelbeZo.Properties.Resources.add_files_to_archive_yellow;
            resources.ApplyResources(this.tsb_Export, "tsb_Export");
            this.tsb_Export.Name = "tsb_Export";
            this.tsb_Export.Click += new System.EventHandler(this.tsb_Export_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsb_Close
            // 
            this.tsb_Close.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsb_Close.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Close.Image = global::WelbeZo.Properties.Resources.process_stop;
            resources.ApplyResources(this.tsb_Close, "tsb_Close");
            this.tsb_Close.Name = "tsb_Close";
            this.tsb_Close.Click += new System.EventHandler(this.tsb_Close_Click);
            // 
            // tsl_Count
            // 
            this.tsl_Count.Name = "tsl_Count";
            resources.ApplyResources(this.tsl_Count, "tsl_Count");
            // 
            // tsl_CountValue
            // 
            this.tsl_CountValue.Name = "tsl_CountValue";
            resources.ApplyResources(this.tsl_CountValue, "tsl_CountValue");
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.tc_Main);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.contextMenuNotify.ResumeLayout(false);
            this.gb_Connect.ResumeLayout(false);
            this.gb_Connect.PerformLayout();
            this.gb_Settings.ResumeLayout(false);
            this.gb_AreaType.ResumeLayout(false);
            this.gb_FilterTime.ResumeLayout(false);
            this.gb_FilterTime.PerformLayout();
            this.gb_EndType.ResumeLayout(false);
            this.tc_Main.ResumeLayout(false);
            this.tp_Main.ResumeLayout(false);
            this.tp_Config.ResumeLayout(false);
            this.gb_Config.ResumeLayout(false);
            this.gb_Config.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.NotifyIcon notifyMain;
        private System.Windows.Forms.ContextMenuStrip contextMenuNotify;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Show;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Exit;
        private System.Windows.Forms.TextBox tb_ConnParam;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cb_ConnectType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gb_Connect;
        private System.Windows.Forms.GroupBox gb_Settings;
        private System.Windows.Forms.GroupBox gb_EndType;
        private System.Windows.Forms.GroupBox gb_AreaType;
        private System.Windows.Forms.GroupBox gb_FilterTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cb_FilterTime;
        private System.Windows.Forms.TabControl tc_Main;
        private System.Windows.Forms.TabPage tp_Main;
        private System.Windows.Forms.TabPage tp_Config;
        private System.Windows.Forms.GroupBox gb_Config;
        private System.Windows.Forms.CheckBox chk_ConfigSave;
        private System.Windows.Forms.CheckBox chk_SystemStart;
        private System.Windows.Forms.CheckBox chk_Beep;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Pause;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Export;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Count;
        private System.Windows.Forms.ComboBox cb_ReadArea;
        private System.Windows.Forms.ComboBox cb_EndFlag;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton tsb_Start;
        private System.Windows.Forms.ToolStripButton tsb_Pause;
        private System.Windows.Forms.ToolStripButton tsb_Stop;
        private System.Windows.Forms.ToolStripButton tsb_Export;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel tsl_CountValue;
        private System.Windows.Forms.ToolStripLabel tsl_Count;
        private System.Windows.Forms.CheckBox chk_TopMost;
        private System.Windows.Forms.ToolStripButton tsb_Close;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tb_ShowHotKey;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tb_PauseHotKey;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tb_StopHotKey;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_ReadHotKey;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chk_AutoRead;
        private System.Windows.Forms.CheckBox chk_ToASCII;
    }
}
