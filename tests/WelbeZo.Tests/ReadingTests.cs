using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NUnit.Framework;

namespace WelbeZo.Tests
{
    [TestFixture]
    public class ReadingTests : FormTest
    {
        private Reader reader;
        private TypingTarget target;

        [SetUp]
        public void NoTargetYet()
        {
            target = null;
        }

        // Opens the form on the reader stand-in over TCP, with the read area, filter and end key
        private void OpenOnReader(int area, int filter, int endKey, params string[] readerOptions)
        {
            reader = Track(new Reader(readerOptions));
            Open();
            Get<ComboBox>("cb_ConnectType").SelectedIndex = 1;
            Get<TextBox>("tb_ConnParam").Text = reader.Param;
            Choose(area, filter, endKey);
        }

        private void Choose(int area, int filter, int endKey)
        {
            Get<ComboBox>("cb_ReadArea").SelectedIndex = area;
            Get<ComboBox>("cb_FilterTime").SelectedIndex = filter;
            Get<ComboBox>("cb_EndFlag").SelectedIndex = endKey;
        }

        private void StartReading()
        {
            Click("tsb_Start_Click");
            Assert.IsTrue(Get<bool>("started"));
            if (target == null) target = Track(new TypingTarget());
            else X11.Focus(target.Handle);
            target.Activate();
            target.Box.Focus();
        }

        private string Typed(string expected)
        {
            WaitFor(() => target.Box.Text.Replace("\n", "").Length >= expected.Replace("\n", "").Length);
            Pump(300);
            return target.Box.Text;
        }

        private string Count
        {
            get { return Get<ToolStripLabel>("tsl_CountValue").Text; }
        }

        [Test]
        public void StartReading_TypesEpcOrTidWithTheEndKey()
        {
            OpenOnReader(0, 2, 5);
            Get<CheckBox>("chk_ToASCII").Checked = true;
            Get<CheckBox>("chk_Beep").Checked = true;
            StartReading();
            Assert.IsTrue(reader.WaitForLog("READ"));
            Assert.AreEqual(39, form.Height);
            Assert.IsTrue(form.TopMost);
            Assert.IsFalse(Get<ComboBox>("cb_ConnectType").Enabled);
            Assert.IsFalse(Get<ComboBox>("cb_EndFlag").Enabled);
            reader.Send("41626321 E200");
            Assert.AreEqual("Abc!;", Typed("Abc!;"));
            Assert.AreEqual("1", Count);

            Click("tsb_Stop_Click");
            Choose(1, 2, 2);
            Get<CheckBox>("chk_ToASCII").Checked = false;
            target.Box.Text = "";
            StartReading();
            Assert.IsTrue(reader.WaitForLog("READ", 2));
            reader.Send("E201 t:2_X?");
            Assert.AreEqual(new[] { "t:2_X?", "" }, Regex.Split(Typed("t:2_X?\n"), "\r?\n"));
            Assert.AreEqual("1", Count);
        }

        [Test]
        public void AutoRead_SendsNoReadCommand()
        {
            OpenOnReader(0, 2, 6, "--auto");
            Get<CheckBox>("chk_AutoRead").Checked = true;
            StartReading();
            reader.Send("E300 T300");
            Assert.AreEqual("E300,", Typed("E300,"));
            Assert.IsFalse(reader.WaitForLog("READ"));
        }

        [Test]
        public void RepeatFilter_TakesATagAgainOnlyAfterTheFilterTime()
        {
            OpenOnReader(0, 1, 1);
            StartReading();
            Assert.IsTrue(reader.WaitForLog("READ"));
            reader.Send("E1 T1");
            reader.Send("E1 T1");
            Assert.AreEqual("E1 ", Typed("E1 "));
            Pump(1200);
            reader.Send("E1 T1");
            Assert.AreEqual("E1 E1 ", Typed("E1 E1 "));
            Assert.AreEqual("1", Count);

            Click("tsb_Stop_Click");
            Choose(0, 0, 1);
            target.Box.Text = "";
            StartReading();
            Assert.IsTrue(reader.WaitForLog("READ", 2));
            reader.Send("E2 T2");
            Assert.AreEqual("E2 ", Typed("E2 "));
            Pump(1200);
            reader.Send("E2 T2");
            reader.Send("E3 T3");
            Assert.AreEqual("E2 E3 ", Typed("E2 E3 "));
        }

