using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using ClouReaderAPI;

using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using System.Threading;
using ClouReaderAPI.Models;
using System.Media;

namespace WelbeZo
{
    public partial class MainForm : Form, ClouInterface.IAsynchronousMessage, ClouInterface.IAsynBarCodeMessage
    {
        private const int HOTKEY_ID_PAUSE = 100;
        private const int HOTKEY_ID_READ = 101;
        private const int HOTKEY_ID_SHOW = 102;
        private const int HOTKEY_ID_STOP = 103;

        private int _RepeatTime;
        private bool beep;
        private bool pause;
        private bool started;
        private int _AreaType;
        private bool _ToASCII;
        private bool _AutoRead;
        private bool isMouseDown;
        private Point FormLocation,mouseOffset;
        private static string _XMLFILENAME = "ReaderConfig.xml";
        private string _ConnectID = "";
        private bool _IsWorking = true;
        private string _EndKey = " ";
        private Dictionary<string, string> _USBDevicePathMap = new Dictionary<string, string>();
        private Dictionary<string, DateTime> _TagMap = new Dictionary<string, DateTime>();
        private Queue<string> _TagQueue = new Queue<string>();
        private object _TagQueueLock = new object();
        private object _TagMapLock = new object();
        private SoundPlayer player = new SoundPlayer("beep.wav");
        private bool _IsShow = true;

        public MainForm()
        {
            InitializeComponent();
        }

        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public delegate void UpdateTagCountDelegate();

        public void UpdateTagCount()
        {
            this.tsmi_Count.Text = "Count: " + _TagMap.Count;
            this.tsl_CountValue.Text = _TagMap.Count + "";
        }
        #region Form Event

        private void MainForm_Load(object sender, EventArgs e)
        {
            Init();
            chk_SystemStart_CheckedChanged(chk_SystemStart, null);
            chk_ConfigSave_CheckedChanged(chk_ConfigSave, null);
            
            ReadConfigByControl(gb_Config);
            SetStartState(false);

            ReadHotKeyConfig();
            StartRegisterHotKey();

            HotKey.RegisterHotKey(Handle, HOTKEY_ID_PAUSE, HotKey.KeyModifiers.Alt | HotKey.KeyModifiers.Shift, Keys.P);
            HotKey.RegisterHotKey(Handle, HOTKEY_ID_SHOW, HotKey.KeyModifiers.Alt | HotKey.KeyModifiers.Shift, Keys.W);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)

        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.Hide();
                e.Cancel = true;
            }
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                case (int)HotKey.WindowMessages.WM_HOTKEY:
                    switch (m.WParam.ToInt32())
                    {
                        case HOTKEY_ID_PAUSE:
                            tsb_Pause_Click(null, null);
                            break;
                        case HOTKEY_ID_READ:
                            tsb_Start_Click(null, null);
                            break;
                        case HOTKEY_ID_SHOW:
                            if (_IsShow)
                            {
                                tsb_Close_Click(null, null);
                            }
                            else
                            {
                                tsmi_Show_Click(null, null);
                            }
                            break;
                        case HOTKEY_ID_STOP:
                            tsb_Stop_Click(null, null);
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            base.WndProc(ref m);
        }
        #endregion

