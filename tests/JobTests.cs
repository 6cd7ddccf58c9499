/*
 * Runs each job the window offers through its own controls against the Python device script and
 * checks what the window shows and what the script logged. The options passed to Instrument set
 * the device's rate, address, serial number and value, so each test fixes the state it expects.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Configurator_E8_1m;
using Xunit;

namespace Configurator_E8_1m.Tests
{
    /// <summary>One test for each task the window offers, run through the window against the stand-in.</summary>
    public class JobTests : FormTest
    {
        [Fact]
        public void StartOpensTheRememberedPortAndClosingSavesIt()
        {
            device = new Instrument("--baud", "19200");
            // The settings file is written before Open so the window starts on the remembered port
            // and rate.
            File.WriteAllText(Settings, "<ParametersE856_1m Version=\"1.0\" COMport=\"COM9\" BaudRate=\"19200\" />");
            Open();
            Assert.Equal("COM порт: COM9", Text("ComLabel"));
            Assert.Equal("Скорость: 19200", Text("BaudLabel"));

            // Baud2 is expected to be saved as 4800 when the form closes.
            Menu("Baud2ToolStripMenuItem").PerformClick();
            form.Close();
            string saved = File.ReadAllText(Settings);
            Assert.Contains("COMport=\"COM9\"", saved);
            Assert.Contains("BaudRate=\"4800\"", saved);
        }

        [Fact]
        public void RefreshListsTheInstrumentsPortAndClickingOpensIt()
        {
            // The window opens before the device starts, so the port can only appear after
            // Refresh.
            Open();
            device = new Instrument();
            Assert.DoesNotContain(Items(form.MainMenuStrip.Items), i => i.Text == Instrument.Port);
            ChoosePort();
            Assert.Equal("COM порт: COM9", Text("ComLabel"));
        }

        [Fact]
        public void ChoosingARateReopensThePortAtIt()
        {
            Connect("--baud", "19200");
            Start();
            // The device answers only at 19200, so after half a second at the window's starting
            // rate the name label should still be blank.
            Ui.Wait(500);
            Assert.Equal("", Text("VersionLabel").Trim());

            // Choosing Baud4 should reopen the port at 19200, and readings then arrive.
            Menu("Baud4ToolStripMenuItem").PerformClick();
            Assert.Equal("Скорость: 19200", Text("BaudLabel"));
            Assert.True(Ui.Until(() => Text("InputLabel") == "12,500"));
        }

        [Fact]
        public void ReadShowsNameSerialNumberConfigurationAndValue()
        {
            // The expected texts use a comma as the decimal separator: -3.25 shows as "-3,2500".
            Connect("--serial", "131073", "--value", "-3.25");
            ReadAll();
            Assert.Equal("Прибор E8 v.12", Text("VersionLabel").Trim());
            Assert.Equal("# 131073", Text("SerNumLabel"));
            Assert.Equal("-3,2500", Text("InputLabel"));
            Assert.Equal("2000", Text("NomTextBox"));
            // A nominal of 2000 with the point at index 1 shows as "20,00".
            Assert.Equal("20,00", Text("ResNomLabel"));
            Assert.Equal(1, Get<ComboBox>("PointComboBox").SelectedIndex);
            Assert.Equal(3, Get<ComboBox>("BaudComboBox").SelectedIndex);
            Assert.Equal(1, Get<NumericUpDown>("NumDevNumericUpDown").Value);
            Assert.Equal("однопол.", Text("TypeInComboBox"));
            Assert.Equal("0-5mA", Text("NumRangeComboBox"));
            Assert.Equal("4-20мА", Text("AnOutComboBox"));
            Assert.Equal("0,0", Text("AnDownTextBox"));
            Assert.Equal("100,0", Text("AnUpTextBox"));
            Assert.Equal("снизу и сверху", Text("LimAnOutComboBox"));
            Assert.Equal(20, Get<TrackBar>("BrightTrackBar").Value);

            // Checking the box should change the same reading from "-3,2500" to "-325" on a later
            // poll.
            Get<CheckBox>("EdinicyCheckBox").Checked = true;
            Assert.True(Ui.Until(() => Text("InputLabel") == "-325"));
        }

        [Fact]
        public void StopEndsThePolling()
        {
            Connect();
            ReadAll();
            Menu("StopToolStripMenuItem").PerformClick();
            // The first wait lets an exchange already under way finish; any line that arrives
            // after the count would mean polling went on.
            Ui.Wait(300);
            int heard = device.Lines.Length;
            Ui.Wait(1000);
            Assert.Equal(heard, device.Lines.Length);
        }

        [Fact]
        public void SaveWritesTheBlockAndTheReReadShowsIt()
        {
            Connect();
            ReadAll();
            // Five settings change before saving; the writes list then pins which registers Save
            // writes and in what order.
            Get<ComboBox>("NumRangeComboBox").SelectedIndex = 1;
            Get<TextBox>("NomTextBox").Text = "1500";
            Get<ComboBox>("PointComboBox").SelectedIndex = 2;
            Get<TextBox>("AnUpTextBox").Text = "90.5";
            Get<ComboBox>("LimAnOutComboBox").SelectedIndex = 3;
            Get<Button>("SaveButton").PerformClick();

            // The block read must appear twice: once from ReadAll and once as the re-read after
            // Save.
            Assert.True(Ui.Until(() => device.Lines.Count(l => l.StartsWith("read 0x0050 x21")) == 2));
            Assert.Equal(new[] { "0x0050", "0x0051", "0x0052", "0x0059", "0x005A", "0x005F", "0x0061", "0x0062", "0x0063", "0x005E", "0x0064" }, device.Writes);
            // "90.5" typed into the upper limit goes out as 905 and is shown again as "90,5".
            Assert.Contains(device.Lines, l => l.StartsWith("write 0x0062 = 905"));
            Assert.True(Ui.Until(() => Text("NomTextBox") == "1500"));
            // A nominal of 1500 with the point at index 2 shows as "150,0".
            Assert.Equal("150,0", Text("ResNomLabel"));
            Assert.Equal("90,5", Text("AnUpTextBox"));
            Assert.Equal("4-20mA", Text("NumRangeComboBox"));
            Assert.Equal("только cверху", Text("LimAnOutComboBox"));

            // Waits until the last logged line is no longer the block read, which means polling
            // has moved on, before the second save.
            Assert.True(Ui.Until(() => !device.Lines.Last().StartsWith("read 0x0050 x21")));
            Get<TextBox>("NomTextBox").Text = "";
            Get<Button>("SaveButton").PerformClick();
            // With the nominal box empty, Save should write the 1500 that was last read.
            Assert.True(Ui.Until(() => device.Lines.Count(l => l.StartsWith("write 0x0051 = 1500")) == 2), "an empty nominal was not saved as the one read");
        }

        [Fact]
        public void FindLocatesTheInstrumentBySerialNumberAndReadsIt()
        {
            // The device sits at address 7 and 38400, which the window does not start with, so
            // only the search can reach it.
            Connect("--address", "7", "--baud", "38400", "--serial", "70000");
            Start();
            FindDev find = Find("70000");

            // The search gets twenty seconds instead of the default ten.
            Assert.True(Ui.Until(() => Text("VersionLabel").Trim() != "", 20000));
            Assert.Equal("7", find.DevNumRsTextBox.Text);
            Assert.Equal("38400", find.BaudeRateRsTextBox.Text);
            // The main window should take over the found address and rate, and the search window
            // should be hidden.
            Assert.Equal("7", Text("NumDevComboBox"));
            Assert.Equal("Скорость: 38400", Text("BaudLabel"));
            Assert.False(find.Visible);
            Assert.True(Ui.Until(() => Text("SerNumLabel") == "# 70000"));
        }

        [Fact]
        public void DebugWindowShowsTheTrafficAndHidesCleared()
        {
            Connect();
            // The debug window opens before Start so the first exchange is logged.
            Menu("DebugToolStripMenuItem").PerformClick();
            Start();
            RichTextBox log = Window<Debug>().richTextBox1;
            Assert.True(Ui.Until(() => log.Text.Contains("Ответ : 01 04 02 02 00")));
            Assert.Contains("Запрос : 01 04 00 00 00 01 31 CA", log.Text);

            // A second click should hide the window and empty its log.
            Menu("DebugToolStripMenuItem").PerformClick();
            Assert.False(Window<Debug>().Visible);
            Assert.Equal("", log.Text);
        }
    }
}
