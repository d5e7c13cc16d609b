/*
 * Shows and edits two option-connector settings of the e_RoueSTM peripheral, a 24V output flag and
 * an emergency reverse direction, and keeps them in a DicoConf of two entries. Values flow into
 * the check box and combo box through RefreshControl, either from a DicoConf passed in or whenever
 * an entry raises OnValueChange. They flow back into the entries through ToDicoConf. The
 * ForbidRefreshEvent flag is shared by these two paths so that writing the entries does not reload
 * the controls while they are being read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using braroRia.ezComm;
using braroRia.ezDico;

namespace App_ezConfigS160.Composants
{
    public class OptionConnConfig_Comp : UserControl
    {
        
        #region proprietes

        /// <summary>
        /// True only while ToDicoConf copies the controls into the entries; ec_OnValueChange skips
        /// RefreshControl while it is set.
        /// </summary>
        private Boolean ForbidRefreshEvent = false;

        public braroRia.ezDico.DicoConf DicoConfig;

        #endregion

        #region composants

        private IContainer components = null;
        private CheckBox cb_ExtDisch;
        private GroupBox groupBox1;
        private Label label1;
        private ComboBox cb_emergency_type;
        private Label label2;

        #endregion

        /// <summary>
        /// set or get the ezDico.DicoConf that represent the state of every item of the user control.
        /// </summary>
        public DicoConf ControlDicoConf
        {
            // Reading this property first copies the check box and combo box into DicoConfig, then
            // returns it.
            get { return ToDicoConf(); }
            protected set { RefreshControl(); }
        }

        #region constructeur

        public OptionConnConfig_Comp()
        {
            InitializeComponent();

            cb_emergency_type.SelectedIndex = 0;

            this.DicoConfig = new DicoConf();

            //-- create entries
            EntryConf e = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 5, 24, 1, EntryType.t_bool, 1));
            // The value is set before the handler is attached, so building the entry does not call
            // RefreshControl on a control that is not fully set up yet.
            e.setValueString(false.ToString());
            e.OnValueChange += new EventHandler(ec_OnValueChange);
            DicoConfig.addEntryConf(e);

            e = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 4, 96, 1, EntryType.t_u8, 1));
            e.setValueString((1).ToString());
            e.OnValueChange += new EventHandler(ec_OnValueChange);
            DicoConfig.addEntryConf(e);
        }

        #endregion

        /// <summary>
        /// With a null argument the control reloads from its own DicoConfig. A missing entry or a
        /// value that fails to parse falls back to false for the 24V flag and to 1 (Move forward)
        /// for the direction.
        /// </summary>
        public void RefreshControl(DicoConf dc = null)
        {
            if (dc == null)
            {
                dc = this.DicoConfig;
            }

            EntryConf e;

            //extern discharge
            Boolean b_extdisch;
            e = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 5, 24);
            if ((e == null) || !Boolean.TryParse(e.getValueString(), out b_extdisch))
            { b_extdisch = false; }

            //emergency reverse.
            ushort emergency_type;
            e = dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 96);
            if ((e == null) || !ushort.TryParse(e.getValueString(), out emergency_type))
            { emergency_type = 1; }

            //commit to label
            cb_ExtDisch.Checked = b_extdisch;
            // The stored value is 1-based: 1 selects index 0 "Move forward", and 2 selects index 1
            // "Move backward". Only 1 and 2 match an item of the combo; any other value leaves no
            // selection, which ToText reports as invalid.
            cb_emergency_type.SelectedIndex = (emergency_type <= cb_emergency_type.Items.Count) ? emergency_type - 1 : -1;
        }

        /// <summary>
        /// return the ezDico.DicoConf that represent the state of every item of the user control.
        /// </summary>
        /// <returns></returns>
        public DicoConf ToDicoConf()
        {
            // Each setValueString below can raise OnValueChange; with the flag set the handler
            // leaves the controls alone, so the second control is not reloaded from old entry data
            // before it is written.
            ForbidRefreshEvent = true;

            DicoConfig.getEntryConf(ezDicoPeriph.e_RoueSTM, 5, 24).setValueString(cb_ExtDisch.Checked.ToString());
            // The combo index is stored 1-based: index 0 writes 1, index 1 writes 2, and no
            // selection (-1) writes 0.
            DicoConfig.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 96).setValueString((cb_emergency_type.SelectedIndex + 1).ToString());

            ForbidRefreshEvent = false;
            return DicoConfig;
        }

        /// <summary>
        /// Always reports the configuration as valid, whatever the controls hold.
        /// </summary>
        public Boolean isValid()
        {
            return true;
        }

        /// <summary>
        /// Builds the text from the controls, so it matches what the user sees even if ToDicoConf
        /// has not been called since the last edit.
        /// </summary>
        public String ToText()
        {
            String s_ret = "";

            s_ret += " Option Configuration" + System.Environment.NewLine;
            s_ret += " ********************" + System.Environment.NewLine;

            if (cb_ExtDisch.Checked)
            {
                s_ret += "    External 24V            : Activated" + System.Environment.NewLine;
            }
            else
            {
                s_ret += "    External 24V            : Not Activated" + System.Environment.NewLine;
            }

            if (cb_emergency_type.SelectedIndex == 0)
                s_ret += "    Emergency Reverse       : Move forward" + System.Environment.NewLine;
            else if (cb_emergency_type.SelectedIndex == 1)
                s_ret += "    Emergency Reverse       : Move backward" + System.Environment.NewLine;
            else
                s_ret += "    Emergency Reverse       : Invalid configuration." + System.Environment.NewLine;

            s_ret += System.Environment.NewLine;
            return s_ret;
        }

        /// <summary>
        /// Attached to both entries of DicoConfig, so a change to either value reloads both
        /// controls.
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
        /// Builds the group box holding the check box and the two-item combo box; the constructor
        /// selects the first item right after this returns.
        /// </summary>
        private void InitializeComponent()
        {
            this.cb_ExtDisch = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.cb_emergency_type = new ComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_ExtDisch
            // 
            this.cb_ExtDisch.AutoSize = true;
            this.cb_ExtDisch.Location = new Point(50, 34);
            this.cb_ExtDisch.Name = "cb_ExtDisch";
            this.cb_ExtDisch.Size = new Size(92, 17);
            this.cb_ExtDisch.TabIndex = 0;
            this.cb_ExtDisch.Text = "24V activated";
            this.cb_ExtDisch.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cb_emergency_type);
            this.groupBox1.Controls.Add(this.cb_ExtDisch);
            this.groupBox1.Cursor = Cursors.Default;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(219, 102);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Option connector";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(29, 18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(76, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Power output :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(29, 54);
            this.label1.Name = "label1";
            this.label1.Size = new Size(104, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Emergency reverse :";
            // 
            // cb_emergency_type
            // 
            this.cb_emergency_type.FormattingEnabled = true;
            this.cb_emergency_type.Items.AddRange(new object[] {
            "Move forward",
            "Move backward"});
            this.cb_emergency_type.Location = new Point(50, 72);
            this.cb_emergency_type.Name = "cb_emergency_type";
            this.cb_emergency_type.Size = new Size(157, 21);
            this.cb_emergency_type.TabIndex = 2;
            // 
            // OptionConnConfig_Comp
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "OptionConnConfig_Comp";
            this.Size = new Size(224, 106);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
