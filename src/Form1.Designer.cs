namespace SWL31_UT
{
    partial class Form1
    {
        /// <summary>
        /// Designer variable holding the form's components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls of the form. The texts are replaced by SetResource.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.checkBoxAutoSelect = new System.Windows.Forms.CheckBox();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.radioButton11 = new System.Windows.Forms.RadioButton();
            this.radioButton12 = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labelSystemType1 = new System.Windows.Forms.Label();
            this.labelRetryCount1 = new System.Windows.Forms.Label();
            this.labelConnectCount1 = new System.Windows.Forms.Label();
            this.labelChildTemparatureOffset1 = new System.Windows.Forms.Label();
            this.labelChildHumidityOffset1 = new System.Windows.Forms.Label();
            this.labelRouterTemparatureOffset1 = new System.Windows.Forms.Label();
            this.labelRouterHumidityOffset1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.comboBox9 = new System.Windows.Forms.ComboBox();
            this.comboBox11 = new System.Windows.Forms.ComboBox();
            this.comboBox12 = new System.Windows.Forms.ComboBox();
            this.comboBoxSystemType1 = new System.Windows.Forms.ComboBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRetryCount1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownConnectCount1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownTemparatureOffset1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownHumidityOffset1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRouterTemparatureOffset1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRouterHumidityOffset1 = new System.Windows.Forms.NumericUpDown();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            // Controls of the sheets this version no longer has; they are never shown.
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.dataGridView4 = new System.Windows.Forms.DataGridView();
            this.dataGridView5 = new System.Windows.Forms.DataGridView();
            this.label13 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRetryCount1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConnectCount1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTemparatureOffset1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHumidityOffset1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRouterTemparatureOffset1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRouterHumidityOffset1)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(10, 10);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 30);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(125, 10);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(110, 30);
            this.button2.TabIndex = 1;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(240, 10);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(110, 30);
            this.button3.TabIndex = 2;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(355, 10);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(110, 30);
            this.button4.TabIndex = 3;
            this.button4.Text = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(470, 10);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(110, 30);
            this.button5.TabIndex = 4;
            this.button5.Text = "button5";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // checkBoxAutoSelect
            // 
            this.checkBoxAutoSelect.Location = new System.Drawing.Point(600, 16);
            this.checkBoxAutoSelect.Name = "checkBoxAutoSelect";
            this.checkBoxAutoSelect.Size = new System.Drawing.Size(200, 20);
            this.checkBoxAutoSelect.TabIndex = 5;
            this.checkBoxAutoSelect.Text = "checkBoxAutoSelect";
            this.checkBoxAutoSelect.CheckedChanged += new System.EventHandler(this.checkBoxAutoSelect_CheckedChanged);
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.Location = new System.Drawing.Point(960, 16);
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new System.Drawing.Size(60, 19);
            this.numericUpDown2.TabIndex = 6;
            this.numericUpDown2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown2.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.numericUpDown2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown2.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
            this.numericUpDown2.Leave += new System.EventHandler(this.numericUpDown2_Leave);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(1030, 10);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(110, 30);
            this.button7.TabIndex = 7;
            this.button7.Text = "button7";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(10, 50);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(150, 19);
            this.textBox1.TabIndex = 8;
            this.textBox1.Visible = false;
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown_1);
            this.textBox1.Leave += new System.EventHandler(this.textBox1_Leave);
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(10, 50);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(1180, 740);
            this.tabControl1.TabIndex = 9;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Click += new System.EventHandler(this.tabControl1_Click);
            this.tabControl1.DoubleClick += new System.EventHandler(this.tabControl1_DoubleClick);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.radioButton1);
            this.tabPage1.Controls.Add(this.radioButton2);
            this.tabPage1.Controls.Add(this.radioButton3);
            this.tabPage1.Controls.Add(this.radioButton4);
            this.tabPage1.Controls.Add(this.radioButton5);
            this.tabPage1.Controls.Add(this.radioButton6);
            this.tabPage1.Controls.Add(this.radioButton7);
            this.tabPage1.Controls.Add(this.radioButton8);
            this.tabPage1.Controls.Add(this.radioButton9);
            this.tabPage1.Controls.Add(this.radioButton10);
            this.tabPage1.Controls.Add(this.radioButton11);
            this.tabPage1.Controls.Add(this.radioButton12);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.comboBox1);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.numericUpDown1);
            this.tabPage1.Controls.Add(this.comboBox12);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.comboBox3);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.comboBox4);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.comboBox5);
            this.tabPage1.Controls.Add(this.comboBox2);
            this.tabPage1.Controls.Add(this.comboBox6);
            this.tabPage1.Controls.Add(this.comboBox8);
            this.tabPage1.Controls.Add(this.comboBox11);
            this.tabPage1.Controls.Add(this.comboBox9);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.labelSystemType1);
            this.tabPage1.Controls.Add(this.comboBoxSystemType1);
            this.tabPage1.Controls.Add(this.labelRetryCount1);
            this.tabPage1.Controls.Add(this.numericUpDownRetryCount1);
            this.tabPage1.Controls.Add(this.labelConnectCount1);
            this.tabPage1.Controls.Add(this.numericUpDownConnectCount1);
            this.tabPage1.Controls.Add(this.labelChildTemparatureOffset1);
            this.tabPage1.Controls.Add(this.numericUpDownTemparatureOffset1);
            this.tabPage1.Controls.Add(this.labelChildHumidityOffset1);
            this.tabPage1.Controls.Add(this.numericUpDownHumidityOffset1);
            this.tabPage1.Controls.Add(this.labelRouterTemparatureOffset1);
            this.tabPage1.Controls.Add(this.numericUpDownRouterTemparatureOffset1);
            this.tabPage1.Controls.Add(this.labelRouterHumidityOffset1);
            this.tabPage1.Controls.Add(this.numericUpDownRouterHumidityOffset1);
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(1172, 714);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Sheet1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(0, 0);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(14, 14);
            this.radioButton1.TabIndex = 101;
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(0, 0);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(14, 14);
            this.radioButton2.TabIndex = 102;
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.Location = new System.Drawing.Point(0, 0);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(14, 14);
            this.radioButton3.TabIndex = 103;
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.Location = new System.Drawing.Point(0, 0);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(14, 14);
            this.radioButton4.TabIndex = 104;
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // radioButton5
            // 
            this.radioButton5.Location = new System.Drawing.Point(0, 0);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(14, 14);
            this.radioButton5.TabIndex = 105;
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
            // 
            // radioButton6
            // 
            this.radioButton6.Location = new System.Drawing.Point(0, 0);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(14, 14);
            this.radioButton6.TabIndex = 106;
            this.radioButton6.UseVisualStyleBackColor = true;
            this.radioButton6.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
            this.radioButton6.Click += new System.EventHandler(this.radioButton6_Click);
            // 
            // radioButton7
            // 
            this.radioButton7.Location = new System.Drawing.Point(0, 0);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(14, 14);
            this.radioButton7.TabIndex = 107;
            this.radioButton7.UseVisualStyleBackColor = true;
            this.radioButton7.CheckedChanged += new System.EventHandler(this.radioButton7_CheckedChanged);
            // 
            // radioButton8
            // 
            this.radioButton8.Location = new System.Drawing.Point(0, 0);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(14, 14);
            this.radioButton8.TabIndex = 108;
            this.radioButton8.UseVisualStyleBackColor = true;
            this.radioButton8.CheckedChanged += new System.EventHandler(this.radioButton8_CheckedChanged);
            // 
            // radioButton9
            // 
            this.radioButton9.Location = new System.Drawing.Point(0, 0);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Size = new System.Drawing.Size(14, 14);
            this.radioButton9.TabIndex = 109;
            this.radioButton9.UseVisualStyleBackColor = true;
            this.radioButton9.CheckedChanged += new System.EventHandler(this.radioButton9_CheckedChanged);
            // 
            // radioButton10
            // 
            this.radioButton10.Location = new System.Drawing.Point(0, 0);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.Size = new System.Drawing.Size(14, 14);
            this.radioButton10.TabIndex = 110;
            this.radioButton10.UseVisualStyleBackColor = true;
            this.radioButton10.CheckedChanged += new System.EventHandler(this.radioButton10_CheckedChanged);
            // 
            // radioButton11
            // 
            this.radioButton11.Location = new System.Drawing.Point(0, 0);
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.Size = new System.Drawing.Size(14, 14);
            this.radioButton11.TabIndex = 111;
            this.radioButton11.UseVisualStyleBackColor = true;
            this.radioButton11.CheckedChanged += new System.EventHandler(this.radioButton11_CheckedChanged);
            // 
            // radioButton12
            // 
            this.radioButton12.Location = new System.Drawing.Point(0, 0);
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.Size = new System.Drawing.Size(14, 14);
            this.radioButton12.TabIndex = 112;
            this.radioButton12.UseVisualStyleBackColor = true;
            this.radioButton12.CheckedChanged += new System.EventHandler(this.radioButton12_CheckedChanged);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 14);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 12);
            this.label12.Text = "label12";
            this.label12.AutoSize = true;
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(110, 10);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(60, 20);
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            this.comboBox1.TextChanged += new System.EventHandler(this.comboBox1_TextChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(190, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 12);
            this.label8.Text = "label8";
            this.label8.AutoSize = true;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(290, 11);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(50, 19);
            this.numericUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown1.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.numericUpDown1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            this.numericUpDown1.Leave += new System.EventHandler(this.numericUpDown1_Leave);
            // 
            // comboBox12
            // 
            this.comboBox12.Location = new System.Drawing.Point(350, 10);
            this.comboBox12.Name = "comboBox12";
            this.comboBox12.Size = new System.Drawing.Size(50, 20);
            this.comboBox12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox12.FormattingEnabled = true;
            this.comboBox12.SelectedIndexChanged += new System.EventHandler(this.comboBox12_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(420, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 12);
            this.label4.Text = "label4";
            this.label4.AutoSize = true;
            // 
            // comboBox3
            // 
            this.comboBox3.Location = new System.Drawing.Point(520, 10);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(130, 20);
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(420, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 12);
            this.label6.Text = "label6";
            this.label6.AutoSize = true;
            // 
            // comboBox4
            // 
            this.comboBox4.Location = new System.Drawing.Point(520, 36);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(130, 20);
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(420, 66);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 12);
            this.label7.Text = "label7";
            this.label7.AutoSize = true;
            // 
            // comboBox5
            // 
            this.comboBox5.Location = new System.Drawing.Point(520, 62);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(130, 20);
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            // 
            // comboBox2
            // 
            this.comboBox2.Location = new System.Drawing.Point(670, 10);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(80, 20);
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] { "通常" });
            // 
            // comboBox6
            // 
            this.comboBox6.Location = new System.Drawing.Point(670, 36);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new System.Drawing.Size(80, 20);
            this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.Items.AddRange(new object[] { "全チャンネル" });
            // 
            // comboBox8
            // 
            this.comboBox8.Location = new System.Drawing.Point(760, 10);
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.Size = new System.Drawing.Size(80, 20);
            this.comboBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox8.FormattingEnabled = true;
            this.comboBox8.SelectedValueChanged += new System.EventHandler(this.comboBox8_SelectedValueChanged);
            // 
            // comboBox11
            // 
            this.comboBox11.Location = new System.Drawing.Point(760, 36);
            this.comboBox11.Name = "comboBox11";
            this.comboBox11.Size = new System.Drawing.Size(80, 20);
            this.comboBox11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox11.FormattingEnabled = true;
            this.comboBox11.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "User" });
            this.comboBox11.SelectedValueChanged += new System.EventHandler(this.comboBox11_SelectedValueChanged);
            // 
            // comboBox9
            // 
            this.comboBox9.Location = new System.Drawing.Point(860, 10);
            this.comboBox9.Name = "comboBox9";
            this.comboBox9.Size = new System.Drawing.Size(150, 20);
            this.comboBox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox9.FormattingEnabled = true;
            this.comboBox9.Click += new System.EventHandler(this.comboBox9_Click);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(860, 40);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 12);
            this.label9.Text = "label9";
            this.label9.AutoSize = true;
            // 
            // labelSystemType1
            // 
            this.labelSystemType1.Location = new System.Drawing.Point(10, 40);
            this.labelSystemType1.Name = "labelSystemType1";
            this.labelSystemType1.Size = new System.Drawing.Size(90, 12);
            this.labelSystemType1.Text = "labelSystemType1";
            this.labelSystemType1.AutoSize = true;
            // 
            // comboBoxSystemType1
            // 
            this.comboBoxSystemType1.Location = new System.Drawing.Point(110, 36);
            this.comboBoxSystemType1.Name = "comboBoxSystemType1";
            this.comboBoxSystemType1.Size = new System.Drawing.Size(290, 20);
            this.comboBoxSystemType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSystemType1.FormattingEnabled = true;
            this.comboBoxSystemType1.SelectedIndexChanged += new System.EventHandler(this.comboBoxSystemType1_SelectedIndexChanged);
            // 
            // labelRetryCount1
            // 
            this.labelRetryCount1.Location = new System.Drawing.Point(10, 66);
            this.labelRetryCount1.Name = "labelRetryCount1";
            this.labelRetryCount1.Size = new System.Drawing.Size(90, 12);
            this.labelRetryCount1.Text = "labelRetryCount1";
            this.labelRetryCount1.AutoSize = true;
            // 
            // numericUpDownRetryCount1
            // 
            this.numericUpDownRetryCount1.Location = new System.Drawing.Point(110, 63);
            this.numericUpDownRetryCount1.Name = "numericUpDownRetryCount1";
            this.numericUpDownRetryCount1.Size = new System.Drawing.Size(60, 19);
            this.numericUpDownRetryCount1.ValueChanged += new System.EventHandler(this.numericUpDownRetryCount1_ValueChanged);
            // 
            // labelConnectCount1
            // 
            this.labelConnectCount1.Location = new System.Drawing.Point(190, 66);
            this.labelConnectCount1.Name = "labelConnectCount1";
            this.labelConnectCount1.Size = new System.Drawing.Size(90, 12);
            this.labelConnectCount1.Text = "labelConnectCount1";
            this.labelConnectCount1.AutoSize = true;
            // 
            // numericUpDownConnectCount1
            // 
            this.numericUpDownConnectCount1.Location = new System.Drawing.Point(290, 63);
            this.numericUpDownConnectCount1.Name = "numericUpDownConnectCount1";
            this.numericUpDownConnectCount1.Size = new System.Drawing.Size(60, 19);
            this.numericUpDownConnectCount1.ValueChanged += new System.EventHandler(this.numericUpDownConnectCount1_ValueChanged);
            // 
            // labelChildTemparatureOffset1
            // 
            this.labelChildTemparatureOffset1.Location = new System.Drawing.Point(670, 66);
            this.labelChildTemparatureOffset1.Name = "labelChildTemparatureOffset1";
            this.labelChildTemparatureOffset1.Size = new System.Drawing.Size(90, 12);
            this.labelChildTemparatureOffset1.Text = "labelChildTemparatureOffset1";
            this.labelChildTemparatureOffset1.AutoSize = true;
            this.labelChildTemparatureOffset1.Click += new System.EventHandler(this.labelChildTemparatureOffset1_Click);
            // 
            // numericUpDownTemparatureOffset1
            // 
            this.numericUpDownTemparatureOffset1.Location = new System.Drawing.Point(770, 63);
            this.numericUpDownTemparatureOffset1.Name = "numericUpDownTemparatureOffset1";
            this.numericUpDownTemparatureOffset1.Size = new System.Drawing.Size(60, 19);
            this.numericUpDownTemparatureOffset1.ValueChanged += new System.EventHandler(this.numericUpDownTemparatureOffset1_ValueChanged);
            // 
            // labelChildHumidityOffset1
            // 
            this.labelChildHumidityOffset1.Location = new System.Drawing.Point(670, 92);
            this.labelChildHumidityOffset1.Name = "labelChildHumidityOffset1";
            this.labelChildHumidityOffset1.Size = new System.Drawing.Size(90, 12);
            this.labelChildHumidityOffset1.Text = "labelChildHumidityOffset1";
            this.labelChildHumidityOffset1.AutoSize = true;
            this.labelChildHumidityOffset1.Click += new System.EventHandler(this.labelChildHumidityOffset1_Click);
            // 
            // numericUpDownHumidityOffset1
            // 
            this.numericUpDownHumidityOffset1.Location = new System.Drawing.Point(770, 89);
            this.numericUpDownHumidityOffset1.Name = "numericUpDownHumidityOffset1";
            this.numericUpDownHumidityOffset1.Size = new System.Drawing.Size(60, 19);
            this.numericUpDownHumidityOffset1.ValueChanged += new System.EventHandler(this.numericUpDownHumidityOffset1_ValueChanged);
            // 
            // labelRouterTemparatureOffset1
            // 
            this.labelRouterTemparatureOffset1.Location = new System.Drawing.Point(850, 66);
            this.labelRouterTemparatureOffset1.Name = "labelRouterTemparatureOffset1";
            this.labelRouterTemparatureOffset1.Size = new System.Drawing.Size(90, 12);
            this.labelRouterTemparatureOffset1.Text = "labelRouterTemparatureOffset1";
            this.labelRouterTemparatureOffset1.AutoSize = true;
            // 
            // numericUpDownRouterTemparatureOffset1
            // 
            this.numericUpDownRouterTemparatureOffset1.Location = new System.Drawing.Point(950, 63);
            this.numericUpDownRouterTemparatureOffset1.Name = "numericUpDownRouterTemparatureOffset1";
            this.numericUpDownRouterTemparatureOffset1.Size = new System.Drawing.Size(60, 19);
            // 
            // labelRouterHumidityOffset1
            // 
            this.labelRouterHumidityOffset1.Location = new System.Drawing.Point(850, 92);
            this.labelRouterHumidityOffset1.Name = "labelRouterHumidityOffset1";
            this.labelRouterHumidityOffset1.Size = new System.Drawing.Size(90, 12);
            this.labelRouterHumidityOffset1.Text = "labelRouterHumidityOffset1";
            this.labelRouterHumidityOffset1.AutoSize = true;
            // 
            // numericUpDownRouterHumidityOffset1
            // 
            this.numericUpDownRouterHumidityOffset1.Location = new System.Drawing.Point(950, 89);
            this.numericUpDownRouterHumidityOffset1.Name = "numericUpDownRouterHumidityOffset1";
            this.numericUpDownRouterHumidityOffset1.Size = new System.Drawing.Size(60, 19);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.ColumnHeadersHeight = 36;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column1 });
            this.dataGridView1.Location = new System.Drawing.Point(10, 120);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(1150, 585);
            this.dataGridView1.TabIndex = 20;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellLeave);
            this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.dataGridView1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridView1_Scroll);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            this.dataGridView1.Click += new System.EventHandler(this.dataGridView1_Click);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.checkBoxAutoSelect);
            this.Controls.Add(this.numericUpDown2);
            this.Controls.Add(this.button7);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRetryCount1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConnectCount1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTemparatureOffset1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHumidityOffset1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRouterTemparatureOffset1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRouterHumidityOffset1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.CheckBox checkBoxAutoSelect;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.RadioButton radioButton9;
        private System.Windows.Forms.RadioButton radioButton10;
        private System.Windows.Forms.RadioButton radioButton11;
        private System.Windows.Forms.RadioButton radioButton12;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelSystemType1;
        private System.Windows.Forms.Label labelRetryCount1;
        private System.Windows.Forms.Label labelConnectCount1;
        private System.Windows.Forms.Label labelChildTemparatureOffset1;
        private System.Windows.Forms.Label labelChildHumidityOffset1;
        private System.Windows.Forms.Label labelRouterTemparatureOffset1;
        private System.Windows.Forms.Label labelRouterHumidityOffset1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.ComboBox comboBox9;
        private System.Windows.Forms.ComboBox comboBox11;
        private System.Windows.Forms.ComboBox comboBox12;
        private System.Windows.Forms.ComboBox comboBoxSystemType1;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.NumericUpDown numericUpDownRetryCount1;
        private System.Windows.Forms.NumericUpDown numericUpDownConnectCount1;
        private System.Windows.Forms.NumericUpDown numericUpDownTemparatureOffset1;
        private System.Windows.Forms.NumericUpDown numericUpDownHumidityOffset1;
        private System.Windows.Forms.NumericUpDown numericUpDownRouterTemparatureOffset1;
        private System.Windows.Forms.NumericUpDown numericUpDownRouterHumidityOffset1;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.DataGridView dataGridView4;
        private System.Windows.Forms.DataGridView dataGridView5;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label43;
        // Controls named only by the handlers of the removed sheets.
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        private System.Windows.Forms.NumericUpDown numericUpDown4;
        private System.Windows.Forms.NumericUpDown numericUpDown5;
        private System.Windows.Forms.NumericUpDown numericUpDown6;
        private System.Windows.Forms.RadioButton radioButton13;
        private System.Windows.Forms.RadioButton radioButton14;
        private System.Windows.Forms.RadioButton radioButton15;
        private System.Windows.Forms.RadioButton radioButton16;
        private System.Windows.Forms.RadioButton radioButton17;
        private System.Windows.Forms.RadioButton radioButton18;
        private System.Windows.Forms.RadioButton radioButton19;
        private System.Windows.Forms.RadioButton radioButton25;
        private System.Windows.Forms.RadioButton radioButton26;
        private System.Windows.Forms.RadioButton radioButton27;
        private System.Windows.Forms.RadioButton radioButton28;
        private System.Windows.Forms.RadioButton radioButton29;
        private System.Windows.Forms.RadioButton radioButton30;
        private System.Windows.Forms.RadioButton radioButton31;
        private System.Windows.Forms.RadioButton radioButton32;
        private System.Windows.Forms.RadioButton radioButton33;
        private System.Windows.Forms.RadioButton radioButton34;
        private System.Windows.Forms.RadioButton radioButton37;
        private System.Windows.Forms.RadioButton radioButton38;
        private System.Windows.Forms.RadioButton radioButton39;
        private System.Windows.Forms.RadioButton radioButton40;
        private System.Windows.Forms.RadioButton radioButton41;
        private System.Windows.Forms.RadioButton radioButton42;
        private System.Windows.Forms.RadioButton radioButton43;
    }
}
