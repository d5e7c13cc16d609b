/*
 * Edits a block of seven configuration entries of a DicoConf, all addressed as (e_RoueSTM, 5,
 * index), through a button-type combo, two display radio buttons, two state-of-charge text boxes
 * and three voltage spinners. The constructor builds the private DicoConf `_dc` with default
 * values and subscribes to each entry's change event, so a change to an entry rewrites the form
 * through RefreshControl. ToDicoConf goes the other way, copying the form into `_dc` while
 * ForbidRefreshEvent blocks that feedback. The event handlers keep the percent thresholds at least
 * MinDeltaSoc apart and keep the voltages ordered Empty ≤ Low ≤ Mid.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using braroRia.ezDico;
using braroRia.ezComm;

namespace App_ezConfigS160.Composants
{
    public partial class ExtButton_Comp : UserControl
    {
        /// <summary>
        /// Percent bounds for the orange threshold (10 to 30) and the green threshold (30 to 70),
        /// used by the text colouring and by isValid.
        /// </summary>
        private const int SocLo_MinValue = 10;
        private const int SocLo_MaxValue = 30;
        private const int SocMi_MinValue = 30;
        private const int SocMi_MaxValue = 70;
        /// <summary>
        /// Smallest allowed gap in percent between the green and orange thresholds, enforced by
        /// forceSocChangeDelta.
        /// </summary>
        private const int MinDeltaSoc = 10;
        /// <summary>
        /// Set only while ToDicoConf writes entries, so that each write does not trigger a
        /// RefreshControl that would overwrite fields not yet copied.
        /// </summary>
        private Boolean ForbidRefreshEvent = false;

        public braroRia.ezDico.DicoConf _dc;
       
        /// <summary>
        /// The setter ignores its value and reloads the form from `_dc`; the getter writes the form
        /// into `_dc` and returns it.
        /// </summary>
        public DicoConf ControlDicoConf
        {
            protected set { RefreshControl(); }
            get { return ToDicoConf(); }
        }

        public ExtButton_Comp()
        {
            InitializeComponent();

            // Index 0 matches a true entry 31 in RefreshControl and ToDicoConf.
            cb_BpType.SelectedIndex = 0;
            tb_SocLoBatt.Text = "30";
            tb_SocMiBatt.Text = "50";

            _dc = new DicoConf();

            EntryConf ec;

            // Indexes 31 and 23 are booleans for the button type and the display source; 12 and 14
            // are u8 percents; 13, 15 and 16 are s16 voltages in hundredths of a volt, so "1350"
            // is shown as 13.5 V.
            ec = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 5, 31, 1, EntryType.t_bool));
            ec.setValueString("True");
            ec.OnValueChange +=new EventHandler(ec_OnValueChange);
            _dc.addEntryConf(ec);

            ec = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 5, 23, 1, EntryType.t_bool));
            ec.setValueString("True");
            ec.OnValueChange += new EventHandler(ec_OnValueChange);
            _dc.addEntryConf(ec);

            ec = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 5, 12, 1, EntryType.t_u8, 1));
            ec.setValueString("30");
            ec.OnValueChange += new EventHandler(ec_OnValueChange);
            _dc.addEntryConf(ec);

            ec = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 5, 14, 1, EntryType.t_u8, 1));
            ec.setValueString("50");
            ec.OnValueChange += new EventHandler(ec_OnValueChange);
            _dc.addEntryConf(ec);

            ec = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 5, 13, 2, EntryType.t_s16, 1));
            ec.setValueString("1350");
            ec.OnValueChange += new EventHandler(ec_OnValueChange);
            _dc.addEntryConf(ec);

            ec = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 5, 15, 2, EntryType.t_s16, 1));
            ec.setValueString("1400");
            ec.OnValueChange += new EventHandler(ec_OnValueChange);
            _dc.addEntryConf(ec);

            ec = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 5, 16, 2, EntryType.t_s16, 1));
            ec.setValueString("1200");
            ec.OnValueChange += new EventHandler(ec_OnValueChange);
            _dc.addEntryConf(ec);
        }

        
        /// <summary>
        /// Reads all seven entries before touching any control, using the constructor's defaults
        /// when an entry is missing or does not parse; with no argument it reads `_dc`.
        /// </summary>
        public void RefreshControl(DicoConf dc=null)
        {
            if (dc==null) dc=_dc;
            EntryConf ec;

            bool ButtonType;
            ec = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 5, 31);
            if ((ec == null) || (!bool.TryParse(ec.getValueString(), out ButtonType))) ButtonType = true;

            bool conf;
            ec = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 5, 23);
            if ((ec == null) || (!bool.TryParse(ec.getValueString(), out conf))) conf = true;

             
            UInt16 socLo;
            ec = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 5, 12);
            if ((ec == null) || (!UInt16.TryParse(ec.getValueString(), out socLo))) socLo = 30;
                
            UInt16 socMi;
            ec = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 5, 14);
            if ((ec == null) || (!UInt16.TryParse(ec.getValueString(), out socMi))) socMi = 50;
            

     
            UInt16 NiveauBatLowExt;
            ec = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 5, 13);
            // The s16 entries are parsed as UInt16, so a negative stored value falls back to the
            // default.
            if ((ec == null) || (!UInt16.TryParse(ec.getValueString(), out NiveauBatLowExt))) NiveauBatLowExt = 1350;

            UInt16 NiveauBatMidExt;
            ec = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 5, 15);
            if ((ec == null) || (!UInt16.TryParse(ec.getValueString(), out NiveauBatMidExt))) NiveauBatMidExt = 1400;

            UInt16 NiveauBatEmptyExt;
            ec = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 5, 16);
            if ((ec == null) || (!UInt16.TryParse(ec.getValueString(), out NiveauBatEmptyExt))) NiveauBatEmptyExt = 1200;
            
            if (ButtonType) cb_BpType.SelectedIndex = 0; else cb_BpType.SelectedIndex = 1;

            // Both radio buttons sit in the same group box, so checking one unchecks the other.
            if (conf) rb_LedStatusExt.Checked = true;
            else rb_LedBattExt.Checked = true;

            
            tb_SocLoBatt.Text=socLo.ToString();
            tb_SocMiBatt.Text = socMi.ToString();

            // Each spinner accepts only 11 to 32, so a stored value outside 1100 to 3200 makes the
            // Value setter throw. Each assignment also fires that spinner's ordering handler, so
            // the earlier values can be pushed: Low is set first, then Mid, then Empty.
            nud_NivLowBattExt.Value = (decimal)(NiveauBatLowExt / 100.0);
            nud_NivMidBattExt.Value = (decimal)(NiveauBatMidExt / 100.0);
            nud_NivEmptyBattExt.Value = (decimal)(NiveauBatEmptyExt / 100.0);

        }

        // Construit un dicoConf à partir des éléments de formulaires
        public DicoConf ToDicoConf()
        {
            // Every getEntryConf here relies on the seven entries added in the constructor.
            ForbidRefreshEvent = true;
            EntryConf ec;
            
            ec = _dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 5, 31);
            if (cb_BpType.SelectedIndex == 0) ec.setValueString(true.ToString()); else ec.setValueString(false.ToString());

            ec = _dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 5, 23);
            if (rb_LedStatusExt.Checked) ec.setValueString(true.ToString()); else ec.setValueString(false.ToString());

            ec = _dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 5, 12);
            // The percent text is stored as typed; range checking is left to isValid.
            ec.setValueString(tb_SocLoBatt.Text);

            ec = _dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 5, 14);
            ec.setValueString(tb_SocMiBatt.Text);
            Double d;
            d = (Double)nud_NivLowBattExt.Value;
            ec = _dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 5, 13);
            // Rounding absorbs binary error in the scaled double, for example 11.1 * 100 =
            // 1110.0000000000002 becomes 1110.
            ec.setValueString(((UInt16)Math.Round(d * 100)).ToString());

            ec = _dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 5, 15);
            d = (Double)nud_NivMidBattExt.Value;

            ec.setValueString(((UInt16)Math.Round(d * 100)).ToString());

            d = (Double)nud_NivEmptyBattExt.Value;
            ec = _dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 5, 16);
            ec.setValueString(((UInt16)Math.Round(d * 100)).ToString());

            ForbidRefreshEvent = false;

            return _dc;
        }

        /// <summary>
        /// Checks that both percents parse and lie within their bounds and that the voltages
        /// satisfy Empty ≤ Low ≤ Mid; the percent gap is not rechecked here.
        /// </summary>
        public Boolean isValid()
        {
            Double socLow;
            Double socmid;

            if (!Double.TryParse(tb_SocLoBatt.Text, out socLow)) return false;
            if (!Double.TryParse(tb_SocMiBatt.Text, out socmid)) return false;
            
            if ((socLow > SocLo_MaxValue) || (socLow < SocLo_MinValue)) return false;
            if ((socmid > SocMi_MaxValue) || (socmid < SocMi_MinValue)) return false;
            if (nud_NivLowBattExt.Value < nud_NivEmptyBattExt.Value) return false;
            if (nud_NivMidBattExt.Value < nud_NivLowBattExt.Value) return false;

            return true;
        }

        /// <summary>
        /// Builds a readable summary of the current form values, not of `_dc`, with voltages
        /// formatted to one decimal, for example 13.5.
        /// </summary>
        public string ToText()
        {
            string s = "";
            s = s + " IHM Configuration" + Environment.NewLine;
            s = s + " *****************" + Environment.NewLine;

            s = s + "    On/Off Button type      : " + cb_BpType.Text + Environment.NewLine;

            if (rb_LedStatusExt.Checked) s = s+ "    Display configuration   : Status information" + Environment.NewLine;
            else s=s+"    Display configuration   : Battery information"+Environment.NewLine;
            s = s + "    Soc Levels (internal battery)               :" + Environment.NewLine;

            s = s + "       * Green   : > " + tb_SocMiBatt.Text + " %" + Environment.NewLine;
            s = s + "       * Orange  : > " + tb_SocLoBatt.Text + " %" + Environment.NewLine;
            s = s + "       * Red     : < " + tb_SocLoBatt.Text + " %" + Environment.NewLine;

            s = s + "    Voltage Levels (external battery)           :" + Environment.NewLine;

            s = s + "       * Green         : > " + nud_NivMidBattExt.Value.ToString("#0.0") + " V" + Environment.NewLine;
            s = s + "       * Orange        : > " + nud_NivLowBattExt.Value.ToString("#0.0") + " V" + Environment.NewLine;
            s = s + "       * Red           : > " + nud_NivEmptyBattExt.Value.ToString("#0.0") + " V" + Environment.NewLine;
            s = s + "       * Red blinking  : < " + nud_NivEmptyBattExt.Value.ToString("#0.0") + " V" + Environment.NewLine;
            


            s += Environment.NewLine;
            
            return s;
        }

        // CallBack de rafraichissement du dictionnaire de configuration
        void ec_OnValueChange(object sender, EventArgs arg)
        {
          
            // Any entry change reloads from `_dc`, whichever entry raised it.
            if (ForbidRefreshEvent) return;
            RefreshControl();
        }

        //
        // Gestion des Call-Back
        //
        private void cb_BpType_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallowing every key stops typed text in the combo, so a value can only be chosen
            // from the list.
            e.Handled = true;
        }

        private void tb_Soc_KeyPress(object sender, KeyPressEventArgs e)
        {
             
            // Only digits and backspace (0x08) get through; any other key is marked handled and
            // dropped.
            if ((e.KeyChar.CompareTo((char)0x08) != 0) && (!char.IsDigit(e.KeyChar))) e.Handled = true;
        }

        private void tb_SocMiBatt_TextChanged(object sender, EventArgs e)
        {
            Double val;

            // Red text marks a green threshold that does not parse or lies outside 30 to 70.
            if ((!Double.TryParse(tb_SocMiBatt.Text, out val)) || (val > SocMi_MaxValue) || (val < SocMi_MinValue)) tb_SocMiBatt.ForeColor = Color.Red;
            else tb_SocMiBatt.ForeColor = Color.Black;
            forceSocChangeDelta();
            
        }

        /// <summary>
        /// Wired to both tb_SocLoBatt and the disabled tb_SocRedBatt, and always reads
        /// tb_SocLoBatt.
        /// </summary>
        private void tb_SocLoBatt_TextChanged(object sender, EventArgs e)
        {
            Double val;

            if ((!Double.TryParse(tb_SocLoBatt.Text, out val)) || (val > SocLo_MaxValue) || (val < SocLo_MinValue)) tb_SocLoBatt.ForeColor = Color.Red;
            else tb_SocLoBatt.ForeColor = Color.Black;
            forceSocChangeDelta();
            // The disabled red field only mirrors the orange threshold, because red applies below
            // that same value.
            tb_SocRedBatt.Text = tb_SocLoBatt.Text;
        }

        // Force la modification de la valeur, si tb_SocLoBat trop  proche de tb_SocMiBatt
        private void forceSocChangeDelta()
        {
            Double d1, d2;

            // With green at 50 and orange typed as 45, 45 > 40, so orange becomes 40. That
            // assignment raises tb_SocLoBatt's TextChanged, which calls this again and stops,
            // because 40 > 40 is false.
            if ((Double.TryParse(tb_SocLoBatt.Text, out d1)) && (Double.TryParse(tb_SocMiBatt.Text, out d2)))
            {
                // A green value below its minimum, such as a first digit being typed, moves nothing.
                if ((d2 >= SocMi_MinValue) && (d1 > (d2 - MinDeltaSoc)))
                    tb_SocLoBatt.Text = Math.Max(0,d2-MinDeltaSoc).ToString();
            }
        }

        private void nud_NivLowBattExt_TextChanged(object sender, EventArgs e)
        {
            // The disabled red spinner mirrors Low. Raising Low drags Mid up and lowering it drags
            // Empty down; the assignments fire those spinners' handlers, which find the order
            // already kept.
            nud_NivRedBattExt.Value = nud_NivLowBattExt.Value;
            if (nud_NivMidBattExt.Value < nud_NivLowBattExt.Value)
                nud_NivMidBattExt.Value = nud_NivLowBattExt.Value;
            if (nud_NivLowBattExt.Value < nud_NivEmptyBattExt.Value)
                nud_NivEmptyBattExt.Value = nud_NivLowBattExt.Value;

        }

        private void nud_NivMidBattExt_TextChanged(object sender, EventArgs e)
        {
            Double d1 = (Double)nud_NivMidBattExt.Value;
            Double d2 = (Double)nud_NivLowBattExt.Value;
            // Lowering Mid below Low pulls Low down with it, and that in turn updates the red
            // mirror and may pull Empty down.
            if (d1 < d2)
                nud_NivLowBattExt.Value = nud_NivMidBattExt.Value;
        }

        private void nud_NivEmptyBattExt_TextChanged(object sender, EventArgs e)
        {
            // Raising Empty above Low pushes Low up, which can in turn push Mid up.
            if (nud_NivLowBattExt.Value < nud_NivEmptyBattExt.Value)
                nud_NivLowBattExt.Value = nud_NivEmptyBattExt.Value;
        }
    }
}
