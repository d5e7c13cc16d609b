/*
 * A sign-in dialog that also shows a translated notice and a checkbox the user must tick. OK
 * succeeds only when the password box matches a number computed from the user name and the current
 * year, and the box is ticked. On success, the name is saved to a LastLog file beside the
 * executable and reloaded into the name box the next time the form opens. After the form closes,
 * the caller reads OKClicked, isValid and logConf.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ez_Config
{
    public class LogForm : Form
    {
        /// <summary>
        /// Holds "NONE" until OK is pressed. After that it holds the user name text, even when
        /// validation fails.
        /// </summary>
        public string logConf = "NONE";

        // booleans used to check if the OK button was clicked.
        public bool OKClicked;
        /// <summary>
        /// True only after a successful OK; a failed attempt keeps the form open and shows a
        /// warning.
        /// </summary>
        public bool isValid;
        private IContainer components;
        private TextBox textBox1;
        private TextBox textBox2;
        private Button bp_OK;
        private Button bp_Cancel;
        public Label label_Warning;
        public Label label_UserName;
        public Label label_Password;
        private TextBox tb_TEXT;
        private CheckBox cb_responsibility;
        private TextBox tb_TITLE;
        private PictureBox pictureBox1;
        private Label label2;
        private PictureBox pictureBox_LangDe;
        private PictureBox pictureBox_LangFr;
        private PictureBox pictureBox_LangEn;

        // Constructor
        public LogForm()
        {

            // Initialize
            this.InitializeComponent();
            label_Warning.Visible = false;
            // 365 - 45 is 320, so the notice shows from day 321 to the end of the year: 45 days,
            // or 46 in a leap year.
            if (DateTime.Now.DayOfYear > (365 - 45))
            {
                label_Warning.Text = "The password expire at the end of the year." + System.Environment.NewLine + "Please, contact your reseller.";
                label_Warning.Visible = true;
            }
            else
                label_Warning.Visible = false;

            textBox1.Text = lastUser();

            // set value of bOKClicked to false since dialog appears
            OKClicked = false;
        }

        private void bp_OK_Click(object sender, EventArgs e)
        {
            logConf = textBox1.Text;

            OKClicked = true;
            // OKClicked was already set above, so it is true even when this attempt fails and the
            // form stays open.
            if (IsValid() && cb_responsibility.Checked)
            {
                isValid = true;
                saveUser(textBox1.Text);
                this.Close();
            }
            else
            {
                isValid = false;
                label_Warning.Text = "Invalid registration";
                label_Warning.Visible = true;
            }
        }

        private void saveUser(string UserLog)
        {
            System.IO.StreamWriter sw = null;
            try
            {
                // The false argument overwrites the file, so only the most recent name is kept.
                // Write errors are swallowed, and the name is then simply not remembered.
                sw = new System.IO.StreamWriter(Application.StartupPath + "/LastLog", false);
                sw.Write(UserLog);
            }
            catch (Exception)
            { }
            finally
            {
                if (sw != null) sw.Close();
            }
        }

        private string lastUser()
        {
            string res = "";
            if (System.IO.File.Exists(Application.StartupPath + "/LastLog"))
            {
                System.IO.StreamReader sr;
                sr = new System.IO.StreamReader(Application.StartupPath + "/LastLog");
                try
                {
                    // Only the first line is read; an empty file or a read error yields an empty
                    // name.
                    if (sr.BaseStream.Length == 0)
                        res = "";
                    else
                        res = sr.ReadLine();
                }
                catch (Exception )
                {}
                finally
                {
                    sr.Close();
                }
            }
            return res;
        }

        private bool IsValid()
        {
            // For each character at index i with code c, this adds c*c*(i*i+Y)*Y, where Y is the
            // current year. The sum modulo 9999 becomes the expected password as decimal text
            // without leading zeros, so an entry of 0042 never matches 42. The same name also
            // gives a different password each year.
            char[] logName = textBox1.Text.ToCharArray();
            ulong logNum = 0;
            for (int i = 0; i < logName.GetLength(0); i++)
            {
                int temp = logName[i];
                logNum += (ulong)(temp * temp * (i * i + DateTime.Now.Year) * DateTime.Now.Year );
                
            }
            string result = (logNum % 9999).ToString();
            bool valid = textBox2.Text == result;
            return(valid);
        }

        private void bp_Cancel_Click(object sender, EventArgs e)
        {
           OKClicked = false;
           this.Close();
        }

        /// <summary>
        /// Opens the label's address with the system's default handler; any failure to start it is
        /// ignored.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://guides.vendor.example");
            }
            catch
            { }
        }

        private void pictureBox_LangEn_Click(object sender, EventArgs e)
        {
            // Each flag swaps the notice, title and checkbox caption to strings from the
            // resources, leaving the checkbox state unchanged.
            tb_TEXT.Text = App_ezConfigS160.Resource1.EN_TEXT;
            tb_TITLE.Text = App_ezConfigS160.Resource1.EN_TITLE;
            cb_responsibility.Text = App_ezConfigS160.Resource1.EN_ACCEPT;
        }

        private void pictureBox_LangFr_Click(object sender, EventArgs e)
        {
            tb_TEXT.Text = App_ezConfigS160.Resource1.FR_TEXT;
            tb_TITLE.Text = App_ezConfigS160.Resource1.FR_TITLE;
            cb_responsibility.Text = App_ezConfigS160.Resource1.FR_ACCEPT;
        }

        private void pictureBox_LangDe_Click(object sender, EventArgs e)
        {
            tb_TEXT.Text = App_ezConfigS160.Resource1.DE_TEXT;
            tb_TITLE.Text = App_ezConfigS160.Resource1.DE_TITLE;
            cb_responsibility.Text = App_ezConfigS160.Resource1.DE_ACCEPT;
        }

        /// <summary>
        /// Marking every key press as handled keeps typed characters out of the notice box and also
        /// out of the title box, which is wired to this same handler.
        /// </summary>
        private void tb_TEXT_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogForm));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label_UserName = new System.Windows.Forms.Label();
            this.label_Password = new System.Windows.Forms.Label();
            this.bp_OK = new System.Windows.Forms.Button();
            this.bp_Cancel = new System.Windows.Forms.Button();
            this.label_Warning = new System.Windows.Forms.Label();
            this.tb_TEXT = new System.Windows.Forms.TextBox();
            this.cb_responsibility = new System.Windows.Forms.CheckBox();
            this.tb_TITLE = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox_LangDe = new System.Windows.Forms.PictureBox();
            this.pictureBox_LangFr = new System.Windows.Forms.PictureBox();
            this.pictureBox_LangEn = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LangDe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LangFr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LangEn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(260, 298);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(173, 20);
            this.textBox1.TabIndex = 5;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(260, 320);
            this.textBox2.Name = "textBox2";
            this.textBox2.PasswordChar = '*';
            this.textBox2.Size = new System.Drawing.Size(173, 20);
            this.textBox2.TabIndex = 1;
            // 
            // label_UserName
            // 
            this.label_UserName.AutoSize = true;
            this.label_UserName.Location = new System.Drawing.Point(183, 301);
            this.label_UserName.Name = "label_UserName";
            this.label_UserName.Size = new System.Drawing.Size(57, 13);
            this.label_UserName.TabIndex = 1;
            this.label_UserName.Text = "UserName";
            // 
            // label_Password
            // 
            this.label_Password.AutoSize = true;
            this.label_Password.Location = new System.Drawing.Point(183, 323);
            this.label_Password.Name = "label_Password";
            this.label_Password.Size = new System.Drawing.Size(53, 13);
            this.label_Password.TabIndex = 1;
            this.label_Password.Text = "Password";
            // 
            // bp_OK
            // 
            this.bp_OK.Location = new System.Drawing.Point(268, 377);
            this.bp_OK.Name = "bp_OK";
            this.bp_OK.Size = new System.Drawing.Size(75, 23);
            this.bp_OK.TabIndex = 3;
            this.bp_OK.Text = "OK";
            this.bp_OK.UseVisualStyleBackColor = true;
            this.bp_OK.Click += new System.EventHandler(this.bp_OK_Click);
            // 
            // bp_Cancel
            // 
            this.bp_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bp_Cancel.Location = new System.Drawing.Point(358, 377);
            this.bp_Cancel.Name = "bp_Cancel";
            this.bp_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bp_Cancel.TabIndex = 4;
            this.bp_Cancel.Text = "Cancel";
            this.bp_Cancel.UseVisualStyleBackColor = true;
            this.bp_Cancel.Click += new System.EventHandler(this.bp_Cancel_Click);
            // 
            // label_Warning
            // 
            this.label_Warning.AutoSize = true;
            this.label_Warning.ForeColor = System.Drawing.Color.Red;
            this.label_Warning.Location = new System.Drawing.Point(183, 347);
            this.label_Warning.Name = "label_Warning";
            this.label_Warning.Size = new System.Drawing.Size(75, 13);
            this.label_Warning.TabIndex = 3;
            this.label_Warning.Text = "label_Warning";
            // 
            // tb_TEXT
            // 
            this.tb_TEXT.BackColor = System.Drawing.SystemColors.Menu;
            this.tb_TEXT.Location = new System.Drawing.Point(12, 45);
            this.tb_TEXT.Multiline = true;
            this.tb_TEXT.Name = "tb_TEXT";
            this.tb_TEXT.Size = new System.Drawing.Size(531, 222);
            this.tb_TEXT.TabIndex = 5;
            this.tb_TEXT.Text = resources.GetString("tb_TEXT.Text");
            this.tb_TEXT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_TEXT_KeyPress);
            // 
            // cb_responsibility
            // 
            this.cb_responsibility.AutoSize = true;
            this.cb_responsibility.Location = new System.Drawing.Point(12, 273);
            this.cb_responsibility.Name = "cb_responsibility";
            this.cb_responsibility.Size = new System.Drawing.Size(268, 17);
            this.cb_responsibility.TabIndex = 2;
            this.cb_responsibility.Text = "I understand, accept, and engage my responsibility.";
            this.cb_responsibility.UseVisualStyleBackColor = true;
            // 
            // tb_TITLE
            // 
            this.tb_TITLE.BackColor = System.Drawing.SystemColors.Menu;
            this.tb_TITLE.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_TITLE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_TITLE.ForeColor = System.Drawing.Color.Red;
            this.tb_TITLE.Location = new System.Drawing.Point(12, 23);
            this.tb_TITLE.Name = "tb_TITLE";
            this.tb_TITLE.Size = new System.Drawing.Size(343, 13);
            this.tb_TITLE.TabIndex = 7;
            this.tb_TITLE.Text = "Important notice regarding modification of parameters";
            this.tb_TITLE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_TEXT_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label2.Location = new System.Drawing.Point(406, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "http://guides.vendor.example";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // pictureBox_LangDe
            // 
            this.pictureBox_LangDe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_LangDe.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_LangDe.Image")));
            this.pictureBox_LangDe.InitialImage = null;
            this.pictureBox_LangDe.Location = new System.Drawing.Point(493, 4);
            this.pictureBox_LangDe.Name = "pictureBox_LangDe";
            this.pictureBox_LangDe.Size = new System.Drawing.Size(30, 15);
            this.pictureBox_LangDe.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_LangDe.TabIndex = 13;
            this.pictureBox_LangDe.TabStop = false;
            this.pictureBox_LangDe.Click += new System.EventHandler(this.pictureBox_LangDe_Click);
            // 
            // pictureBox_LangFr
            // 
            this.pictureBox_LangFr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_LangFr.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_LangFr.Image")));
            this.pictureBox_LangFr.InitialImage = null;
            this.pictureBox_LangFr.Location = new System.Drawing.Point(458, 4);
            this.pictureBox_LangFr.Name = "pictureBox_LangFr";
            this.pictureBox_LangFr.Size = new System.Drawing.Size(30, 15);
            this.pictureBox_LangFr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_LangFr.TabIndex = 12;
            this.pictureBox_LangFr.TabStop = false;
            this.pictureBox_LangFr.Click += new System.EventHandler(this.pictureBox_LangFr_Click);
            // 
            // pictureBox_LangEn
            // 
            this.pictureBox_LangEn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_LangEn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_LangEn.Image")));
            this.pictureBox_LangEn.InitialImage = null;
            this.pictureBox_LangEn.Location = new System.Drawing.Point(422, 4);
            this.pictureBox_LangEn.Name = "pictureBox_LangEn";
            this.pictureBox_LangEn.Size = new System.Drawing.Size(30, 15);
            this.pictureBox_LangEn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_LangEn.TabIndex = 11;
            this.pictureBox_LangEn.TabStop = false;
            this.pictureBox_LangEn.Click += new System.EventHandler(this.pictureBox_LangEn_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(478, 210);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(80, 80);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // LogForm
            // 
            this.AcceptButton = this.bp_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bp_Cancel;
            this.ClientSize = new System.Drawing.Size(570, 411);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox_LangDe);
            this.Controls.Add(this.pictureBox_LangFr);
            this.Controls.Add(this.pictureBox_LangEn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tb_TITLE);
            this.Controls.Add(this.cb_responsibility);
            this.Controls.Add(this.tb_TEXT);
            this.Controls.Add(this.label_Warning);
            this.Controls.Add(this.bp_Cancel);
            this.Controls.Add(this.bp_OK);
            this.Controls.Add(this.label_Password);
            this.Controls.Add(this.label_UserName);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LogForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Log";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LangDe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LangFr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LangEn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

}
