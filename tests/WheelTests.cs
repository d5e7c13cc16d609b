/*
 * Runs ezBox, ezCommLink and the port helpers against the wheel process listening on the serial
 * port named by WHEEL_PORT. Values written in one test stay on that wheel, so each test writes
 * what it later reads. Two tests make their own endpoints. One starts a second wheel process in
 * session-only mode. The other opens a pseudo-terminal pair through libc to send a frame from the
 * wheel side.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using braroRia.ezComm;
using braroRia.ezDico;
using braroRia.Lib.Communication.ezSerialPort;
using Xunit;

namespace Tests
{
    // The wheel calls of the library, on the wheel stand-in that stubs/wheel starts (WHEEL_PORT).
    public class WheelTests
    {
        public static readonly string Port = Environment.GetEnvironmentVariable("WHEEL_PORT");

        public static string Stubs()
        {
            // Walks up from the test binary directory until a directory holding a stubs folder is
            // found.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return Path.Combine(dir, "stubs");
        }

        static EntryConf Entry(ushort idx, byte ssIdx, string value)
        {
            // Every entry here is a two-byte u16 of e_RoueSTM; an empty value is passed when only
            // the description is needed.
            EntryConf e = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, idx, ssIdx, 2, EntryType.t_u16));
            e.setValueString(value);
            return e;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SetAndGetEntryRoundTrip(bool session)
        {
            ezBox box = new ezBox(new DicoDesc(), session);
            SerialPort sp = ezBox.initPort(Port);
            Assert.True(box.setEntryConfig(Entry(4, 8, "35"), sp, true));
            Assert.Equal("35", box.getEntryConfig(Entry(4, 8, "").eDesc, sp).getValueString());
        }

        [Fact]
        public void ReadingLeavesOutOrClearsWhatTheWheelDoesNotHold()
        {
            ezBox box = new ezBox(new DicoDesc());
            SerialPort sp = ezBox.initPort(Port);
            // The wheel holds 4/9 but not 0x7F/1, so getConfig leaves the missing entry out and
            // marks the read one as coming from RAM.
            box.setEntryConfig(Entry(4, 9, "20"), sp, true);
            DicoDesc dd = new DicoDesc();
            dd.entries.Add(Entry(4, 9, "").eDesc);
            dd.entries.Add(Entry(0x7F, 1, "").eDesc);
            DicoConf read = box.getConfig(sp, dd);
            Assert.Single(read._entries);
            Assert.Equal("20", read._entries[0].getValueString());
            Assert.Equal(EntryConf.ValueStatusType.Ram, read._entries[0].valueStatut);

            DicoConf dc = new DicoConf();
            dc.addEntryConf(Entry(0x7F, 1, "5"));
            // MajConfig instead updates the given dictionary in place, setting an entry the wheel
            // lacks to an empty value with unknown status.
            box.MajConfig(sp, dc);
            Assert.Equal("", dc._entries[0].getValueString());
            Assert.Equal(EntryConf.ValueStatusType.Inconnu, dc._entries[0].valueStatut);
        }

        [Fact]
        public void SetWithoutAcknowledgementStoresTheValue()
        {
            ezBox box = new ezBox(new DicoDesc());
            SerialPort sp = ezBox.initPort(Port);
            // When no acknowledgement is asked for, the call returns false, yet the read back
            // shows the value was stored.
            Assert.False(box.setEntryConfig(Entry(4, 6, "7"), sp, false));
            Assert.Equal("7", box.getEntryConfig(Entry(4, 6, "").eDesc, sp).getValueString());
        }

        [Fact]
        public void SetConfigChangeOnlySendsWhatDiffers()
        {
            ezBox box = new ezBox(new DicoDesc());
            SerialPort sp = ezBox.initPort(Port);
            DicoConf actual = new DicoConf();
            actual.addEntryConf(Entry(4, 43, "100"));
            actual.addEntryConf(Entry(4, 44, "100"));
            // setConfig sends both entries, and setConfigChangeOnly compares the two dictionaries
            // and sends only 4/44.
            Assert.Equal(2, box.setConfig(sp, actual));
            DicoConf changed = new DicoConf(actual);
            changed.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 44).setValueString("80");
            Assert.Equal(1, box.setConfigChangeOnly(sp, actual, changed));
            Assert.Equal("80", box.getEntryConfig(Entry(4, 44, "").eDesc, sp).getValueString());
        }

        [Fact]
        public void UserFlashComesBackAfterReboot()
        {
            ezBox box = new ezBox(new DicoDesc());
            SerialPort sp = ezBox.initPort(Port);
            // 60 is saved to user flash and 90 only written, so after the reboot 60 comes back.
            box.setEntryConfig(Entry(5, 26, "60"), sp, true);
            box.saveUserFlash_E_periph(sp, ezDicoPeriph.e_RoueSTM);
            box.setEntryConfig(Entry(5, 26, "90"), sp, true);
            box.reboot(sp);
            Assert.Equal("60", box.getEntryConfig(Entry(5, 26, "").eDesc, sp).getValueString());
        }

        [Fact]
        public void SearchCommTypeFindsTheIdAndTheSessionSetting()
        {
            ezBox box = new ezBox(new DicoDesc(), true);
            // The default wheel answers without sessions, so useSession ends up false although the
            // box was built with it on.
            Assert.Equal("WHL00042", box.SearchCommType(ezBox.initPort(Port)));
            Assert.False(box.useSession);

            string port = "/dev/ttyACM91";
            // Its first output line is awaited as the sign the process is ready. Afterwards the
            // process is killed and its port path deleted.
            using (Process wheel = Process.Start(new ProcessStartInfo("python3", Path.Combine(Stubs(), "wheel_device.py") + " " + port + " --session-only") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                wheel.StandardOutput.ReadLine();
                try
                {
                    Assert.Equal("WHL00042", box.SearchCommType(ezBox.initPort(port)));
                    Assert.True(box.useSession);
                    Assert.Equal(0, box.indiceSoft);
                }
                finally
                {
                    wheel.Kill();
                    File.Delete(port);
                }
            }
        }

        [Fact]
        public void PortSearchListsTheWheel()
        {
            Assert.Contains(Port, ezPortSearcher.searchezUsbPort());
            // Both searches must agree on how many boxes they find.
            ezBox.SearchUsbBoxPort(out var boxes);
            Assert.Equal(boxes.Count, ezCommLink.SearchUsbBoxPort(out var links));
        }

        [Fact]
        public void PortSelectorOkCancelAndRetry()
        {
            string[] buttons = { "bp_Ok", "bp_Cancel", "bp_retry" };
            PortSelector[] dialogs = new PortSelector[3];
            // Each dialog gets the same two ports and presses one button: OK confirms the first
            // port, Cancel leaves no selection and no flags, and Retry sets only retryAsked.
            for (int i = 0; i < 3; i++)
            {
                dialogs[i] = new PortSelector(new System.Collections.Generic.List<string> { Port, "/dev/ttyS0" });
                dialogs[i].Show();
                ((Button)dialogs[i].Controls[buttons[i]]).PerformClick();
            }
            Assert.True(dialogs[0].confirmed);
            Assert.Equal(Port, dialogs[0].SelectedPortName);
            Assert.False(dialogs[1].confirmed || dialogs[1].retryAsked);
            Assert.Equal("", dialogs[1].SelectedPortName);
            Assert.True(dialogs[2].retryAsked);
            Assert.False(dialogs[2].confirmed);
        }

        [Fact]
        public void IsolatedRequestAnswersAndLeavesThePortClosed()
        {
            ezCommLink link = new ezCommLink();
            link.serialPort = ezBox.SafeInitPort(Port);
            ezRequestTrame get = ezRequestBuilder.BuildGetRequest(ezDicoPeriph.e_CmdMSP, 5, 8, 8);
            // IsolatedRequest opens the port, exchanges one frame and closes the port again.
            Assert.True(ezRequestBuilder.DecodeAck(get, link.IsolatedRequest(get)));
            Assert.False(link.serialPort.IsOpen);
            // ReservePort keeps the port open for its holder until ReleasePort closes it.
            Assert.True(link.ReservePort());
            Assert.True(link.serialPort.IsOpen);
            // While the port is held, another request waits its 200 ms and gets no answer.
            Assert.Null(link.IsolatedRequest(get));
            Assert.True(link.serialPort.IsOpen);
            link.ReleasePort();
            Assert.False(link.serialPort.IsOpen);
        }

        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern int close(int fd);

        [Fact]
        public void WaitSessionTrameTakesAFrameTheWheelSends()
        {
            int master = posix_openpt(0x102); // O_RDWR | O_NOCTTY
            // grantpt and unlockpt must come before the slave side is opened, and ptsname gives
            // its path. Bytes written to the master arrive on the slave port.
            grantpt(master);
            unlockpt(master);
            SerialPort sp = ezBox.initPort(Marshal.PtrToStringAnsi(ptsname(master)));
            sp.Open();
            try
            {
                byte[] frame = { 0x5A, 0x05, 0x01, 0x33, 0x00, 0x00, 0x00 };
                write(master, frame, (IntPtr)frame.Length);
                // The short sleep lets the bytes reach the slave before the read.
                Thread.Sleep(20);
                byte id;
                // The length byte 0x05 gives 2 + 5 = 7 bytes in total, and the id comes from the
                // fourth byte, 0x33.
                ezRequestTrame t = ezRequestBuilder.WaitSessionTrame(sp, out id);
                Assert.Equal(0x33, id);
                Assert.Equal(7, t.length);
            }
            finally
            {
                sp.Close();
                close(master);
            }
        }

        [Fact]
        public void MonitorShowsBytesWrittenAndRead()
        {
            SafeSerialPortMonitor monitor = new SafeSerialPortMonitor();
            SafeSerialPort sp = ezBox.SafeInitPort(Port);
            // The monitor is attached before the port is opened, so it sees all of the traffic.
            monitor.AttachedPort = sp;
            sp.Open();
            try
            {
                ezRequestTrame get = ezRequestBuilder.BuildGetRequest(ezDicoPeriph.e_RoueSTM, 5, 70, 1);
                sp.Write(get.data, 0, get.length);
                sp.ReadTimeout = 500;
                // The answer to a one-byte get is five bytes: four of header plus the data byte.
                for (int i = 0; i < 5; i++)
                    sp.ReadByte();
            }
            finally
            {
                sp.Close();
            }
            // Sent bytes appear in hex, each followed by a space, with a line break at the end;
            // received bytes have no break. Carriage returns are dropped so either line ending
            // passes.
            Assert.Equal("A5 07 01 01 00 00 05 46 01 \n", monitor.Controls["rt_Tx"].Text.Replace("\r", ""));
            Assert.Equal("5A 03 41 01 02 ", monitor.Controls["rt_Rx"].Text);
        }
    }
}