        [Test]
        public void Pause_DropsTagsUntilResumed()
        {
            OpenOnReader(0, 2, 1);
            StartReading();
            Assert.IsTrue(reader.WaitForLog("READ"));
            Click("tsb_Pause_Click");
            Assert.AreEqual(Resource("btn_Pause_Text_Resume"), Get<ToolStripMenuItem>("tsmi_Pause").Text);
            reader.Send("E1 T1");
            Pump(600);
            Assert.AreEqual("0", Count);

            Click("tsmi_Pause_Click");
            Assert.AreEqual(Resource("btn_Pause_Text_Pause"), Get<ToolStripMenuItem>("tsmi_Pause").Text);
            reader.Send("E2 T2");
            Assert.AreEqual("E2 ", Typed("E2 "));
            Assert.AreEqual("1", Count);
        }

        [Test]
        public void Stop_ClosesTheConnectionAndUnlocksTheSettings()
        {
            OpenOnReader(0, 2, 1);
            Get<CheckBox>("chk_TopMost").Checked = false;
            StartReading();
            Assert.IsFalse(form.Visible);
            Assert.IsTrue(reader.WaitForLog("READ"));
            Click("tsb_Stop_Click");

            Assert.IsTrue(reader.WaitForLog("closed"));
            Assert.IsFalse(Get<bool>("started"));
            Assert.AreEqual("", Get<string>("_ConnectID"));
            Assert.IsTrue(Get<ComboBox>("cb_ConnectType").Enabled);
            Assert.IsTrue(Get<ComboBox>("cb_EndFlag").Enabled);
            Assert.IsTrue(Get<ToolStripButton>("tsb_Start").Enabled);
            Assert.AreEqual(225, form.Height);
        }

        [Test]
        public void Start_ShowsTheFailureWhenNoReaderAnswers()
        {
            OpenOnReader(0, 2, 1);
            reader.Dispose();
            Click("tsb_Start_Click");

            Assert.IsTrue(WaitFor(() => messages.Count > 0));
            Assert.AreEqual(Resource("MessageBox_Title") + "|" + Resource("btn_Conncet_Click_Tip_False"), messages[0]);
            Assert.IsFalse(Get<bool>("started"));
            Assert.IsTrue(Get<ComboBox>("cb_ConnectType").Enabled);
        }

        [Test]
        public void Start_RefusesAReaderWhoseVersionHoldsABar()
        {
            OpenOnReader(0, 2, 1, "--version", "2.1|B");
            Click("tsb_Start_Click");

            Assert.IsTrue(WaitFor(() => messages.Count > 0));
            Assert.AreEqual(Resource("MessageBox_Title") + "|" + Resource("btn_Conncet_Click_Tip_False"), messages[0]);
            Assert.IsTrue(reader.WaitForLog("closed"));
            Assert.IsFalse(Get<bool>("started"));
        }

        [Test]
        public void SerialReader_TypesBarcodes()
        {
            reader = Track(new Reader());
            string line = Path.Combine(workDir, "ttyR0");
            var socat = Process.Start(new ProcessStartInfo("socat", "pty,link=" + line + ",raw,echo=0 tcp:127.0.0.1:" + reader.Port) { UseShellExecute = false });
            Track(new Killer(socat));
            Assert.IsTrue(WaitFor(() => File.Exists(line)));
            Open();
            Get<ComboBox>("cb_ConnectType").SelectedIndex = 0;
            Get<TextBox>("tb_ConnParam").Text = line + ":115200";
            Choose(0, 2, 5);
            StartReading();
            Assert.IsTrue(reader.WaitForLog("READ"));
            reader.Send("CODE 6901234567892");
            Assert.AreEqual("6901234567892;", Typed("6901234567892;"));
        }

        [Test]
        public void Export_WritesTheTimeAndTagOfEachTagRead()
        {
            OpenOnReader(1, 2, 1);
            StartReading();
            Assert.IsTrue(reader.WaitForLog("READ"));
            reader.Send("E1 T1");
            reader.Send("E2 T2");
            Typed("T1 T2 ");

            Click("tsb_Export_Click");
            Assert.AreEqual(0, messages.Count);

            saveAs = Path.Combine(workDir, "tags.csv");
            var before = DateTime.Now.AddSeconds(-10);
            Click("tsb_Export_Click");
            Assert.AreEqual(Resource("Main_Tip") + "|" + Resource("Main_Show_Save_CSV"), messages[0]);
            string[] lines = File.ReadAllLines(saveAs);
            Assert.AreEqual(2, lines.Length);
            StringAssert.EndsWith(",T1", lines[0]);
            StringAssert.EndsWith(",T2", lines[1]);
            var time = DateTime.ParseExact(lines[0].Split(',')[0], "yyyy-MM-dd HH:mm:ss", null);
            Assert.That(time, Is.InRange(before, DateTime.Now));
        }

        private class Killer : IDisposable
        {
            private readonly Process process;

            public Killer(Process process)
            {
                this.process = process;
            }

            public void Dispose()
            {
                if (!process.HasExited) process.Kill();
            }
        }
    }
}