        #region Notify Event
        private void notifyMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            tsmi_Show_Click(null, null);
        }

        private void tsmi_Show_Click(object sender, EventArgs e)
        {
            _IsShow = true;
            this.Show();
        }

        private void tsmi_Exit_Click(object sender, EventArgs e)
        {
            CancelRegisterHotKey();
            StopWorking();
            if (chk_ConfigSave.Checked)
            {
                SaveConfig();
            }
            SaveConfigControl(gb_Config);
            Application.Exit();
        }
        #endregion

        private void cb_ConnectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_ConnectType.SelectedIndex == 0)
            {
                tb_ConnParam.Text = "COM1:115200";
            }
            else if (cb_ConnectType.SelectedIndex == 1)
            {
                tb_ConnParam.Text = "127.0.0.1:9090";
            }
            else if (cb_ConnectType.SelectedIndex == 2)
            {
                tb_ConnParam.Text = "1:COM1:115200";
            }
            else if (cb_ConnectType.SelectedIndex == 3)
            {
                // 枚舉USB設備
                List<string> _list = CLReader.GetUsbHidDeviceList();
                _USBDevicePathMap.Clear();
                if (_list != null)
                {
                    for (int i = 0; i < _list.Count; i++)
                    {
                        _USBDevicePathMap.Add("USBReader" + (i + 1).ToString(), _list[i]);
                    }
                }
                tb_ConnParam.Text = "USBReader1";
            }
        }

        private void tsmi_Pause_Click(object sender, EventArgs e)
        {
            SetPauseState(!pause);
        }

        private void tsmi_Export_Click(object sender, EventArgs e)
        {
            try
            {
                ExportTXT("tags.csv");
            }
            catch
            {
                MessageBox.Show(Properties.Resources.Main_Show_Save_CSV_Error1, Properties.Resources.Main_Tip, MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }

        private void tsb_Start_Click(object sender, EventArgs e)
        {
            if (!started)
            {
                if (ConnectReader())
                {
                    ConfigReader();
                    StartWorking();
                    DisableConfig();
                    SetStartState(true);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.btn_Conncet_Click_Tip_False, Properties.Resources.MessageBox_Title);
                }
            }
            else
            {
                SetPauseState(false);
            }
        }

        private void tsb_Pause_Click(object sender, EventArgs e)
        {
            SetPauseState(true);
        }

        private void tsb_Stop_Click(object sender, EventArgs e)
        {
            StopWorking();
            CloseConnect();
            EnableConfig();
            SetStartState(false);
        }

        private void tsb_Export_Click(object sender, EventArgs e)
        {
            tsmi_Export_Click(null, null);
        }

        private void tsb_Close_Click(object sender, EventArgs e)
        {
            _IsShow = false;
            this.Hide();
        }

        #region Interface

        public void GPIControlMsg(int gpiIndex, int gpiState, int startOrStop)
        {
        }


        public void OutPutBarCode(string code)
        {
            lock (_TagQueueLock)
            {
                if (_ToASCII)
                {
                    code = GetASCIIByHex(code);
                }
                _TagQueue.Enqueue(code + "|" + code);
            }
        }


        public void GPIControlMsg(GPI_Model gpi_model)
        {
        }

        public void OutPutTags(Tag_Model tag)
        {
            lock (_TagQueueLock)
            {
                if (_ToASCII)
                {
                    tag.EPC = GetASCIIByHex(tag.EPC);
                }
                _TagQueue.Enqueue(tag.EPC + "|" + tag.TID);
            }
        }

        public void OutPutTagsOver()
        {
        }

        public void PortClosing(string connID)
        {
        }

        public void PortConnecting(string connID)
        {
        }

        public void WriteDebugMsg(string msg)
        {
        }

        public void WriteLog(string msg)
        {
        } 
        #endregion

        #region Other
        public void StartWorking()
        {
            _IsWorking = true;
            ThreadPool.QueueUserWorkItem(new WaitCallback(o =>
            {
                while (_IsWorking)
                {
                    string key = null;
                    lock (_TagQueueLock)
                        if (_TagQueue.Count > 0)
                            key = _TagQueue.Dequeue();

                    bool isNew = false;
                    DateTime now = DateTime.Now;

                    if (key != null && !pause)
                    {
                        lock (_TagMapLock)
                            if (_TagMap.ContainsKey(key))
                            {
                                TimeSpan ts = now - _TagMap[key];
                                if (_RepeatTime > 0 && ts.TotalMilliseconds > _RepeatTime)
                                {
                                    isNew = true;
                                    _TagMap[key] = now;
                                }
                            }
                            else
                            {
                                isNew = true;
                                _TagMap.Add(key, now);
                            }

                        if (isNew && !string.IsNullOrEmpty(key))
                        {
                            HookTag(key);
                            if (beep)
                                player.PlaySync();
                            UpdateTagCount();
                        }
                    }
                    else
                    {
                        Thread.Sleep(100);
                    }
                }
                CLReader.RFID_OPTION.StopReader(_ConnectID);
            }));
        }

        public void StopWorking()
        {
            _IsWorking = false;
        }

        public void HookTag(string hookData)
        {
            try
            {
                if (!string.IsNullOrEmpty(hookData))
                {
                    if (_AreaType == 0)
                    {
                        KeyHook.PressString(hookData.Split('|')[0] + _EndKey);
                    }
                    else
                    {
                        KeyHook.PressString(hookData.Split('|')[1] + _EndKey);
                    }
                }
            }
            catch
            {
            }
        }

        private void Init()
        {
            cb_ConnectType.SelectedIndex = 0;
            cb_ReadArea.SelectedIndex = 1;
            cb_FilterTime.SelectedIndex = 2;
            cb_EndFlag.SelectedIndex = 0;
        }

        private void EnableConfig()
        {
            cb_ConnectType.Enabled = true;
            tb_ConnParam.Enabled = true;
            foreach (Control c in gb_Settings.Controls)
            {
                c.Enabled = true;
            }
        }

        private void DisableConfig()
        {
            cb_ConnectType.Enabled = false;
            tb_ConnParam.Enabled = false;
            foreach (Control c in gb_Settings.Controls)
            {
                c.Enabled = false;
            }
        }

        private void SetPauseState(bool p)
        {
            if (p)
            {
                pause = true;
                tsmi_Pause.Text = Properties.Resources.btn_Pause_Text_Resume;
                tsb_Pause.Enabled = false;
                tsb_Start.Enabled = true;
            }
            else
            {
                pause = false;
                tsmi_Pause.Text = Properties.Resources.btn_Pause_Text_Pause;
                tsb_Pause.Enabled = true;
                tsb_Start.Enabled = false;
            }
        }

        private void SetStartState(bool s)
        {
            if (s)
            {
                tsb_Start.Enabled = false;
                tsb_Stop.Enabled = true;
                SetPauseState(false);

                started = true;
                if (chk_TopMost.Checked)
                {
                    TopMost = true;
                    this.Height = 39;
                }
                else
                {
                    TopMost = false;
                    this.Hide();
                }
            }
            else
            {
                TopMost = false;
                tsb_Start.Enabled = true;
                tsb_Stop.Enabled = false;
                tsb_Pause.Enabled = false;

                started = false;
                this.Height = 225;
            }
        }

        public bool ConnectReader()
        {
            bool ret = false;
            string connParam = tb_ConnParam.Text.Trim();
            if (cb_ConnectType.SelectedIndex == 0)
            {
                // 串口
                ret = CLReader.CreateSerialConn(connParam, this, this);
            }
            else if (cb_ConnectType.SelectedIndex == 1)
            {
                // 網口
                ret = CLReader.CreateTcpConn(connParam, this);
            }
            else if (cb_ConnectType.SelectedIndex == 2)
            {
                // 485
                ret = CLReader.Create485Conn(connParam, this);
            }
            else if (cb_ConnectType.SelectedIndex == 3)
            {
                // 枚舉USB設備
                List<string> _list = CLReader.GetUsbHidDeviceList();
                _USBDevicePathMap.Clear();
                if (_list != null)
                {
                    for (int i = 0; i < _list.Count; i++)
                    {
                        _USBDevicePathMap.Add("USBReader" + (i + 1).ToString(), _list[i]);
                    }
                }

                if (_USBDevicePathMap.ContainsKey(connParam))
                {
                    connParam = _USBDevicePathMap[connParam];
                    // USB
                    ret = CLReader.CreateUsbConn(connParam, this.Handle, this);
                }
            }
            if (ret)
            {
                CLReader._Config.Stop(connParam);
                string scanFrmVersion = CLReader._Config.GetReaderBaseBandSoftVersion(connParam);
                if (scanFrmVersion.Contains("|"))
                {
                    CLReader.CloseConn(connParam);
                    ret = false;
                }
                else
                {
                    _ConnectID = connParam;
                    ret = true;
                }
            }
            else
            {
                ret = false;
            }
            return ret;
        }

        public void ConfigReader()
        {
            try
            {
                CLReader.RFID_OPTION.StopReader(_ConnectID);

                _ToASCII = chk_ToASCII.Checked;
                _AreaType = cb_ReadArea.SelectedIndex;
                if (cb_FilterTime.SelectedIndex == 0)
                {
                    _RepeatTime = 0;
                }
                else
                {
                    string t = cb_FilterTime.Text.Trim();
                    try
                    {
                        _RepeatTime = Convert.ToInt32(t) * 1000;
                    }
                    catch
                    {
                        _RepeatTime = 0;
                    }
                }

                int endF = cb_EndFlag.SelectedIndex;
                switch (endF)
                {
                    case 0:
                        _EndKey = "";
                        break;
                    case 1:
                        _EndKey = " ";
                        break;
                    case 2:
                        _EndKey = "\r\n";
                        break;
                    case 3:
                        _EndKey = "\t";
                        break;
                    case 4:
                        _EndKey = "\t\r\n";
                        break;
                    case 5:
                        _EndKey = ";";
                        break;
                    case 6:
                        _EndKey = ",";
                        break;
                    default:
                        _EndKey = "";
                        break;
                }

                CLReader.RFID_OPTION.SetTagUpdateParam(_ConnectID, "1,100&2,0");
                CLReader.RFID_OPTION.SetEPCBaseBandParam(_ConnectID, "1,255&2,1&3,0&4,0");
                lock (_TagMapLock) _TagMap.Clear();
                lock (_TagQueueLock) _TagQueue.Clear();
                UpdateTagCount();

                if (!chk_AutoRead.Checked)
                {
                    CLReader.RFID_OPTION.GetEPC(_ConnectID, "1|1|2,0006");
                }
               
            }
            catch
            {
            }
        }

        public void CloseConnect()
        {
            if (!string.IsNullOrEmpty(_ConnectID))
            {
                CLReader.RFID_OPTION.StopReader(_ConnectID);
                CLReader.CloseConn(_ConnectID);
                _ConnectID = "";
            }
        }

        private void ExportExcel(string fileName)
        {
            string str = "";
            SaveFileDialog sfdLog = new SaveFileDialog();
            sfdLog.DefaultExt = "xls";
            sfdLog.Filter = "Excel File|*.xls";
            sfdLog.FileName = fileName;
            sfdLog.ShowDialog(this);
            this.Focus();
            str = sfdLog.FileName;

            if (str.IndexOf(":") < 0)
            {
                return;
            }

            Excel.Application xlApp = new Excel.Application();
            if (xlApp == null)
            {
                MessageBox.Show(Properties.Resources.Main_Show_ExportError_Excel, Properties.Resources.Main_Tip, MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }
            Excel.Workbooks workbooks = xlApp.Workbooks;
            Excel.Workbook workbook = workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
            Excel.Worksheet worksheet = (Excel.Worksheet)workbook.Worksheets[1];

            int line = 1;

            worksheet.Cells[line, 1] = "UTC";
            worksheet.Cells[line, 2] = "EPC";
            worksheet.Cells[line, 3] = "TID";
            line++;
            lock (_TagMapLock)
            {
                foreach (var k in _TagMap)
                {
                    Console.WriteLine(k.Key + k.Value);
                    worksheet.Cells[line, 1] = "'" + k.Value.ToString("yyyy-MM-dd HH:mm:ss");
                    string tag = k.Key;
                    worksheet.Cells[line, 2] = "'" + tag.Split('|')[0];
                    worksheet.Cells[line, 3] = "'" + tag.Split('|')[1];
                    line++;
                    Application.DoEvents();
                }
            }
            worksheet.Columns.EntireColumn.AutoFit();

            if (str != "")
            {
                try
                {
                    workbook.Saved = true;
                    workbook.SaveCopyAs(str);
                }
                catch (Exception)
                {
                    MessageBox.Show(Properties.Resources.Main_Show_ExportError1_Excel, Properties.Resources.Main_Tip, MessageBoxButtons.OK, MessageBoxIcon.None);
                    return;
                }
            }
            xlApp.Quit();

            GC.Collect();

            System.Windows.Forms.MessageBox.Show(Properties.Resources.Main_Show_Save_Excel, Properties.Resources.Main_Tip, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public void ExportTXT(string fileName)
        {
            string str = "";
            SaveFileDialog sfdLog = new SaveFileDialog();
            sfdLog.DefaultExt = "csv";
            sfdLog.Filter = "csv file|*.csv";
            sfdLog.FileName = fileName;
            sfdLog.ShowDialog(this);
            this.Focus();
            str = sfdLog.FileName;
            if (!Path.IsPathRooted(str))
            {
                return;
            }

            using (FileStream fs = File.Open(str, FileMode.Create, FileAccess.ReadWrite))
            {
                StreamWriter sw = new StreamWriter(fs);
                lock (_TagMapLock)
                {
                    foreach (var k in _TagMap)
                    {
                        Console.WriteLine(k.Key + k.Value);

                        StringBuilder sb = new StringBuilder();
                        sb.Append(k.Value.ToString("yyyy-MM-dd HH:mm:ss") + ",");
                        string tag = k.Key;
                        if (_AreaType == 0)
                            sb.Append(tag.Split('|')[0] + ",");
                        else
                            sb.Append(tag.Split('|')[1] + ",");
                        sw.WriteLine(sb.ToString().TrimEnd(','));
                    }
                }
                sw.Close();
            }

            System.Windows.Forms.MessageBox.Show(Properties.Resources.Main_Show_Save_CSV, Properties.Resources.Main_Tip, MessageBoxButtons.OK, MessageBoxIcon.None);
        }
        #endregion

        #region Config

        private void chk_SystemStart_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox c = sender as CheckBox;
            if (c != null)
            {
                try
                {
                    RegistryKey HKLM = Registry.LocalMachine;
                    RegistryKey Run = HKLM.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                    if (c.Checked)
                    {
                        Run.SetValue("CyroNia", this.GetType().Assembly.Location);
                    }
                    else
                    {
                        Run.DeleteValue("CyroNia");
                    }
                }
                catch
                {
                }
            }
        }

        private void chk_ConfigSave_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox c = sender as CheckBox;
            if (c != null)
            {
                if (c.Checked)
                {
                    ReadConfig();
                }
            }
        }

        private void chk_Beep_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox c = sender as CheckBox;
            if (c != null)
            {
                if (c.Checked)
                {
                    beep = true;
                }
                else
                {
                    beep = false;
                }
            }
        }

        private void SaveConfig()
        {
            SaveConfigControl(gb_Connect);
            SaveConfigControl(gb_AreaType);
            SaveConfigControl(gb_FilterTime);
            SaveConfigControl(gb_EndType);
        }

        private void ReadConfig()
        {
            ReadConfigByControl(gb_Connect);
            ReadConfigByControl(gb_AreaType);
            ReadConfigByControl(gb_FilterTime);
            ReadConfigByControl(gb_EndType);
        }

        private void SaveConfigControl(System.Windows.Forms.Control control)
        {
            try
            {
                foreach (var c in control.Controls)
                {
                    if (c is System.Windows.Forms.TextBox)
                    {
                        System.Windows.Forms.TextBox ctr = (System.Windows.Forms.TextBox)c;
                        MyXmlHelper.UpdateInnerText(_XMLFILENAME, "Root/" + this.Name, ctr.Name, ctr.Text.Trim());
                    }
                    else if (c is System.Windows.Forms.ComboBox)
                    {
                        System.Windows.Forms.ComboBox ctr = (System.Windows.Forms.ComboBox)c;
                        MyXmlHelper.UpdateInnerText(_XMLFILENAME, "Root/" + this.Name, ctr.Name, ctr.SelectedIndex.ToString());
                    }
                    else if (c is System.Windows.Forms.CheckBox)
                    {
                        System.Windows.Forms.CheckBox ctr = (System.Windows.Forms.CheckBox)c;
                        MyXmlHelper.UpdateInnerText(_XMLFILENAME, "Root/" + this.Name, ctr.Name, ctr.Checked.ToString());
                    }
                    else if (c is System.Windows.Forms.RadioButton)
                    {
                        System.Windows.Forms.RadioButton ctr = (System.Windows.Forms.RadioButton)c;
                        MyXmlHelper.UpdateInnerText(_XMLFILENAME, "Root/" + this.Name, ctr.Name, ctr.Checked.ToString());
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void ReadConfigByControl(System.Windows.Forms.Control control)
        {
            try
            {
                foreach (var c in control.Controls)
                {
                    if (c is System.Windows.Forms.TextBox)
                    {
                        System.Windows.Forms.TextBox ctr = (System.Windows.Forms.TextBox)c;
                        ctr.Text = MyXmlHelper.ReadInnerText(_XMLFILENAME, "Root/" + this.Name, ctr.Name);
                    }
                    else if (c is System.Windows.Forms.ComboBox)
                    {
                        System.Windows.Forms.ComboBox ctr = (System.Windows.Forms.ComboBox)c;
                        string tmp = MyXmlHelper.ReadInnerText(_XMLFILENAME, "Root/" + this.Name, ctr.Name);
                        ctr.SelectedIndex = int.Parse(tmp);
                    }
                    else if (c is System.Windows.Forms.CheckBox)
                    {
                        System.Windows.Forms.CheckBox ctr = (System.Windows.Forms.CheckBox)c;
                        string tmp = MyXmlHelper.ReadInnerText(_XMLFILENAME, "Root/" + this.Name, ctr.Name);
                        ctr.Checked = bool.Parse(tmp);
                    }
                    else if (c is System.Windows.Forms.RadioButton)
                    {
                        System.Windows.Forms.RadioButton ctr = (System.Windows.Forms.RadioButton)c;
                        string tmp = MyXmlHelper.ReadInnerText(_XMLFILENAME, "Root/" + this.Name, ctr.Name);
                        ctr.Checked = bool.Parse(tmp);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region MouseEvent
        private void toolStripMain_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = true;
                FormLocation = this.Location;
                mouseOffset = MousePosition;
            }
        }

        private void toolStripMain_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
        }

        private void toolStripMain_MouseMove(object sender, MouseEventArgs e)
        {
            int _x = 0, _y = 0;
            if (isMouseDown)
            {
                Point offset = MousePosition;
                _x = mouseOffset.X - offset.X;
                _y = mouseOffset.Y - offset.Y;
                this.Location = new Point(FormLocation.X - _x, FormLocation.Y - _y);
            }
        }
        #endregion

        #region Key Down/Up
        private void keyDown(object sender, KeyEventArgs e)
        {
            StringBuilder s = new StringBuilder();
            if (e.Modifiers != Keys.None)
            {
                if (e.Control)
                {
                    s.Append("Ctrl + ");
                }
                if (e.Alt)
                {
                    s.Append("Alt + ");
                }
                if (e.Shift)
                {
                    s.Append("Shift + ");
                }
            }

            if ((e.KeyCode >= Keys.PageUp && e.KeyCode <= Keys.Down) || (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z) || (e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F12))
            {
                s.Append(e.KeyCode);
            }
            else if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)
            {
                s.Append(e.KeyCode.ToString().Substring(1));
            }

            this.ActiveControl.Text = "";
            this.ActiveControl.Text = s.ToString();
        }

        private void keyUp(object sender, KeyEventArgs e)
        {
            string str = this.ActiveControl.Text.TrimEnd();
            int count = str.Length;

            if (count >= 1)
            {
                string subStr = str.Substring(str.Length - 1);
                if (subStr == "+")
                {
                    this.ActiveControl.Text = "";
                }
            }
        }
        #endregion

        #region Hotkey
        private void button2_Click(object sender, EventArgs e)
        {
            tb_ReadHotKey.Text = "Alt + Shift + R";
            tb_StopHotKey.Text = "Alt + Shift + S";
            tb_PauseHotKey.Text = "Alt + Shift + P";
            tb_ShowHotKey.Text = "Alt + Shift + W";
            CancelRegisterHotKey();
            StartRegisterHotKey();
            SaveHotKeyConfig();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            CancelRegisterHotKey();
            bool flag = StartRegisterHotKey();
            string msg = Properties.Resources.Main_Show_SetHotKey_Failed;
            if (flag)
            {
                msg = Properties.Resources.Main_Show_SetHotKey_Success;
                SaveHotKeyConfig();
            }
            MessageBox.Show(msg, Properties.Resources.Main_Tip, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        private void ReadHotKeyConfig()
        {
            tb_PauseHotKey.Text = MyXmlHelper.ReadInnerText(_XMLFILENAME, "Root/" + this.Name, tb_PauseHotKey.Name);
            tb_ReadHotKey.Text = MyXmlHelper.ReadInnerText(_XMLFILENAME, "Root/" + this.Name, tb_ReadHotKey.Name);
            tb_ShowHotKey.Text = MyXmlHelper.ReadInnerText(_XMLFILENAME, "Root/" + this.Name, tb_ShowHotKey.Name);
            tb_StopHotKey.Text = MyXmlHelper.ReadInnerText(_XMLFILENAME, "Root/" + this.Name, tb_StopHotKey.Name);
        }

        private void SaveHotKeyConfig()
        {
            MyXmlHelper.UpdateInnerText(_XMLFILENAME, "Root/" + this.Name, tb_ReadHotKey.Name, tb_ReadHotKey.Text.Trim());
            MyXmlHelper.UpdateInnerText(_XMLFILENAME, "Root/" + this.Name, tb_StopHotKey.Name, tb_StopHotKey.Text.Trim());
            MyXmlHelper.UpdateInnerText(_XMLFILENAME, "Root/" + this.Name, tb_PauseHotKey.Name, tb_PauseHotKey.Text.Trim());
            MyXmlHelper.UpdateInnerText(_XMLFILENAME, "Root/" + this.Name, tb_ShowHotKey.Name, tb_ShowHotKey.Text.Trim());
        }

        private bool StartRegisterHotKey()
        {
            bool flag1 = RegisterHotKeyFromText(HOTKEY_ID_PAUSE, tb_PauseHotKey.Text);
            bool flag2 = RegisterHotKeyFromText(HOTKEY_ID_READ, tb_ReadHotKey.Text);
            bool flag3 = RegisterHotKeyFromText(HOTKEY_ID_SHOW, tb_ShowHotKey.Text);
            bool flag4 = RegisterHotKeyFromText(HOTKEY_ID_STOP, tb_StopHotKey.Text);
            if (flag1 && flag2 && flag3 && flag4)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void CancelRegisterHotKey()
        {
            HotKey.UnregisterHotKey(Handle, HOTKEY_ID_PAUSE);
            HotKey.UnregisterHotKey(Handle, HOTKEY_ID_READ);
            HotKey.UnregisterHotKey(Handle, HOTKEY_ID_SHOW);
            HotKey.UnregisterHotKey(Handle, HOTKEY_ID_STOP);
        }

        private bool RegisterHotKeyFromText(int id, string tbText)
        {
            bool ret = false;
            if (tbText.Length >= 3 && tbText.Contains("+"))
            {
                HotKey.KeyModifiers modifiers = HotKey.KeyModifiers.None;
                Keys k = Keys.None;
                try
                {
                    tbText = tbText.Replace(" ", "");
                    foreach (var i in tbText.Split('+'))
                    {
                        if (i.Equals("Ctrl")) modifiers |= HotKey.KeyModifiers.Ctrl;
                        else if (i.Equals("Alt")) modifiers |= HotKey.KeyModifiers.Alt;
                        else if (i.Equals("Shift")) modifiers |= HotKey.KeyModifiers.Shift;
                        else if (System.Text.RegularExpressions.Regex.IsMatch(i, "^[A-Za-z]+$"))
                        {
                            k = (Keys)Enum.Parse(typeof(Keys), i.Substring(0, 1));
                        }
                        else if (System.Text.RegularExpressions.Regex.IsMatch(i, "^[0-9]+$"))
                        {
                            k = (Keys)Enum.Parse(typeof(Keys), "D" + i);
                        }
                        else k = (Keys)Enum.Parse(typeof(Keys), i);
                    }
                    HotKey.RegisterHotKey(Handle, id, modifiers, k);
                    ret = true;
                }
                catch
                {
                    ret = false;
                }
            }
            return ret;
        }

        #endregion

        private void chk_ToASCII_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox c = sender as CheckBox;
            if (c != null)
            {
                if (c.Checked)
                {
                    _ToASCII = true;
                }
                else
                {
                    _ToASCII = false;
                }
            }
        }


        private void chk_AutoRead_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox c = sender as CheckBox;
            if (c != null)
            {
                if (c.Checked)
                {
                    _AutoRead = true;
                }
                else
                {
                    _AutoRead = false;
                }
            }
        }

        private string GetASCIIByHex(string hex)
        {
            if (!_ToASCII)
            {
                return hex;
            }
            string str = "";
            try
            {
                if (string.IsNullOrEmpty(hex))
                {
                    return "";
                }
                for (int i = 0; i < hex.Length / 2; i++)
                {
                    int v = Convert.ToInt32(hex.Substring(i * 2, 2), 16);
                    str += ((char)v).ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return "";
            }
            return str;
        }
    }
}
