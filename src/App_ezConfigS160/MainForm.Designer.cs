namespace App_ezConfigS160
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.serialPortSelector_Comp1 = new braroRia.Lib.Communication.ezSerialPort.SerialPortSelector_Comp();
            this.bp_Read = new System.Windows.Forms.Button();
            this.bp_Write = new System.Windows.Forms.Button();
            this.bp_Report = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Identity = new System.Windows.Forms.TabPage();
            this.s160Identity_Comp1 = new App_ezConfigS160.Composants.S160Identity_Comp();
            this.tabPage_Speed = new System.Windows.Forms.TabPage();
            this.speedOption_Comp1 = new App_ezConfigS160.Composants.SpeedOption_Comp();
            this.tabPage_HandControl = new System.Windows.Forms.TabPage();
            this.actioConfig_Comp1 = new App_ezConfigS160.Composants.ActioConfig_Comp();
            this.tabPage_SpecificHandControl = new System.Windows.Forms.TabPage();
            this.specificActioConfig_Comp1 = new App_ezConfigS160.Composants.SpecificActioConfig_Comp();
            this.tabPage_Charger = new System.Windows.Forms.TabPage();
            this.chargeRotationConfig_Comp1 = new App_ezConfigS160.Composants.ChargeRotationConfig_Comp();
            this.tabPage_Option = new System.Windows.Forms.TabPage();
            this.optionConnConfig_Comp1 = new App_ezConfigS160.Composants.OptionConnConfig_Comp();
            this.tabPage_IHM = new System.Windows.Forms.TabPage();
            this.extButton_Comp1 = new App_ezConfigS160.Composants.ExtButton_Comp();
            this.tabControl1.SuspendLayout();
            this.tabPage_Identity.SuspendLayout();
            this.tabPage_Speed.SuspendLayout();
            this.tabPage_HandControl.SuspendLayout();
            this.tabPage_SpecificHandControl.SuspendLayout();
            this.tabPage_Charger.SuspendLayout();
            this.tabPage_Option.SuspendLayout();
            this.tabPage_IHM.SuspendLayout();
            this.SuspendLayout();
            // 
            // serialPortSelector_Comp1
            // 
            this.serialPortSelector_Comp1.AutoSize = true;
            this.serialPortSelector_Comp1.Location = new System.Drawing.Point(12, 8);
            this.serialPortSelector_Comp1.Name = "serialPortSelector_Comp1";
            this.serialPortSelector_Comp1.Size = new System.Drawing.Size(171, 31);
            this.serialPortSelector_Comp1.TabIndex = 0;
            this.serialPortSelector_Comp1.OnSelectedPortChange += new braroRia.Lib.Communication.ezSerialPort.OnSelectedPortChangeHandler(this.serialPortSelector_Comp1_OnSelectedPortChange);
            // 
            // bp_Read
            // 
            this.bp_Read.Location = new System.Drawing.Point(190, 12);
            this.bp_Read.Name = "bp_Read";
            this.bp_Read.Size = new System.Drawing.Size(75, 23);
            this.bp_Read.TabIndex = 1;
            this.bp_Read.Text = "Read";
            this.bp_Read.UseVisualStyleBackColor = true;
            this.bp_Read.Click += new System.EventHandler(this.bp_Read_Click);
            // 
            // bp_Write
            // 
            this.bp_Write.Location = new System.Drawing.Point(271, 12);
            this.bp_Write.Name = "bp_Write";
            this.bp_Write.Size = new System.Drawing.Size(75, 23);
            this.bp_Write.TabIndex = 2;
            this.bp_Write.Text = "Write";
            this.bp_Write.UseVisualStyleBackColor = true;
            this.bp_Write.Click += new System.EventHandler(this.bp_Write_Click);
            // 
            // bp_Report
            // 
            this.bp_Report.Location = new System.Drawing.Point(352, 12);
            this.bp_Report.Name = "bp_Report";
            this.bp_Report.Size = new System.Drawing.Size(75, 23);
            this.bp_Report.TabIndex = 3;
            this.bp_Report.Text = "Report";
            this.bp_Report.UseVisualStyleBackColor = true;
            this.bp_Report.Click += new System.EventHandler(this.bp_Report_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_Identity);
            this.tabControl1.Controls.Add(this.tabPage_Speed);
            this.tabControl1.Controls.Add(this.tabPage_HandControl);
            this.tabControl1.Controls.Add(this.tabPage_SpecificHandControl);
            this.tabControl1.Controls.Add(this.tabPage_Charger);
            this.tabControl1.Controls.Add(this.tabPage_Option);
            this.tabControl1.Controls.Add(this.tabPage_IHM);
            this.tabControl1.Location = new System.Drawing.Point(12, 41);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(570, 430);
            this.tabControl1.TabIndex = 4;
            // 
            // tabPage_Identity
            // 
            this.tabPage_Identity.Controls.Add(this.s160Identity_Comp1);
            this.tabPage_Identity.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Identity.Name = "tabPage_Identity";
            this.tabPage_Identity.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Identity.Size = new System.Drawing.Size(562, 404);
            this.tabPage_Identity.TabIndex = 0;
            this.tabPage_Identity.Text = "Wheel identity";
            this.tabPage_Identity.UseVisualStyleBackColor = true;
            // 
            // s160Identity_Comp1
            // 
            this.s160Identity_Comp1.Location = new System.Drawing.Point(3, 3);
            this.s160Identity_Comp1.Name = "s160Identity_Comp1";
            this.s160Identity_Comp1.TabIndex = 0;
            // 
            // tabPage_Speed
            // 
            this.tabPage_Speed.Controls.Add(this.speedOption_Comp1);
            this.tabPage_Speed.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Speed.Name = "tabPage_Speed";
            this.tabPage_Speed.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Speed.Size = new System.Drawing.Size(562, 404);
            this.tabPage_Speed.TabIndex = 1;
            this.tabPage_Speed.Text = "Speed options";
            this.tabPage_Speed.UseVisualStyleBackColor = true;
            // 
            // speedOption_Comp1
            // 
            this.speedOption_Comp1.Location = new System.Drawing.Point(3, 3);
            this.speedOption_Comp1.Name = "speedOption_Comp1";
            this.speedOption_Comp1.TabIndex = 0;
            // 
            // tabPage_HandControl
            // 
            this.tabPage_HandControl.Controls.Add(this.actioConfig_Comp1);
            this.tabPage_HandControl.Location = new System.Drawing.Point(4, 22);
            this.tabPage_HandControl.Name = "tabPage_HandControl";
            this.tabPage_HandControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_HandControl.Size = new System.Drawing.Size(562, 404);
            this.tabPage_HandControl.TabIndex = 2;
            this.tabPage_HandControl.Text = "Hand control";
            this.tabPage_HandControl.UseVisualStyleBackColor = true;
            // 
            // actioConfig_Comp1
            // 
            this.actioConfig_Comp1.Location = new System.Drawing.Point(3, 3);
            this.actioConfig_Comp1.Name = "actioConfig_Comp1";
            this.actioConfig_Comp1.TabIndex = 0;
            // 
            // tabPage_SpecificHandControl
            // 
            this.tabPage_SpecificHandControl.Controls.Add(this.specificActioConfig_Comp1);
            this.tabPage_SpecificHandControl.Location = new System.Drawing.Point(4, 22);
            this.tabPage_SpecificHandControl.Name = "tabPage_SpecificHandControl";
            this.tabPage_SpecificHandControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_SpecificHandControl.Size = new System.Drawing.Size(562, 404);
            this.tabPage_SpecificHandControl.TabIndex = 3;
            this.tabPage_SpecificHandControl.Text = "Specific hand control";
            this.tabPage_SpecificHandControl.UseVisualStyleBackColor = true;
            // 
            // specificActioConfig_Comp1
            // 
            this.specificActioConfig_Comp1.Location = new System.Drawing.Point(3, 3);
            this.specificActioConfig_Comp1.Name = "specificActioConfig_Comp1";
            this.specificActioConfig_Comp1.TabIndex = 0;
            // 
            // tabPage_Charger
            // 
            this.tabPage_Charger.Controls.Add(this.chargeRotationConfig_Comp1);
            this.tabPage_Charger.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Charger.Name = "tabPage_Charger";
            this.tabPage_Charger.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Charger.Size = new System.Drawing.Size(562, 404);
            this.tabPage_Charger.TabIndex = 4;
            this.tabPage_Charger.Text = "Charger";
            this.tabPage_Charger.UseVisualStyleBackColor = true;
            // 
            // chargeRotationConfig_Comp1
            // 
            this.chargeRotationConfig_Comp1.Location = new System.Drawing.Point(3, 3);
            this.chargeRotationConfig_Comp1.Name = "chargeRotationConfig_Comp1";
            this.chargeRotationConfig_Comp1.TabIndex = 0;
            // 
            // tabPage_Option
            // 
            this.tabPage_Option.Controls.Add(this.optionConnConfig_Comp1);
            this.tabPage_Option.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Option.Name = "tabPage_Option";
            this.tabPage_Option.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Option.Size = new System.Drawing.Size(562, 404);
            this.tabPage_Option.TabIndex = 5;
            this.tabPage_Option.Text = "Option connector";
            this.tabPage_Option.UseVisualStyleBackColor = true;
            // 
            // optionConnConfig_Comp1
            // 
            this.optionConnConfig_Comp1.Location = new System.Drawing.Point(3, 3);
            this.optionConnConfig_Comp1.Name = "optionConnConfig_Comp1";
            this.optionConnConfig_Comp1.TabIndex = 0;
            // 
            // tabPage_IHM
            // 
            this.tabPage_IHM.Controls.Add(this.extButton_Comp1);
            this.tabPage_IHM.Location = new System.Drawing.Point(4, 22);
            this.tabPage_IHM.Name = "tabPage_IHM";
            this.tabPage_IHM.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_IHM.Size = new System.Drawing.Size(562, 404);
            this.tabPage_IHM.TabIndex = 6;
            this.tabPage_IHM.Text = "IHM buttons";
            this.tabPage_IHM.UseVisualStyleBackColor = true;
            // 
            // extButton_Comp1
            // 
            this.extButton_Comp1.Location = new System.Drawing.Point(3, 3);
            this.extButton_Comp1.Name = "extButton_Comp1";
            this.extButton_Comp1.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 483);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.bp_Report);
            this.Controls.Add(this.bp_Write);
            this.Controls.Add(this.bp_Read);
            this.Controls.Add(this.serialPortSelector_Comp1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wheel configuration";
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Identity.ResumeLayout(false);
            this.tabPage_Speed.ResumeLayout(false);
            this.tabPage_HandControl.ResumeLayout(false);
            this.tabPage_SpecificHandControl.ResumeLayout(false);
            this.tabPage_Charger.ResumeLayout(false);
            this.tabPage_Option.ResumeLayout(false);
            this.tabPage_IHM.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private braroRia.Lib.Communication.ezSerialPort.SerialPortSelector_Comp serialPortSelector_Comp1;
        private System.Windows.Forms.Button bp_Read;
        private System.Windows.Forms.Button bp_Write;
        private System.Windows.Forms.Button bp_Report;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_Identity;
        private App_ezConfigS160.Composants.S160Identity_Comp s160Identity_Comp1;
        private System.Windows.Forms.TabPage tabPage_Speed;
        private App_ezConfigS160.Composants.SpeedOption_Comp speedOption_Comp1;
        private System.Windows.Forms.TabPage tabPage_HandControl;
        private App_ezConfigS160.Composants.ActioConfig_Comp actioConfig_Comp1;
        private System.Windows.Forms.TabPage tabPage_SpecificHandControl;
        private App_ezConfigS160.Composants.SpecificActioConfig_Comp specificActioConfig_Comp1;
        private System.Windows.Forms.TabPage tabPage_Charger;
        private App_ezConfigS160.Composants.ChargeRotationConfig_Comp chargeRotationConfig_Comp1;
        private System.Windows.Forms.TabPage tabPage_Option;
        private App_ezConfigS160.Composants.OptionConnConfig_Comp optionConnConfig_Comp1;
        private System.Windows.Forms.TabPage tabPage_IHM;
        private App_ezConfigS160.Composants.ExtButton_Comp extButton_Comp1;
    }
}
