/*
 * Edits one hand-control setup as a user control and keeps it in step with a DicoConf. In _dc, the
 * constructor creates six entries: a packed type and reverse word, a selector written as 1, and
 * four entries of five semicolon-separated numbers that form a ten-point input curve and a
 * ten-point output curve. RefreshControl reads a DicoConf into the combo box, the Reverse box, the
 * curve editor and the two out-of-range boxes. ToDicoConf writes those controls back into _dc and
 * returns it. Changing the type or Reverse runs MajHandlePicture and MajHandleChart, which load a
 * preset curve or, for the last list item, let the user edit points around fixed plateaus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Linq;

using braroRia.ezDico;
using braroRia.ezComm;

namespace App_ezConfigS160.Composants
{
    public class ActioConfig_Comp : UserControl
    {
        /// <summary>
        /// Set by ToDicoConf for the span of its writes so that ec_OnValueChange skips
        /// RefreshControl. Without it, each write into _dc could reload the controls from a
        /// half-written configuration.
        /// </summary>
        private bool ForbidRefreshEvent = false ;

        /// <summary>
        /// Built in the constructor, refreshed by RefreshControl when no other DicoConf is passed,
        /// and returned as the same instance by ToDicoConf.
        /// </summary>
        public DicoConf _dc;
        
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pb_HandleImg;
        private System.Windows.Forms.ComboBox cb_HandleRef;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cb_Reverse;
        /// <summary>
        /// Curve editor that exchanges two ten-element arrays through getActiotransfert and
        /// setActiotransfert; indices 0–4 and 5–9 map to the two halves stored in separate entries.
        /// </summary>
        private ActioConfigCurve_Comp actioConfigCurve_Comp1;
        private System.Windows.Forms.CheckBox cb_OORMin;
        private System.Windows.Forms.CheckBox cb_OORMax;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Reading runs ToDicoConf, so every get rewrites _dc from the current controls before
        /// returning it.
        /// </summary>
        public DicoConf ControlDicoConf 
        {
            get { return ToDicoConf(); }
            protected set    {RefreshControl(null);}
        }

        /// <summary>
        /// Board version given by UpdateVerPCB; MajHandleChart picks a different input table for
        /// two items when it is 2 or more. It starts at 0, so the lower tables apply until a
        /// version arrives.
        /// </summary>
        private ushort verPCB ;
        
        public ActioConfig_Comp()
        {
            InitializeComponent();

            verPCB = 0 ;
            
            // A change of index fires cb_HandleRef_SelectedIndexChanged_1, so the first preset
            // curve is loaded here, before _dc exists.
            cb_HandleRef.SelectedIndex = 0;

            MajHandlePicture();
            
            _dc = new DicoConf();
            
            // Packed word that ToDicoConf stores with the type code and reverse flag shifted left
            // by 4, and that RefreshControl unpacks. Every entry gets the same handler, so a
            // change to any of them reloads the controls.
            EntryConf e = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 0x05, 0x16, 0x01, EntryType.t_u8, 0x0001));   // modeRatio;vitReverse;manuHand;HandType
            e.OnValueChange += new System.EventHandler(ec_OnValueChange);
            _dc.addEntryConf(e);
            // Starts at 1, and ToDicoConf always writes 1 back here.
            e = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 0x04, 0x0C, 0x01, EntryType.t_u8, 0x0001));   // corridorSel
            e.setValueString("1"); // Defaut type
            e.OnValueChange += new System.EventHandler(ec_OnValueChange);
            _dc.addEntryConf(e);
            
            // First of four s16 entries, each holding five values joined by ';'. Entries 0x28 and
            // 0x29 carry input points 0–4 and 5–9; entries 0x2A and 0x2B carry output points 0–4
            // and 5–9.
            e = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 0x01, 0x28, 0x0A, EntryType.t_s16, 0x0005)); // Hand control ADC to %OutAxe transfert
            e.OnValueChange += new System.EventHandler(ec_OnValueChange);
            _dc.addEntryConf(e);
            e = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 0x01, 0x29, 0x0A, EntryType.t_s16, 0x0005)); // Hand control ADC to %OutAxe transfert
            e.OnValueChange += new System.EventHandler(ec_OnValueChange);
            _dc.addEntryConf(e);
            e = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 0x01, 0x2A, 0x0A, EntryType.t_s16, 0x0005)); // Hand control ADC to %OutAxe transfert
            e.OnValueChange += new System.EventHandler(ec_OnValueChange);
            _dc.addEntryConf(e);
            e = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 0x01, 0x2B, 0x0A, EntryType.t_s16, 0x0005)); // Hand control ADC to %OutAxe transfert
            e.OnValueChange += new System.EventHandler(ec_OnValueChange);
            _dc.addEntryConf(e);


            
        }

        /// <summary>
        /// Null falls back to _dc, so a caller can show another DicoConf without replacing _dc.
        /// Missing or unparsable entries fall back to defaults (packed word 0, selector 1). The
        /// curve is applied only when all four curve entries parse into exactly five integers each.
        /// </summary>
        public void RefreshControl(DicoConf dc = null)
        {
            if (dc == null)
            {
                dc = _dc;
            }

            EntryConf e = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 0x05, 0x16);               // modeRatio;vitReverse;manuHand;HandType
            ushort val;
            if (e == null || !ushort.TryParse(e.getValueString(), out val))
            {
                val = 0x0000;
            }
            e = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 0x04, 0x0C);                        // corridorSel
            ushort actentry;
            if (e == null || !ushort.TryParse(e.getValueString(), out actentry))
            {
                actentry = 1;
            }
            
            // Bits 4–6 give the type code and bit 7 the reverse flag, matching ToDicoConf. For
            // example, 160 (0xA0) gives type (0xA0>>4)&7 = 2 with reverse set.
            ushort HandType = (ushort)((val >> 4) & 0x07);

            cb_Reverse.Checked = (val & 0x80) == 0 ? false : true;

            // Maps the type code to a list position, the inverse of ToDicoConf's table; code 6 is
            // position 2. Code 7 matches no case and leaves the selection as it was. Reverse is
            // set first and the selection second; each change runs the preset handlers, and the
            // stored curve below then overwrites their result.
            switch (HandType)
            {
                case 0x00:
                    cb_HandleRef.SelectedIndex = 0;
                    break;
                case 0x01:
                    cb_HandleRef.SelectedIndex = 1;
                    break;
                case 0x06:
                    cb_HandleRef.SelectedIndex = 2;
                    break;
                case 0x02:
                    cb_HandleRef.SelectedIndex = 3;
                    break;
                case 0x03:
                    cb_HandleRef.SelectedIndex = 4;
                    break;
                case 0x04:
                    cb_HandleRef.SelectedIndex = 5;
                    break;
                case 0x05:
                    cb_HandleRef.SelectedIndex = 6;
                    break;
            }

            int[] axeIn = new int[10];
            int[] axeOut = new int[10];

            // Cleared by any missing entry, wrong value count or failed parse. The &= keeps one
            // failure from being undone by later successful parses.
            bool DataOk = true;

            e = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 0x01, 0x28);
            if (e != null)
            {
                string[] values = e.getValueString().Split(';');
                // Exactly five parts are required, so "1;2;3;4" fails, and so does "1;2;3;4;5;",
                // whose trailing ';' gives six parts.
                if (values.Count() == 5)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        DataOk &= int.TryParse(values[i], out axeIn[i]);
                    }
                }
                else
                {
                    DataOk = false;
                }
            }
            else
            {
                DataOk = false;
            }
            e = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 0x01, 0x29);

            if (e != null)
            {
                string[] values = e.getValueString().Split(';');
                if (values.Count() == 5)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        DataOk &= int.TryParse(values[i], out axeIn[i + 5]);
                    }
                }
                else
                {
                    DataOk = false;
                }
            }
            else
            {
                DataOk = false;
            }
            
            e = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 0x01, 0x2A);
            if (e != null)
            {
                string[] values = e.getValueString().Split(';');
                if (values.Count() == 5)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        DataOk &= int.TryParse(values[i], out axeOut[i]);
                    }
                }
                else
                {
                    DataOk = false;
                }
            }
            else
            {
                DataOk = false;
            }
            e = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 0x01, 0x2B);

            if (e != null)
            {
                string[] values = e.getValueString().Split(';');
                if (values.Count() == 5)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        DataOk &= int.TryParse(values[i], out axeOut[i + 5]);
                    }
                }
                else
                {
                    DataOk = false;
                }
            }
            else
            {
                DataOk = false;
            }
            // On bad data, the curve and out-of-range boxes keep whatever the preset handlers just
            // set. On good data, the boxes follow the stored ends: an output of 0 at index 0 or 9
            // checks the matching box. That change runs the box's handler, which rewrites the two
            // end outputs on that side from the box state.
            if (DataOk)
            {
                actioConfigCurve_Comp1.setActiotransfert(axeIn, axeOut);

                if (axeOut[0] == 0)
                {
                    cb_OORMin.Checked = true;
                }
                else
                {
                    cb_OORMin.Checked = false;
                }

                if (axeOut[9] == 0)
                {
                    cb_OORMax.Checked = true;
                }
                else
                {
                    cb_OORMax.Checked = false;
                }


            }
        }

        /// <summary>
        /// Only the chart is recomputed, because the picture does not depend on the version.
        /// </summary>
        public void UpdateVerPCB(ushort verPcb)
        {
            verPCB = verPcb;
            MajHandleChart();
        }

        /// <summary>
        /// Writes the controls into _dc in place and returns that same object. It relies on the six
        /// entries created by the constructor being present in _dc.
        /// </summary>
        public DicoConf ToDicoConf()
        {
            ForbidRefreshEvent = true;

            ushort HandRef = 0;

            // Turns the item text into a type code. With Reverse checked, bit 3 is added, and the
            // shift by 4 moves it to bit 7. For example, code 2 reversed gives (0x08|2)<<4 = 0xA0,
            // stored as "160".
            switch (cb_HandleRef.SelectedItem.ToString())
            {
                case "Generic":
                    HandRef = 0;
                    break;
                case "ezAARmini":
                    HandRef = 1;
                    break;
                case "ezAFB":
                    HandRef = 6;
                    break;
                case "ezARH / ezAAR":
                    HandRef = 2;
                    break;
                case "ezATH":
                    HandRef = 3;
                    break;
                case "ezATHmini":
                    HandRef = 4;
                    break;
                case "User specific":
                    HandRef = 5;
                    break;
            }
            ushort chartVal;
            
            if (cb_Reverse.Checked)
            {
                chartVal = (ushort)(0x0008 | HandRef);
            }
            else
            {
                chartVal = HandRef;
            }
            EntryConf e = _dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 0x05, 0x16);                // modeRatio;vitReverse;manuHand;HandType
            // The whole stored value is replaced, so only bits 4–7 can be nonzero in it.
            chartVal = (ushort)(chartVal << 4);
            e.setValueString(chartVal.ToString());

            e = _dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 0x04, 0x0C);                         // corridorSel
            e.setValueString("1");
            
            EntryConf axeIn1 = _dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 0x01, 0x28);
            EntryConf axeIn2 = _dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 0x01, 0x29);
            EntryConf axeOut1 = _dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 0x01, 0x2A);
            EntryConf axeOut2 = _dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 0x01, 0x2B);

            int[] axeIn, axeOut;

            // Each half of the ten-point arrays is joined with ';' into its own entry, the reverse
            // of RefreshControl's parsing; for example, inputs 0,10,20,30,40 become
            // "0;10;20;30;40".
            actioConfigCurve_Comp1.getActiotransfert(out axeIn, out axeOut);

            string str = axeIn[0].ToString("0");
            for (int i = 1; i < 5; i++)
            {
                str = str + ";" + axeIn[i].ToString("0");
            }
            axeIn1.setValueString(str);

            str = axeIn[5].ToString("0");
            for (int i = 6; i < 10; i++)
            {
                str = str + ";" + axeIn[i].ToString("0");
            }
            axeIn2.setValueString(str);

            str = axeOut[0].ToString("0");
            for (int i = 1; i < 5; i++)
            {
                str = str + ";" + axeOut[i].ToString("0");
            }
           axeOut1.setValueString(str);

            str = axeOut[5].ToString("0");
            for (int i = 6; i < 10; i++)
            {
                str = str + ";" + axeOut[i].ToString("0");
            }
            axeOut2.setValueString(str);


            // Cleared only after all writes, so any OnValueChange raised during them does not
            // trigger a refresh.
            ForbidRefreshEvent = false;
            return _dc;
        }

        /// <summary>
        /// Performs no checks; every call returns true.
        /// </summary>
        public bool isValid()
        {
            bool res = true;
            
            return res;
        }

        /// <summary>
        /// Builds a plain-text summary from the current controls, not from _dc. Values are padded
        /// to four digits, so 5 prints as 0005 and -100 as -0100.
        /// </summary>
        public string ToText()
        {
            string s = "";

            s = s + " Hand control" + Environment.NewLine;
            s = s + " ************" + Environment.NewLine;

            s = s + "    Control type            : "+cb_HandleRef.Text + Environment.NewLine;
            s = s + "    Reverse checked         : ";
            if (cb_Reverse.Checked)
            {
                s += "Yes";
            }
            else
            {
                s += "No";
            }
            s += Environment.NewLine;
            
            int[] axeIn, axeOut;

            actioConfigCurve_Comp1.getActiotransfert(out axeIn, out axeOut);

            s = s + "    Data configuration :"+Environment.NewLine;
            s = s + "    In   : "+ axeIn[0].ToString("0000");
            for (int i = 1; i < 10; i++)
            {
                s = s + ";" + axeIn[i].ToString("0000");
            }
            s += Environment.NewLine;

            s = s + "    Out  : " + axeOut[0].ToString("0000");
            for (int i = 1; i < 10; i++)
            {
                s = s + ";" + axeOut[i].ToString("0000");
            }
            s += Environment.NewLine;
            s += Environment.NewLine;

            return s;
        }

        /// <summary>
        /// Attached to every entry's OnValueChange in the constructor. It refreshes from _dc, not
        /// from the DicoConf that raised the change.
        /// </summary>
        void ec_OnValueChange(System.Object sender, System.EventArgs arg)
        {
            if (ForbidRefreshEvent == false)
            {
                RefreshControl();
            }
        }

        /// <summary>
        /// Only three item texts have a picture, chosen by the Reverse state, and the two groups
        /// use opposite picture pairs for the same state. The old image is disposed before it is
        /// replaced or cleared so that its resources are released. Resource names are the namespace
        /// prefix plus the file name.
        /// </summary>
        private void MajHandlePicture()
        {
            string strimg = "";
            
            switch (cb_HandleRef.Text)
            {
                case "ezARH / ezAAR":
                    if (cb_Reverse.Checked)
                    {
                        strimg = "Poignée_Haut.JPG";
                    }
                    else
                    {
                        strimg = "Poignée_Bas.JPG";
                    }
                    break;
                case "ezATH":
                case "ezATHmini":
                    if (cb_Reverse.Checked)
                    {
                        strimg = "Timon_Bas.JPG";
                    }
                    else
                    {
                        strimg = "Timon_Haut.JPG";
                    }
                    break;
            }
            if (pb_HandleImg.Image != null)
                pb_HandleImg.Image.Dispose();
            if (strimg != "")
            {
      pb_HandleImg.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("App_ezConfigS160.Images." + strimg));
                
            }
            else
            {
                pb_HandleImg.Image = null;
            }

           
        }

        /// <summary>
        /// Loads the preset curve for the selected item: ten input points and ten output
        /// percentages, with Reverse swapping the signs of the outputs. Two items pick their input
        /// table by verPCB. Only the last item enables editing, the out-of-range boxes, and the
        /// hint picture and label.
        /// </summary>
        private void MajHandleChart()
        {
            int[] axeIn = null, axeOut = null;
            bool userEnabled = false;

            switch (cb_HandleRef.Text)
            {
                case "ezAARmini":
                    axeIn =  new int[]{0x0000, 0x0004, 0x0005, 0x0226,0x05B4,0x078A,0x0BAE,0x0F9F,0x0FA0,0x1000};
                    if (cb_Reverse.Checked == false)
                    {
                        axeOut = new int[] { -100, -100, -100, -100, 0, 0, 100, 100, 0, 0 };
                    }
                    else
                    {
                        axeOut = new int[] { 100, 100, 100, 100, 0, 0, -100, -100, 0, 0 };
                    }
                    break;
                case "ezAFB":
                    if (verPCB >= 2)
                    {
                        axeIn = new int[] { 0x0000, 0x01A9, 0x01AA, 0x0343, 0x0344, 0x0709, 0x070A, 0x08B6, 0x08B7, 0x1000 };
                    }
                    else
                    {
                        axeIn = new int[] { 0x0000, 0x0241, 0x0242, 0x03DB, 0x03DC, 0x08EE, 0x08EF, 0x0A9B, 0x0A9C, 0x1000 };
                    }
                    if (cb_Reverse.Checked == false)
                    {
                        axeOut = new int[] { 0, 0, -100, -100, 0, 0, 100, 100, 0, 0 };
                    }
                    else
                    {
                        axeOut = new int[] { 0, 0, 100, 100, 0, 0, -100, -100, 0, 0 };
                    }
                    break;
                case "ezARH / ezAAR":
                    axeIn = new int[] { 0x0000, 0x008B, 0x008C, 0x0226, 0x05C8, 0x0776, 0x0B04, 0x0CB2, 0x0CB3, 0x1000 };
                    if (cb_Reverse.Checked == false)
                    {
                        axeOut = new int[] { 0, 0, -100, -100, 0, 0, 100, 100, 0, 0 };
                    }
                    else
                    {
                        axeOut = new int[] { 0, 0, 100, 100, 0, 0, -100, -100, 0, 0 };
                    }

                    break;
                case "ezATH":
                    axeIn = new int[] { 0x0000, 0x0004, 0x0005, 0x00DC, 0x0500, 0x0744, 0x0C62, 0x0F9F, 0x0FA0, 0x1000 };
                    if (cb_Reverse.Checked == false)
                    {
                        axeOut = new int[] { -100, -100, -100, -100, 0, 0, 100, 100, 0, 0 };
                    }
                    else
                    {
                        axeOut = new int[] { 100, 100, 100, 100, 0, 0, -100, -100, 0, 0 };
                    }
                    break;
                case "ezATHmini":
                    axeIn = new int[] { 0x0000, 0x0004, 0x0005, 0x00DC, 0x051E, 0x0816, 0x0C08, 0x0F9F, 0x0FA0, 0x1000 };
                    if (cb_Reverse.Checked == false)
                    {
                        axeOut = new int[] { -100, -100, -100, -100, 0, 0, 100, 100, 0, 0 };
                    }
                    else
                    {
                        axeOut = new int[] { 100, 100, 100, 100, 0, 0, -100, -100, 0, 0 };
                    }
                    break;
                case "Generic":
                    if (verPCB >= 2)
                    {
                        axeIn = new int[] { 0x0000, 0x0004, 0x0005, 0x0226, 0x031F, 0x088E, 0x0B04, 0x0F9F, 0x0FA0, 0x1000 };
                    }
                    else
                    {
                        axeIn = new int[] { 0x0000, 0x0004, 0x0005, 0x0226, 0x0500, 0x088E, 0x0B04, 0x0F9F, 0x0FA0, 0x1000 };
                    }
                    if (cb_Reverse.Checked == false)
                    {
                        axeOut = new int[] { -100, -100, -100, -100, 0, 0, 100, 100, 0, 0 };
                    }
                    else
                    {
                        axeOut = new int[] { 100, 100, 100, 100, 0, 0, -100, -100, 0, 0 };
                    }

                    break;
                // Keeps the user's input points and outputs, then forces the plateaus: indices 2–3
                // go to -100 and indices 6–7 to 100, swapped under Reverse. Each end pair is 0
                // when its out-of-range box is checked, and otherwise copies the adjoining
                // plateau. For example, not reversed with the min box clear, outputs 0–2 are all
                // -100.
                case "User specific":
                    userEnabled = true;
                    actioConfigCurve_Comp1.getActiotransfert(out axeIn, out axeOut);
                    if (cb_Reverse.Checked == false )
                    {
                        axeOut[2] = -100;
                        axeOut[3] = -100;
                        axeOut[6] = 100;
                        axeOut[7] = 100;
                    }
                    else
                    {
                        axeOut[2] = 100;
                        axeOut[3] = 100;
                        axeOut[6] = -100;
                        axeOut[7] = -100;
                    }
                    if (cb_OORMin.Checked == true)
                    {
                        axeOut[0] = 0;
                        axeOut[1] = 0;
                    }
                    else
                    {
                        axeOut[0] = axeOut[2];
                        axeOut[1] = axeOut[2];
                    }
                    if (cb_OORMax.Checked == true)
                    {
                        axeOut[8] = 0;
                        axeOut[9] = 0;
                    }
                    else
                    {
                        axeOut[8] = axeOut[7];
                        axeOut[9] = axeOut[7];
                    }
                    break;
            }
            // Preset items disable these controls, but the controls still receive new Checked
            // values below.
            actioConfigCurve_Comp1.Enabled = userEnabled;
            cb_OORMin.Enabled = userEnabled;
            cb_OORMax.Enabled = userEnabled;
            pictureBox1.Visible = userEnabled;
            label2.Visible = userEnabled;

            // axeIn stays null when the text matches no case, and then the curve is left
            // untouched. Otherwise the out-of-range boxes are re-derived from the ends: a preset
            // starting at -100 or 100 clears the min box, and one ending at 0 checks the max box.
            if (axeIn != null)
            {
                actioConfigCurve_Comp1.setActiotransfert(axeIn, axeOut);

                if (axeOut[0] == 0)
                {
                    cb_OORMin.Checked = true;
                }
                else
                {
                    cb_OORMin.Checked = false;
                }

                if (axeOut[9] == 0)
                {
                    cb_OORMax.Checked = true;
                }
                else
                {
                    cb_OORMax.Checked = false;
                }
            }
        }

        #region Click management
        /// <summary>
        /// Runs on every index change, including changes set in code by the constructor and
        /// RefreshControl.
        /// </summary>
        private void cb_HandleRef_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            //  Maj Pictures
            MajHandlePicture();
            MajHandleChart();
        }

        /// <summary>
        /// A Reverse change flips the picture and recomputes the chart with the opposite signs.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            //  Maj Pictures
            MajHandlePicture();
            MajHandleChart();
        }

        #endregion
        
        #region Maj via menus
        /// <summary>
        /// Marking each key press as handled stops typed characters from changing the text, which
        /// the switches in this class compare against the item strings.
        /// </summary>
        private void cb_HandleRef_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        #endregion
     
        /// <summary>
        /// Sets the upper end of the output curve: checked sets outputs 8–9 to 0, and cleared
        /// copies output 7 into them, for example 100 when not reversed. It also runs when code
        /// sets Checked.
        /// </summary>
        private void cb_OORMax_CheckedChanged(object sender, EventArgs e)
        {
            int[] axeIn, axeOut;
            actioConfigCurve_Comp1.getActiotransfert(out axeIn, out axeOut);
            if (cb_OORMax.Checked == true)
            {
                axeOut[8] = 0;
                axeOut[9] = 0;
            }
            else
            {
                axeOut[8] = axeOut[7];
                axeOut[9] = axeOut[7];
            }
            actioConfigCurve_Comp1.setActiotransfert(axeIn, axeOut);
        }

        /// <summary>
        /// Applies the same rule to the lower end, using outputs 0–1 and copying output 2.
        /// </summary>
        private void cb_OORMin_CheckedChanged(object sender, EventArgs e)
        {
            int[] axeIn, axeOut;
            actioConfigCurve_Comp1.getActiotransfert(out axeIn, out axeOut);
            if (cb_OORMin.Checked == true)
            {
                axeOut[0] = 0;
                axeOut[1] = 0;
            }
            else
            {
                axeOut[0] = axeOut[2];
                axeOut[1] = axeOut[2];
            }
            actioConfigCurve_Comp1.setActiotransfert(axeIn, axeOut);
        }

    
        #region autogenerated

        /// <summary> 
        /// Composants obligatoires nécessaires au Concepteur Windows Forms
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The contained components are disposed only when disposing is true, that is, on a
            // call to Dispose() rather than from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.cb_HandleRef = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_Reverse = new System.Windows.Forms.CheckBox();
            this.cb_OORMin = new System.Windows.Forms.CheckBox();
            this.cb_OORMax = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pb_HandleImg = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.actioConfigCurve_Comp1 = new App_ezConfigS160.Composants.ActioConfigCurve_Comp();
            ((System.ComponentModel.ISupportInitialize)( this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)( this.pb_HandleImg)).BeginInit();
            this.SuspendLayout();
            // 
            // cb_HandleRef
            // 
            this.cb_HandleRef.FormattingEnabled = true;
            this.cb_HandleRef.Items.AddRange(new object[] {
            "Generic",
            "ezAARmini",
            "ezAFB",
            "ezARH / ezAAR",
            "ezATH",
            "ezATHmini",
            "User specific"});
            this.cb_HandleRef.Location = new System.Drawing.Point(6, 35);
            this.cb_HandleRef.Name = "cb_HandleRef";
            this.cb_HandleRef.Size = new System.Drawing.Size(168, 21);
            this.cb_HandleRef.TabIndex = 3;
            this.cb_HandleRef.SelectedIndexChanged += new System.EventHandler(this.cb_HandleRef_SelectedIndexChanged_1);
            this.cb_HandleRef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_HandleRef_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Hand control reference :";
            // 
            // cb_Reverse
            // 
            this.cb_Reverse.AutoSize = true;
            this.cb_Reverse.Location = new System.Drawing.Point(6, 62);
            this.cb_Reverse.Name = "cb_Reverse";
            this.cb_Reverse.Size = new System.Drawing.Size(66, 17);
            this.cb_Reverse.TabIndex = 5;
            this.cb_Reverse.Text = "Reverse";
            this.cb_Reverse.UseVisualStyleBackColor = true;
            this.cb_Reverse.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // cb_OORMin
            // 
            this.cb_OORMin.AutoSize = true;
            this.cb_OORMin.BackColor = System.Drawing.Color.Transparent;
            this.cb_OORMin.Location = new System.Drawing.Point(65, 131);
            this.cb_OORMin.Name = "cb_OORMin";
            this.cb_OORMin.Size = new System.Drawing.Size(90, 17);
            this.cb_OORMin.TabIndex = 7;
            this.cb_OORMin.Text = "Out of Range";
            this.cb_OORMin.UseVisualStyleBackColor = false;
            this.cb_OORMin.CheckedChanged += new System.EventHandler(this.cb_OORMin_CheckedChanged);
            // 
            // cb_OORMax
            // 
            this.cb_OORMax.AutoSize = true;
            this.cb_OORMax.BackColor = System.Drawing.Color.Transparent;
            this.cb_OORMax.Location = new System.Drawing.Point(228, 131);
            this.cb_OORMax.Name = "cb_OORMax";
            this.cb_OORMax.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cb_OORMax.Size = new System.Drawing.Size(90, 17);
            this.cb_OORMax.TabIndex = 7;
            this.cb_OORMax.Text = "Out of Range";
            this.cb_OORMax.UseVisualStyleBackColor = false;
            this.cb_OORMax.CheckedChanged += new System.EventHandler(this.cb_OORMax_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::App_ezConfigS160.Properties.Resources.RedPlot;
            this.pictureBox1.Location = new System.Drawing.Point(6, 109);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(17, 17);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // pb_HandleImg
            // 
            this.pb_HandleImg.Location = new System.Drawing.Point(207, 5);
            this.pb_HandleImg.Name = "pb_HandleImg";
            this.pb_HandleImg.Size = new System.Drawing.Size(120, 120);
            this.pb_HandleImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_HandleImg.TabIndex = 0;
            this.pb_HandleImg.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 109);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Drag the points to change curve";
            this.label2.Visible = false;
            // 
            // actioConfigCurve_Comp1
            // 
            this.actioConfigCurve_Comp1.Location = new System.Drawing.Point(6, 141);
            this.actioConfigCurve_Comp1.Name = "actioConfigCurve_Comp1";
            this.actioConfigCurve_Comp1.Size = new System.Drawing.Size(331, 250);
            this.actioConfigCurve_Comp1.TabIndex = 6;
            // 
            // ActioConfig_Comp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.cb_OORMax);
            this.Controls.Add(this.cb_OORMin);
            this.Controls.Add(this.actioConfigCurve_Comp1);
            this.Controls.Add(this.cb_Reverse);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cb_HandleRef);
            this.Controls.Add(this.pb_HandleImg);
            this.Name = "ActioConfig_Comp";
            this.Size = new System.Drawing.Size(342, 397);
            ((System.ComponentModel.ISupportInitialize)( this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)( this.pb_HandleImg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
