/*
 * Links the panels on the tabs to the wheel through one ezBox and the serial port chosen in the
 * selector. Read checks that the wheel answers, then refreshes each panel's dictionary from the
 * port. Write checks the panels and sends the editable ones before saving to flash. Report writes
 * the panels' text to a file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using braroRia.ezComm;
using braroRia.ezDico;
using braroRia.Lib.Communication.ezSerialPort;

namespace App_ezConfigS160
{
    /// <summary>
    /// Main window: a tab for each panel, joined to the wheel on the port chosen in the selector.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// One box, built on the description dictionary, serves both reading and writing.
        /// </summary>
        private readonly ezBox box = new ezBox(new DicoDesc());
        /// <summary>
        /// Replaced every time another port is selected.
        /// </summary>
        private SafeSerialPort port;

        public MainForm()
        {
            InitializeComponent();
        }

        private void serialPortSelector_Comp1_OnSelectedPortChange(SerialPortSelector_Comp sender, string serialPortName)
        {
            port = ezBox.SafeInitPort(serialPortName);
        }

        /// <summary>
        /// Finds the link type, then reads every panel's entries; their change events refresh the
        /// panels.
        /// </summary>
        private void bp_Read_Click(object sender, EventArgs e)
        {
            string id = box.SearchCommType(port);
            // An empty link type means no answer, so no panel is read and the title stays as it
            // was.
            if (id == string.Empty)
            {
                MessageBox.Show("The wheel does not answer.", "Read");
                return;
            }
            box.MajConfig(port, s160Identity_Comp1.DicoConfig);
            box.MajConfig(port, speedOption_Comp1.DicoConfig);
            box.MajConfig(port, actioConfig_Comp1._dc);
            box.MajConfig(port, chargeRotationConfig_Comp1._dc);
            box.MajConfig(port, optionConnConfig_Comp1.DicoConfig);
            box.MajConfig(port, extButton_Comp1._dc);

            ushort verPcb;
            // This reads the identity entry just filled by the reads above, so it must come after
            // them. If the text does not parse, TryParse leaves verPcb at 0, and that value is
            // still passed on.
            ushort.TryParse(s160Identity_Comp1.DicoConfig.getEntryConf(ezDicoPeriph.e_RoueSTM, 5, 70).getValueString(), out verPcb);
            actioConfig_Comp1.UpdateVerPCB(verPcb);
            this.Text = "Wheel configuration - " + id;
        }

        /// <summary>
        /// Checks every editable panel against the identity read, then writes them all and saves
        /// them to the wheel's user flash.
        /// </summary>
        private void bp_Write_Click(object sender, EventArgs e)
        {
            DicoConf identity = s160Identity_Comp1.DicoConfig;
            string invalid = null;
            // The checks stop at the first failing panel, so only that one tab is named. The
            // identity panel is neither checked nor written.
            if (!speedOption_Comp1.isValid() || !speedOption_Comp1.isCompatible(identity))
                invalid = tabPage_Speed.Text;
            else if (!actioConfig_Comp1.isValid())
                invalid = tabPage_HandControl.Text;
            else if (!chargeRotationConfig_Comp1.isValid() || !chargeRotationConfig_Comp1.isCompatible(identity))
                invalid = tabPage_Charger.Text;
            else if (!optionConnConfig_Comp1.isValid())
                invalid = tabPage_Option.Text;
            else if (!extButton_Comp1.isValid())
                invalid = tabPage_IHM.Text;
            if (invalid != null)
            {
                MessageBox.Show(invalid + ": invalid settings for this wheel, nothing was written.", "Write");
                return;
            }

            // The message shows the sum of the counts returned by the five setConfig calls.
            int written = box.setConfig(port, speedOption_Comp1.ControlDicoConf)
                + box.setConfig(port, actioConfig_Comp1.ControlDicoConf)
                + box.setConfig(port, chargeRotationConfig_Comp1.ControlDicoConf)
                + box.setConfig(port, optionConnConfig_Comp1.ControlDicoConf)
                + box.setConfig(port, extButton_Comp1.ControlDicoConf);
            // Flash is saved only after every panel has been sent.
            box.saveUserFlash_E_periph(port, ezDicoPeriph.e_RoueSTM);
            MessageBox.Show(written + " parameters written to the wheel.", "Write");
        }

        private void bp_Report_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Text files (*.txt)|*.txt";
            if (dialog.ShowDialog() == DialogResult.OK)
                SaveReport(dialog.FileName);
        }

        /// <summary>
        /// Saves the text of every panel, in tab order, to the file.
        /// </summary>
        public void SaveReport(string fileName)
        {
            // The panels' texts are joined with no separator, and any existing file is
            // overwritten.
            File.WriteAllText(fileName,
                s160Identity_Comp1.ToText()
                + speedOption_Comp1.ToText()
                + actioConfig_Comp1.ToText()
                + chargeRotationConfig_Comp1.ToText()
                + optionConnConfig_Comp1.ToText()
                + extButton_Comp1.ToText());
        }
    }
}
