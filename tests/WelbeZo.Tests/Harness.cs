using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace WelbeZo.Tests
{
    /// <summary>
    /// Opens MainForm as Program does, in a fresh working folder holding ReaderConfig.xml and
    /// beep.wav, and answers the message boxes (noting caption|text) and save dialogs it shows.
    /// </summary>
    public abstract class FormTest
    {
        protected MainForm form;
        protected string workDir;
        protected readonly List<string> messages = new List<string>();
        protected string saveAs;
        private System.Windows.Forms.Timer closer;
        private Form answered;
        private readonly List<IDisposable> resources = new List<IDisposable>();

        [SetUp]
        public void MakeWorkingFolder()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            workDir = Path.Combine(Path.GetTempPath(), "welbezo-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(workDir);
            File.Copy(Path.Combine(bin, "ReaderConfig.xml"), Config);
            File.Copy(Path.Combine(bin, "beep.wav"), Path.Combine(workDir, "beep.wav"));
            Environment.CurrentDirectory = workDir;
            messages.Clear();
            closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += CloseDialogs;
            closer.Start();
        }

        protected string Config
        {
            get { return Path.Combine(workDir, "ReaderConfig.xml"); }
        }

        protected void Open()
        {
            form = new MainForm();
            form.Show();
            Pump(300);
        }

        [TearDown]
        public void CloseForm()
        {
            if (form != null && !form.IsDisposed)
            {
                Call("CancelRegisterHotKey");
                Call("StopWorking");
                Call("CloseConnect");
                form.Dispose();
            }
            form = null;
            closer.Dispose();
            resources.ForEach(r => r.Dispose());
            resources.Clear();
            Pump(200);
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Directory.Delete(workDir, true);
        }

        protected string Setting(string name)
        {
            return MyXmlHelper.ReadInnerText("ReaderConfig.xml", "Root/MainForm", name);
        }

        protected static string Resource(string name)
        {
            return new ResourceManager("WelbeZo.Properties.Resources", typeof(MainForm).Assembly).GetString(name);
        }

        protected void SetConfig(string name, string value)
        {
            MyXmlHelper.UpdateInnerText("ReaderConfig.xml", "Root/MainForm", name, value);
        }

        // a save dialog gets the path in saveAs typed into it, or Escape where saveAs is null
        private void CloseDialogs(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    messages.Add(f.Text + "|" + text.GetValue(f));
                    f.Close();
                    return;
                }
                if (f.GetType().Name == "DialogForm" && f != answered)
                {
                    answered = f;
                    X11.Focus(f.Handle);
                    if (saveAs == null) X11.Keys("Escape");
                    else KeyHook.PressString(saveAs + "\r");
                    return;
                }
            }
        }

        protected T Get<T>(string field)
        {
            return (T)typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        protected object Call(string method, params object[] args)
        {
            return typeof(MainForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(form, args);
        }

        protected void Click(string handler)
        {
            Call(handler, null, EventArgs.Empty);
            Pump(100);
        }

        protected T Track<T>(T resource) where T : IDisposable
        {
            resources.Add(resource);
            return resource;
        }

        protected static void Pump(int milliseconds)
        {
            WaitFor(() => false, milliseconds);
        }

        protected static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }
    }

    /// <summary>A form of the test's own with a text box that takes every key, Tab and Enter too.</summary>
    public class TypingTarget : Form
    {
        public readonly TextBox Box = new TextBox { Multiline = true, AcceptsReturn = true, AcceptsTab = true, Dock = DockStyle.Fill };

        public TypingTarget()
        {
            Controls.Add(Box);
            Show();
            Activate();
            Box.Focus();
            X11.Focus(Handle);
        }
    }

    /// <summary>The reader stand-in, run as a process on a free port of 127.0.0.1.</summary>
    public class Reader : IDisposable
    {
        public readonly int Port;
        private readonly Process process;
        private readonly List<string> log = new List<string>();

        public Reader(params string[] options)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "reader.exe");
            process = Process.Start(new ProcessStartInfo("mono", exe + " --port " + Port + " " + string.Join(" ", options))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardError = true
            });
            process.ErrorDataReceived += (s, e) => { lock (log) if (e.Data != null) log.Add(e.Data); };
            process.BeginErrorReadLine();
            if (!WaitForLog("listening")) throw new Exception("the reader stand-in did not start");
        }

        public string Param
        {
            get { return "127.0.0.1:" + Port; }
        }

        public void Send(string line)
        {
            process.StandardInput.WriteLine(line);
            process.StandardInput.Flush();
        }

        public bool WaitForLog(string start, int times = 1)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 5000)
            {
                lock (log) if (log.FindAll(l => l.StartsWith(start)).Count >= times) return true;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return false;
        }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            process.WaitForExit();
        }
    }

    /// <summary>The X display, for what a person does with the keyboard and the mouse.</summary>
    public static class X11
    {
        [DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] private static extern int XSetInputFocus(IntPtr display, IntPtr window, int revert, IntPtr time);
        [DllImport("libX11.so.6")] private static extern int XFlush(IntPtr display);
        [DllImport("libX11.so.6")] private static extern IntPtr XStringToKeysym(string name);
        [DllImport("libX11.so.6")] private static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
        [DllImport("libXtst.so.6")] private static extern int XTestFakeKeyEvent(IntPtr display, uint keycode, bool press, IntPtr delay);
        [DllImport("libXtst.so.6")] private static extern int XTestFakeButtonEvent(IntPtr display, uint button, bool press, IntPtr delay);
        [DllImport("libXtst.so.6")] private static extern int XTestFakeMotionEvent(IntPtr display, int screen, int x, int y, IntPtr delay);

        private static readonly IntPtr display = XOpenDisplay(IntPtr.Zero);

        public static void Focus(IntPtr window)
        {
            XSetInputFocus(display, window, 1, IntPtr.Zero);
            XFlush(display);
        }

        /// <summary>Presses the keys in turn (names as X gives them, e.g. Alt_L), then lets them go.</summary>
        public static void Keys(params string[] names)
        {
            foreach (var name in names) XTestFakeKeyEvent(display, XKeysymToKeycode(display, XStringToKeysym(name)), true, IntPtr.Zero);
            Array.Reverse(names);
            foreach (var name in names) XTestFakeKeyEvent(display, XKeysymToKeycode(display, XStringToKeysym(name)), false, IntPtr.Zero);
            XFlush(display);
        }

        public static void MoveMouse(int x, int y)
        {
            XTestFakeMotionEvent(display, -1, x, y, IntPtr.Zero);
            XFlush(display);
        }

        public static void Button(bool press)
        {
            XTestFakeButtonEvent(display, 1, press, IntPtr.Zero);
            XFlush(display);
        }
    }
}
