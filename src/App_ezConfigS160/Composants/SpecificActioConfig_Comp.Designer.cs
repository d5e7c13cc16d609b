namespace App_ezConfigS160.Composants
{
    partial class SpecificActioConfig_Comp
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
	    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecificActioConfig_Comp));
            this.tb_typePeriBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_ControlReverse = new System.Windows.Forms.CheckBox();
            this.cb_LoadActio = new System.Windows.Forms.ComboBox();
            this.panel_SpecificActio = new System.Windows.Forms.Panel();
            this.groupBox_OutOfRangeXMax = new System.Windows.Forms.GroupBox();
            this.radioButton_OORMaxX100 = new System.Windows.Forms.RadioButton();
            this.radioButton_OORMaxXStop = new System.Windows.Forms.RadioButton();
            this.groupBox_OutOfRangeXMin = new System.Windows.Forms.GroupBox();
            this.radioButton_OORMinX100 = new System.Windows.Forms.RadioButton();
            this.radioButton_OORMinXStop = new System.Windows.Forms.RadioButton();
            this.label_ScaleYZeroM = new System.Windows.Forms.Label();
            this.label_ScaleYZeroP = new System.Windows.Forms.Label();
            this.label_ScaleYMin = new System.Windows.Forms.Label();
            this.label_ScaleYMax = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label_OORMinX = new System.Windows.Forms.Label();
            this.label_ZeroXM = new System.Windows.Forms.Label();
            this.label_ZeroXP = new System.Windows.Forms.Label();
            this.label_OORMaxX = new System.Windows.Forms.Label();
            this.trackBar_ZeroXM = new System.Windows.Forms.TrackBar();
            this.trackBar_OORMinX = new System.Windows.Forms.TrackBar();
            this.trackBar_OORMaxX = new System.Windows.Forms.TrackBar();
            this.trackBar_ZeroXP = new System.Windows.Forms.TrackBar();
            this.radioButton_ControlBiDir = new System.Windows.Forms.RadioButton();
            this.radioButton_ControlUniDir = new System.Windows.Forms.RadioButton();
            this.pictureBox_OORMin = new System.Windows.Forms.PictureBox();
            this.pictureBox_OORMax = new System.Windows.Forms.PictureBox();
            this.pictureBox_Front = new System.Windows.Forms.PictureBox();
            this.pictureBox_Reverse = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.panel_SpecificActio.SuspendLayout();
            this.groupBox_OutOfRangeXMax.SuspendLayout();
            this.groupBox_OutOfRangeXMin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_ZeroXM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_OORMinX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_OORMaxX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_ZeroXP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_OORMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_OORMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Front)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Reverse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.SuspendLayout();
            // 
            // tb_typePeriBox
            // 
            this.tb_typePeriBox.Location = new System.Drawing.Point(421, 13);
            this.tb_typePeriBox.Name = "tb_typePeriBox";
            this.tb_typePeriBox.Size = new System.Drawing.Size(100, 20);
            this.tb_typePeriBox.TabIndex = 37;
            this.tb_typePeriBox.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(358, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "Box Type = ";
            this.label1.Visible = false;
            // 
            // cb_ControlReverse
            // 
            this.cb_ControlReverse.AutoSize = true;
            this.cb_ControlReverse.Location = new System.Drawing.Point(269, 16);
            this.cb_ControlReverse.Name = "cb_ControlReverse";
            this.cb_ControlReverse.Size = new System.Drawing.Size(66, 17);
            this.cb_ControlReverse.TabIndex = 35;
            this.cb_ControlReverse.Text = "Reverse";
            this.cb_ControlReverse.UseVisualStyleBackColor = true;
            // 
            // cb_LoadActio
            // 
            this.cb_LoadActio.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb_LoadActio.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cb_LoadActio.FormattingEnabled = true;
            this.cb_LoadActio.Location = new System.Drawing.Point(15, 14);
            this.cb_LoadActio.Name = "cb_LoadActio";
            this.cb_LoadActio.Size = new System.Drawing.Size(241, 21);
            this.cb_LoadActio.TabIndex = 34;
            // 
            // panel_SpecificActio
            // 
            this.panel_SpecificActio.Controls.Add(this.groupBox_OutOfRangeXMax);
            this.panel_SpecificActio.Controls.Add(this.groupBox_OutOfRangeXMin);
            this.panel_SpecificActio.Controls.Add(this.label_ScaleYZeroM);
            this.panel_SpecificActio.Controls.Add(this.label_ScaleYZeroP);
            this.panel_SpecificActio.Controls.Add(this.label_ScaleYMin);
            this.panel_SpecificActio.Controls.Add(this.label_ScaleYMax);
            this.panel_SpecificActio.Controls.Add(this.label10);
            this.panel_SpecificActio.Controls.Add(this.label9);
            this.panel_SpecificActio.Controls.Add(this.pictureBox_OORMin);
            this.panel_SpecificActio.Controls.Add(this.pictureBox_OORMax);
            this.panel_SpecificActio.Controls.Add(this.pictureBox_Front);
            this.panel_SpecificActio.Controls.Add(this.pictureBox_Reverse);
            this.panel_SpecificActio.Controls.Add(this.label_OORMinX);
            this.panel_SpecificActio.Controls.Add(this.label_ZeroXM);
            this.panel_SpecificActio.Controls.Add(this.label_ZeroXP);
            this.panel_SpecificActio.Controls.Add(this.label_OORMaxX);
            this.panel_SpecificActio.Controls.Add(this.trackBar_ZeroXM);
            this.panel_SpecificActio.Controls.Add(this.trackBar_OORMinX);
            this.panel_SpecificActio.Controls.Add(this.trackBar_OORMaxX);
            this.panel_SpecificActio.Controls.Add(this.trackBar_ZeroXP);
            this.panel_SpecificActio.Controls.Add(this.radioButton_ControlBiDir);
            this.panel_SpecificActio.Controls.Add(this.radioButton_ControlUniDir);
            this.panel_SpecificActio.Controls.Add(this.pictureBox6);
            this.panel_SpecificActio.Location = new System.Drawing.Point(7, 35);
            this.panel_SpecificActio.Name = "panel_SpecificActio";
            this.panel_SpecificActio.Size = new System.Drawing.Size(517, 311);
            this.panel_SpecificActio.TabIndex = 33;
            // 
            // groupBox_OutOfRangeXMax
            // 
            this.groupBox_OutOfRangeXMax.Controls.Add(this.radioButton_OORMaxX100);
            this.groupBox_OutOfRangeXMax.Controls.Add(this.radioButton_OORMaxXStop);
            this.groupBox_OutOfRangeXMax.Location = new System.Drawing.Point(423, 44);
            this.groupBox_OutOfRangeXMax.Name = "groupBox_OutOfRangeXMax";
            this.groupBox_OutOfRangeXMax.Size = new System.Drawing.Size(91, 63);
            this.groupBox_OutOfRangeXMax.TabIndex = 27;
            this.groupBox_OutOfRangeXMax.TabStop = false;
            this.groupBox_OutOfRangeXMax.Text = "Out-of-range";
            // 
            // radioButton_OORMaxX100
            // 
            this.radioButton_OORMaxX100.AutoSize = true;
            this.radioButton_OORMaxX100.Location = new System.Drawing.Point(18, 40);
            this.radioButton_OORMaxX100.Name = "radioButton_OORMaxX100";
            this.radioButton_OORMaxX100.Size = new System.Drawing.Size(51, 17);
            this.radioButton_OORMaxX100.TabIndex = 1;
            this.radioButton_OORMaxX100.Text = "100%";
            this.radioButton_OORMaxX100.UseVisualStyleBackColor = true;
            // 
            // radioButton_OORMaxXStop
            // 
            this.radioButton_OORMaxXStop.AutoSize = true;
            this.radioButton_OORMaxXStop.Checked = true;
            this.radioButton_OORMaxXStop.Location = new System.Drawing.Point(18, 20);
            this.radioButton_OORMaxXStop.Name = "radioButton_OORMaxXStop";
            this.radioButton_OORMaxXStop.Size = new System.Drawing.Size(47, 17);
            this.radioButton_OORMaxXStop.TabIndex = 0;
            this.radioButton_OORMaxXStop.TabStop = true;
            this.radioButton_OORMaxXStop.Text = "Stop";
            this.radioButton_OORMaxXStop.UseVisualStyleBackColor = true;
            // 
            // groupBox_OutOfRangeXMin
            // 
            this.groupBox_OutOfRangeXMin.Controls.Add(this.radioButton_OORMinX100);
            this.groupBox_OutOfRangeXMin.Controls.Add(this.radioButton_OORMinXStop);
            this.groupBox_OutOfRangeXMin.Location = new System.Drawing.Point(8, 141);
            this.groupBox_OutOfRangeXMin.Name = "groupBox_OutOfRangeXMin";
            this.groupBox_OutOfRangeXMin.Size = new System.Drawing.Size(91, 67);
            this.groupBox_OutOfRangeXMin.TabIndex = 26;
            this.groupBox_OutOfRangeXMin.TabStop = false;
            this.groupBox_OutOfRangeXMin.Text = "Out-of-range";
            // 
            // radioButton_OORMinX100
            // 
            this.radioButton_OORMinX100.AutoSize = true;
            this.radioButton_OORMinX100.Location = new System.Drawing.Point(18, 40);
            this.radioButton_OORMinX100.Name = "radioButton_OORMinX100";
            this.radioButton_OORMinX100.Size = new System.Drawing.Size(51, 17);
            this.radioButton_OORMinX100.TabIndex = 1;
            this.radioButton_OORMinX100.Text = "100%";
            this.radioButton_OORMinX100.UseVisualStyleBackColor = true;
            // 
            // radioButton_OORMinXStop
            // 
            this.radioButton_OORMinXStop.AutoSize = true;
            this.radioButton_OORMinXStop.Checked = true;
            this.radioButton_OORMinXStop.Location = new System.Drawing.Point(18, 20);
            this.radioButton_OORMinXStop.Name = "radioButton_OORMinXStop";
            this.radioButton_OORMinXStop.Size = new System.Drawing.Size(47, 17);
            this.radioButton_OORMinXStop.TabIndex = 0;
            this.radioButton_OORMinXStop.TabStop = true;
            this.radioButton_OORMinXStop.Text = "Stop";
            this.radioButton_OORMinXStop.UseVisualStyleBackColor = true;
            // 
            // label_ScaleYZeroM
            // 
            this.label_ScaleYZeroM.AutoSize = true;
            this.label_ScaleYZeroM.Location = new System.Drawing.Point(262, 141);
            this.label_ScaleYZeroM.Name = "label_ScaleYZeroM";
            this.label_ScaleYZeroM.Size = new System.Drawing.Size(29, 13);
            this.label_ScaleYZeroM.TabIndex = 25;
            this.label_ScaleYZeroM.Text = "Stop";
            // 
            // label_ScaleYZeroP
            // 
            this.label_ScaleYZeroP.AutoSize = true;
            this.label_ScaleYZeroP.Location = new System.Drawing.Point(231, 122);
            this.label_ScaleYZeroP.Name = "label_ScaleYZeroP";
            this.label_ScaleYZeroP.Size = new System.Drawing.Size(29, 13);
            this.label_ScaleYZeroP.TabIndex = 24;
            this.label_ScaleYZeroP.Text = "Stop";
            // 
            // label_ScaleYMin
            // 
            this.label_ScaleYMin.AutoSize = true;
            this.label_ScaleYMin.Location = new System.Drawing.Point(262, 213);
            this.label_ScaleYMin.Name = "label_ScaleYMin";
            this.label_ScaleYMin.Size = new System.Drawing.Size(91, 13);
            this.label_ScaleYMin.TabIndex = 23;
            this.label_ScaleYMin.Text = "_ 100% (Reverse)";
            // 
            // label_ScaleYMax
            // 
            this.label_ScaleYMax.Location = new System.Drawing.Point(128, 39);
            this.label_ScaleYMax.Name = "label_ScaleYMax";
            this.label_ScaleYMax.Size = new System.Drawing.Size(132, 13);
            this.label_ScaleYMax.TabIndex = 22;
            this.label_ScaleYMax.Text = "(Front) 100% _";
            this.label_ScaleYMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(137, 123);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(28, 13);
            this.label10.TabIndex = 21;
            this.label10.Text = "0V  |";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(358, 141);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(28, 13);
            this.label9.TabIndex = 20;
            this.label9.Text = "|  5V";
            // 
            // label_OORMinX
            // 
            this.label_OORMinX.AutoSize = true;
            this.label_OORMinX.Location = new System.Drawing.Point(85, 299);
            this.label_OORMinX.Name = "label_OORMinX";
            this.label_OORMinX.Size = new System.Drawing.Size(32, 13);
            this.label_OORMinX.TabIndex = 14;
            this.label_OORMinX.Text = "0.0 V";
            // 
            // label_ZeroXM
            // 
            this.label_ZeroXM.AutoSize = true;
            this.label_ZeroXM.Location = new System.Drawing.Point(192, 299);
            this.label_ZeroXM.Name = "label_ZeroXM";
            this.label_ZeroXM.Size = new System.Drawing.Size(32, 13);
            this.label_ZeroXM.TabIndex = 13;
            this.label_ZeroXM.Text = "2.5 V";
            // 
            // label_ZeroXP
            // 
            this.label_ZeroXP.AutoSize = true;
            this.label_ZeroXP.Location = new System.Drawing.Point(299, 299);
            this.label_ZeroXP.Name = "label_ZeroXP";
            this.label_ZeroXP.Size = new System.Drawing.Size(32, 13);
            this.label_ZeroXP.TabIndex = 12;
            this.label_ZeroXP.Text = "2.5 V";
            // 
            // label_OORMaxX
            // 
            this.label_OORMaxX.AutoSize = true;
            this.label_OORMaxX.Location = new System.Drawing.Point(406, 299);
            this.label_OORMaxX.Name = "label_OORMaxX";
            this.label_OORMaxX.Size = new System.Drawing.Size(32, 13);
            this.label_OORMaxX.TabIndex = 11;
            this.label_OORMaxX.Text = "5.0 V";
            // 
            // trackBar_ZeroXM
            // 
            this.trackBar_ZeroXM.BackColor = System.Drawing.SystemColors.Window;
            this.trackBar_ZeroXM.Location = new System.Drawing.Point(156, 267);
            this.trackBar_ZeroXM.Maximum = 100;
            this.trackBar_ZeroXM.Minimum = 70;
            this.trackBar_ZeroXM.Name = "trackBar_ZeroXM";
            this.trackBar_ZeroXM.Size = new System.Drawing.Size(104, 45);
            this.trackBar_ZeroXM.SmallChange = 2;
            this.trackBar_ZeroXM.TabIndex = 9;
            this.trackBar_ZeroXM.Value = 100;
            // 
            // trackBar_OORMinX
            // 
            this.trackBar_OORMinX.BackColor = System.Drawing.SystemColors.Window;
            this.trackBar_OORMinX.Location = new System.Drawing.Point(49, 267);
            this.trackBar_OORMinX.Maximum = 30;
            this.trackBar_OORMinX.Name = "trackBar_OORMinX";
            this.trackBar_OORMinX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.trackBar_OORMinX.Size = new System.Drawing.Size(104, 45);
            this.trackBar_OORMinX.SmallChange = 2;
            this.trackBar_OORMinX.TabIndex = 8;
            // 
            // trackBar_OORMaxX
            // 
            this.trackBar_OORMaxX.BackColor = System.Drawing.SystemColors.Window;
            this.trackBar_OORMaxX.Location = new System.Drawing.Point(369, 267);
            this.trackBar_OORMaxX.Maximum = 200;
            this.trackBar_OORMaxX.Minimum = 170;
            this.trackBar_OORMaxX.Name = "trackBar_OORMaxX";
            this.trackBar_OORMaxX.Size = new System.Drawing.Size(104, 45);
            this.trackBar_OORMaxX.SmallChange = 2;
            this.trackBar_OORMaxX.TabIndex = 7;
            this.trackBar_OORMaxX.Value = 180;
            // 
            // trackBar_ZeroXP
            // 
            this.trackBar_ZeroXP.BackColor = System.Drawing.SystemColors.Window;
            this.trackBar_ZeroXP.Location = new System.Drawing.Point(262, 267);
            this.trackBar_ZeroXP.Maximum = 130;
            this.trackBar_ZeroXP.Minimum = 100;
            this.trackBar_ZeroXP.Name = "trackBar_ZeroXP";
            this.trackBar_ZeroXP.Size = new System.Drawing.Size(104, 45);
            this.trackBar_ZeroXP.SmallChange = 2;
            this.trackBar_ZeroXP.TabIndex = 6;
            this.trackBar_ZeroXP.Value = 100;
            // 
            // radioButton_ControlBiDir
            // 
            this.radioButton_ControlBiDir.AutoSize = true;
            this.radioButton_ControlBiDir.Checked = true;
            this.radioButton_ControlBiDir.Location = new System.Drawing.Point(26, 35);
            this.radioButton_ControlBiDir.Name = "radioButton_ControlBiDir";
            this.radioButton_ControlBiDir.Size = new System.Drawing.Size(85, 17);
            this.radioButton_ControlBiDir.TabIndex = 1;
            this.radioButton_ControlBiDir.TabStop = true;
            this.radioButton_ControlBiDir.Text = "Bi-directional";
            this.radioButton_ControlBiDir.UseVisualStyleBackColor = true;
            // 
            // radioButton_ControlUniDir
            // 
            this.radioButton_ControlUniDir.AutoSize = true;
            this.radioButton_ControlUniDir.Location = new System.Drawing.Point(26, 14);
            this.radioButton_ControlUniDir.Name = "radioButton_ControlUniDir";
            this.radioButton_ControlUniDir.Size = new System.Drawing.Size(92, 17);
            this.radioButton_ControlUniDir.TabIndex = 0;
            this.radioButton_ControlUniDir.Text = "Uni-directional";
            this.radioButton_ControlUniDir.UseVisualStyleBackColor = true;
            // 
            // pictureBox_OORMin
            // 
            this.pictureBox_OORMin.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_OORMin.Image")));
            this.pictureBox_OORMin.InitialImage = null;
            this.pictureBox_OORMin.Location = new System.Drawing.Point(71, 132);
            this.pictureBox_OORMin.Name = "pictureBox_OORMin";
            this.pictureBox_OORMin.Size = new System.Drawing.Size(90, 96);
            this.pictureBox_OORMin.TabIndex = 19;
            this.pictureBox_OORMin.TabStop = false;
            // 
            // pictureBox_OORMax
            // 
            this.pictureBox_OORMax.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_OORMax.Image")));
            this.pictureBox_OORMax.InitialImage = null;
            this.pictureBox_OORMax.Location = new System.Drawing.Point(361, 49);
            this.pictureBox_OORMax.Name = "pictureBox_OORMax";
            this.pictureBox_OORMax.Size = new System.Drawing.Size(90, 96);
            this.pictureBox_OORMax.TabIndex = 18;
            this.pictureBox_OORMax.TabStop = false;
            // 
            // pictureBox_Front
            // 
            this.pictureBox_Front.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Front.Image")));
	    this.pictureBox_Front.InitialImage = null;
	    this.pictureBox_Front.Location = new System.Drawing.Point(262, 48);
            this.pictureBox_Front.Name = "pictureBox_Front";
            this.pictureBox_Front.Size = new System.Drawing.Size(88, 96);
            this.pictureBox_Front.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_Front.TabIndex = 17;
            this.pictureBox_Front.TabStop = false;
            // 
            // pictureBox_Reverse
            // 
            this.pictureBox_Reverse.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Reverse.Image")));
            this.pictureBox_Reverse.InitialImage = null;
            this.pictureBox_Reverse.Location = new System.Drawing.Point(165, 134);
            this.pictureBox_Reverse.Name = "pictureBox_Reverse";
            this.pictureBox_Reverse.Size = new System.Drawing.Size(95, 96);
            this.pictureBox_Reverse.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_Reverse.TabIndex = 16;
            this.pictureBox_Reverse.TabStop = false;
            // 
            // pictureBox6
            // 
	    this.pictureBox6.Image = (System.Drawing.Image)(resources.GetObject("pictureBox6.Image"));
            this.pictureBox6.InitialImage = null;
            this.pictureBox6.Location = new System.Drawing.Point(31, 13);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(465, 253);
            this.pictureBox6.TabIndex = 15;
            this.pictureBox6.TabStop = false;
            // 
            // SpecificActioConfig_Comp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tb_typePeriBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cb_ControlReverse);
            this.Controls.Add(this.cb_LoadActio);
            this.Controls.Add(this.panel_SpecificActio);
            this.Name = "SpecificActioConfig_Comp";
            this.Size = new System.Drawing.Size(546, 368);
            this.panel_SpecificActio.ResumeLayout(false);
            this.panel_SpecificActio.PerformLayout();
            this.groupBox_OutOfRangeXMax.ResumeLayout(false);
            this.groupBox_OutOfRangeXMax.PerformLayout();
            this.groupBox_OutOfRangeXMin.ResumeLayout(false);
            this.groupBox_OutOfRangeXMin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_ZeroXM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_OORMinX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_OORMaxX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_ZeroXP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_OORMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_OORMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Front)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Reverse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox tb_typePeriBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cb_ControlReverse;
        private System.Windows.Forms.ComboBox cb_LoadActio;
        private System.Windows.Forms.Panel panel_SpecificActio;
        private System.Windows.Forms.GroupBox groupBox_OutOfRangeXMax;
        private System.Windows.Forms.RadioButton radioButton_OORMaxX100;
        private System.Windows.Forms.RadioButton radioButton_OORMaxXStop;
        private System.Windows.Forms.GroupBox groupBox_OutOfRangeXMin;
        private System.Windows.Forms.RadioButton radioButton_OORMinX100;
        private System.Windows.Forms.RadioButton radioButton_OORMinXStop;
        private System.Windows.Forms.Label label_ScaleYZeroM;
        private System.Windows.Forms.Label label_ScaleYZeroP;
        private System.Windows.Forms.Label label_ScaleYMin;
        private System.Windows.Forms.Label label_ScaleYMax;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox pictureBox_OORMin;
        private System.Windows.Forms.PictureBox pictureBox_OORMax;
        private System.Windows.Forms.PictureBox pictureBox_Front;
        private System.Windows.Forms.PictureBox pictureBox_Reverse;
        private System.Windows.Forms.Label label_OORMinX;
        private System.Windows.Forms.Label label_ZeroXM;
        private System.Windows.Forms.Label label_ZeroXP;
        private System.Windows.Forms.Label label_OORMaxX;
        private System.Windows.Forms.TrackBar trackBar_ZeroXM;
        private System.Windows.Forms.TrackBar trackBar_OORMinX;
        private System.Windows.Forms.TrackBar trackBar_OORMaxX;
        private System.Windows.Forms.TrackBar trackBar_ZeroXP;
        private System.Windows.Forms.RadioButton radioButton_ControlBiDir;
        private System.Windows.Forms.RadioButton radioButton_ControlUniDir;
        private System.Windows.Forms.PictureBox pictureBox6;

    }
}
