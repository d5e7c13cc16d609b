/*
 * Exercises each configuration panel in both directions. Values set on entries of the panel's
 * dictionary (_dc or DicoConfig) must show in its controls, and values set on controls must come
 * back out of ControlDicoConf, in both the entry's string and byte forms. Entries are reached
 * through Entry for the e_RoueSTM peripheral by index and sub-index, and controls are found by
 * name through Ui.Find. The curve editor is dragged by calling its protected mouse handlers. No
 * port is used, and each test builds its own panel.
 */
using System;
using System.Windows.Forms;
using App_ezConfigS160.Composants;
using braroRia.ezComm;
using braroRia.ezDico;
using Xunit;

namespace Tests
{
    // Each panel shows its entries and turns its controls back into entries.
    public class PanelTests
    {
        /// <summary>
        /// Looks up an entry of the e_RoueSTM peripheral by index and sub-index in the given
        /// dictionary; the panel tests read and write values only through this.
        /// </summary>
        static EntryConf Entry(DicoConf dc, ushort idx, byte ssIdx)
        {
            return dc.getEntryConf(ezDicoPeriph.e_RoueSTM, idx, ssIdx);
        }

        [Fact]
        public void HandTypeAndReverseBits()
        {
            ActioConfig_Comp actio = new ActioConfig_Comp();
            // Setting the value on the panel's own _dc entry is enough to update the controls; the
            // asserts read the combo and checkbox straight after, with no refresh call.
            Entry(actio._dc, 0x05, 0x16).setValueString("224");
            Assert.Equal("ezAFB", Ui.Find<ComboBox>(actio, "cb_HandleRef").Text);
            Assert.True(Ui.Find<CheckBox>(actio, "cb_Reverse").Checked);

            // The other direction: after the controls change, reading ControlDicoConf gives the
            // mode entry as 48, whose one-byte form is 0x30.
            Ui.Find<ComboBox>(actio, "cb_HandleRef").SelectedIndex = 4;
            Ui.Find<CheckBox>(actio, "cb_Reverse").Checked = false;
            EntryConf mode = Entry(actio.ControlDicoConf, 0x05, 0x16);
            Assert.Equal("48", mode.getValueString());
            Assert.Equal(new byte[] { 0x30 }, mode.getValueByteTab());
            // Entry 0x04/0x0C of _dc is checked after ControlDicoConf has been read above, and
            // holds 1.
            Assert.Equal(new byte[] { 1 }, Entry(actio._dc, 0x04, 0x0C).getValueByteTab());
        }

        [Fact]
        public void UserSpecificCurveWithOutOfRangeAndDrag()
        {
            ActioConfig_Comp actio = new ActioConfig_Comp();
            ActioConfigCurve_Comp curve = Ui.Find<ActioConfigCurve_Comp>(actio, "actioConfigCurve_Comp1");
            CheckBox oorMin = Ui.Find<CheckBox>(actio, "cb_OORMin");
            // The curve editor stays disabled until hand type 6 is chosen, and the out-of-range
            // checkbox is enabled along with it.
            Assert.False(curve.Enabled);
            Ui.Find<ComboBox>(actio, "cb_HandleRef").SelectedIndex = 6;
            Assert.True(curve.Enabled && oorMin.Enabled);

            // With the out-of-range minimum checked the first outputs read 0, 0, -100; unchecked,
            // the first two read -100.
            oorMin.Checked = true;
            curve.getActiotransfert(out int[] axeIn, out int[] axeOut);
            Assert.Equal(new[] { 0, 0, -100 }, new[] { axeOut[0], axeOut[1], axeOut[2] });
            oorMin.Checked = false;
            curve.getActiotransfert(out axeIn, out axeOut);
            Assert.Equal(new[] { -100, -100 }, new[] { axeOut[0], axeOut[1] });

            // Point 4 dragged far right and up: its input stops at point 5's, its output at 100.
            int w = curve.ClientSize.Width - 20, h = curve.ClientSize.Height - 20;
            // Point-to-pixel mapping the drag relies on: inputs span 0 to 0x1000 across w pixels,
            // and outputs span 100 at the top to -100 at the bottom over h pixels, both inside a
            // 10-pixel margin. An output of 100 lands at y 10, one of -100 at y 10 + h.
            Mouse(curve, "OnMouseDown", 10 + axeIn[4] * w / 0x1000, 10 + (100 - axeOut[4]) * h / 200);
            // The move goes to the last pixel column and 50 pixels above the control, past both
            // limits, so the point must be clamped in both directions.
            Mouse(curve, "OnMouseMove", curve.ClientSize.Width - 1, -50);
            Mouse(curve, "OnMouseUp", 0, 0);
            curve.getActiotransfert(out int[] movedIn, out int[] movedOut);
            Assert.Equal(axeIn[5], movedIn[4]);
            Assert.Equal(100, movedOut[4]);
            Assert.Equal(string.Join(";", movedIn[0], movedIn[1], movedIn[2], movedIn[3], movedIn[4]), Entry(actio.ControlDicoConf, 0x01, 0x28).getValueString());
        }

