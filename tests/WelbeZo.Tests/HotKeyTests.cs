using System;
using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;

namespace WelbeZo.Tests
{
    [TestFixture]
    public class HotKeyTests : FormTest
    {
        private void TypeCombination(string box, params string[] keys)
        {
            Get<TabControl>("tc_Main").SelectedIndex = 2;
            form.ActiveControl = Get<TextBox>(box);
            X11.Focus(form.Handle);
            X11.Keys(keys);
            Pump(300);
        }

        private void PressHotKey(params string[] keys)
        {
            X11.Keys(keys);
            Pump(400);
        }

        [Test]
        public void DraggingTheToolbar_MovesTheWindow()
        {
            Open();
            Point start = form.Location;
            X11.MoveMouse(start.X + 300, start.Y + 20);
            Pump(200);
            X11.Button(true);
            Pump(200);
            X11.MoveMouse(start.X + 360, start.Y + 60);
            Pump(200);
            X11.Button(false);
            Pump(200);
            Assert.AreEqual(new Point(start.X + 60, start.Y + 40), form.Location);

            X11.MoveMouse(start.X + 200, start.Y + 200);
            Pump(200);
            Assert.AreEqual(new Point(start.X + 60, start.Y + 40), form.Location);
        }

        [Test]
        public void HotKeyBox_ShowsTheCombinationTyped()
        {
            Open();
            TypeCombination("tb_PauseHotKey", "Control_L", "Alt_L", "Shift_L", "k");
            Assert.AreEqual("Ctrl + Alt + Shift + K", Get<TextBox>("tb_PauseHotKey").Text);
            TypeCombination("tb_PauseHotKey", "Control_L", "5");
            Assert.AreEqual("Ctrl + 5", Get<TextBox>("tb_PauseHotKey").Text);
            TypeCombination("tb_PauseHotKey", "Alt_L", "F7");
            Assert.AreEqual("Alt + F7", Get<TextBox>("tb_PauseHotKey").Text);
            TypeCombination("tb_PauseHotKey", "Shift_L");
            Assert.AreEqual("", Get<TextBox>("tb_PauseHotKey").Text);
        }

        [Test]
        public void SetHotKeys_RegistersThemAndEachRunsItsAction()
        {
            var reader = Track(new Reader());
            Open();
            Get<ComboBox>("cb_ConnectType").SelectedIndex = 1;
            Get<TextBox>("tb_ConnParam").Text = reader.Param;
            Get<TextBox>("tb_PauseHotKey").Text = "Ctrl + Alt + 1";
            Get<TextBox>("tb_ShowHotKey").Text = "Ctrl + Shift + H";
            Click("button1_Click");
            Assert.AreEqual(Resource("Main_Tip") + "|" + Resource("Main_Show_SetHotKey_Success"), messages[0]);
            Assert.AreEqual("Ctrl + Alt + 1", Setting("tb_PauseHotKey"));

            PressHotKey("Alt_L", "Shift_L", "r");
            Assert.IsTrue(Get<bool>("started"));
            Assert.IsTrue(reader.WaitForLog("READ"));
            PressHotKey("Control_L", "Alt_L", "1");
            Assert.IsTrue(Get<bool>("pause"));
            PressHotKey("Alt_L", "Shift_L", "r");
            Assert.IsFalse(Get<bool>("pause"), "resumed");
            PressHotKey("Control_L", "Shift_L", "h");
            Assert.IsFalse(form.Visible, "hidden");
            PressHotKey("Control_L", "Shift_L", "h");
            Assert.IsTrue(form.Visible, "shown");
            PressHotKey("Alt_L", "Shift_L", "s");
            Assert.IsFalse(Get<bool>("started"));
            Assert.IsTrue(reader.WaitForLog("closed"));
        }

        [Test]
        public void SetHotKeys_ReportsAFailureAndSavesNothing()
        {
            Open();
            Get<TextBox>("tb_StopHotKey").Text = "S";
            Click("button1_Click");
            Assert.AreEqual(Resource("Main_Tip") + "|" + Resource("Main_Show_SetHotKey_Failed"), messages[0]);
            Assert.AreEqual("Alt + Shift + S", Setting("tb_StopHotKey"));
        }

        [Test]
        public void DefaultHotKeys_PutsBackAltShiftRSPW()
        {
            Open();
            foreach (var box in new[] { "tb_ReadHotKey", "tb_StopHotKey", "tb_PauseHotKey", "tb_ShowHotKey" })
                Get<TextBox>(box).Text = "Ctrl + F9";
            Click("button1_Click");
            Click("button2_Click");
            Assert.AreEqual("Alt + Shift + R", Get<TextBox>("tb_ReadHotKey").Text);
            Assert.AreEqual("Alt + Shift + S", Get<TextBox>("tb_StopHotKey").Text);
            Assert.AreEqual("Alt + Shift + P", Get<TextBox>("tb_PauseHotKey").Text);
            Assert.AreEqual("Alt + Shift + W", Get<TextBox>("tb_ShowHotKey").Text);
            Assert.AreEqual("Alt + Shift + W", Setting("tb_ShowHotKey"));
            PressHotKey("Alt_L", "Shift_L", "w");
            Assert.IsFalse(form.Visible);
        }
    }
}
