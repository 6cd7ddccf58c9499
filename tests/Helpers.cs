/*
 * Launches a Python device script on COM9 and collects its output lines (Instrument), pumps the
 * Windows message loop on the test thread so the form's timers run (Ui), and opens BasicForm and
 * works its menus and buttons by control name (FormTest). A test usually calls Connect (device,
 * then window, then port), then Start or ReadAll, and then checks control texts or the device's
 * lines. Dispose closes every open form, ends the process and deletes the settings file. Tests run
 * one at a time because they share COM9, the settings file and the message loop.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Configurator_E8_1m;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Configurator_E8_1m.Tests
{
    /// <summary>The stand-in instrument (stubs/device.py) on COM9, started in the working directory.</summary>
    public sealed class Instrument : IDisposable
    {
        /// <summary>
        /// Used both for the script's --port option and as the prefix of the port's menu item name,
        /// so the form's refreshed port list must contain exactly this name.
        /// </summary>
        public const string Port = "COM9";
        private readonly Process process;
        /// <summary>
        /// Filled on the process's output thread and read on the test thread, so every access goes
        /// through lock (lines).
        /// </summary>
        private readonly List<string> lines = new List<string>();

        public Instrument(params string[] args)
        {
            // Climbs one directory at a time from the test binaries until a directory holds
            // stubs/device.py.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "device.py"))) dir = Path.GetDirectoryName(dir);
            // Extra options are joined with single spaces and not quoted, so none may contain a
            // space. The script runs in the test's working directory, where the relative settings
            // file is written.
            var info = new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs", "device.py") + "\" --port " + Port + " " + string.Join(" ", args))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = Environment.CurrentDirectory,
            };
            process = Process.Start(info);
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.BeginOutputReadLine();
            // Pumps messages for up to ten seconds until a line starting with "ready" arrives; if
            // none arrives, the constructor fails the test.
            Assert.True(Ui.Until(() => Lines.Any(l => l.StartsWith("ready"))), "the stand-in did not start");
        }

        public string[] Lines
        {
            get { lock (lines) return lines.ToArray(); }
        }

        /// <summary>The registers the stand-in was asked to write, in order.</summary>
        public string[] Writes
        {
            // Takes the six characters after "write ", so "write 0x0062 = 905" yields "0x0062".
            get { return Lines.Where(l => l.StartsWith("write ")).Select(l => l.Substring(6, 6)).ToArray(); }
        }

        public void Dispose()
        {
            // Standard input is closed first; the process is killed only if it hasn't exited
            // within five seconds.
            process.StandardInput.Close();
            if (!process.WaitForExit(5000)) process.Kill();
        }
    }

    public static class Ui
    {
        /// <summary>Pumps the window messages (the form's timer ticks) until done or the time is up.</summary>
        public static bool Until(Func<bool> done, int ms = 10000)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.ElapsedMilliseconds > ms) return false;
                // DoEvents runs pending messages, WinForms timer ticks among them, on this thread;
                // nothing else pumps during a test. At 10 ms per pass, ms = 200 is about twenty
                // passes.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static void Wait(int ms)
        {
            // The condition is never true, so this always runs the full time and the false result
            // is dropped.
            Until(() => false, ms);
        }
    }

    /// <summary>A test that drives BasicForm through its own controls, as a user does.</summary>
    public abstract class FormTest : IDisposable
    {
        protected const string Settings = "E856_1m.xml";
        protected BasicForm form;
        protected Instrument device;

        protected FormTest()
        {
            // Every test starts without saved settings; File.Delete does nothing if the file is
            // absent.
            File.Delete(Settings);
        }

        protected void Open()
        {
            form = new BasicForm();
            form.Show();
            Ui.Wait(200);
        }

        protected T Get<T>(string name) where T : Control
        {
            // Searches nested controls too. If nothing matches, [0] throws; if the control is of
            // another type, the cast throws.
            return (T)form.Controls.Find(name, true)[0];
        }

        protected string Text(string name)
        {
            return Get<Control>(name).Text;
        }

        protected ToolStripMenuItem Menu(string name)
        {
            return Items(form.MainMenuStrip.Items).First(i => i.Name == name);
        }

        protected static IEnumerable<ToolStripMenuItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                yield return item;
                foreach (ToolStripMenuItem inner in Items(item.DropDownItems)) yield return inner;
            }
        }

        protected static T Window<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>Refresh, then the stand-in's port in the "COM порт" menu.</summary>
        protected void ChoosePort()
        {
            // Refresh has to come first, because the port's item is only in the menu after a
            // refresh.
            Menu("RefreshToolStripMenuItem").PerformClick();
            Menu(Instrument.Port + "ToolStripMenuItem").PerformClick();
        }

        /// <summary>The stand-in with these options, the window, and its port chosen.</summary>
        protected void Connect(params string[] args)
        {
            // The device starts before the window so that its port exists when ChoosePort
            // refreshes.
            device = new Instrument(args);
            Open();
            ChoosePort();
        }

        /// <summary>"Поиск", the serial number, "Найти".</summary>
        protected FindDev Find(string serialNumber)
        {
            Menu("FindDevToolStripMenuItem").PerformClick();
            FindDev find = Window<FindDev>();
            find.SerNumTextBox.Text = serialNumber;
            ((Button)find.Controls.Find("FindButton", true)[0]).PerformClick();
            return find;
        }

        /// <summary>"№ в сети", then "Старт".</summary>
        protected void Start(string address = "1")
        {
            Get<ComboBox>("NumDevComboBox").Text = address;
            Menu("StartToolStripMenuItem").PerformClick();
        }

        /// <summary>"Старт", until the configuration and the measured value show.</summary>
        protected void ReadAll()
        {
            Start();
            Assert.True(Ui.Until(() => Text("InputLabel") != "" && Text("NomTextBox") != ""), "nothing was read");
        }

        public void Dispose()
        {
            // ToArray copies the list first because disposing a form removes it from OpenForms
            // during the loop; the forms are disposed before the device process.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
            if (device != null) device.Dispose();
            File.Delete(Settings);
        }
    }
}