        /// <summary>
        /// Calls one of Control's protected mouse handlers by name through reflection, as a single
        /// left-button press at the given client point.
        /// </summary>
        static void Mouse(Control control, string method, int x, int y)
        {
            typeof(Control).GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        [Fact]
        public void SpeedAndPowerLimitsInTenths()
        {
            SpeedOption_Comp speed = new SpeedOption_Comp();
            // The second speed step follows the first, and the entry stores tenths, so 4.5 becomes
            // "45".
            Ui.Find<NumericUpDown>(speed, "nud_SpeedPos1").Value = 4.5m;
            Assert.Equal(4.5m, Ui.Find<NumericUpDown>(speed, "nud_SpeedPos2").Value);
            Assert.Equal("45", Entry(speed.ControlDicoConf, 4, 8).getValueString());

            // With entry 29 at 0 the power mode radio is chosen, and the first step shows entry
            // 43's 50 tenths as 5.0.
            Entry(speed.DicoConfig, 4, 43).setValueString("50");
            Entry(speed.DicoConfig, 4, 44).setValueString("40");
            Entry(speed.DicoConfig, 4, 29).setValueString("0");
            Assert.True(Ui.Find<RadioButton>(speed, "radioButton_AsservTypePower").Checked);
            Assert.Equal(5.0m, Ui.Find<NumericUpDown>(speed, "nud_SpeedPos1").Value);
            DicoConf written = speed.ControlDicoConf;
            Assert.Equal("0", Entry(written, 4, 29).getValueString());
            Assert.Equal("50", Entry(written, 4, 43).getValueString());
            Entry(speed.DicoConfig, 4, 43).setValueString("1000");
            Assert.Equal(100m, Ui.Find<NumericUpDown>(speed, "nud_SpeedPos2").Value);

            // A one-entry identity dictionary with 4/28 at 0; isCompatible accepts it while entry
            // 4/29 is 0 and refuses it once 4/29 is 1.
            DicoConf identity = new DicoConf();
            identity.addEntryConf(new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 4, 28, 1, EntryType.t_u8)));
            identity.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 28).setValueString("0");
            Assert.True(speed.isCompatible(identity));
            Entry(speed.DicoConfig, 4, 29).setValueString("1");
            Assert.False(speed.isCompatible(identity));
        }

        [Fact]
        public void IhmThresholdsStayCoupled()
        {
            ExtButton_Comp ihm = new ExtButton_Comp();
            NumericUpDown low = Ui.Find<NumericUpDown>(ihm, "nud_NivLowBattExt");
            NumericUpDown mid = Ui.Find<NumericUpDown>(ihm, "nud_NivMidBattExt");
            NumericUpDown empty = Ui.Find<NumericUpDown>(ihm, "nud_NivEmptyBattExt");
            ihm.RefreshControl();
            // The thresholds keep their order: raising low to 15 lifts mid to 15, and raising
            // empty to 16 lifts both low and mid to 16.
            low.Value = 15m;
            Assert.Equal(15m, mid.Value);
            empty.Value = 16m;
            Assert.Equal(16m, low.Value);
            Assert.Equal(16m, mid.Value);
            // Entry 5/13 holds the value times 100, so 16 becomes "1600". It is stored as the
            // bytes 0x40, 0x06, low byte first: 0x0640 = 1600.
            Assert.Equal("1600", Entry(ihm.ControlDicoConf, 5, 13).getValueString());
            Assert.Equal(new byte[] { 0x40, 0x06 }, Entry(ihm._dc, 5, 13).getValueByteTab());

            // The low SOC box follows the mid one: mid 3 shows low 30, and mid 35 shows low 25.
            Ui.Find<TextBox>(ihm, "tb_SocMiBatt").Text = "3";
            Assert.Equal("30", Ui.Find<TextBox>(ihm, "tb_SocLoBatt").Text);
            Ui.Find<TextBox>(ihm, "tb_SocMiBatt").Text = "35";
            Assert.Equal("25", Ui.Find<TextBox>(ihm, "tb_SocLoBatt").Text);
            Assert.True(ihm.isValid());
            // A low SOC of 5 makes the panel invalid, yet ControlDicoConf still writes the byte 5
            // to entry 5/12.
            Ui.Find<TextBox>(ihm, "tb_SocLoBatt").Text = "5";
            Assert.False(ihm.isValid());
            Assert.Equal(new byte[] { 5 }, Entry(ihm.ControlDicoConf, 5, 12).getValueByteTab());
        }

        [Fact]
        public void OptionConnectorEmergencyIsOneBased()
        {
            OptionConnConfig_Comp option = new OptionConnConfig_Comp();
            // The emergency entry counts from 1 while the combo counts from 0, so entry 2 selects
            // index 1 and index 0 writes "1". The value 3 is reported as invalid in the text.
            Entry(option.DicoConfig, 4, 96).setValueString("2");
            Assert.Equal(1, Ui.Find<ComboBox>(option, "cb_emergency_type").SelectedIndex);
            Assert.Contains("Move backward", option.ToText());
            Entry(option.DicoConfig, 4, 96).setValueString("3");
            Assert.Contains("Invalid configuration", option.ToText());
            Ui.Find<ComboBox>(option, "cb_emergency_type").SelectedIndex = 0;
            Assert.Equal("1", Entry(option.ControlDicoConf, 4, 96).getValueString());
        }

        [Fact]
        public void ChargerRotationIsABoolean()
        {
            ChargeRotationConfig_Comp charger = new ChargeRotationConfig_Comp();
            // The rotation entry takes "False" or "True". False selects the OFF radio, and the
            // text reports it inhibited; ON writes "True", stored as the single byte 1.
            Entry(charger._dc, 0x05, 0x27).setValueString("False");
            Assert.True(Ui.Find<RadioButton>(charger, "radioButton_ChaPlugWheelOFF").Checked);
            Assert.Contains("Inhibed", charger.ToText());
            Ui.Find<RadioButton>(charger, "radioButton_ChaPlugWheelON").Checked = true;
            EntryConf e = Entry(charger.ControlDicoConf, 0x05, 0x27);
            Assert.Equal("True", e.getValueString());
            Assert.Equal(new byte[] { 1 }, e.getValueByteTab());
        }

        [Fact]
        public void IdentityShowsItsEntries()
        {
            S160Identity_Comp identity = new S160Identity_Comp();
            // ToText shows the serial number from the ASCII bytes of 5/8, and the 5/9 value after
            // a "C." prefix.
            Entry(identity.DicoConfig, 5, 20).setValueString("3");
            Entry(identity.DicoConfig, 5, 9).setValueString("12");
            Entry(identity.DicoConfig, 5, 8).setValueByteTab(System.Text.Encoding.ASCII.GetBytes("SN123456"));
            Assert.Contains("SN123456", identity.ToText());
            Assert.Contains("C.12", identity.ToText());
        }
    }
}
