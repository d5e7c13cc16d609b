/*
 * A user control that logs serial traffic as hexadecimal text. Written bytes go to a Tx box, read
 * bytes go to an Rx box, and both are interleaved in an all-data box. Assigning a port to
 * AttachedPort subscribes two handlers to its write and read events. The handlers move to the UI
 * thread when needed and share the mode field, so a timestamped Tx or Rx header is written only
 * when the direction of traffic changes.
 */
using System;
using System.IO.Ports;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;


namespace braroRia.Lib.Communication.ezSerialPort
{
    #region SafeSerialPortMonitor
    /// <summary>
    /// This component helps to monitor the data send and received by a serial port
    /// </summary>
    public class SafeSerialPortMonitor : UserControl
    {
        /// <summary>
        /// set the serialPort which will be monitored.
        /// </summary>
        public SafeSerialPort AttachedPort
        {
            set
            {
                // Null is ignored. Each assignment adds handlers without removing earlier ones, so
                // assigning the same port twice logs every byte twice.
                if (value != null)
                {
                    value.writeEvent += new writeEventHandler(sp_writeEventHandler);
                    value.readEvent += new readEventHandler(sp_readEventHandler);
                }
            }
        }

        /// <summary>
        /// Last direction logged. It starts as none so that the first event of either kind always
        /// prints a header.
        /// </summary>
        private printMode mode;

        public SafeSerialPortMonitor()
        {
            InitializeComponent();
            mode = printMode.none;
        }

        private void sp_writeEventHandler(object sender, byte[] buffer,int offset, int count)
        {
            // Port events may arrive off the UI thread. Invoke re-enters this same method on the
            // control's thread and blocks the caller until the text is appended.
            if (this.InvokeRequired)
            {
                writeEventHandler h = new writeEventHandler(sp_writeEventHandler);
                this.Invoke(h, new object[] { sender, buffer, offset, count });
            }
            else
            {

                // Two writes in a row print one Tx header between them. A read in between switches
                // mode, so the next write gets a new header.
                if (mode != printMode.write)
                {
                    rt_Data.Text += System.Environment.NewLine;
                    rt_Data.Text += DateTime.Now.ToString() + " : Tx";
                    rt_Data.Text += System.Environment.NewLine;
                }
                // Only the count bytes starting at offset are shown, each as two uppercase hex
                // digits and a space; bytes 10 and 255 give "0A FF ".
                for (int i = 0; i < count; i++)
                {
                    rt_Tx.Text  +=  buffer[offset + i].ToString("X2") + " ";
                    rt_Data.Text += buffer[offset + i].ToString("X2") + " ";
                }
                // Each write call ends with a line break, so every write occupies its own line.
                rt_Data.Text += System.Environment.NewLine;
                rt_Tx.Text += System.Environment.NewLine;
                mode = printMode.write;
            }
        }

        private void sp_readEventHandler(object sender,byte data)
        {
            if (this.InvokeRequired)
            {
                readEventHandler h = new readEventHandler(sp_readEventHandler);
                this.Invoke(h, new object[] { sender, data });
            }
            else
            {

                // Reads arrive one byte per event, and no line break follows a read byte.
                // Consecutive read bytes therefore run together on one line in both boxes.
                if (mode != printMode.read)
                {
                    rt_Data.Text += System.Environment.NewLine;
                    rt_Data.Text += DateTime.Now.ToString() + " : Rx";
                    rt_Data.Text += System.Environment.NewLine;
                }
                rt_Rx.Text += data.ToString("X2") + " ";
                rt_Data.Text +=  data.ToString("X2") + " ";
                mode = printMode.read;
            }
        }

        /// <summary>
        /// Direction of the last logged traffic, compared by both handlers to decide whether a new
        /// header is needed.
        /// </summary>
        private enum printMode
        {
            none,
            read,
            write
        };

        #region Component Designer generated code
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.RichTextBox rt_Data;
        private System.Windows.Forms.RichTextBox rt_Tx;
        private System.Windows.Forms.RichTextBox rt_Rx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rt_Data = new System.Windows.Forms.RichTextBox();
            this.rt_Tx = new System.Windows.Forms.RichTextBox();
            this.rt_Rx = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rt_Data
            // 
            this.rt_Data.Location = new System.Drawing.Point(16, 31);
            this.rt_Data.Name = "rt_Data";
            this.rt_Data.Size = new System.Drawing.Size(368, 352);
            this.rt_Data.TabIndex = 1;
            this.rt_Data.Text = "";
            // 
            // rt_Tx
            // 
            this.rt_Tx.Location = new System.Drawing.Point(390, 48);
            this.rt_Tx.Name = "rt_Tx";
            this.rt_Tx.Size = new System.Drawing.Size(436, 157);
            this.rt_Tx.TabIndex = 2;
            this.rt_Tx.Text = "";
            // 
            // rt_Rx
            // 
            this.rt_Rx.Location = new System.Drawing.Point(390, 226);
            this.rt_Rx.Name = "rt_Rx";
            this.rt_Rx.Size = new System.Drawing.Size(436, 157);
            this.rt_Rx.TabIndex = 2;
            this.rt_Rx.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(390, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Tx";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(390, 208);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Rx";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "All data";
            // 
            // SafeSerialPortMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rt_Rx);
            this.Controls.Add(this.rt_Tx);
            this.Controls.Add(this.rt_Data);
            this.Name = "SafeSerialPortMonitor";
            this.Size = new System.Drawing.Size(829, 400);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
    #endregion
}
