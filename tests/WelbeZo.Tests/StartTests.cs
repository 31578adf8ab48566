using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;

namespace WelbeZo.Tests
{
    [TestFixture]
    public class StartTests : FormTest
    {
        [Test]
        public void Start_ShowsTheFormWithTheSettingsOfReaderConfig()
        {
            SetConfig("cb_ConnectType", "1");
            SetConfig("tb_ConnParam", "127.0.0.1:7000");
            SetConfig("cb_FilterTime", "4");
            SetConfig("chk_Beep", "True");
            SetConfig("tb_ReadHotKey", "Ctrl + Alt + F5");
            Open();

            Assert.IsTrue(form.Visible);
            Assert.AreEqual(225, form.Height);
            Assert.AreEqual(3, Get<TabControl>("tc_Main").TabPages.Count);
            Assert.IsTrue(Get<NotifyIcon>("notifyMain").Visible);
            Assert.AreEqual(1, Get<ComboBox>("cb_ConnectType").SelectedIndex);
            Assert.AreEqual("127.0.0.1:7000", Get<TextBox>("tb_ConnParam").Text);
            Assert.AreEqual("4", Get<ComboBox>("cb_FilterTime").Text);
            Assert.AreEqual(1, Get<ComboBox>("cb_ReadArea").SelectedIndex);
            Assert.IsTrue(Get<CheckBox>("chk_Beep").Checked);
            Assert.IsTrue(Get<bool>("beep"));
            Assert.AreEqual("Ctrl + Alt + F5", Get<TextBox>("tb_ReadHotKey").Text);
            Assert.IsTrue(Get<ToolStripButton>("tsb_Start").Enabled);
            Assert.IsFalse(Get<ToolStripButton>("tsb_Stop").Enabled);
        }

        [Test]
        public void TrayExit_SavesTheSettings()
        {
            Open();
            Get<ComboBox>("cb_ConnectType").SelectedIndex = 1;
            Get<ComboBox>("cb_EndFlag").SelectedIndex = 3;
            Get<CheckBox>("chk_TopMost").Checked = false;
            Click("tsmi_Exit_Click");

            Assert.AreEqual("1", Setting("cb_ConnectType"));
            Assert.AreEqual("127.0.0.1:9090", Setting("tb_ConnParam"));
            Assert.AreEqual("3", Setting("cb_EndFlag"));
            Assert.AreEqual("False", Setting("chk_TopMost"));
        }

        [Test]
        public void Settings_BesideACommentInReaderConfig_AreReadAndSaved()
        {
            SetConfig("tb_ConnParam", "COM3:9600");
            File.WriteAllText(Config, File.ReadAllText(Config).Replace("<MainForm>", "<MainForm><!-- reader -->"));
            Open();
            Assert.AreEqual("COM3:9600", Get<TextBox>("tb_ConnParam").Text);
            Get<ComboBox>("cb_EndFlag").SelectedIndex = 3;
            Click("tsmi_Exit_Click");

            Assert.AreEqual("3", Setting("cb_EndFlag"));
            StringAssert.Contains("<!-- reader -->", File.ReadAllText(Config));
        }

        [Test]
        public void TrayExit_WithoutSaveSettings_KeepsTheConnectionButSavesTheOptions()
        {
            Open();
            Get<CheckBox>("chk_ConfigSave").Checked = false;
            Get<ComboBox>("cb_ConnectType").SelectedIndex = 1;
            Click("tsmi_Exit_Click");

            Assert.AreEqual("0", Setting("cb_ConnectType"));
            Assert.AreEqual("COM1:115200", Setting("tb_ConnParam"));
            Assert.AreEqual("False", Setting("chk_ConfigSave"));
        }

        [Test]
        public void ConnectionType_FillsItsDefaultParameter()
        {
            Open();
            var type = Get<ComboBox>("cb_ConnectType");
            var param = Get<TextBox>("tb_ConnParam");
            type.SelectedIndex = 1;
            Assert.AreEqual("127.0.0.1:9090", param.Text);
            type.SelectedIndex = 2;
            Assert.AreEqual("1:COM1:115200", param.Text);
            type.SelectedIndex = 0;
            Assert.AreEqual("COM1:115200", param.Text);
            type.SelectedIndex = 3;
            Assert.AreEqual("USBReader1", param.Text);
            var readers = Get<System.Collections.Generic.Dictionary<string, string>>("_USBDevicePathMap");
            Assert.AreEqual(Directory.GetFiles("/dev", "hidraw*").Length, readers.Count);
        }

        [Test]
        public void StartWithTheSystem_WritesAndRemovesTheRunValue()
        {
            Open();
            var check = Get<CheckBox>("chk_SystemStart");
            check.Checked = true;
            using (var run = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run"))
                Assert.AreEqual(typeof(MainForm).Assembly.Location, run.GetValue("CyroNia"));
            check.Checked = false;
            using (var run = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run"))
                Assert.IsNull(run.GetValue("CyroNia"));
        }
    }
}
