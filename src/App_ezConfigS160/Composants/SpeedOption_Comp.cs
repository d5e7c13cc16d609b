/*
 * Shows and edits a wheel-drive parameter set held in a DicoConf dictionary. The constructor fills
 * that dictionary with defaults, then RefreshControl copies entries into the public fields and the
 * on-screen controls. ToDicoConf goes the other way and writes the controls back into the same
 * dictionary. Every entry's change event calls RefreshControl, so ToDicoConf raises
 * ForbidRefreshEvent while it writes. Speeds, powers and the acceleration time are stored as
 * integers in tenths of the shown unit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using braroRia.ezDico;
using braroRia.ezComm;


namespace App_ezConfigS160.Composants
{
	/// <summary>
	/// Speed mode edits entries (4, 8) and (4, 9); power mode edits (4, 43) and (4, 44). The pair
	/// for the inactive mode keeps whatever value it held.
	/// </summary>
	public class SpeedOption_Comp : UserControl
	{
		/// <summary>
		/// The numeric values match what AsservissementType stores and what entry (4, 29) holds as
		/// text.
		/// </summary>
		public enum e_AsservType : int
		{
			PowerControl=0,
			SpeedControl=1
		}

		/// <summary>
		/// Asservissement type : power or speed
		/// </summary>
		public ushort AsservissementType = 1;

		/// <summary>
		/// Starts as whole percent and is multiplied by 10 into the entry (100 becomes 1000). Once
		/// RefreshControl has run, it holds tenths of a percent.
		/// </summary>
		public ushort maxPowerPos = 100;

		public ushort maxPowerNeg = 100;

		/// <summary>
		/// Starts as whole km/h (3 is written as 30). After RefreshControl it holds tenths of km/h,
		/// so 30 shows as 3.0.
		/// </summary>
		public ushort maxSpeedPos = 3;

		public ushort maxSpeedNeg = 3;

		/// <summary>
		/// Acceleration duration
		/// </summary>
		public ushort Acc = 5;

		/// <summary>
		/// Each read runs ToDicoConf, so reading this property writes the current control values
		/// into DicoConfig and returns that same instance. Setting it reloads the controls from the
		/// given dictionary without replacing DicoConfig.
		/// </summary>
		public DicoConf ControlDicoConf
		{
			get
			{ return ToDicoConf(); }

			protected set
			{ RefreshControl(value); }
		}

		/// <summary>
		/// Only 0 means power control; any other stored number reads as speed control.
		/// </summary>
		public e_AsservType AsservType
		{
			get
			{
				if (AsservissementType == 0)
					return e_AsservType.PowerControl;
				else
					return e_AsservType.SpeedControl;
			}

			protected set
			{
				if (value == e_AsservType.PowerControl)
					AsservissementType = 0;
				else
					AsservissementType = 1;
			}
		}

		/// <summary>
		/// True only while ToDicoConf writes entries, so the entry change events do not reload the
		/// controls from a half-written dictionary.
		/// </summary>
		private bool ForbidRefreshEvent;
		/// <summary>
		/// Class Constructor
		/// </summary>
		public SpeedOption_Comp()
		{
			InitializeComponent();
			// Both images are looked up by their full manifest resource names, so these strings
			// must match the embedded file names and the default namespace.
			pictureBox1.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("App_ezConfigS160.Images.Roue_D_AR.JPG"));
			pb_WheelImg.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("App_ezConfigS160.Images.Roue_G_AV.JPG"));

			// Init internal DicoConf
			DicoConfig = new DicoConf();
			// Entry (4, 29) holds the control type; "1" selects speed control, matching the field
			// default.
			EntryConf e = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 4, 29, 1, EntryType.t_u8, 1));
			// Each entry gets its value before the change handler is attached.
			e.setValueString((1).ToString());
			e.OnValueChange += new EventHandler(this.ec_OnValueChange);
			DicoConfig.addEntryConf(e);

			e = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 4, 43, 2, EntryType.t_u16, 1));
			// 100 % times 10 stores "1000".
			e.setValueString((maxPowerPos * 10).ToString());
			e.OnValueChange += new EventHandler(this.ec_OnValueChange);
			DicoConfig.addEntryConf(e);

			e = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 4, 44, 2, EntryType.t_u16, 1));
			e.setValueString((maxPowerNeg * 10).ToString());
			e.OnValueChange += new EventHandler(this.ec_OnValueChange);
			DicoConfig.addEntryConf(e);

			e = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 4, 8, 2, EntryType.t_u16, 1));
			e.setValueString((maxSpeedPos * 10).ToString());
			e.OnValueChange += new EventHandler(this.ec_OnValueChange);
			DicoConfig.addEntryConf(e);

			e = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 4, 9, 2, EntryType.t_u16, 1));
			e.setValueString((maxSpeedNeg * 10).ToString());
			e.OnValueChange += new EventHandler(this.ec_OnValueChange);
			DicoConfig.addEntryConf(e);

			e = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 4, 11, 1, EntryType.t_u8, 1));
			e.setValueString((Acc*10).ToString());
			e.OnValueChange += new EventHandler(this.ec_OnValueChange);
			DicoConfig.addEntryConf(e);

			// Entry (4, 1) gets no starting value here, so RefreshControl falls back to the value
			// of modeDecel for it.
			e = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 4, 01, 1, EntryType.t_bool, 1));
			e.OnValueChange += new EventHandler(this.ec_OnValueChange);
			DicoConfig.addEntryConf(e);

			e = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 4, 04, 1, EntryType.t_bool, 1));
			// The designer checks the motor-brake radio button, so this stores "True".
			e.setValueString(radioButton_DecelMotorBrake.Checked.ToString());
			e.OnValueChange += new EventHandler(this.ec_OnValueChange);
			DicoConfig.addEntryConf(e);

			e = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 4, 05, 1, EntryType.t_bool, 1));
			// The designer leaves this radio button unchecked, so this stores "False".
			e.setValueString(radioButton_ChangeDirDecel.Checked.ToString());
			e.OnValueChange += new EventHandler(this.ec_OnValueChange);
			DicoConfig.addEntryConf(e);

			e = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 4, 06, 2, EntryType.t_u16, 1));
			e.setValueString((0).ToString());
			e.OnValueChange += new EventHandler(this.ec_OnValueChange);
			DicoConfig.addEntryConf(e);

			e = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 4, 07, 1, EntryType.t_bool, 1));
			e.setValueString(true.ToString());
			e.OnValueChange += new EventHandler(this.ec_OnValueChange);
			DicoConfig.addEntryConf(e);

			// Entry (5, 26) starts at 60 seconds.
			e = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 5, 26, 2, EntryType.t_u16, 1));
			e.setValueString((60).ToString());
			e.OnValueChange += new EventHandler(this.ec_OnValueChange);
			DicoConfig.addEntryConf(e);

			e = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 4, 10, 1, EntryType.t_bool, 1));
			e.setValueString(true.ToString());
			e.OnValueChange += new EventHandler(this.ec_OnValueChange);
			DicoConfig.addEntryConf(e);

			// Init GUI elements
			cb_EncoderOption_CheckedChanged(null, null);

			// Runs after all entries exist, so the fields switch from their starting units to the
			// scaled values read back from the entries.
			this.RefreshControl();

		}

		/// <summary>
		/// With no argument it reads DicoConfig. With another dictionary it updates only the fields
		/// and controls, and the next ToDicoConf copies those values into DicoConfig.
		/// </summary>
		public void RefreshControl(DicoConf dc = null)
		{
			if (dc == null)
				dc = this.DicoConfig;

			EntryConf e = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 29);
			// TryParse writes 0 on failure, so the fallback assignment after it has to overwrite
			// that value.
			if (e == null || !ushort.TryParse(e.getValueString(), out this.AsservissementType))
				this.AsservType = e_AsservType.SpeedControl;

			e = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 43);
			if (e == null || !ushort.TryParse(e.getValueString(), out this.maxPowerPos))
				this.maxPowerPos = 0;

			e = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 44);
			if (e == null || !ushort.TryParse(e.getValueString(), out this.maxPowerNeg))
				this.maxPowerNeg = 0;

			e = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 8);
			if (e == null || !ushort.TryParse(e.getValueString(), out this.maxSpeedPos))
				this.maxSpeedPos = 0;

			e = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 9);
			if (e == null || !ushort.TryParse(e.getValueString(), out this.maxSpeedNeg))
				this.maxSpeedNeg = 0;

			e = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 11);
			if (e == null || !ushort.TryParse(e.getValueString(), out this.Acc))
				this.Acc = 5;

			e = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 4);
			if (e == null || !bool.TryParse(e.getValueString(), out this.modeFrein))
				this.modeFrein = true;

			e = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 5);
			if (e == null || !bool.TryParse(e.getValueString(), out this.modeDecel))
				this.modeDecel = false;

			e = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 1);
			// This fallback uses modeDecel, so entry (4, 5) must be parsed before entry (4, 1).
			if (e == null || !bool.TryParse(e.getValueString(), out this.modeDecelToNull))
				this.modeDecelToNull = modeDecel;

			e = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 10);
			if (e == null || !bool.TryParse(e.getValueString(), out this.modeMaxSpeed))
				this.modeMaxSpeed = true;

			e = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 6);
			if (e == null || !ushort.TryParse(e.getValueString(), out this.helpTime))
				this.helpTime = 0;

			e = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 7);
			if (e == null || !bool.TryParse(e.getValueString(), out this.roueLibreHelpTime))
				this.roueLibreHelpTime = false;

			e = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 5, 26);
			if (e == null || !ushort.TryParse(e.getValueString(), out this.sleepTime))
				this.sleepTime = 60;


			// Update display

			if (this.AsservType == e_AsservType.SpeedControl)
			{
				// Checking the radio button can fire cb_EncoderOption_CheckedChanged, which sets
				// the maxima and forces defaults. The values are assigned afterwards so they win.
				// A value above the control's Maximum makes the Value setter throw, so stored
				// speeds must stay at or below 60 tenths.
				this.radioButton_AsservTypeSpeed.Checked = true;
				this.nud_SpeedPos1.Value = (decimal)(this.maxSpeedPos / 10.0);
				this.nud_SpeedNeg1.Value = (decimal)(this.maxSpeedNeg / 10.0);
			}
			else
			{
				this.radioButton_AsservTypePower.Checked = true;
				this.nud_SpeedPos1.Value = (decimal)(this.maxPowerPos / 10.0);
				this.nud_SpeedNeg1.Value = (decimal)(this.maxPowerNeg / 10.0);
			}

			// Acceleration never shows below 5 tenths: a stored 2 shows as 0.5.
			if (this.Acc < 5)
				this.Acc = 5;
			this.tb_Acc.Text = (this.Acc / 10.0).ToString();

			this.radioButton_ChangeDirDecel.Checked = this.modeDecel;
			this.radioButton_ChangeDirInvert.Checked = !this.modeDecel;

			// Motor brake wins if modeFrein is set. Otherwise modeDecelToNull chooses between free
			// wheel (false) and brake then free (true).
			if(this.modeFrein == true)
				this.radioButton_DecelMotorBrake.Checked = true;
			else if(this.modeDecelToNull == false)
				this.radioButton_DecelFreeWheel.Checked = true;
			else
				this.radioButton_BrakeThenFree.Checked = true;

			this.radioButton_MaxSpeedLimiter.Checked = this.modeMaxSpeed;
			this.radioButton_MaxSpeedFree.Checked = !this.modeMaxSpeed;

			this.tb_HelpTime.Text = this.helpTime.ToString();
			this.tb_SleepTime.Text = this.sleepTime.ToString();
		}

		/// <summary>
		/// Writes every control's value into DicoConfig and refreshes the matching fields, then
		/// returns DicoConfig itself.
		/// </summary>
		public DicoConf ToDicoConf()
		{
			this.ForbidRefreshEvent = true;

			if (this.radioButton_AsservTypePower.Checked == true)
			{
				this.DicoConfig.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 29).setValueString("0");
				// The decimal value is scaled and truncated: 3.5 becomes 35.
				this.maxPowerPos = (ushort)(this.nud_SpeedPos1.Value * 10);
				this.DicoConfig.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 43).setValueString(this.maxPowerPos.ToString());
				
				this.maxPowerNeg = (ushort)(this.nud_SpeedNeg1.Value * 10);
				this.DicoConfig.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 44).setValueString(this.maxPowerNeg.ToString());
			}
			else
			{
				this.DicoConfig.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 29).setValueString("1");
				this.maxSpeedPos = (ushort)(this.nud_SpeedPos1.Value * 10);
				this.DicoConfig.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 8).setValueString(this.maxSpeedPos.ToString());

				this.maxSpeedNeg = (ushort)(this.nud_SpeedNeg1.Value * 10);
				this.DicoConfig.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 9).setValueString(this.maxSpeedNeg.ToString());
			}

			double t;
			// If the text does not parse, entry (4, 11) and Acc keep their previous values. For
			// example, "0.2" gives 2, which is raised to 5 and rewritten in the box as 0.5.
			if (double.TryParse(this.tb_Acc.Text, out t))
			{
				this.Acc = (ushort) (t * 10.0);
				if (this.Acc < 5)
				{
					this.Acc = 5;
					this.tb_Acc.Text = (this.Acc / 10.0).ToString();
				}
				this.DicoConfig.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 11).setValueString(this.Acc.ToString());
			}

			// Motor brake writes True to both (4, 1) and (4, 4). Free wheel writes False to both.
			// Brake then free writes True to (4, 1) and False to (4, 4).
			if (this.radioButton_DecelMotorBrake.Checked)
			{
				this.modeFrein = true;
				this.modeDecelToNull = true;
			}
			else if (this.radioButton_DecelFreeWheel.Checked)
			{
				this.modeFrein = false;
				this.modeDecelToNull = false;
			}
			else if (this.radioButton_BrakeThenFree.Checked)
			{
				this.modeFrein = false;
				this.modeDecelToNull = true;
			}
			else
			{
				// When no deceleration radio is checked, motor brake is selected and stored.
				this.radioButton_DecelMotorBrake.Checked = true;
				this.modeFrein = true;
				this.modeDecelToNull = true;
			}
			this.DicoConfig.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 01).setValueString(this.modeDecelToNull.ToString());
			this.DicoConfig.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 04).setValueString(this.modeFrein.ToString());

			this.modeDecel = this.radioButton_ChangeDirDecel.Checked;
			this.DicoConfig.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 05).setValueString(this.modeDecel.ToString());

			this.modeMaxSpeed = this.radioButton_MaxSpeedLimiter.Checked;
			this.DicoConfig.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 10).setValueString(this.modeMaxSpeed.ToString());

			// Help and sleep times are stored only when their text parses as an unsigned 16-bit
			// number; otherwise the entry keeps its old value.
			if (ushort.TryParse(this.tb_HelpTime.Text , out this.helpTime))
			{
				this.DicoConfig.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 06).setValueString(helpTime.ToString());
			}

			if (ushort.TryParse(this.tb_SleepTime.Text, out this.sleepTime))
			{
				this.DicoConfig.getEntryConf(ezDicoPeriph.e_RoueSTM, 5, 26).setValueString(this.sleepTime.ToString());
			}

			this.ForbidRefreshEvent = false;
			return this.DicoConfig;
		}

		/// <summary>
		/// Check if the controls values are actual valid
		/// </summary>
		public bool isValid()
		{
			// Reads the text boxes directly. It returns false if any of the three fails to parse,
			// if acceleration is above MAX_ACC, or if the help time is above MAX_HELP.
			double t;
			ushort h, s;
			if (!ushort.TryParse(this.tb_HelpTime.Text, out h) || !ushort.TryParse(this.tb_SleepTime.Text, out s) || !double.TryParse(this.tb_Acc.Text, out t))
				return false;
			if (t > MAX_ACC)
				return false;
			if (h > MAX_HELP)
				return false;

			return true;
		}

		/// <summary>
		/// Returns false for a null identity, when either needed entry is missing, or when identity
		/// entry (4, 28) is "0" while the control type is speed ("1").
		/// </summary>
		public bool isCompatible(DicoConf DicoIdentity)
		{
			bool ret = true;

			if (DicoIdentity == null)
				return false;

			// Reading ControlDicoConf runs ToDicoConf, so this check also writes the current
			// control values into DicoConfig.
			if (this.ControlDicoConf == null)
				return false;

			EntryConf wheelFreq_Identity =  DicoIdentity.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 28);
			EntryConf wheelFreq_Control = this.ControlDicoConf.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 29);

			if (wheelFreq_Identity == null || wheelFreq_Control == null)
				return false;

			if (wheelFreq_Identity.getValueString() == "0" && wheelFreq_Control.getValueString() == "1")
				ret = false;

			return ret;
		}

		public string ToText()
		{
			string t = "";
			t += " Wheel Configuration " + Environment.NewLine;
			t += " ********************" + Environment.NewLine;

			// Built from the controls, not from the fields, so the text matches the screen even
			// before ToDicoConf runs.
			if (this.radioButton_AsservTypePower.Checked)
			{
				t += "    Control Type            : Power" + Environment.NewLine;
				t += "    Maximum positive power  : " + this.nud_SpeedPos1.Value.ToString("##0") + " %" + Environment.NewLine;
				t += "    Maximum negative power  : " + this.nud_SpeedNeg1.Value.ToString("##0") + " %" + Environment.NewLine;
			}
			else
			{
				t += "    Control Type            : Speed" + Environment.NewLine;
				t += "    Maximum positive speed  : " + this.nud_SpeedPos1.Value.ToString("0.0") + " km/h" + Environment.NewLine;
				t += "    Maximum negative speed  : " + this.nud_SpeedNeg1.Value.ToString("0.0") + " km/h" + Environment.NewLine;
			}

			t += "    Acceleration duration   : " + this.tb_Acc.Text + " seconds" + Environment.NewLine;

			if (this.radioButton_DecelMotorBrake.Checked)
				t += "    Deceleration mode       : Motor brake" + Environment.NewLine;
			else if (this.radioButton_DecelFreeWheel.Checked)
				t += "    Deceleration mode       : Free wheel" + Environment.NewLine;
			else
				t += "    Deceleration mode       : Motor brake, free wheel at stop" + Environment.NewLine;

			if (this.radioButton_ChangeDirDecel.Checked)
				t += "    Change direction mode   : Deceleration" + Environment.NewLine;
			else
				t += "    Change direction mode   : Invertion" + Environment.NewLine;

			if(this.radioButton_MaxSpeedLimiter.Checked)
				t += "    Max speed mode          : Speed limiter" + Environment.NewLine;
			else
				t += "    Max speed mode          : Free wheel" + Environment.NewLine;

			t += "    Start time limiter      : ";
			// Only the exact text "0" is shown as not activated.
			if (this.tb_HelpTime.Text == "0")
				t += "Not activated" + Environment.NewLine;
			else
				t += this.tb_HelpTime.Text + " seconds" + Environment.NewLine;

			t += "    Sleep timer             : ";
			if (this.tb_SleepTime.Text == "0")
				t += "Not activated" + Environment.NewLine;
			else
				t += this.tb_SleepTime.Text + " seconds" + Environment.NewLine;
			
			t += Environment.NewLine;
			return t;

		}



		/// <summary>
		/// Enable or disable elements to fit to the encoder option
		/// </summary>
		private void cb_EncoderOption_CheckedChanged(object sender, EventArgs e)
		{
			// Called by the constructor and whenever the speed radio button's checked state
			// changes, which also covers switching to power. Speed mode caps all four up-down
			// controls at MAX_SPEED and shows km/h.
			if (radioButton_AsservTypeSpeed.Checked == true)
			{
				lab_PosUnit1.Text = "km/h";
				lab_PosUnit2.Text = lab_PosUnit1.Text;
				lab_NegUnit1.Text = lab_PosUnit1.Text;
				lab_NegUnit2.Text = lab_PosUnit1.Text;
				lab_PowerSpeed.Text = "Max speed :";

				nud_SpeedPos1.Maximum = nud_SpeedPos2.Maximum = nud_SpeedNeg1.Maximum = nud_SpeedNeg2.Maximum = (decimal)MAX_SPEED;
				nud_SpeedPos1.Value = (decimal)(this.maxSpeedPos / 10.0);
				nud_SpeedNeg1.Value = (decimal)(this.maxSpeedNeg / 10.0);
			}
			else
			{
				lab_PosUnit1.Text = "%";
				lab_PosUnit2.Text = lab_PosUnit1.Text;
				lab_NegUnit1.Text = lab_PosUnit1.Text;
				lab_NegUnit2.Text = lab_PosUnit1.Text;
				lab_PowerSpeed.Text = "Max power :";

				// Power mode forces inversion, motor brake and the speed limiter, and disables
				// those groups below, so only these choices are stored in power mode.
				this.radioButton_ChangeDirInvert.Checked = true;
				this.radioButton_DecelMotorBrake.Checked = true;
				this.radioButton_MaxSpeedLimiter.Checked = true;
				
				// Power is a percentage, up to 100.
				nud_SpeedPos1.Maximum = nud_SpeedPos2.Maximum = nud_SpeedNeg1.Maximum = nud_SpeedNeg2.Maximum = 100m;
				// With maxPowerPos at 1000 this shows 100.0, the new maximum.
				nud_SpeedPos1.Value = (decimal)(this.maxPowerPos / 10.0);
				nud_SpeedNeg1.Value = (decimal)(this.maxPowerNeg / 10.0);
			}

			this.group_ChangeDir.Enabled = (radioButton_AsservTypeSpeed.Checked == true);
			this.groupBox_Deceleration.Enabled = (radioButton_AsservTypeSpeed.Checked == true);
			this.group_MaxSpeedMode.Enabled = (radioButton_AsservTypeSpeed.Checked == true);
			// Copies the new primary values into the mirrored up-down controls.
			this.nud_SpeedCopy(nud_SpeedPos1, null);
			this.nud_SpeedCopy(nud_SpeedNeg1, null);
		}

		/// <summary>
		/// Attached to every entry, so any change to an entry's value reloads the whole control
		/// unless ToDicoConf is writing.
		/// </summary>
		private void ec_OnValueChange(Object sender, EventArgs arg)
		{
			if (!this.ForbidRefreshEvent)
				this.RefreshControl();
		}

		#region Velocity
		/// <summary>
		/// Lets through backspace (code 8), numeric characters and the current culture's decimal
		/// separator; every other key is swallowed by setting Handled.
		/// </summary>
		private void tb_FormatKeyToDouble(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != 8 && !char.IsNumber(e.KeyChar) && e.KeyChar.ToString() != CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
				e.Handled = true;
		}

		/// <summary>
		/// Lets through only backspace and digits, so these boxes cannot receive a sign or a
		/// separator.
		/// </summary>
		private void tb_FormatKeyToInt(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != 8 && !char.IsDigit(e.KeyChar))
				e.Handled = true;
		}

		private void tb_SpeedCopy(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Shared by the three time boxes. Each call rechecks all three and colours a box red when
		/// its text does not parse or lies outside 0 to its maximum.
		/// </summary>
		private void tb_CheckTime(object sender, EventArgs e)
		{
			double t;
			if (!double.TryParse(this.tb_Acc.Text, out t) || t > MAX_ACC || t < 0)
				this.tb_Acc.ForeColor = Color.Red;
			else
				this.tb_Acc.ForeColor = Color.Black;

			if (!double.TryParse(this.tb_SleepTime.Text, out t) || t > MAX_SLEEP || t < 0)
				this.tb_SleepTime.ForeColor = Color.Red;
			else
				this.tb_SleepTime.ForeColor = Color.Black;

			if (!double.TryParse(this.tb_HelpTime.Text, out t) || t > MAX_HELP || t < 0)
				this.tb_HelpTime.ForeColor = Color.Red;
			else
				this.tb_HelpTime.ForeColor = Color.Black;

			return;
		}

		/// <summary>
		/// Keeps each pair of up-down controls equal. Copying back does not loop, because
		/// NumericUpDown raises ValueChanged only when the value actually changes.
		/// </summary>
		private void nud_SpeedCopy(object sender, EventArgs e)
		{
			if (sender == nud_SpeedPos1)
				nud_SpeedPos2.Value = nud_SpeedPos1.Value;
			else if (sender == nud_SpeedPos2)
				nud_SpeedPos1.Value = nud_SpeedPos2.Value;
			else if (sender == nud_SpeedNeg1)
				nud_SpeedNeg2.Value = nud_SpeedNeg1.Value;
			else if (sender == nud_SpeedNeg2)
				nud_SpeedNeg1.Value = nud_SpeedNeg2.Value;
		}


		#endregion




		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only managed disposal releases the designer's component container.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}



		#region Component Designer generated code

		// **** Constants ****
		public const double MAX_SPEED = 6.0;
		/// <summary>
		/// Acceleration limit in seconds, checked against the text before scaling by 10.
		/// </summary>
		public const double MAX_ACC = 30.0;
		/// <summary>
		/// 86400 seconds, checked only by tb_CheckTime.
		/// </summary>
		public const double MAX_SLEEP = 24*60*60; // 24 h
		/// <summary>
		/// 300 seconds, the help-time limit used by isValid and tb_CheckTime.
		/// </summary>
		public const double MAX_HELP = 5*60; // 5 min
		// **** DicoConf ****
		public DicoConf DicoConfig;

		// **** Internal parameters ****
		public bool modeFrein;
		/// <summary>
		/// Mirrors entry (4, 1); true for motor brake and for brake then free.
		/// </summary>
		public bool modeDecelToNull;
		/// <summary>
		/// Mirrors entry (4, 5); true when direction changes by deceleration rather than inversion.
		/// </summary>
		public bool modeDecel;
		/// <summary>
		/// Mirrors entry (4, 10); true when the speed limiter is selected.
		/// </summary>
		public bool modeMaxSpeed;
		/// <summary>
		/// Mirrors entry (4, 6), in seconds.
		/// </summary>
		public ushort helpTime;
		/// <summary>
		/// Loaded from entry (4, 7) by RefreshControl.
		/// </summary>
		public bool roueLibreHelpTime;
		/// <summary>
		/// Mirrors entry (5, 26), in seconds.
		/// </summary>
		public ushort sleepTime;

		// **** GUI ****
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lab_PowerSpeed = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pb_WheelImg = new System.Windows.Forms.PictureBox();
			this.lab_PosUnit1 = new System.Windows.Forms.Label();
			this.lab_PosUnit2 = new System.Windows.Forms.Label();
			this.lab_NegUnit1 = new System.Windows.Forms.Label();
			this.lab_NegUnit2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tb_Acc = new System.Windows.Forms.TextBox();
			this.groupBox_Deceleration = new System.Windows.Forms.GroupBox();
			this.radioButton_BrakeThenFree = new System.Windows.Forms.RadioButton();
			this.radioButton_DecelFreeWheel = new System.Windows.Forms.RadioButton();
			this.radioButton_DecelMotorBrake = new System.Windows.Forms.RadioButton();
			this.group_ChangeDir = new System.Windows.Forms.GroupBox();
			this.radioButton_ChangeDirDecel = new System.Windows.Forms.RadioButton();
			this.radioButton_ChangeDirInvert = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.tb_HelpTime = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.tb_SleepTime = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.group_MaxSpeedMode = new System.Windows.Forms.GroupBox();
			this.radioButton_MaxSpeedFree = new System.Windows.Forms.RadioButton();
			this.radioButton_MaxSpeedLimiter = new System.Windows.Forms.RadioButton();
			this.group_AsservType = new System.Windows.Forms.GroupBox();
			this.radioButton_AsservTypePower = new System.Windows.Forms.RadioButton();
			this.radioButton_AsservTypeSpeed = new System.Windows.Forms.RadioButton();
			this.nud_SpeedPos1 = new System.Windows.Forms.NumericUpDown();
			this.nud_SpeedPos2 = new System.Windows.Forms.NumericUpDown();
			this.nud_SpeedNeg1 = new System.Windows.Forms.NumericUpDown();
			this.nud_SpeedNeg2 = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pb_WheelImg)).BeginInit();
			this.groupBox_Deceleration.SuspendLayout();
			this.group_ChangeDir.SuspendLayout();
			this.group_MaxSpeedMode.SuspendLayout();
			this.group_AsservType.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nud_SpeedPos1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_SpeedPos2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_SpeedNeg1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_SpeedNeg2)).BeginInit();
			this.SuspendLayout();
			// 
			// lab_PowerSpeed
			// 
			this.lab_PowerSpeed.AutoSize = true;
			this.lab_PowerSpeed.Location = new System.Drawing.Point(3, 23);
			this.lab_PowerSpeed.Name = "lab_PowerSpeed";
			this.lab_PowerSpeed.Size = new System.Drawing.Size(133, 13);
			this.lab_PowerSpeed.TabIndex = 2;
			this.lab_PowerSpeed.Text = "Power level / Max Speed :";
			this.lab_PowerSpeed.Visible = false;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(148, 261);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(47, 13);
			this.label4.TabIndex = 3;
			this.label4.Text = "seconds";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(260, 80);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(150, 150);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 9;
			this.pictureBox1.TabStop = false;
			// 
			// pb_WheelImg
			// 
			this.pb_WheelImg.Location = new System.Drawing.Point(33, 80);
			this.pb_WheelImg.Name = "pb_WheelImg";
			this.pb_WheelImg.Size = new System.Drawing.Size(150, 150);
			this.pb_WheelImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pb_WheelImg.TabIndex = 8;
			this.pb_WheelImg.TabStop = false;
			// 
			// lab_PosUnit1
			// 
			this.lab_PosUnit1.AutoSize = true;
			this.lab_PosUnit1.BackColor = System.Drawing.Color.White;
			this.lab_PosUnit1.Location = new System.Drawing.Point(51, 155);
			this.lab_PosUnit1.Name = "lab_PosUnit1";
			this.lab_PosUnit1.Size = new System.Drawing.Size(32, 13);
			this.lab_PosUnit1.TabIndex = 16;
			this.lab_PosUnit1.Text = "km/h";
			// 
			// lab_PosUnit2
			// 
			this.lab_PosUnit2.AutoSize = true;
			this.lab_PosUnit2.BackColor = System.Drawing.Color.White;
			this.lab_PosUnit2.Location = new System.Drawing.Point(378, 217);
			this.lab_PosUnit2.Name = "lab_PosUnit2";
			this.lab_PosUnit2.Size = new System.Drawing.Size(32, 13);
			this.lab_PosUnit2.TabIndex = 14;
			this.lab_PosUnit2.Text = "km/h";
			// 
			// lab_NegUnit1
			// 
			this.lab_NegUnit1.AutoSize = true;
			this.lab_NegUnit1.BackColor = System.Drawing.Color.White;
			this.lab_NegUnit1.Location = new System.Drawing.Point(151, 217);
			this.lab_NegUnit1.Name = "lab_NegUnit1";
			this.lab_NegUnit1.Size = new System.Drawing.Size(32, 13);
			this.lab_NegUnit1.TabIndex = 17;
			this.lab_NegUnit1.Text = "km/h";
			// 
			// lab_NegUnit2
			// 
			this.lab_NegUnit2.AutoSize = true;
			this.lab_NegUnit2.BackColor = System.Drawing.Color.White;
			this.lab_NegUnit2.Location = new System.Drawing.Point(278, 155);
			this.lab_NegUnit2.Name = "lab_NegUnit2";
			this.lab_NegUnit2.Size = new System.Drawing.Size(32, 13);
			this.lab_NegUnit2.TabIndex = 15;
			this.lab_NegUnit2.Text = "km/h";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(17, 261);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 13);
			this.label1.TabIndex = 5;
			this.label1.Text = "Acceleration";
			// 
			// tb_Acc
			// 
			this.tb_Acc.Location = new System.Drawing.Point(89, 258);
			this.tb_Acc.Name = "tb_Acc";
			this.tb_Acc.Size = new System.Drawing.Size(53, 20);
			this.tb_Acc.TabIndex = 4;
			this.tb_Acc.TextChanged += new System.EventHandler(this.tb_CheckTime);
			this.tb_Acc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_FormatKeyToDouble);
			// 
			// groupBox_Deceleration
			// 
			this.groupBox_Deceleration.Controls.Add(this.radioButton_BrakeThenFree);
			this.groupBox_Deceleration.Controls.Add(this.radioButton_DecelFreeWheel);
			this.groupBox_Deceleration.Controls.Add(this.radioButton_DecelMotorBrake);
			this.groupBox_Deceleration.Location = new System.Drawing.Point(16, 307);
			this.groupBox_Deceleration.Name = "groupBox_Deceleration";
			this.groupBox_Deceleration.Size = new System.Drawing.Size(189, 81);
			this.groupBox_Deceleration.TabIndex = 19;
			this.groupBox_Deceleration.TabStop = false;
			this.groupBox_Deceleration.Text = "Deceleration mode";
			// 
			// radioButton_BrakeThenFree
			// 
			this.radioButton_BrakeThenFree.AutoSize = true;
			this.radioButton_BrakeThenFree.BackColor = System.Drawing.Color.Transparent;
			this.radioButton_BrakeThenFree.Location = new System.Drawing.Point(17, 56);
			this.radioButton_BrakeThenFree.Name = "radioButton_BrakeThenFree";
			this.radioButton_BrakeThenFree.Size = new System.Drawing.Size(172, 17);
			this.radioButton_BrakeThenFree.TabIndex = 13;
			this.radioButton_BrakeThenFree.Text = "Motor brake, free wheel at stop";
			this.radioButton_BrakeThenFree.UseVisualStyleBackColor = false;
			// 
			// radioButton_DecelFreeWheel
			// 
			this.radioButton_DecelFreeWheel.AutoSize = true;
			this.radioButton_DecelFreeWheel.Location = new System.Drawing.Point(17, 38);
			this.radioButton_DecelFreeWheel.Name = "radioButton_DecelFreeWheel";
			this.radioButton_DecelFreeWheel.Size = new System.Drawing.Size(77, 17);
			this.radioButton_DecelFreeWheel.TabIndex = 12;
			this.radioButton_DecelFreeWheel.Text = "Free wheel";
			this.radioButton_DecelFreeWheel.UseVisualStyleBackColor = true;
			// 
			// radioButton_DecelMotorBrake
			// 
			this.radioButton_DecelMotorBrake.AutoSize = true;
			this.radioButton_DecelMotorBrake.Checked = true;
			this.radioButton_DecelMotorBrake.Location = new System.Drawing.Point(17, 19);
			this.radioButton_DecelMotorBrake.Name = "radioButton_DecelMotorBrake";
			this.radioButton_DecelMotorBrake.Size = new System.Drawing.Size(82, 17);
			this.radioButton_DecelMotorBrake.TabIndex = 11;
			this.radioButton_DecelMotorBrake.TabStop = true;
			this.radioButton_DecelMotorBrake.Text = "Motor brake";
			this.radioButton_DecelMotorBrake.UseVisualStyleBackColor = true;
			// 
			// group_ChangeDir
			// 
			this.group_ChangeDir.Controls.Add(this.radioButton_ChangeDirDecel);
			this.group_ChangeDir.Controls.Add(this.radioButton_ChangeDirInvert);
			this.group_ChangeDir.Location = new System.Drawing.Point(211, 307);
			this.group_ChangeDir.Name = "group_ChangeDir";
			this.group_ChangeDir.Size = new System.Drawing.Size(110, 61);
			this.group_ChangeDir.TabIndex = 20;
			this.group_ChangeDir.TabStop = false;
			this.group_ChangeDir.Text = "Change Direction";
			// 
			// radioButton_ChangeDirDecel
			// 
			this.radioButton_ChangeDirDecel.AutoSize = true;
			this.radioButton_ChangeDirDecel.Location = new System.Drawing.Point(17, 38);
			this.radioButton_ChangeDirDecel.Name = "radioButton_ChangeDirDecel";
			this.radioButton_ChangeDirDecel.Size = new System.Drawing.Size(85, 17);
			this.radioButton_ChangeDirDecel.TabIndex = 12;
			this.radioButton_ChangeDirDecel.Text = "Deceleration";
			this.radioButton_ChangeDirDecel.UseVisualStyleBackColor = true;
			// 
			// radioButton_ChangeDirInvert
			// 
			this.radioButton_ChangeDirInvert.AutoSize = true;
			this.radioButton_ChangeDirInvert.Checked = true;
			this.radioButton_ChangeDirInvert.Location = new System.Drawing.Point(17, 19);
			this.radioButton_ChangeDirInvert.Name = "radioButton_ChangeDirInvert";
			this.radioButton_ChangeDirInvert.Size = new System.Drawing.Size(68, 17);
			this.radioButton_ChangeDirInvert.TabIndex = 11;
			this.radioButton_ChangeDirInvert.TabStop = true;
			this.radioButton_ChangeDirInvert.Text = "Inversion";
			this.radioButton_ChangeDirInvert.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(385, 282);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(47, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "seconds";
			// 
			// tb_HelpTime
			// 
			this.tb_HelpTime.Location = new System.Drawing.Point(326, 279);
			this.tb_HelpTime.Name = "tb_HelpTime";
			this.tb_HelpTime.Size = new System.Drawing.Size(53, 20);
			this.tb_HelpTime.TabIndex = 4;
			this.tb_HelpTime.TextChanged += new System.EventHandler(this.tb_CheckTime);
			this.tb_HelpTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_FormatKeyToInt);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(225, 282);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 13);
			this.label3.TabIndex = 5;
			this.label3.Text = "Start time limiter";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(225, 261);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(59, 13);
			this.label5.TabIndex = 23;
			this.label5.Text = "Sleep timer";
			// 
			// tb_SleepTime
			// 
			this.tb_SleepTime.Location = new System.Drawing.Point(326, 258);
			this.tb_SleepTime.Name = "tb_SleepTime";
			this.tb_SleepTime.Size = new System.Drawing.Size(53, 20);
			this.tb_SleepTime.TabIndex = 22;
			this.tb_SleepTime.TextChanged += new System.EventHandler(this.tb_CheckTime);
			this.tb_SleepTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_FormatKeyToInt);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(385, 261);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(47, 13);
			this.label6.TabIndex = 21;
			this.label6.Text = "seconds";
			// 
			// group_MaxSpeedMode
			// 
			this.group_MaxSpeedMode.Controls.Add(this.radioButton_MaxSpeedFree);
			this.group_MaxSpeedMode.Controls.Add(this.radioButton_MaxSpeedLimiter);
			this.group_MaxSpeedMode.Location = new System.Drawing.Point(327, 307);
			this.group_MaxSpeedMode.Name = "group_MaxSpeedMode";
			this.group_MaxSpeedMode.Size = new System.Drawing.Size(110, 61);
			this.group_MaxSpeedMode.TabIndex = 24;
			this.group_MaxSpeedMode.TabStop = false;
			this.group_MaxSpeedMode.Text = "Max speed mode";
			// 
			// radioButton_MaxSpeedFree
			// 
			this.radioButton_MaxSpeedFree.AutoSize = true;
			this.radioButton_MaxSpeedFree.Location = new System.Drawing.Point(17, 38);
			this.radioButton_MaxSpeedFree.Name = "radioButton_MaxSpeedFree";
			this.radioButton_MaxSpeedFree.Size = new System.Drawing.Size(77, 17);
			this.radioButton_MaxSpeedFree.TabIndex = 12;
			this.radioButton_MaxSpeedFree.Text = "Free wheel";
			this.radioButton_MaxSpeedFree.UseVisualStyleBackColor = true;
			// 
			// radioButton_MaxSpeedLimiter
			// 
			this.radioButton_MaxSpeedLimiter.AutoSize = true;
			this.radioButton_MaxSpeedLimiter.Checked = true;
			this.radioButton_MaxSpeedLimiter.Location = new System.Drawing.Point(17, 19);
			this.radioButton_MaxSpeedLimiter.Name = "radioButton_MaxSpeedLimiter";
			this.radioButton_MaxSpeedLimiter.Size = new System.Drawing.Size(85, 17);
			this.radioButton_MaxSpeedLimiter.TabIndex = 11;
			this.radioButton_MaxSpeedLimiter.TabStop = true;
			this.radioButton_MaxSpeedLimiter.Text = "Speed limiter";
			this.radioButton_MaxSpeedLimiter.UseVisualStyleBackColor = true;
			// 
			// group_AsservType
			// 
			this.group_AsservType.Controls.Add(this.radioButton_AsservTypePower);
			this.group_AsservType.Controls.Add(this.radioButton_AsservTypeSpeed);
			this.group_AsservType.Location = new System.Drawing.Point(247, 3);
			this.group_AsservType.Name = "group_AsservType";
			this.group_AsservType.Size = new System.Drawing.Size(190, 46);
			this.group_AsservType.TabIndex = 25;
			this.group_AsservType.TabStop = false;
			this.group_AsservType.Text = "Type of control";
			this.group_AsservType.Visible = false;
			// 
			// radioButton_AsservTypePower
			// 
			this.radioButton_AsservTypePower.AutoSize = true;
			this.radioButton_AsservTypePower.Location = new System.Drawing.Point(99, 18);
			this.radioButton_AsservTypePower.Name = "radioButton_AsservTypePower";
			this.radioButton_AsservTypePower.Size = new System.Drawing.Size(55, 17);
			this.radioButton_AsservTypePower.TabIndex = 1;
			this.radioButton_AsservTypePower.TabStop = true;
			this.radioButton_AsservTypePower.Text = "Power";
			this.radioButton_AsservTypePower.UseVisualStyleBackColor = true;
			// 
			// radioButton_AsservTypeSpeed
			// 
			this.radioButton_AsservTypeSpeed.AutoSize = true;
			this.radioButton_AsservTypeSpeed.Checked = true;
			this.radioButton_AsservTypeSpeed.Location = new System.Drawing.Point(13, 16);
			this.radioButton_AsservTypeSpeed.Name = "radioButton_AsservTypeSpeed";
			this.radioButton_AsservTypeSpeed.Size = new System.Drawing.Size(56, 17);
			this.radioButton_AsservTypeSpeed.TabIndex = 0;
			this.radioButton_AsservTypeSpeed.TabStop = true;
			this.radioButton_AsservTypeSpeed.Text = "Speed";
			this.radioButton_AsservTypeSpeed.UseVisualStyleBackColor = true;
			this.radioButton_AsservTypeSpeed.CheckedChanged += new System.EventHandler(this.cb_EncoderOption_CheckedChanged);
			// 
			// nud_SpeedPos1
			// 
			this.nud_SpeedPos1.DecimalPlaces = 1;
			this.nud_SpeedPos1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.nud_SpeedPos1.Location = new System.Drawing.Point(7, 153);
			this.nud_SpeedPos1.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            65536});
			this.nud_SpeedPos1.Name = "nud_SpeedPos1";
			this.nud_SpeedPos1.Size = new System.Drawing.Size(38, 20);
			this.nud_SpeedPos1.TabIndex = 26;
			this.nud_SpeedPos1.Value = new decimal(new int[] {
            40,
            0,
            0,
            65536});
			this.nud_SpeedPos1.ValueChanged += new System.EventHandler(this.nud_SpeedCopy);
			// 
			// nud_SpeedPos2
			// 
			this.nud_SpeedPos2.DecimalPlaces = 1;
			this.nud_SpeedPos2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.nud_SpeedPos2.Location = new System.Drawing.Point(334, 215);
			this.nud_SpeedPos2.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            65536});
			this.nud_SpeedPos2.Name = "nud_SpeedPos2";
			this.nud_SpeedPos2.Size = new System.Drawing.Size(38, 20);
			this.nud_SpeedPos2.TabIndex = 27;
			this.nud_SpeedPos2.Value = new decimal(new int[] {
            40,
            0,
            0,
            65536});
			this.nud_SpeedPos2.ValueChanged += new System.EventHandler(this.nud_SpeedCopy);
			// 
			// nud_SpeedNeg1
			// 
			this.nud_SpeedNeg1.DecimalPlaces = 1;
			this.nud_SpeedNeg1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.nud_SpeedNeg1.Location = new System.Drawing.Point(107, 215);
			this.nud_SpeedNeg1.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            65536});
			this.nud_SpeedNeg1.Name = "nud_SpeedNeg1";
			this.nud_SpeedNeg1.Size = new System.Drawing.Size(38, 20);
			this.nud_SpeedNeg1.TabIndex = 28;
			this.nud_SpeedNeg1.Value = new decimal(new int[] {
            40,
            0,
            0,
            65536});
			this.nud_SpeedNeg1.ValueChanged += new System.EventHandler(this.nud_SpeedCopy);
			// 
			// nud_SpeedNeg2
			// 
			this.nud_SpeedNeg2.DecimalPlaces = 1;
			this.nud_SpeedNeg2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.nud_SpeedNeg2.Location = new System.Drawing.Point(234, 153);
			this.nud_SpeedNeg2.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            65536});
			this.nud_SpeedNeg2.Name = "nud_SpeedNeg2";
			this.nud_SpeedNeg2.Size = new System.Drawing.Size(38, 20);
			this.nud_SpeedNeg2.TabIndex = 29;
			this.nud_SpeedNeg2.Value = new decimal(new int[] {
            40,
            0,
            0,
            65536});
			this.nud_SpeedNeg2.ValueChanged += new System.EventHandler(this.nud_SpeedCopy);
			// 
			// SpeedOption_Comp
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.nud_SpeedNeg2);
			this.Controls.Add(this.nud_SpeedNeg1);
			this.Controls.Add(this.nud_SpeedPos2);
			this.Controls.Add(this.nud_SpeedPos1);
			this.Controls.Add(this.group_AsservType);
			this.Controls.Add(this.group_MaxSpeedMode);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.tb_SleepTime);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.group_ChangeDir);
			this.Controls.Add(this.groupBox_Deceleration);
			this.Controls.Add(this.lab_NegUnit2);
			this.Controls.Add(this.lab_PosUnit2);
			this.Controls.Add(this.lab_NegUnit1);
			this.Controls.Add(this.lab_PosUnit1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.pb_WheelImg);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tb_HelpTime);
			this.Controls.Add(this.tb_Acc);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lab_PowerSpeed);
			this.Name = "SpeedOption_Comp";
			this.Size = new System.Drawing.Size(448, 398);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pb_WheelImg)).EndInit();
			this.groupBox_Deceleration.ResumeLayout(false);
			this.groupBox_Deceleration.PerformLayout();
			this.group_ChangeDir.ResumeLayout(false);
			this.group_ChangeDir.PerformLayout();
			this.group_MaxSpeedMode.ResumeLayout(false);
			this.group_MaxSpeedMode.PerformLayout();
			this.group_AsservType.ResumeLayout(false);
			this.group_AsservType.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nud_SpeedPos1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_SpeedPos2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_SpeedNeg1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_SpeedNeg2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

	
		private Label lab_PowerSpeed;
		private Label label1;
		private TextBox tb_Acc;
		private Label label4;
		private Label lab_NegUnit2;
		private Label lab_PosUnit2;
		private Label lab_NegUnit1;
		private Label lab_PosUnit1;
		private PictureBox pictureBox1;
		private PictureBox pb_WheelImg;
		private GroupBox group_ChangeDir;
		private RadioButton radioButton_ChangeDirDecel;
		private RadioButton radioButton_ChangeDirInvert;
		private GroupBox groupBox_Deceleration;
		private RadioButton radioButton_DecelFreeWheel;
		private RadioButton radioButton_DecelMotorBrake;
		private Label label2;
		private TextBox tb_HelpTime;
		private Label label3;
		private Label label5;
		private TextBox tb_SleepTime;
		private Label label6;
		private GroupBox group_MaxSpeedMode;
		private RadioButton radioButton_MaxSpeedFree;
		private RadioButton radioButton_MaxSpeedLimiter;
		private GroupBox group_AsservType;
		private RadioButton radioButton_AsservTypePower;
		private RadioButton radioButton_AsservTypeSpeed;
		private RadioButton radioButton_BrakeThenFree;
		/// <summary>
		/// Pos1/Pos2 and Neg1/Neg2 are mirrored pairs; ToDicoConf and ToText read only the "1"
		/// controls.
		/// </summary>
		private NumericUpDown nud_SpeedPos1;
		private NumericUpDown nud_SpeedPos2;
		private NumericUpDown nud_SpeedNeg1;
		private NumericUpDown nud_SpeedNeg2;
		#endregion
	}
}
