namespace App_ezConfigS160.Composants
{
    partial class ExtButton_Comp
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
            this.cb_BpType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rb_LedStatusExt = new System.Windows.Forms.RadioButton();
            this.rb_LedBattExt = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_SocMiBatt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_SocLoBatt = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_SocRedBatt = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.nud_NivMidBattExt = new System.Windows.Forms.NumericUpDown();
            this.nud_NivLowBattExt = new System.Windows.Forms.NumericUpDown();
            this.nud_NivRedBattExt = new System.Windows.Forms.NumericUpDown();
            this.nud_NivEmptyBattExt = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_NivMidBattExt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_NivLowBattExt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_NivRedBattExt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_NivEmptyBattExt)).BeginInit();
            this.SuspendLayout();
            // 
            // cb_BpType
            // 
            this.cb_BpType.FormattingEnabled = true;
            this.cb_BpType.Items.AddRange(new object[] {
            "Impulse button",
            "Bistable button"});
            this.cb_BpType.Location = new System.Drawing.Point(44, 32);
            this.cb_BpType.Name = "cb_BpType";
            this.cb_BpType.Size = new System.Drawing.Size(157, 21);
            this.cb_BpType.TabIndex = 0;
            this.cb_BpType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_BpType_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "On/Off button Type :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(111, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Display configuration :";
            // 
            // rb_LedStatusExt
            // 
            this.rb_LedStatusExt.AutoSize = true;
            this.rb_LedStatusExt.Location = new System.Drawing.Point(44, 72);
            this.rb_LedStatusExt.Name = "rb_LedStatusExt";
            this.rb_LedStatusExt.Size = new System.Drawing.Size(131, 17);
            this.rb_LedStatusExt.TabIndex = 2;
            this.rb_LedStatusExt.Text = "Use Status information";
            this.rb_LedStatusExt.UseVisualStyleBackColor = true;
            // 
            // rb_LedBattExt
            // 
            this.rb_LedBattExt.AutoSize = true;
            this.rb_LedBattExt.Checked = true;
            this.rb_LedBattExt.Location = new System.Drawing.Point(44, 95);
            this.rb_LedBattExt.Name = "rb_LedBattExt";
            this.rb_LedBattExt.Size = new System.Drawing.Size(134, 17);
            this.rb_LedBattExt.TabIndex = 2;
            this.rb_LedBattExt.TabStop = true;
            this.rb_LedBattExt.Text = "Use Battery information";
            this.rb_LedBattExt.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Battery display / charge level :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(40, 151);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Green light when > ";
            // 
            // tb_SocMiBatt
            // 
            this.tb_SocMiBatt.Location = new System.Drawing.Point(149, 148);
            this.tb_SocMiBatt.Name = "tb_SocMiBatt";
            this.tb_SocMiBatt.Size = new System.Drawing.Size(25, 20);
            this.tb_SocMiBatt.TabIndex = 4;
            this.tb_SocMiBatt.Text = "100";
            this.tb_SocMiBatt.TextChanged += new System.EventHandler(this.tb_SocMiBatt_TextChanged);
            this.tb_SocMiBatt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Soc_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(40, 173);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Orange light when > ";
            // 
            // tb_SocLoBatt
            // 
            this.tb_SocLoBatt.Location = new System.Drawing.Point(148, 170);
            this.tb_SocLoBatt.Name = "tb_SocLoBatt";
            this.tb_SocLoBatt.Size = new System.Drawing.Size(26, 20);
            this.tb_SocLoBatt.TabIndex = 4;
            this.tb_SocLoBatt.TextChanged += new System.EventHandler(this.tb_SocLoBatt_TextChanged);
            this.tb_SocLoBatt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Soc_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(173, 151);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(15, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "%";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(173, 173);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(15, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "%";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(40, 195);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(87, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Red light when <";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nud_NivEmptyBattExt);
            this.groupBox1.Controls.Add(this.nud_NivRedBattExt);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.nud_NivLowBattExt);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.nud_NivMidBattExt);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.tb_SocRedBatt);
            this.groupBox1.Controls.Add(this.tb_SocLoBatt);
            this.groupBox1.Controls.Add(this.tb_SocMiBatt);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.rb_LedBattExt);
            this.groupBox1.Controls.Add(this.rb_LedStatusExt);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cb_BpType);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(265, 241);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Button and display";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(194, 132);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(45, 13);
            this.label17.TabIndex = 19;
            this.label17.Text = "External";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(141, 132);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(42, 13);
            this.label16.TabIndex = 18;
            this.label16.Text = "Internal";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(243, 217);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(14, 13);
            this.label14.TabIndex = 15;
            this.label14.Text = "V";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(244, 195);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(14, 13);
            this.label12.TabIndex = 14;
            this.label12.Text = "V";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(244, 173);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(14, 13);
            this.label11.TabIndex = 13;
            this.label11.Text = "V";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(244, 151);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(14, 13);
            this.label13.TabIndex = 8;
            this.label13.Text = "V";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(41, 217);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(157, 13);
            this.label10.TabIndex = 5;
            this.label10.Text = "Red flashing when    Empty or <";
            // 
            // tb_SocRedBatt
            // 
            this.tb_SocRedBatt.Enabled = false;
            this.tb_SocRedBatt.Location = new System.Drawing.Point(148, 192);
            this.tb_SocRedBatt.Name = "tb_SocRedBatt";
            this.tb_SocRedBatt.Size = new System.Drawing.Size(26, 20);
            this.tb_SocRedBatt.TabIndex = 4;
            this.tb_SocRedBatt.TextChanged += new System.EventHandler(this.tb_SocLoBatt_TextChanged);
            this.tb_SocRedBatt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Soc_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(173, 195);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(15, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "%";
            // 
            // nud_NivMidBattExt
            // 
            this.nud_NivMidBattExt.DecimalPlaces = 1;
            this.nud_NivMidBattExt.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nud_NivMidBattExt.Location = new System.Drawing.Point(200, 148);
            this.nud_NivMidBattExt.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nud_NivMidBattExt.Minimum = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.nud_NivMidBattExt.Name = "nud_NivMidBattExt";
            this.nud_NivMidBattExt.Size = new System.Drawing.Size(45, 20);
            this.nud_NivMidBattExt.TabIndex = 20;
            this.nud_NivMidBattExt.Value = new decimal(new int[] {
            14,
            0,
            0,
            0});
            this.nud_NivMidBattExt.ValueChanged += new System.EventHandler(this.nud_NivMidBattExt_TextChanged);
            // 
            // nud_NivLowBattExt
            // 
            this.nud_NivLowBattExt.DecimalPlaces = 1;
            this.nud_NivLowBattExt.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nud_NivLowBattExt.Location = new System.Drawing.Point(200, 170);
            this.nud_NivLowBattExt.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nud_NivLowBattExt.Minimum = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.nud_NivLowBattExt.Name = "nud_NivLowBattExt";
            this.nud_NivLowBattExt.Size = new System.Drawing.Size(45, 20);
            this.nud_NivLowBattExt.TabIndex = 21;
            this.nud_NivLowBattExt.Value = new decimal(new int[] {
            135,
            0,
            0,
            65536});
            this.nud_NivLowBattExt.ValueChanged += new System.EventHandler(this.nud_NivLowBattExt_TextChanged);
            // 
            // nud_NivRedBattExt
            // 
            this.nud_NivRedBattExt.DecimalPlaces = 1;
            this.nud_NivRedBattExt.Enabled = false;
            this.nud_NivRedBattExt.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nud_NivRedBattExt.Location = new System.Drawing.Point(200, 192);
            this.nud_NivRedBattExt.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nud_NivRedBattExt.Minimum = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.nud_NivRedBattExt.Name = "nud_NivRedBattExt";
            this.nud_NivRedBattExt.Size = new System.Drawing.Size(45, 20);
            this.nud_NivRedBattExt.TabIndex = 22;
            this.nud_NivRedBattExt.Value = new decimal(new int[] {
            135,
            0,
            0,
            65536});
            // 
            // nud_NivEmptyBattExt
            // 
            this.nud_NivEmptyBattExt.DecimalPlaces = 1;
            this.nud_NivEmptyBattExt.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nud_NivEmptyBattExt.Location = new System.Drawing.Point(200, 214);
            this.nud_NivEmptyBattExt.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nud_NivEmptyBattExt.Minimum = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.nud_NivEmptyBattExt.Name = "nud_NivEmptyBattExt";
            this.nud_NivEmptyBattExt.Size = new System.Drawing.Size(45, 20);
            this.nud_NivEmptyBattExt.TabIndex = 23;
            this.nud_NivEmptyBattExt.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nud_NivEmptyBattExt.ValueChanged += new System.EventHandler(this.nud_NivEmptyBattExt_TextChanged);
            // 
            // ExtButton_Comp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "ExtButton_Comp";
            this.Size = new System.Drawing.Size(429, 249);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_NivMidBattExt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_NivLowBattExt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_NivRedBattExt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_NivEmptyBattExt)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cb_BpType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rb_LedStatusExt;
        private System.Windows.Forms.RadioButton rb_LedBattExt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_SocMiBatt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_SocLoBatt;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tb_SocRedBatt;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown nud_NivMidBattExt;
        private System.Windows.Forms.NumericUpDown nud_NivLowBattExt;
        private System.Windows.Forms.NumericUpDown nud_NivRedBattExt;
        private System.Windows.Forms.NumericUpDown nud_NivEmptyBattExt;

    }
}
