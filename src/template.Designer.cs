namespace AnimalDrug
{
    partial class template
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Ctl_btLab = new System.Windows.Forms.Label();
            this.Ctl_vaLab = new System.Windows.Forms.Label();
            this.Ctl_prLab = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Ctl_Msg2Lab = new System.Windows.Forms.Label();
            this.Ctl_Msg1Lab = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Ctl_baTxt = new System.Windows.Forms.TextBox();
            this.Ctl_vaTxt = new System.Windows.Forms.TextBox();
            this.Ctl_prTxt = new System.Windows.Forms.TextBox();
            this.Ctl_PTbtd = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.integerInput3 = new DevComponents.Editors.IntegerInput();
            this.label21 = new System.Windows.Forms.Label();
            this.Ctl_PTvad = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.integerInput2 = new DevComponents.Editors.IntegerInput();
            this.label11 = new System.Windows.Forms.Label();
            this.Ctl_PTprd = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.integerInput1 = new DevComponents.Editors.IntegerInput();
            this.label5 = new System.Windows.Forms.Label();
            this.Ctl_btDate = new System.Windows.Forms.CheckBox();
            this.Ctl_vaDate = new System.Windows.Forms.CheckBox();
            this.Ctl_PTcode = new System.Windows.Forms.TextBox();
            this.Ctl_prDate = new System.Windows.Forms.CheckBox();
            this.Ctl_PTdown = new System.Windows.Forms.TextBox();
            this.Ctl_PTtop = new System.Windows.Forms.TextBox();
            this.Ctl_Msg2Font = new DevComponents.Editors.IntegerInput();
            this.label20 = new System.Windows.Forms.Label();
            this.Ctl_Msg1Font = new DevComponents.Editors.IntegerInput();
            this.label19 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.Ctl_PrintNum = new DevComponents.Editors.IntegerInput();
            this.Ctl_tplName = new System.Windows.Forms.Label();
            this.Ctl_CodeSize = new DevComponents.Editors.IntegerInput();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.Ctl_Msg2Txt = new System.Windows.Forms.TextBox();
            this.Ctl_Msg2Vis = new System.Windows.Forms.CheckBox();
            this.Ctl_Msg1Vis = new System.Windows.Forms.CheckBox();
            this.Ctl_Msg1Txt = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.Ctl_CodeLevel = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.buttonX4 = new DevComponents.DotNetBar.ButtonX();
            this.label15 = new System.Windows.Forms.Label();
            this.Ctl_GetPrint = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.Ctl_getCode = new System.Windows.Forms.TextBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.Ctl_GetPrintTotal = new System.Windows.Forms.NumericUpDown();
            this.Ctl_GetLevel = new System.Windows.Forms.ComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.buttonX3 = new DevComponents.DotNetBar.ButtonX();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.productId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tagPackRatio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pzwh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.specification = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minTagUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tagRatio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minPackUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productInf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.drugid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerInput3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInput2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInput1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ctl_Msg2Font)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ctl_Msg1Font)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ctl_PrintNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ctl_CodeSize)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Ctl_GetPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ctl_GetPrintTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.Ctl_btLab);
            this.panel1.Controls.Add(this.Ctl_vaLab);
            this.panel1.Controls.Add(this.Ctl_prLab);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.Ctl_Msg2Lab);
            this.panel1.Controls.Add(this.Ctl_Msg1Lab);
            this.panel1.Location = new System.Drawing.Point(48, 286);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(476, 333);
            this.panel1.TabIndex = 11;
            // 
            // Ctl_btLab
            // 
            this.Ctl_btLab.AutoSize = true;
            this.Ctl_btLab.BackColor = System.Drawing.Color.Transparent;
            this.Ctl_btLab.Location = new System.Drawing.Point(104, 86);
            this.Ctl_btLab.Name = "Ctl_btLab";
            this.Ctl_btLab.Size = new System.Drawing.Size(65, 12);
            this.Ctl_btLab.TabIndex = 8;
            this.Ctl_btLab.Text = "生产批号：";
            // 
            // Ctl_vaLab
            // 
            this.Ctl_vaLab.AutoSize = true;
            this.Ctl_vaLab.BackColor = System.Drawing.Color.Transparent;
            this.Ctl_vaLab.Location = new System.Drawing.Point(104, 50);
            this.Ctl_vaLab.Name = "Ctl_vaLab";
            this.Ctl_vaLab.Size = new System.Drawing.Size(65, 12);
            this.Ctl_vaLab.TabIndex = 7;
            this.Ctl_vaLab.Text = "有效期至：";
            // 
            // Ctl_prLab
            // 
            this.Ctl_prLab.AutoSize = true;
            this.Ctl_prLab.BackColor = System.Drawing.Color.Transparent;
            this.Ctl_prLab.Location = new System.Drawing.Point(104, 16);
            this.Ctl_prLab.Name = "Ctl_prLab";
            this.Ctl_prLab.Size = new System.Drawing.Size(65, 12);
            this.Ctl_prLab.TabIndex = 6;
            this.Ctl_prLab.Text = "生产日期：";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::AnimalDrug.Properties.Resources.setcode;
            this.pictureBox1.Location = new System.Drawing.Point(3, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(82, 82);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // Ctl_Msg2Lab
            // 
            this.Ctl_Msg2Lab.AutoSize = true;
            this.Ctl_Msg2Lab.BackColor = System.Drawing.Color.Transparent;
            this.Ctl_Msg2Lab.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Ctl_Msg2Lab.Location = new System.Drawing.Point(3, 103);
            this.Ctl_Msg2Lab.Name = "Ctl_Msg2Lab";
            this.Ctl_Msg2Lab.Size = new System.Drawing.Size(89, 12);
            this.Ctl_Msg2Lab.TabIndex = 4;
            this.Ctl_Msg2Lab.Text = "？级码 第888箱";
            // 
            // Ctl_Msg1Lab
            // 
            this.Ctl_Msg1Lab.AutoSize = true;
            this.Ctl_Msg1Lab.BackColor = System.Drawing.Color.Transparent;
            this.Ctl_Msg1Lab.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Ctl_Msg1Lab.Location = new System.Drawing.Point(10, 1);
            this.Ctl_Msg1Lab.Name = "Ctl_Msg1Lab";
            this.Ctl_Msg1Lab.Size = new System.Drawing.Size(101, 12);
            this.Ctl_Msg1Lab.TabIndex = 3;
            this.Ctl_Msg1Lab.Text = "中国兽药电子监管";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Ctl_baTxt);
            this.groupBox1.Controls.Add(this.Ctl_vaTxt);
            this.groupBox1.Controls.Add(this.Ctl_prTxt);
            this.groupBox1.Controls.Add(this.Ctl_PTbtd);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.integerInput3);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.Ctl_PTvad);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.integerInput2);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.Ctl_PTprd);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.integerInput1);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.Ctl_btDate);
            this.groupBox1.Controls.Add(this.Ctl_vaDate);
            this.groupBox1.Controls.Add(this.Ctl_PTcode);
            this.groupBox1.Controls.Add(this.Ctl_prDate);
            this.groupBox1.Controls.Add(this.Ctl_PTdown);
            this.groupBox1.Controls.Add(this.Ctl_PTtop);
            this.groupBox1.Controls.Add(this.Ctl_Msg2Font);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.Ctl_Msg1Font);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.Ctl_PrintNum);
            this.groupBox1.Controls.Add(this.Ctl_tplName);
            this.groupBox1.Controls.Add(this.Ctl_CodeSize);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.Ctl_Msg2Txt);
            this.groupBox1.Controls.Add(this.Ctl_Msg2Vis);
            this.groupBox1.Controls.Add(this.Ctl_Msg1Vis);
            this.groupBox1.Controls.Add(this.Ctl_Msg1Txt);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.Ctl_CodeLevel);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(549, 275);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(581, 344);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "详细参数";
            // 
            // Ctl_baTxt
            // 
            this.Ctl_baTxt.Location = new System.Drawing.Point(123, 294);
            this.Ctl_baTxt.Name = "Ctl_baTxt";
            this.Ctl_baTxt.Size = new System.Drawing.Size(100, 21);
            this.Ctl_baTxt.TabIndex = 59;
            this.Ctl_baTxt.Text = "批号：";
            this.Ctl_baTxt.TextChanged += new System.EventHandler(this.MsgChanged);
            // 
            // Ctl_vaTxt
            // 
            this.Ctl_vaTxt.Location = new System.Drawing.Point(123, 264);
            this.Ctl_vaTxt.Name = "Ctl_vaTxt";
            this.Ctl_vaTxt.Size = new System.Drawing.Size(100, 21);
            this.Ctl_vaTxt.TabIndex = 58;
            this.Ctl_vaTxt.Text = "有效期至：";
            this.Ctl_vaTxt.TextChanged += new System.EventHandler(this.MsgChanged);
            // 
            // Ctl_prTxt
            // 
            this.Ctl_prTxt.Location = new System.Drawing.Point(123, 232);
            this.Ctl_prTxt.Name = "Ctl_prTxt";
            this.Ctl_prTxt.Size = new System.Drawing.Size(100, 21);
            this.Ctl_prTxt.TabIndex = 57;
            this.Ctl_prTxt.Text = "生产日期：";
            this.Ctl_prTxt.TextChanged += new System.EventHandler(this.MsgChanged);
            // 
            // Ctl_PTbtd
            // 
            this.Ctl_PTbtd.Location = new System.Drawing.Point(486, 294);
            this.Ctl_PTbtd.Name = "Ctl_PTbtd";
            this.Ctl_PTbtd.Size = new System.Drawing.Size(84, 21);
            this.Ctl_PTbtd.TabIndex = 56;
            this.Ctl_PTbtd.Text = "100,80";
            this.Ctl_PTbtd.Leave += new System.EventHandler(this.MsgChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(458, 298);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 12);
            this.label13.TabIndex = 55;
            this.label13.Text = "坐标";
            // 
            // integerInput3
            // 
            this.integerInput3.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInput3.Location = new System.Drawing.Point(326, 294);
            this.integerInput3.MaxValue = 200;
            this.integerInput3.MinValue = 12;
            this.integerInput3.Name = "integerInput3";
            this.integerInput3.ShowUpDown = true;
            this.integerInput3.Size = new System.Drawing.Size(50, 21);
            this.integerInput3.TabIndex = 54;
            this.integerInput3.Value = 24;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(297, 298);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(29, 12);
            this.label21.TabIndex = 53;
            this.label21.Text = "字号";
            // 
            // Ctl_PTvad
            // 
            this.Ctl_PTvad.Location = new System.Drawing.Point(486, 263);
            this.Ctl_PTvad.Name = "Ctl_PTvad";
            this.Ctl_PTvad.Size = new System.Drawing.Size(84, 21);
            this.Ctl_PTvad.TabIndex = 52;
            this.Ctl_PTvad.Text = "100,50";
            this.Ctl_PTvad.Leave += new System.EventHandler(this.MsgChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(458, 267);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 51;
            this.label9.Text = "坐标";
            // 
            // integerInput2
            // 
            this.integerInput2.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInput2.Location = new System.Drawing.Point(326, 263);
            this.integerInput2.MaxValue = 200;
            this.integerInput2.MinValue = 12;
            this.integerInput2.Name = "integerInput2";
            this.integerInput2.ShowUpDown = true;
            this.integerInput2.Size = new System.Drawing.Size(50, 21);
            this.integerInput2.TabIndex = 50;
            this.integerInput2.Value = 24;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(297, 267);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 49;
            this.label11.Text = "字号";
            // 
            // Ctl_PTprd
            // 
            this.Ctl_PTprd.Location = new System.Drawing.Point(486, 231);
            this.Ctl_PTprd.Name = "Ctl_PTprd";
            this.Ctl_PTprd.Size = new System.Drawing.Size(84, 21);
            this.Ctl_PTprd.TabIndex = 48;
            this.Ctl_PTprd.Text = "100,20";
            this.Ctl_PTprd.Leave += new System.EventHandler(this.MsgChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(458, 235);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 47;
            this.label7.Text = "坐标";
            // 
            // integerInput1
            // 
            this.integerInput1.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInput1.Location = new System.Drawing.Point(326, 231);
            this.integerInput1.MaxValue = 200;
            this.integerInput1.MinValue = 12;
            this.integerInput1.Name = "integerInput1";
            this.integerInput1.ShowUpDown = true;
            this.integerInput1.Size = new System.Drawing.Size(50, 21);
            this.integerInput1.TabIndex = 46;
            this.integerInput1.Value = 24;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(297, 235);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 45;
            this.label5.Text = "字号";
            // 
            // Ctl_btDate
            // 
            this.Ctl_btDate.AutoSize = true;
            this.Ctl_btDate.Checked = true;
            this.Ctl_btDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ctl_btDate.Location = new System.Drawing.Point(22, 299);
            this.Ctl_btDate.Name = "Ctl_btDate";
            this.Ctl_btDate.Size = new System.Drawing.Size(102, 16);
            this.Ctl_btDate.TabIndex = 41;
            this.Ctl_btDate.Text = "批    号_前导";
            this.Ctl_btDate.UseVisualStyleBackColor = true;
            this.Ctl_btDate.CheckedChanged += new System.EventHandler(this.MsgChanged);
            // 
            // Ctl_vaDate
            // 
            this.Ctl_vaDate.AutoSize = true;
            this.Ctl_vaDate.Checked = true;
            this.Ctl_vaDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ctl_vaDate.Location = new System.Drawing.Point(22, 268);
            this.Ctl_vaDate.Name = "Ctl_vaDate";
            this.Ctl_vaDate.Size = new System.Drawing.Size(102, 16);
            this.Ctl_vaDate.TabIndex = 40;
            this.Ctl_vaDate.Text = "有 效 期_前导";
            this.Ctl_vaDate.UseVisualStyleBackColor = true;
            this.Ctl_vaDate.CheckedChanged += new System.EventHandler(this.MsgChanged);
            // 
            // Ctl_PTcode
            // 
            this.Ctl_PTcode.Location = new System.Drawing.Point(68, 76);
            this.Ctl_PTcode.Name = "Ctl_PTcode";
            this.Ctl_PTcode.Size = new System.Drawing.Size(84, 21);
            this.Ctl_PTcode.TabIndex = 36;
            this.Ctl_PTcode.Text = "1,15";
            this.Ctl_PTcode.Leave += new System.EventHandler(this.CodeChange);
            // 
            // Ctl_prDate
            // 
            this.Ctl_prDate.AutoSize = true;
            this.Ctl_prDate.Checked = true;
            this.Ctl_prDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ctl_prDate.Location = new System.Drawing.Point(21, 235);
            this.Ctl_prDate.Name = "Ctl_prDate";
            this.Ctl_prDate.Size = new System.Drawing.Size(102, 16);
            this.Ctl_prDate.TabIndex = 35;
            this.Ctl_prDate.Text = "生产日期_前导";
            this.Ctl_prDate.UseVisualStyleBackColor = true;
            this.Ctl_prDate.CheckedChanged += new System.EventHandler(this.MsgChanged);
            // 
            // Ctl_PTdown
            // 
            this.Ctl_PTdown.Location = new System.Drawing.Point(486, 180);
            this.Ctl_PTdown.Name = "Ctl_PTdown";
            this.Ctl_PTdown.Size = new System.Drawing.Size(84, 21);
            this.Ctl_PTdown.TabIndex = 34;
            this.Ctl_PTdown.Text = "1,120";
            this.Ctl_PTdown.Leave += new System.EventHandler(this.MsgChanged);
            // 
            // Ctl_PTtop
            // 
            this.Ctl_PTtop.Location = new System.Drawing.Point(486, 136);
            this.Ctl_PTtop.Name = "Ctl_PTtop";
            this.Ctl_PTtop.Size = new System.Drawing.Size(84, 21);
            this.Ctl_PTtop.TabIndex = 33;
            this.Ctl_PTtop.Text = "1,1";
            this.Ctl_PTtop.Leave += new System.EventHandler(this.MsgChanged);
            // 
            // Ctl_Msg2Font
            // 
            this.Ctl_Msg2Font.BackgroundStyle.Class = "DateTimeInputBackground";
            this.Ctl_Msg2Font.Location = new System.Drawing.Point(362, 181);
            this.Ctl_Msg2Font.MaxValue = 200;
            this.Ctl_Msg2Font.MinValue = 12;
            this.Ctl_Msg2Font.Name = "Ctl_Msg2Font";
            this.Ctl_Msg2Font.ShowUpDown = true;
            this.Ctl_Msg2Font.Size = new System.Drawing.Size(50, 21);
            this.Ctl_Msg2Font.TabIndex = 32;
            this.Ctl_Msg2Font.Value = 24;
            this.Ctl_Msg2Font.ValueChanged += new System.EventHandler(this.MsgChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(333, 186);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(29, 12);
            this.label20.TabIndex = 31;
            this.label20.Text = "字号";
            // 
            // Ctl_Msg1Font
            // 
            this.Ctl_Msg1Font.BackgroundStyle.Class = "DateTimeInputBackground";
            this.Ctl_Msg1Font.Location = new System.Drawing.Point(362, 136);
            this.Ctl_Msg1Font.MaxValue = 200;
            this.Ctl_Msg1Font.MinValue = 12;
            this.Ctl_Msg1Font.Name = "Ctl_Msg1Font";
            this.Ctl_Msg1Font.ShowUpDown = true;
            this.Ctl_Msg1Font.Size = new System.Drawing.Size(50, 21);
            this.Ctl_Msg1Font.TabIndex = 30;
            this.Ctl_Msg1Font.Value = 24;
            this.Ctl_Msg1Font.ValueChanged += new System.EventHandler(this.MsgChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(333, 141);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(29, 12);
            this.label19.TabIndex = 29;
            this.label19.Text = "字号";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(560, 44);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(17, 12);
            this.label17.TabIndex = 28;
            this.label17.Text = "份";
            // 
            // Ctl_PrintNum
            // 
            this.Ctl_PrintNum.BackgroundStyle.Class = "DateTimeInputBackground";
            this.Ctl_PrintNum.Location = new System.Drawing.Point(505, 38);
            this.Ctl_PrintNum.MaxValue = 100;
            this.Ctl_PrintNum.MinValue = 1;
            this.Ctl_PrintNum.Name = "Ctl_PrintNum";
            this.Ctl_PrintNum.ShowUpDown = true;
            this.Ctl_PrintNum.Size = new System.Drawing.Size(51, 21);
            this.Ctl_PrintNum.TabIndex = 27;
            this.Ctl_PrintNum.Value = 2;
            // 
            // Ctl_tplName
            // 
            this.Ctl_tplName.AutoSize = true;
            this.Ctl_tplName.Location = new System.Drawing.Point(168, 42);
            this.Ctl_tplName.Name = "Ctl_tplName";
            this.Ctl_tplName.Size = new System.Drawing.Size(65, 12);
            this.Ctl_tplName.TabIndex = 26;
            this.Ctl_tplName.Text = "(通用模板)";
            // 
            // Ctl_CodeSize
            // 
            this.Ctl_CodeSize.BackgroundStyle.Class = "DateTimeInputBackground";
            this.Ctl_CodeSize.Location = new System.Drawing.Point(509, 76);
            this.Ctl_CodeSize.MaxValue = 100;
            this.Ctl_CodeSize.MinValue = 1;
            this.Ctl_CodeSize.Name = "Ctl_CodeSize";
            this.Ctl_CodeSize.ShowUpDown = true;
            this.Ctl_CodeSize.Size = new System.Drawing.Size(62, 21);
            this.Ctl_CodeSize.TabIndex = 23;
            this.Ctl_CodeSize.Value = 2;
            this.Ctl_CodeSize.ValueChanged += new System.EventHandler(this.CodeChange);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(458, 184);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 12);
            this.label12.TabIndex = 20;
            this.label12.Text = "坐标";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(458, 141);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 16;
            this.label10.Text = "坐标";
            // 
            // Ctl_Msg2Txt
            // 
            this.Ctl_Msg2Txt.Location = new System.Drawing.Point(120, 181);
            this.Ctl_Msg2Txt.Name = "Ctl_Msg2Txt";
            this.Ctl_Msg2Txt.Size = new System.Drawing.Size(173, 21);
            this.Ctl_Msg2Txt.TabIndex = 13;
            this.Ctl_Msg2Txt.Text = "？级码";
            this.Ctl_Msg2Txt.TextChanged += new System.EventHandler(this.MsgChanged);
            // 
            // Ctl_Msg2Vis
            // 
            this.Ctl_Msg2Vis.AutoSize = true;
            this.Ctl_Msg2Vis.Checked = true;
            this.Ctl_Msg2Vis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ctl_Msg2Vis.Location = new System.Drawing.Point(24, 183);
            this.Ctl_Msg2Vis.Name = "Ctl_Msg2Vis";
            this.Ctl_Msg2Vis.Size = new System.Drawing.Size(96, 16);
            this.Ctl_Msg2Vis.TabIndex = 11;
            this.Ctl_Msg2Vis.Text = "打印箱号信息";
            this.Ctl_Msg2Vis.UseVisualStyleBackColor = true;
            this.Ctl_Msg2Vis.CheckedChanged += new System.EventHandler(this.MsgChanged);
            // 
            // Ctl_Msg1Vis
            // 
            this.Ctl_Msg1Vis.AutoSize = true;
            this.Ctl_Msg1Vis.Checked = true;
            this.Ctl_Msg1Vis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ctl_Msg1Vis.Location = new System.Drawing.Point(24, 139);
            this.Ctl_Msg1Vis.Name = "Ctl_Msg1Vis";
            this.Ctl_Msg1Vis.Size = new System.Drawing.Size(96, 16);
            this.Ctl_Msg1Vis.TabIndex = 10;
            this.Ctl_Msg1Vis.Text = "显示顶部信息";
            this.Ctl_Msg1Vis.UseVisualStyleBackColor = true;
            this.Ctl_Msg1Vis.CheckedChanged += new System.EventHandler(this.MsgChanged);
            // 
            // Ctl_Msg1Txt
            // 
            this.Ctl_Msg1Txt.Location = new System.Drawing.Point(120, 136);
            this.Ctl_Msg1Txt.Name = "Ctl_Msg1Txt";
            this.Ctl_Msg1Txt.Size = new System.Drawing.Size(173, 21);
            this.Ctl_Msg1Txt.TabIndex = 9;
            this.Ctl_Msg1Txt.Text = "中国兽药电子监管码";
            this.Ctl_Msg1Txt.TextChanged += new System.EventHandler(this.MsgChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(21, 82);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "码坐标";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(449, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "每码打印";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(426, 82);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "条码放大系数";
            // 
            // Ctl_CodeLevel
            // 
            this.Ctl_CodeLevel.FormattingEnabled = true;
            this.Ctl_CodeLevel.Items.AddRange(new object[] {
            "一级码",
            "二级码",
            "三级码"});
            this.Ctl_CodeLevel.Location = new System.Drawing.Point(65, 39);
            this.Ctl_CodeLevel.Name = "Ctl_CodeLevel";
            this.Ctl_CodeLevel.Size = new System.Drawing.Size(97, 20);
            this.Ctl_CodeLevel.TabIndex = 1;
            this.Ctl_CodeLevel.SelectedIndexChanged += new System.EventHandler(this.Ctl_CodeLevel_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "码级别";
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Location = new System.Drawing.Point(664, 625);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(75, 23);
            this.buttonX1.TabIndex = 13;
            this.buttonX1.Text = "打印测试页";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX2.Location = new System.Drawing.Point(957, 625);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(75, 23);
            this.buttonX2.TabIndex = 14;
            this.buttonX2.Text = "保存";
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.buttonX4);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.Ctl_GetPrint);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.Ctl_getCode);
            this.groupBox2.Controls.Add(this.radioButton2);
            this.groupBox2.Controls.Add(this.radioButton1);
            this.groupBox2.Controls.Add(this.Ctl_GetPrintTotal);
            this.groupBox2.Controls.Add(this.Ctl_GetLevel);
            this.groupBox2.Enabled = false;
            this.groupBox2.Location = new System.Drawing.Point(872, 28);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(255, 209);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "码打印";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(21, 138);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(29, 12);
            this.label18.TabIndex = 31;
            this.label18.Text = "层级";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(219, 87);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(17, 12);
            this.label16.TabIndex = 30;
            this.label16.Text = "为";
            // 
            // buttonX4
            // 
            this.buttonX4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX4.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX4.Enabled = false;
            this.buttonX4.Location = new System.Drawing.Point(85, 176);
            this.buttonX4.Name = "buttonX4";
            this.buttonX4.Size = new System.Drawing.Size(87, 25);
            this.buttonX4.TabIndex = 29;
            this.buttonX4.Text = "打印";
            this.buttonX4.Click += new System.EventHandler(this.buttonX4_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(231, 135);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(17, 12);
            this.label15.TabIndex = 26;
            this.label15.Text = "份";
            // 
            // Ctl_GetPrint
            // 
            this.Ctl_GetPrint.Location = new System.Drawing.Point(175, 133);
            this.Ctl_GetPrint.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Ctl_GetPrint.Name = "Ctl_GetPrint";
            this.Ctl_GetPrint.Size = new System.Drawing.Size(50, 21);
            this.Ctl_GetPrint.TabIndex = 25;
            this.Ctl_GetPrint.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(219, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 27;
            this.label2.Text = "个";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(145, 137);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 12);
            this.label14.TabIndex = 24;
            this.label14.Text = "每码";
            // 
            // Ctl_getCode
            // 
            this.Ctl_getCode.Location = new System.Drawing.Point(85, 83);
            this.Ctl_getCode.Name = "Ctl_getCode";
            this.Ctl_getCode.Size = new System.Drawing.Size(128, 21);
            this.Ctl_getCode.TabIndex = 26;
            this.Ctl_getCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Ctl_getCode_KeyPress);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.BackColor = System.Drawing.Color.Transparent;
            this.radioButton2.Location = new System.Drawing.Point(14, 86);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(71, 16);
            this.radioButton2.TabIndex = 25;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "指定该码";
            this.radioButton2.UseVisualStyleBackColor = false;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton_Checked);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.BackColor = System.Drawing.Color.Transparent;
            this.radioButton1.Location = new System.Drawing.Point(14, 33);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(131, 16);
            this.radioButton1.TabIndex = 24;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "随机打印监管码数量";
            this.radioButton1.UseVisualStyleBackColor = false;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton_Checked);
            // 
            // Ctl_GetPrintTotal
            // 
            this.Ctl_GetPrintTotal.Location = new System.Drawing.Point(147, 30);
            this.Ctl_GetPrintTotal.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.Ctl_GetPrintTotal.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Ctl_GetPrintTotal.Name = "Ctl_GetPrintTotal";
            this.Ctl_GetPrintTotal.Size = new System.Drawing.Size(66, 21);
            this.Ctl_GetPrintTotal.TabIndex = 20;
            this.Ctl_GetPrintTotal.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Ctl_GetLevel
            // 
            this.Ctl_GetLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Ctl_GetLevel.FormattingEnabled = true;
            this.Ctl_GetLevel.Items.AddRange(new object[] {
            "一级码",
            "二级码",
            "三级码"});
            this.Ctl_GetLevel.Location = new System.Drawing.Point(54, 134);
            this.Ctl_GetLevel.Name = "Ctl_GetLevel";
            this.Ctl_GetLevel.Size = new System.Drawing.Size(82, 20);
            this.Ctl_GetLevel.TabIndex = 17;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(225)))), ((int)(((byte)(147)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeight = 25;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.productId,
            this.productName,
            this.tagPackRatio,
            this.pzwh,
            this.specification,
            this.minTagUnit,
            this.tagRatio,
            this.minPackUnit,
            this.productInf,
            this.drugid});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(225)))), ((int)(((byte)(147)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ActiveCaption;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new System.Drawing.Point(48, 62);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(236)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(225)))), ((int)(((byte)(147)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowHeadersWidth = 25;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(784, 174);
            this.dataGridView1.TabIndex = 16;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // buttonX3
            // 
            this.buttonX3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX3.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX3.Location = new System.Drawing.Point(313, 26);
            this.buttonX3.Name = "buttonX3";
            this.buttonX3.Size = new System.Drawing.Size(75, 23);
            this.buttonX3.TabIndex = 20;
            this.buttonX3.Text = "搜索";
            this.buttonX3.Click += new System.EventHandler(this.buttonX3_Click);
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(96, 28);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(174, 21);
            this.textBox6.TabIndex = 19;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(60, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 18;
            this.label8.Text = "产品";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(60, 32);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(29, 12);
            this.label26.TabIndex = 18;
            this.label26.Text = "产品";
            // 
            // productId
            // 
            this.productId.DataPropertyName = "productId";
            this.productId.HeaderText = "产品编号";
            this.productId.Name = "productId";
            this.productId.ReadOnly = true;
            this.productId.Width = 80;
            // 
            // productName
            // 
            this.productName.DataPropertyName = "productName";
            this.productName.HeaderText = "产品名称";
            this.productName.Name = "productName";
            this.productName.ReadOnly = true;
            this.productName.Width = 155;
            // 
            // tagPackRatio
            // 
            this.tagPackRatio.DataPropertyName = "tagPackRatio";
            this.tagPackRatio.HeaderText = "通用名称";
            this.tagPackRatio.Name = "tagPackRatio";
            this.tagPackRatio.ReadOnly = true;
            this.tagPackRatio.Width = 80;
            // 
            // pzwh
            // 
            this.pzwh.DataPropertyName = "pzwh";
            this.pzwh.HeaderText = "兽药生字";
            this.pzwh.Name = "pzwh";
            this.pzwh.ReadOnly = true;
            // 
            // specification
            // 
            this.specification.DataPropertyName = "specification";
            this.specification.HeaderText = "规格";
            this.specification.Name = "specification";
            this.specification.ReadOnly = true;
            this.specification.Width = 80;
            // 
            // minTagUnit
            // 
            this.minTagUnit.DataPropertyName = "minTagUnit";
            this.minTagUnit.HeaderText = "赋码单位";
            this.minTagUnit.Name = "minTagUnit";
            this.minTagUnit.ReadOnly = true;
            this.minTagUnit.Width = 80;
            // 
            // tagRatio
            // 
            this.tagRatio.DataPropertyName = "tagRatio";
            this.tagRatio.HeaderText = "赋码比例";
            this.tagRatio.Name = "tagRatio";
            this.tagRatio.ReadOnly = true;
            this.tagRatio.Width = 80;
            // 
            // minPackUnit
            // 
            this.minPackUnit.DataPropertyName = "minPackUnit";
            this.minPackUnit.HeaderText = "包装单位";
            this.minPackUnit.Name = "minPackUnit";
            this.minPackUnit.ReadOnly = true;
            this.minPackUnit.Width = 80;
            // 
            // productInf
            // 
            this.productInf.DataPropertyName = "productInf";
            this.productInf.HeaderText = "产品信息";
            this.productInf.Name = "productInf";
            this.productInf.ReadOnly = true;
            this.productInf.Visible = false;
            // 
            // drugid
            // 
            this.drugid.DataPropertyName = "drugid";
            this.drugid.HeaderText = "文号标识";
            this.drugid.Name = "drugid";
            this.drugid.ReadOnly = true;
            this.drugid.Visible = false;
            // 
            // template
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(1190, 660);
            this.Controls.Add(this.buttonX3);
            this.Controls.Add(this.textBox6);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.buttonX2);
            this.Controls.Add(this.buttonX1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "template";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "template";
            this.Load += new System.EventHandler(this.template_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerInput3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInput2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInput1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ctl_Msg2Font)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ctl_Msg1Font)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ctl_PrintNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ctl_CodeSize)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Ctl_GetPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ctl_GetPrintTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox Ctl_Msg2Txt;
        private System.Windows.Forms.CheckBox Ctl_Msg2Vis;
        private System.Windows.Forms.CheckBox Ctl_Msg1Vis;
        private System.Windows.Forms.TextBox Ctl_Msg1Txt;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox Ctl_CodeLevel;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown Ctl_GetPrint;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox Ctl_getCode;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.NumericUpDown Ctl_GetPrintTotal;
        private System.Windows.Forms.ComboBox Ctl_GetLevel;
        private System.Windows.Forms.DataGridView dataGridView1;
        private DevComponents.Editors.IntegerInput Ctl_CodeSize;
        private DevComponents.DotNetBar.ButtonX buttonX3;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label26;
        private DevComponents.DotNetBar.ButtonX buttonX4;
        private System.Windows.Forms.Label Ctl_tplName;
        private System.Windows.Forms.Label label17;
        private DevComponents.Editors.IntegerInput Ctl_PrintNum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label Ctl_Msg1Lab;
        private System.Windows.Forms.Label Ctl_Msg2Lab;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label19;
        private DevComponents.Editors.IntegerInput Ctl_Msg1Font;
        private DevComponents.Editors.IntegerInput Ctl_Msg2Font;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox Ctl_PTtop;
        private System.Windows.Forms.TextBox Ctl_PTdown;
        private System.Windows.Forms.CheckBox Ctl_prDate;
        private System.Windows.Forms.TextBox Ctl_PTcode;
        private System.Windows.Forms.CheckBox Ctl_btDate;
        private System.Windows.Forms.CheckBox Ctl_vaDate;
        private DevComponents.Editors.IntegerInput integerInput1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox Ctl_PTbtd;
        private System.Windows.Forms.Label label13;
        private DevComponents.Editors.IntegerInput integerInput3;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox Ctl_PTvad;
        private System.Windows.Forms.Label label9;
        private DevComponents.Editors.IntegerInput integerInput2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox Ctl_PTprd;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label Ctl_btLab;
        private System.Windows.Forms.Label Ctl_vaLab;
        private System.Windows.Forms.Label Ctl_prLab;
        private System.Windows.Forms.TextBox Ctl_baTxt;
        private System.Windows.Forms.TextBox Ctl_vaTxt;
        private System.Windows.Forms.TextBox Ctl_prTxt;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.DataGridViewTextBoxColumn productId;
        private System.Windows.Forms.DataGridViewTextBoxColumn productName;
        private System.Windows.Forms.DataGridViewTextBoxColumn tagPackRatio;
        private System.Windows.Forms.DataGridViewTextBoxColumn pzwh;
        private System.Windows.Forms.DataGridViewTextBoxColumn specification;
        private System.Windows.Forms.DataGridViewTextBoxColumn minTagUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn tagRatio;
        private System.Windows.Forms.DataGridViewTextBoxColumn minPackUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn productInf;
        private System.Windows.Forms.DataGridViewTextBoxColumn drugid;
    }
}
