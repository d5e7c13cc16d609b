/*
 * A small user control that pairs a Refresh button with a port combo box. Whenever the combo's
 * selected index changes, it raises OnSelectedPortChange with the selected item's text. Refresh
 * fills the list from ezPortSearcher.searchezUsbPort. It auto-selects an entry only when exactly
 * one was found, and that selection also raises the event.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using System.Collections.Generic;

namespace braroRia.Lib.Communication.ezSerialPort
{
    #region SerialPortSelector_Comp

    public class SerialPortSelector_Comp: System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button bp_Refresh;
        private System.Windows.Forms.ComboBox cb_listePort;

        /// <summary>
        /// event which is raised when the user selects a different port from the listbox
        /// </summary>
        public event OnSelectedPortChangeHandler OnSelectedPortChange;

        /// <summary>
        /// Skips the event when nobody is subscribed or nothing is selected. Nothing is selected
        /// right after Refresh clears the list, so that change raises no event.
        /// </summary>
        private void CallOnSelectedPortChange()
        {
            if (OnSelectedPortChange != null && cb_listePort.SelectedItem != null)
            {
                OnSelectedPortChange.Invoke(
                    this,
                    cb_listePort.SelectedItem.ToString());
            }        
        }

        public SerialPortSelector_Comp()
        {
            InitializeComponent();
        }

        private void bp_Refresh_Click(object sender, System.EventArgs e)
        {
            // The previous list and selection are replaced entirely on every click.
            List<string> l = ezPortSearcher.searchezUsbPort();
            cb_listePort.Items.Clear();
            foreach (string s in l)
            {
                cb_listePort.Items.Add(s);
            }
            // With zero or several results nothing is selected, so no event fires until the user
            // picks a port.
            if (cb_listePort.Items.Count == 1)
            {
                cb_listePort.SelectedIndex = 0;
            }
        }
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bp_Refresh = new System.Windows.Forms.Button();
            this.cb_listePort = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // bp_Refresh
            // 
            this.bp_Refresh.Location = new System.Drawing.Point(3, 3);
            this.bp_Refresh.Name = "bp_Refresh";
            this.bp_Refresh.Size = new System.Drawing.Size(62, 23);
            this.bp_Refresh.TabIndex = 14;
            this.bp_Refresh.Text = "Refresh";
            this.bp_Refresh.UseVisualStyleBackColor = true;
            this.bp_Refresh.Click += new System.EventHandler(this.bp_Refresh_Click);
            // 
            // cb_listePort
            // 
            this.cb_listePort.FormattingEnabled = true;
            this.cb_listePort.Location = new System.Drawing.Point(71, 5);
            this.cb_listePort.Name = "cb_listePort";
            this.cb_listePort.Size = new System.Drawing.Size(94, 21);
            this.cb_listePort.TabIndex = 13;
            this.cb_listePort.SelectedIndexChanged += new System.EventHandler((sender, e) => this.CallOnSelectedPortChange());
            // 
            // SerialPortSelector_Comp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bp_Refresh);
            this.Controls.Add(this.cb_listePort);
            this.Name = "SerialPortSelector_Comp";
            this.Size = new System.Drawing.Size(171, 31);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }

    #endregion
}
