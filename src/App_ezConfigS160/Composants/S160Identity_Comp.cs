/*
 * Displays the identity of an e_RoueSTM wheel (serial number, software version, electronic version
 * and number of internal batteries) in read-only labels. The values live in a DicoConf of nine
 * entries created by the constructor. Whenever any entry raises OnValueChange, ec_OnValueChange
 * calls RefreshControl, which parses each entry and rewrites the labels. ToDicoConf hands back the
 * same DicoConf unchanged, since nothing on the control is editable. ToText reads the labels, so
 * its output reflects the last refresh and shows "-" before the first one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using braroRia.ezDico;
using ezComm = braroRia.ezComm;

namespace App_ezConfigS160.Composants
{
    public class S160Identity_Comp : UserControl
    {
        #region proprietes
        /// <summary>
        /// Checked by ec_OnValueChange, but no method of this class sets it, so every value change
        /// refreshes the labels.
        /// </summary>
        private Boolean ForbidRefreshEvent = false;

        public DicoConf DicoConfig;
        #endregion

        #region composants
        private IContainer components = null;
        private Label label1;
        private Label lab_Serial;
        private Label lab_TitreVerSoft;
        private Label lab_VerSoft;
        private Label label4;
        private Label lab_nbBattInt;
        private Label label2;
        private Label lab_VerElec;
        #endregion

        /// <summary>
        /// set or get the ezDico.DicoConf that represent the state of every item of the user control.
        /// </summary>
        public DicoConf ControlDicoConf
        {
            get { return ToDicoConf(); }
            protected set { RefreshControl(); }
        }

        #region constructeur
        public S160Identity_Comp()
        {
            InitializeComponent();

            // Entries are keyed by peripheral and two numbers; RefreshControl looks them up with
            // the same keys, so a key changed here must be changed there too.
            this.DicoConfig = new DicoConf();

            //-- create entries
            EntryConf e = new EntryConf(new EntryDesc(ezComm.ezDicoPeriph.e_RoueSTM, 5, 20, 2, EntryType.t_s16, 1));
            e.setValueString((0).ToString());
            e.OnValueChange += new EventHandler(ec_OnValueChange);
            DicoConfig.addEntryConf(e);

            e = new EntryConf(new EntryDesc(ezComm.ezDicoPeriph.e_RoueSTM, 5, 9, 2, EntryType.t_s16, 1));
            e.setValueString((0).ToString());
            e.OnValueChange += new EventHandler(ec_OnValueChange);
            DicoConfig.addEntryConf(e);

            e = new EntryConf(new EntryDesc(ezComm.ezDicoPeriph.e_RoueSTM, 5, 21, 2, EntryType.t_s16, 1));
            e.setValueString((0).ToString());
            e.OnValueChange += new EventHandler(ec_OnValueChange);
            DicoConfig.addEntryConf(e);

            e = new EntryConf(new EntryDesc(ezComm.ezDicoPeriph.e_RoueSTM, 5, 22, 1, EntryType.t_u8, 1));
            e.setValueString((0).ToString());
            e.OnValueChange += new EventHandler(ec_OnValueChange);
            DicoConfig.addEntryConf(e);

            e = new EntryConf(new EntryDesc(ezComm.ezDicoPeriph.e_RoueSTM, 4, 28,  1, EntryType.t_u8, 1));
            e.setValueString((0).ToString());
            e.OnValueChange += new EventHandler(ec_OnValueChange);
            DicoConfig.addEntryConf(e);

            e = new EntryConf(new EntryDesc(ezComm.ezDicoPeriph.e_RoueSTM, 4, 33, 1, EntryType.t_bool, 1));
            // Boolean.TryParse does not accept "0", so RefreshControl reads this entry as false
            // until a value such as "True" is stored.
            e.setValueString((0).ToString());
            e.OnValueChange += new EventHandler(ec_OnValueChange);
            DicoConfig.addEntryConf(e);

            e = new EntryConf(new EntryDesc(ezComm.ezDicoPeriph.e_RoueSTM, 8, 12, 1, EntryType.t_u8, 1));
            e.setValueString((0).ToString());
            e.OnValueChange += new EventHandler(ec_OnValueChange);
            DicoConfig.addEntryConf(e);

            // The serial entry is the only one created without an initial value.
            e = new EntryConf(new EntryDesc(ezComm.ezDicoPeriph.e_RoueSTM, 5, 8, 8, EntryType.t_string, 8));
            e.OnValueChange += new EventHandler(ec_OnValueChange);
            DicoConfig.addEntryConf(e);

            e = new EntryConf(new EntryDesc(ezComm.ezDicoPeriph.e_RoueSTM, 5, 70, 1, EntryType.t_u8, 1));
            e.setValueString((0).ToString());
            e.OnValueChange += new EventHandler(ec_OnValueChange);
            DicoConfig.addEntryConf(e);
        }
        #endregion

        /// <summary>
        /// Each entry is looked up and parsed on its own. A missing entry or a value that does not
        /// parse gives 0, false or an empty serial, so one bad entry does not keep the others from
        /// being shown. The s16 entries are parsed as ushort, so a negative value also shows as 0.
        /// </summary>
        public void RefreshControl()
        {
            EntryConf e;

            //sw
            ushort sw;
            // The software version label is built from this number and the next one: the value
            // plus 64 is cast to a char, so sw 2 with sn 5 gives "B.5", and the default 0 gives
            // "@.0".
            e = DicoConfig.getEntryConf(ezComm.ezDicoPeriph.e_RoueSTM, 5, 20);
            if ((e == null) || !ushort.TryParse(e.getValueString(), out sw))
            { sw = 0; }

            //sw n
            ushort sn;
            e = DicoConfig.getEntryConf(ezComm.ezDicoPeriph.e_RoueSTM, 5, 9);
            if ((e == null) || !ushort.TryParse(e.getValueString(), out sn))
            { sn = 0; }

            //ne
            ushort ne;
            e = DicoConfig.getEntryConf(ezComm.ezDicoPeriph.e_RoueSTM, 4, 28);
            if ((e == null) || !ushort.TryParse(e.getValueString(), out ne))
            { ne = 0; }

            //internal
            Boolean b_int;
            e = DicoConfig.getEntryConf(ezComm.ezDicoPeriph.e_RoueSTM, 4, 33);
            if ((e == null) || !Boolean.TryParse(e.getValueString(), out b_int))
            { b_int = false; }

            //nb batt
            ushort bi;
            e = DicoConfig.getEntryConf(ezComm.ezDicoPeriph.e_RoueSTM, 8, 12);
            if ((e == null) || !ushort.TryParse(e.getValueString(), out bi))
            { bi = 0; }

            //serial
            String serial;
            e = DicoConfig.getEntryConf(ezComm.ezDicoPeriph.e_RoueSTM, 5, 8);
            if (e == null)
            { serial = ""; }
            else
            { serial = e.getValueString(); }
            //4 caractère de trop ?
            if (serial.Length >= 12) 
            {
                // Keeps only the first 12 characters: a 20-character value is cut to 12, and
                // shorter values are shown unchanged.
                serial = serial.Substring(0, 12);
            }

            //ver elec
            ushort ve;
            e = DicoConfig.getEntryConf(ezComm.ezDicoPeriph.e_RoueSTM, 5, 70);
            if ((e == null) || !ushort.TryParse(e.getValueString(), out ve))
            { ve = 0; }

            //commit to label
            //sw
            lab_VerSoft.Text = ((char)(sw + 64)).ToString() + "." + sn.ToString();

            ////serial
            lab_Serial.Text = serial;
            ////ver elec
            lab_VerElec.Text = ve.ToString();
            ////nb batt int
            lab_nbBattInt.Text = bi.ToString();
        }

        /// <summary>
        /// return the ezDico.DicoConf that represent the state of every item of the user control.
        /// </summary>
        /// <returns></returns>
        public DicoConf ToDicoConf()
        {
            // Returns the stored entries unchanged; the labels are only ever written from them,
            // never back into them.
            return DicoConfig;
        }

        public String ToText()
        {
            // The labels are read rather than the entries, so the text matches the display and
            // does not parse anything again.
            return(
                ""
                    + " Wheel identity" + System.Environment.NewLine
                    + " **************" + System.Environment.NewLine
                    + "    Serial Number           : " + lab_Serial.Text + System.Environment.NewLine
                    + "    Software version        : " + lab_VerSoft.Text + System.Environment.NewLine
                    + "    Electronic version      : " + lab_VerElec.Text + System.Environment.NewLine
                    + "    Internal batteries      : " + lab_nbBattInt.Text + System.Environment.NewLine
                    + System.Environment.NewLine
            );
        }

        /// <summary>
        /// Attached to all nine entries, so a change to any of them, even one whose value is not
        /// shown, rebuilds every label.
        /// </summary>
        void ec_OnValueChange(object sender, EventArgs arg)
        {
            // si on a pas de souci de boucle d'event.
            if (!ForbidRefreshEvent)
            {
                RefreshControl();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout only: four caption labels and four value labels, the value labels showing "-"
        /// until RefreshControl fills them.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.lab_Serial = new Label();
            this.lab_TitreVerSoft = new Label();
            this.lab_VerSoft = new Label();
            this.label4 = new Label();
            this.lab_nbBattInt = new Label();
            this.label2 = new Label();
            this.lab_VerElec = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(24, 40);
            this.label1.Name = "label1";
            this.label1.Size = new Size(79, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Serial Number :";
            // 
            // lab_Serial
            // 
            this.lab_Serial.AutoSize = true;
            this.lab_Serial.Location = new Point(109, 40);
            this.lab_Serial.Name = "lab_Serial";
            this.lab_Serial.Size = new Size(10, 13);
            this.lab_Serial.TabIndex = 0;
            this.lab_Serial.Text = "-";
            // 
            // lab_TitreVerSoft
            // 
            this.lab_TitreVerSoft.AutoSize = true;
            this.lab_TitreVerSoft.Location = new Point(24, 69);
            this.lab_TitreVerSoft.Name = "lab_TitreVerSoft";
            this.lab_TitreVerSoft.Size = new Size(92, 13);
            this.lab_TitreVerSoft.TabIndex = 0;
            this.lab_TitreVerSoft.Text = "Software version :";
            // 
            // lab_VerSoft
            // 
            this.lab_VerSoft.AutoSize = true;
            this.lab_VerSoft.Location = new Point(186, 69);
            this.lab_VerSoft.Name = "lab_VerSoft";
            this.lab_VerSoft.Size = new Size(10, 13);
            this.lab_VerSoft.TabIndex = 0;
            this.lab_VerSoft.Text = "-";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(24, 121);
            this.label4.Name = "label4";
            this.label4.Size = new Size(137, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Internal Batteries detected :";
            // 
            // lab_nbBattInt
            // 
            this.lab_nbBattInt.AutoSize = true;
            this.lab_nbBattInt.Location = new Point(186, 121);
            this.lab_nbBattInt.Name = "lab_nbBattInt";
            this.lab_nbBattInt.Size = new Size(10, 13);
            this.lab_nbBattInt.TabIndex = 2;
            this.lab_nbBattInt.Text = "-";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(24, 94);
            this.label2.Name = "label2";
            this.label2.Size = new Size(97, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Electronic version :";
            // 
            // lab_VerElec
            // 
            this.lab_VerElec.AutoSize = true;
            this.lab_VerElec.Location = new Point(186, 94);
            this.lab_VerElec.Name = "lab_VerElec";
            this.lab_VerElec.Size = new Size(10, 13);
            this.lab_VerElec.TabIndex = 0;
            this.lab_VerElec.Text = "-";
            // 
            // S160Identity_Comp
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lab_nbBattInt);
            this.Controls.Add(this.lab_VerElec);
            this.Controls.Add(this.lab_VerSoft);
            this.Controls.Add(this.lab_Serial);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lab_TitreVerSoft);
            this.Controls.Add(this.label1);
            this.Name = "S160Identity_Comp";
            this.Size = new Size(249, 263);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
