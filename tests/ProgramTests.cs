/*
 * Drives the application as a user would: the registration dialog through the real entry point,
 * then the main window reading from and writing to the wheel at WheelTests.Port. Ui holds the
 * helpers the other test files share: finding a control by name, raising a protected click, and
 * answering a modal message box from a timer so the call that opened it can return. Store and Load
 * talk to the wheel directly through ezBox. This lets a test seed values before the window reads
 * them, and check afterwards what a write left on the wheel.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using App_ezConfigS160;
using App_ezConfigS160.Composants;
using braroRia.ezComm;
using braroRia.ezDico;
using braroRia.Lib.Communication.ezSerialPort;
using ez_Config;
using Xunit;

namespace Tests
{
    static class Ui
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches the whole control tree by name; Single throws unless exactly one control
            // has that name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control control)
        {
            // Raises the protected OnClick through reflection, for controls such as a PictureBox
            // that have no PerformClick.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Runs the action and answers the first message box it shows; returns its text.</summary>
        public static string Message(Action action)
        {
            // The timer is a Windows Forms timer, so its ticks run on this thread's message loop.
            // They fire while the action is blocked inside the modal box's own loop, and that is
            // what lets a tick close the box. If no box appears, the timer is stopped afterwards
            // and null is returned.
            string text = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The box is found by its form type name, and its text is read from a non-public
                // field.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null)
                    return;
                timer.Stop();
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            };
            timer.Start();
            action();
            timer.Stop();
            return text;
        }
    }

    // The registration dialog, then the main window as the program joins it.
    public class ProgramTests
    {
        [Fact]
        public void WrongPasswordOpensNothingAndCancelEndsTheProgram()
        {
            // The entry point blocks in its message loop, so the dialog is driven from a timer
            // tick. The tick fills in a user, the password "1" and the responsibility box, presses
            // OK, and records the outcome. It then presses Cancel, which must end the program for
            // Invoke to return.
            string warning = null;
            bool valid = true, mainOpened = false;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                LogForm log = Application.OpenForms.OfType<LogForm>().FirstOrDefault();
                if (log == null)
                    return;
                timer.Stop();
                Ui.Find<TextBox>(log, "textBox1").Text = "tester";
                Ui.Find<TextBox>(log, "textBox2").Text = "1";
                Ui.Find<CheckBox>(log, "cb_responsibility").Checked = true;
                Ui.Find<Button>(log, "bp_OK").PerformClick();
                warning = log.label_Warning.Text;
                valid = log.isValid;
                mainOpened = Application.OpenForms.OfType<MainForm>().Any();
                Ui.Find<Button>(log, "bp_Cancel").PerformClick();
            };
            timer.Start();
            typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
            Assert.Equal("Invalid registration", warning);
            Assert.False(valid);
            Assert.False(mainOpened);
            Assert.False(Application.OpenForms.OfType<MainForm>().Any());
        }

        [Fact]
        public void FrenchFlagTranslatesTheNotice()
        {
            // The French texts are compared with the resource strings themselves, so only the
            // leading word of the notice is fixed here.
            ResourceManager texts = new ResourceManager("App_ezConfigS160.Resource1", typeof(MainForm).Assembly);
            LogForm log = new LogForm();
            Ui.Click(Ui.Find<PictureBox>(log, "pictureBox_LangFr"));
            Assert.Equal(texts.GetString("FR_TEXT"), Ui.Find<TextBox>(log, "tb_TEXT").Text);
            Assert.Equal(texts.GetString("FR_TITLE"), Ui.Find<TextBox>(log, "tb_TITLE").Text);
            Assert.Equal(texts.GetString("FR_ACCEPT"), Ui.Find<CheckBox>(log, "cb_responsibility").Text);
            Assert.StartsWith("Modifier", texts.GetString("FR_TEXT"));
        }

        [Fact]
        public void LastUserIsOfferedAndTheYearEndIsWarned()
        {
            // The dialog prefills the user from a LastLog file next to the program; finally
            // removes the file again.
            string lastLog = Application.StartupPath + "/LastLog";
            File.WriteAllText(lastLog, "tester");
            try
            {
                using (LogForm log = new LogForm())
                {
                    log.Show();
                    Assert.Equal("tester", Ui.Find<TextBox>(log, "textBox1").Text);
                    // The warning is visible only from day 321 of the year onward, that is, when
                    // DayOfYear exceeds 365 - 45.
                    Assert.Equal(DateTime.Now.DayOfYear > 365 - 45, log.label_Warning.Visible);
                }
            }
            finally
            {
                File.Delete(lastLog);
            }
        }

        [Fact]
        public void RefreshListsTheWheelAndChoosingItRaisesTheEvent()
        {
            using (Form form = new Form())
            {
                SerialPortSelector_Comp selector = new SerialPortSelector_Comp();
                form.Controls.Add(selector);
                form.Show();
                string chosen = null;
                selector.OnSelectedPortChange += (sender, name) => chosen = name;
                Ui.Find<Button>(selector, "bp_Refresh").PerformClick();
                ComboBox list = Ui.Find<ComboBox>(selector, "cb_listePort");
                Assert.Contains(WheelTests.Port, list.Items.Cast<string>());
                // Selecting the port in the list raises OnSelectedPortChange with the port name.
                list.SelectedItem = WheelTests.Port;
                Assert.Equal(WheelTests.Port, chosen);
            }
        }

        /// <summary>
        /// Opens a main window on the wheel port by refreshing the port list and selecting it, the
        /// same steps a user takes.
        /// </summary>
        static MainForm Connected()
        {
            MainForm main = new MainForm();
            main.Show();
            Ui.Find<Button>(main, "bp_Refresh").PerformClick();
            Ui.Find<ComboBox>(main, "cb_listePort").SelectedItem = WheelTests.Port;
            return main;
        }

        static void Store(ushort idx, byte ssIdx, byte length, EntryType type, string value)
        {
            // For t_s16 entries the value count is length / 2, so a 10-byte entry holds five
            // values such as "1;2;3;4;5"; other types keep one value. The write must be
            // acknowledged.
            EntryConf e = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, idx, ssIdx, length, type, (ushort)(type == EntryType.t_s16 ? length / 2 : 1)));
            e.setValueString(value);
            Assert.True(new ezBox(new DicoDesc()).setEntryConfig(e, ezBox.initPort(WheelTests.Port), true));
        }

        static string Load(ushort idx, byte ssIdx, byte length, EntryType type)
        {
            return new ezBox(new DicoDesc()).getEntryConfig(new EntryDesc(ezDicoPeriph.e_RoueSTM, idx, ssIdx, length, type), ezBox.initPort(WheelTests.Port)).getValueString();
        }

        [Fact]
        public void ReadShowsTheWheelInThePanels()
        {
            // The wheel is seeded before the window reads, so the asserts check values that came
            // from it, for example 45 tenths shown as 4.5 and emergency entry 2 as index 1.
            Store(4, 8, 2, EntryType.t_u16, "45");
            Store(0x05, 0x16, 1, EntryType.t_u8, "224");
            Store(0x01, 0x2A, 10, EntryType.t_s16, "1;2;3;4;5");
            Store(4, 96, 1, EntryType.t_u8, "2");
            using (MainForm main = Connected())
            {
                Ui.Find<Button>(main, "bp_Read").PerformClick();
                Assert.Contains("WHL00042", main.Text);
                Assert.Equal("SN123456", Ui.Find<Label>(main, "lab_Serial").Text);
                Assert.Equal(4.5m, Ui.Find<NumericUpDown>(main, "nud_SpeedPos1").Value);
                Assert.Equal("ezAFB", Ui.Find<ComboBox>(main, "cb_HandleRef").Text);
                Assert.True(Ui.Find<CheckBox>(main, "cb_Reverse").Checked);
                Ui.Find<ActioConfigCurve_Comp>(main, "actioConfigCurve_Comp1").getActiotransfert(out int[] axeIn, out int[] axeOut);
                Assert.Equal(0x01A9, axeIn[1]);
                Assert.Equal(100, axeOut[2]);
                Assert.Equal(1, Ui.Find<ComboBox>(main, "cb_emergency_type").SelectedIndex);
            }
        }

        [Fact]
        public void ReadWithNoPortSaysTheWheelDoesNotAnswer()
        {
            // No port is selected, so Read gets no answer; the title and the "-" serial label must
            // stay as they were.
            using (MainForm main = new MainForm())
            {
                main.Show();
                string title = main.Text;
                Assert.Equal("The wheel does not answer.", Ui.Message(() => Ui.Find<Button>(main, "bp_Read").PerformClick()));
                Assert.Equal(title, main.Text);
                Assert.Equal("-", Ui.Find<Label>(main, "lab_Serial").Text);
            }
        }

        [Fact]
        public void WriteStoresThePanelsAndRefusesAnInvalidOne()
        {
            using (MainForm main = Connected())
            {
                Ui.Find<Button>(main, "bp_Read").PerformClick();
                Ui.Find<CheckBox>(main, "cb_ExtDisch").Checked = true;
                Ui.Find<NumericUpDown>(main, "nud_SpeedPos1").Value = 4.0m;
                // The write reports the count of parameters sent. Reading after a reboot shows the
                // new values outlast it.
                Assert.Equal("29 parameters written to the wheel.", Ui.Message(() => Ui.Find<Button>(main, "bp_Write").PerformClick()));
                new ezBox(new DicoDesc()).reboot(ezBox.initPort(WheelTests.Port));
                Assert.Equal("True", Load(5, 24, 1, EntryType.t_bool));
                Assert.Equal("40", Load(4, 8, 2, EntryType.t_u16));

                Ui.Find<CheckBox>(main, "cb_ExtDisch").Checked = false;
                // An invalid IHM panel makes Write refuse with a message naming that panel, and
                // the cleared ExtDisch box is not written.
                Ui.Find<TextBox>(main, "tb_SocLoBatt").Text = "5";
                Assert.StartsWith("IHM buttons", Ui.Message(() => Ui.Find<Button>(main, "bp_Write").PerformClick()));
                Assert.Equal("True", Load(5, 24, 1, EntryType.t_bool));
            }
        }

        [Fact]
        public void ReportHoldsEveryPanel()
        {
            // SaveReport runs with no connection; the report must contain each panel title, in the
            // order listed.
            string file = Path.GetTempFileName();
            using (MainForm main = new MainForm())
                main.SaveReport(file);
            string report = File.ReadAllText(file);
            string[] titles = { "Wheel identity", "Wheel Configuration", "Hand control", "Rotation with charger", "Option Configuration", "IHM Configuration" };
            int[] places = titles.Select(t => report.IndexOf(t, StringComparison.Ordinal)).ToArray();
            Assert.DoesNotContain(-1, places);
            Assert.Equal(places.OrderBy(p => p), places);
        }
    }
}
