/*
 * Checks the Modbus RTU link directly over a pseudo-terminal and the window's input rules through
 * the form. ModBusTests opens the slave end with ClassModBusRTU, then reads what it sent or feeds
 * replies from the master end. FormRuleTests checks how typed values are corrected, what happens
 * when no device answers, and how firmware and input options change what is read and saved.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Configurator_E8_1m;
using Xunit;

namespace Configurator_E8_1m.Tests
{
    /// <summary>The Modbus link's rules, on a pseudo-terminal whose other end the test holds.</summary>
    public sealed class ModBusTests : IDisposable
    {
        /// <summary>
        /// These need a libc that provides openpty, so the tests run only where that library loads.
        /// </summary>
        [DllImport("libc")] private static extern int openpty(out int master, out int slave, IntPtr name, IntPtr termios, IntPtr size);
        [DllImport("libc")] private static extern IntPtr ttyname(int fd);
        [DllImport("libc")] private static extern IntPtr write(int fd, byte[] data, IntPtr count);
        [DllImport("libc")] private static extern IntPtr read(int fd, byte[] data, IntPtr count);
        [DllImport("libc")] private static extern int close(int fd);

        private readonly int master, slave;
        private readonly ClassModBusRTU link = new ClassModBusRTU();
        /// <summary>
        /// Sized 98 so a test can tell whether GetReceivedData replaced the array: after a rejected
        /// reply the length stays 98, and after an accepted one it equals the frame length.
        /// </summary>
        private byte[] data = new byte[98];
        private int count;
        private bool exception;

        public ModBusTests()
        {
            openpty(out master, out slave, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
            // The link opens the slave end by the name ttyname returns, at 9600. Nothing else uses
            // the line, so every byte read at the master came from the link.
            Assert.True(link.OpenComPort(Marshal.PtrToStringAnsi(ttyname(slave)), 9600));
        }

        private void Answer(params byte[] bytes)
        {
            write(master, bytes, (IntPtr)bytes.Length);
            // The pause lets the bytes cross the pseudo-terminal before the next Receive.
            Ui.Wait(50);
        }

        private bool Receive()
        {
            // data goes in by ref and may be replaced; count and exception are set by the same
            // call.
            return link.GetReceivedData(ref data, out count, out exception);
        }

        [Fact]
        public void RequestCarriesTheModbusCrcLowByteFirst()
        {
            // The eight bytes read at the master are compared exactly, so any change in field
            // order or checksum byte order fails here.
            Assert.True(link.PrepareSend(1, 0x04, 0x0000, 0x0001));
            link.SendTx();
            byte[] sent = new byte[8];
            Assert.Equal(8, (int)read(master, sent, (IntPtr)8));
            Assert.Equal(new byte[] { 0x01, 0x04, 0x00, 0x00, 0x00, 0x01, 0x31, 0xCA }, sent);
        }

        [Fact]
        public void WithNoPortOpenNothingIsPrepared()
        {
            var closed = new ClassModBusRTU();
            // A link whose port was never opened refuses both to prepare and to receive.
            Assert.False(closed.PrepareSend(1, 0x04, 0x0000, 0x0001));
            Assert.False(closed.GetReceivedData(ref data, out count, out exception));
        }

        [Fact]
        public void AReplyWithABadCrcIsNotTaken()
        {
            // These bytes match the good reply in the two-piece test except the last, 0x51 instead
            // of 0x50.
            Answer(0x01, 0x04, 0x02, 0x02, 0x00, 0xB8, 0x51);
            Assert.False(Receive());
            // A rejected reply leaves the caller's array as it was.
            Assert.Equal(98, data.Length);
        }

        [Fact]
        public void AnExceptionReplySetsTheFlag()
        {
            Answer(0x01, 0x83, 0x02, 0xC0, 0xF1);
            Assert.True(Receive());
            Assert.True(exception);
            // count covers all five bytes of the reply.
            Assert.Equal(5, count);
        }

        [Fact]
        public void AReplyInTwoPiecesIsTakenWholeOnceOnTheLaterCall()
        {
            Answer(0x01, 0x04, 0x02);
            // A partial frame returns false, but its bytes must be kept, because the second piece
            // alone is not a whole frame.
            Assert.False(Receive());
            Answer(0x02, 0x00, 0xB8, 0x50);
            Assert.True(Receive());
            Assert.False(exception);
            // After a success, data is an array exactly as long as the frame.
            Assert.Equal(new byte[] { 0x01, 0x04, 0x02, 0x02, 0x00, 0xB8, 0x50 }, data);
            // A frame is handed over only once; the next call finds nothing.
            Assert.False(Receive());
        }

        public void Dispose()
        {
            close(master);
            close(slave);
        }
    }

    /// <summary>Harmless mistakes the window checks, and the model branches the jobs rest on.</summary>
    public class FormRuleTests : FormTest
    {
        [Fact]
        public void TypedMistakesAreMended()
        {
            Open();
            ComboBox address = Get<ComboBox>("NumDevComboBox");
            // 300 should become 255, and letters are dropped: "1я2" becomes "12".
            address.Text = "300";
            Assert.Equal("255", address.Text);
            address.Text = "1я2";
            Assert.Equal("12", address.Text);

            Get<ComboBox>("PointComboBox").SelectedIndex = 1;
            // Only four digits are kept; with the point at index 1, 1234 shows as "12,34".
            Get<TextBox>("NomTextBox").Text = "123456";
            Assert.Equal("1234", Text("NomTextBox"));
            Assert.Equal("12,34", Text("ResNomLabel"));

            TextBox down = Get<TextBox>("AnDownTextBox"), up = Get<TextBox>("AnUpTextBox");
            down.Text = "-200";
            up.Text = "151";
            // Moving focus down, up and then to the nominal box makes each limit box lose focus.
            // That is when out-of-range values should reset: -200 to "0,0" and 151 to "100,0".
            down.Focus();
            up.Focus();
            Get<TextBox>("NomTextBox").Focus();
            Ui.Wait(100);
            Assert.Equal("0,0", down.Text);
            Assert.Equal("100,0", up.Text);

            Menu("FindDevToolStripMenuItem").PerformClick();
            TextBox serial = Window<FindDev>().SerNumTextBox;
            serial.Text = "12a4567";
            // "12a4567" is expected to show as "12456".
            Assert.Equal("12456", serial.Text);
        }

        [Fact]
        public void NoAnswerClearsTheWindowAnEmptyAddressSendsNothingAndALetteredSerialNumberIsNotSent()
        {
            Connect();
            ReadAll();
            // No device answers at address 2, so the window should report no answer and clear the
            // value and the nominal.
            Get<ComboBox>("NumDevComboBox").Text = "2";
            Assert.True(Ui.Until(() => Text("ErrorLabel") == "Нет ответа"));
            Assert.Equal("", Text("InputLabel"));
            Assert.Equal("", Text("NomTextBox"));

            // The address stays empty for half a second; polling should resume once a valid
            // address is back.
            Get<ComboBox>("NumDevComboBox").Text = "";
            Ui.Wait(500);
            Get<ComboBox>("NumDevComboBox").Text = "1";
            Assert.True(Ui.Until(() => Text("InputLabel") != ""), "polling did not go on after an empty address");

            FindDev find = Find("ab");
            // A serial number with letters should be emptied, and none of the device's lines may
            // contain " a8 ".
            Assert.True(Ui.Until(() => find.SerNumTextBox.Text == ""));
            Ui.Wait(1000);
            Assert.DoesNotContain(device.Lines, l => l.Contains(" a8 "));
        }

        [Fact]
        public void FirmwareUpTo11ReadsTwentyRegistersWithoutTheOutputLimit()
        {
            // With firmware 11, the block read is expected as x20 instead of x21, and the
            // output-limit choice is hidden.
            Connect("--version", "11");
            ReadAll();
            Assert.Contains(device.Lines, l => l.StartsWith("read 0x0050 x20"));
            Assert.False(Get<ComboBox>("LimAnOutComboBox").Visible);
            Assert.Equal("0-5mA", Text("NumRangeComboBox"));
        }

        [Fact]
        public void WithoutMultiRangeInputSaveSkipsRangeAndInputType()
        {
            Connect("--cfg-in", "0");
            ReadAll();
            Get<Button>("SaveButton").PerformClick();
            Assert.True(Ui.Until(() => device.Writes.Contains("0x0064")));
            // Compared with the full save, 0x0063 and 0x005E are missing.
            Assert.Equal(new[] { "0x0050", "0x0051", "0x0052", "0x0059", "0x005A", "0x005F", "0x0061", "0x0062", "0x0064" }, device.Writes);
        }
    }
}
