/*
 * A fixed tool-window dialog that lists port names in a combo box and reports the user's choice
 * through public fields instead of a DialogResult. The caller builds it with the names and shows
 * it. After it closes, the caller reads confirmed, retryAsked and SelectedPortName. Each of the
 * three buttons sets those fields and then closes the form.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace braroRia.Lib.Communication.ezSerialPort
{
    public class PortSelector : System.Windows.Forms.Form
    {
        /// <summary>
        /// True only when OK was pressed while the combo held non-empty text; Cancel, Retry USB and
        /// the window's close box all leave it false.
        /// </summary>
        public bool confirmed;
        /// <summary>
        /// Set only by the Retry USB button and reset by no handler, so once pressed it stays true
        /// on this instance.
        /// </summary>
        public bool retryAsked;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ComboBox cb_PortList;
        
        private System.Windows.Forms.Button bp_Cancel;
        private System.Windows.Forms.Button bp_Ok;
        private System.Windows.Forms.Button bp_retry;
        /// <summary>
        /// Stays empty unless OK confirmed a choice.
        /// </summary>
        public string SelectedPortName = string.Empty;

        public PortSelector(List<string> portList)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            cb_PortList.Items.Clear();

            // With a null or empty list the combo starts blank, so OK reports confirmed as false
            // unless the user types a name.
            if (portList != null && portList.Count != 0)
            {
                foreach (String port in portList)
                {
                    cb_PortList.Items.Add(port);
                }
                cb_PortList.SelectedIndex =  0;
            }
        }

        private void bp_Ok_Click(object sender, System.EventArgs e)
        {
            // Reads Text rather than SelectedItem, so a typed name that is not in the list is
            // accepted as it stands.
            if (cb_PortList.Text != "")
            {
                this.confirmed = true;
                this.SelectedPortName = cb_PortList.Text;
            }
            else
            {
                this.confirmed = false;
            }
            this.Close();
        }

        private void bp_Cancel_Click(object sender, System.EventArgs e)
        {
            this.confirmed = false;
            this.Close();
        }

        private void bp_retry_Click(object sender, System.EventArgs e)
        {
            this.confirmed = false;
            this.retryAsked = true;
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cb_PortList = new System.Windows.Forms.ComboBox();
            this.bp_Cancel = new System.Windows.Forms.Button();
            this.bp_Ok = new System.Windows.Forms.Button();
            this.bp_retry = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cb_PortList
            // 
            this.cb_PortList.FormattingEnabled = true;
            this.cb_PortList.Location = new System.Drawing.Point(51, 39);
            this.cb_PortList.Name = "cb_PortList";
            this.cb_PortList.Size = new System.Drawing.Size(121, 21);
            this.cb_PortList.TabIndex = 0;
            // 
            // bp_Cancel
            // 
            this.bp_Cancel.Location = new System.Drawing.Point(145, 81);
            this.bp_Cancel.Name = "bp_Cancel";
            this.bp_Cancel.Size = new System.Drawing.Size(70, 23);
            this.bp_Cancel.TabIndex = 1;
            this.bp_Cancel.Text = "Cancel";
            this.bp_Cancel.UseVisualStyleBackColor = true;
            this.bp_Cancel.Click += new System.EventHandler(this.bp_Cancel_Click);
            // 
            // bp_Ok
            // 
            this.bp_Ok.Location = new System.Drawing.Point(12, 81);
            this.bp_Ok.Name = "bp_Ok";
            this.bp_Ok.Size = new System.Drawing.Size(45, 23);
            this.bp_Ok.TabIndex = 1;
            this.bp_Ok.Text = "OK";
            this.bp_Ok.UseVisualStyleBackColor = true;
            this.bp_Ok.Click += new System.EventHandler(this.bp_Ok_Click);
            // 
            // bp_retry
            // 
            this.bp_retry.Location = new System.Drawing.Point(64, 81);
            this.bp_retry.Name = "bp_retry";
            this.bp_retry.Size = new System.Drawing.Size(75, 23);
            this.bp_retry.TabIndex = 2;
            this.bp_retry.Text = "Retry USB";
            this.bp_retry.UseVisualStyleBackColor = true;
            this.bp_retry.Click += new System.EventHandler(this.bp_retry_Click);
            // 
            // PortSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(227, 137);
            this.Controls.Add(this.bp_retry);
            this.Controls.Add(this.bp_Ok);
            this.Controls.Add(this.bp_Cancel);
            this.Controls.Add(this.cb_PortList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PortSelector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Serial Port";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
