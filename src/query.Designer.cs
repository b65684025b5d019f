namespace AnimalDrug
{
    partial class query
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
            this.TXT_Replace = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Btn_Remove = new DevComponents.DotNetBar.ButtonX();
            this.Btn_query = new DevComponents.DotNetBar.ButtonX();
            this.TXT_Query = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.listBox3 = new System.Windows.Forms.ListBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.复制ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.TXT_produceDate = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.Txt_tagRadio = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.TXT_spec = new System.Windows.Forms.Label();
            this.TXT_ProductName = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.TXT_BatchNo = new System.Windows.Forms.Label();
            this.TXT_Task = new System.Windows.Forms.Label();
            this.Btn_Replace = new DevComponents.DotNetBar.ButtonX();
            this.buttonXA = new DevComponents.DotNetBar.ButtonX();
            this.buttonXB = new DevComponents.DotNetBar.ButtonX();
            this.TXT_codeCheck = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.Lab_checkMsg = new System.Windows.Forms.Label();
            this.Lab_Count2 = new System.Windows.Forms.Label();
            this.Lab_Count3 = new System.Windows.Forms.Label();
            this.Lab_Count1 = new System.Windows.Forms.Label();
            this.Btn_delAll = new DevComponents.DotNetBar.ButtonX();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.serialPort2 = new System.IO.Ports.SerialPort(this.components);
            this.listBox4 = new System.Windows.Forms.ListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Lab_Count4 = new System.Windows.Forms.Label();
            this.contextMenuStrip1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TXT_Replace
            // 
            this.TXT_Replace.Location = new System.Drawing.Point(855, 57);
            this.TXT_Replace.Name = "TXT_Replace";
            this.TXT_Replace.Size = new System.Drawing.Size(161, 21);
            this.TXT_Replace.TabIndex = 36;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.label2.Location = new System.Drawing.Point(802, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 37;
            this.label2.Text = "新监管码";
            // 
            // Btn_Remove
            // 
            this.Btn_Remove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.Btn_Remove.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.Btn_Remove.Enabled = false;
            this.Btn_Remove.Location = new System.Drawing.Point(594, 39);
            this.Btn_Remove.Name = "Btn_Remove";
            this.Btn_Remove.Size = new System.Drawing.Size(108, 54);
            this.Btn_Remove.TabIndex = 35;
            this.Btn_Remove.Text = "解除";
            this.Btn_Remove.Click += new System.EventHandler(this.Btn_Remove_Click);
            // 
            // Btn_query
            // 
            this.Btn_query.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.Btn_query.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.Btn_query.Location = new System.Drawing.Point(383, 39);
            this.Btn_query.Name = "Btn_query";
            this.Btn_query.Size = new System.Drawing.Size(104, 54);
            this.Btn_query.TabIndex = 34;
            this.Btn_query.Text = "查询";
            this.Btn_query.Click += new System.EventHandler(this.Btn_query_Click);
            // 
            // TXT_Query
            // 
            this.TXT_Query.Location = new System.Drawing.Point(190, 57);
            this.TXT_Query.Name = "TXT_Query";
            this.TXT_Query.Size = new System.Drawing.Size(162, 21);
            this.TXT_Query.TabIndex = 33;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.label1.Location = new System.Drawing.Point(73, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 32;
            this.label1.Text = "监管码或任务号：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.label5.Location = new System.Drawing.Point(946, 348);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(106, 21);
            this.label5.TabIndex = 31;
            this.label5.Text = "一级码列表框";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.label4.Location = new System.Drawing.Point(677, 348);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(106, 21);
            this.label4.TabIndex = 30;
            this.label4.Text = "二级码列表框";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.label3.Location = new System.Drawing.Point(342, 346);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(106, 21);
            this.label3.TabIndex = 29;
            this.label3.Text = "三级码列表框";
            // 
            // listBox3
            // 
            this.listBox3.ContextMenuStrip = this.contextMenuStrip1;
            this.listBox3.FormattingEnabled = true;
            this.listBox3.ItemHeight = 12;
            this.listBox3.Location = new System.Drawing.Point(331, 378);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new System.Drawing.Size(220, 244);
            this.listBox3.TabIndex = 28;
            this.listBox3.SelectedIndexChanged += new System.EventHandler(this.listBox3_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.复制ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(95, 26);
            // 
            // 复制ToolStripMenuItem
            // 
            this.复制ToolStripMenuItem.Name = "复制ToolStripMenuItem";
            this.复制ToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.复制ToolStripMenuItem.Text = "复制";
            this.复制ToolStripMenuItem.Click += new System.EventHandler(this.复制ToolStripMenuItem_Click);
            // 
            // listBox2
            // 
            this.listBox2.ContextMenuStrip = this.contextMenuStrip1;
            this.listBox2.FormattingEnabled = true;
            this.listBox2.ItemHeight = 12;
            this.listBox2.Location = new System.Drawing.Point(632, 378);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(220, 244);
            this.listBox2.TabIndex = 27;
            this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
            // 
            // listBox1
            // 
            this.listBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(933, 378);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(220, 244);
            this.listBox1.TabIndex = 26;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.Controls.Add(this.label23);
            this.panelEx1.Controls.Add(this.label22);
            this.panelEx1.Controls.Add(this.TXT_produceDate);
            this.panelEx1.Controls.Add(this.label21);
            this.panelEx1.Controls.Add(this.label18);
            this.panelEx1.Controls.Add(this.Txt_tagRadio);
            this.panelEx1.Controls.Add(this.label7);
            this.panelEx1.Controls.Add(this.TXT_spec);
            this.panelEx1.Controls.Add(this.TXT_ProductName);
            this.panelEx1.Controls.Add(this.label9);
            this.panelEx1.Controls.Add(this.TXT_BatchNo);
            this.panelEx1.Controls.Add(this.TXT_Task);
            this.panelEx1.Location = new System.Drawing.Point(55, 132);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1084, 92);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(227, 243, 255);
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 243, 255);
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 25;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.label23.Location = new System.Drawing.Point(35, 14);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(65, 12);
            this.label23.TabIndex = 22;
            this.label23.Text = "任 务 号：";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.label22.Location = new System.Drawing.Point(451, 14);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(65, 12);
            this.label22.TabIndex = 23;
            this.label22.Text = "产品批号：";
            // 
            // TXT_produceDate
            // 
            this.TXT_produceDate.AutoSize = true;
            this.TXT_produceDate.ForeColor = System.Drawing.Color.Coral;
            this.TXT_produceDate.Location = new System.Drawing.Point(916, 59);
            this.TXT_produceDate.Name = "TXT_produceDate";
            this.TXT_produceDate.Size = new System.Drawing.Size(17, 12);
            this.TXT_produceDate.TabIndex = 37;
            this.TXT_produceDate.Text = "无";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.label21.Location = new System.Drawing.Point(35, 59);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(65, 12);
            this.label21.TabIndex = 24;
            this.label21.Text = "产品名称：";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.label18.Location = new System.Drawing.Point(451, 59);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 12);
            this.label18.TabIndex = 25;
            this.label18.Text = "产品规格：";
            // 
            // Txt_tagRadio
            // 
            this.Txt_tagRadio.AutoSize = true;
            this.Txt_tagRadio.ForeColor = System.Drawing.Color.Coral;
            this.Txt_tagRadio.Location = new System.Drawing.Point(916, 14);
            this.Txt_tagRadio.Name = "Txt_tagRadio";
            this.Txt_tagRadio.Size = new System.Drawing.Size(17, 12);
            this.Txt_tagRadio.TabIndex = 35;
            this.Txt_tagRadio.Text = "无";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.label7.Location = new System.Drawing.Point(834, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 27;
            this.label7.Text = "贴标比例：";
            // 
            // TXT_spec
            // 
            this.TXT_spec.AutoSize = true;
            this.TXT_spec.ForeColor = System.Drawing.Color.Coral;
            this.TXT_spec.Location = new System.Drawing.Point(533, 59);
            this.TXT_spec.Name = "TXT_spec";
            this.TXT_spec.Size = new System.Drawing.Size(17, 12);
            this.TXT_spec.TabIndex = 33;
            this.TXT_spec.Text = "无";
            // 
            // TXT_ProductName
            // 
            this.TXT_ProductName.AutoSize = true;
            this.TXT_ProductName.ForeColor = System.Drawing.Color.Coral;
            this.TXT_ProductName.Location = new System.Drawing.Point(105, 59);
            this.TXT_ProductName.Name = "TXT_ProductName";
            this.TXT_ProductName.Size = new System.Drawing.Size(17, 12);
            this.TXT_ProductName.TabIndex = 32;
            this.TXT_ProductName.Text = "无";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.label9.Location = new System.Drawing.Point(834, 59);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 29;
            this.label9.Text = "生产日期：";
            // 
            // TXT_BatchNo
            // 
            this.TXT_BatchNo.AutoSize = true;
            this.TXT_BatchNo.ForeColor = System.Drawing.Color.Coral;
            this.TXT_BatchNo.Location = new System.Drawing.Point(533, 14);
            this.TXT_BatchNo.Name = "TXT_BatchNo";
            this.TXT_BatchNo.Size = new System.Drawing.Size(17, 12);
            this.TXT_BatchNo.TabIndex = 31;
            this.TXT_BatchNo.Text = "无";
            // 
            // TXT_Task
            // 
            this.TXT_Task.AutoSize = true;
            this.TXT_Task.ForeColor = System.Drawing.Color.Coral;
            this.TXT_Task.Location = new System.Drawing.Point(105, 14);
            this.TXT_Task.Name = "TXT_Task";
            this.TXT_Task.Size = new System.Drawing.Size(17, 12);
            this.TXT_Task.TabIndex = 30;
            this.TXT_Task.Text = "无";
            // 
            // Btn_Replace
            // 
            this.Btn_Replace.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.Btn_Replace.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.Btn_Replace.Enabled = false;
            this.Btn_Replace.Location = new System.Drawing.Point(1039, 39);
            this.Btn_Replace.Name = "Btn_Replace";
            this.Btn_Replace.Size = new System.Drawing.Size(100, 54);
            this.Btn_Replace.TabIndex = 38;
            this.Btn_Replace.Text = "替换";
            this.Btn_Replace.Click += new System.EventHandler(this.Btn_Replace_Click);
            // 
            // buttonXA
            // 
            this.buttonXA.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXA.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonXA.Enabled = false;
            this.buttonXA.Location = new System.Drawing.Point(55, 260);
            this.buttonXA.Name = "buttonXA";
            this.buttonXA.Size = new System.Drawing.Size(108, 41);
            this.buttonXA.TabIndex = 39;
            this.buttonXA.Text = "A通道解除";
            this.buttonXA.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // buttonXB
            // 
            this.buttonXB.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXB.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonXB.Enabled = false;
            this.buttonXB.Location = new System.Drawing.Point(275, 260);
            this.buttonXB.Name = "buttonXB";
            this.buttonXB.Size = new System.Drawing.Size(102, 41);
            this.buttonXB.TabIndex = 40;
            this.buttonXB.Text = "B通道解除";
            this.buttonXB.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // TXT_codeCheck
            // 
            this.TXT_codeCheck.BackColor = System.Drawing.SystemColors.MenuBar;
            this.TXT_codeCheck.Location = new System.Drawing.Point(963, 283);
            this.TXT_codeCheck.Name = "TXT_codeCheck";
            this.TXT_codeCheck.Size = new System.Drawing.Size(172, 21);
            this.TXT_codeCheck.TabIndex = 41;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(891, 285);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(72, 16);
            this.checkBox1.TabIndex = 44;
            this.checkBox1.Text = "关联验证";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // Lab_checkMsg
            // 
            this.Lab_checkMsg.AutoSize = true;
            this.Lab_checkMsg.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_checkMsg.ForeColor = System.Drawing.Color.OrangeRed;
            this.Lab_checkMsg.Location = new System.Drawing.Point(963, 307);
            this.Lab_checkMsg.Name = "Lab_checkMsg";
            this.Lab_checkMsg.Size = new System.Drawing.Size(0, 19);
            this.Lab_checkMsg.TabIndex = 45;
            // 
            // Lab_Count2
            // 
            this.Lab_Count2.AutoSize = true;
            this.Lab_Count2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Count2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.Lab_Count2.Location = new System.Drawing.Point(789, 350);
            this.Lab_Count2.Name = "Lab_Count2";
            this.Lab_Count2.Size = new System.Drawing.Size(0, 19);
            this.Lab_Count2.TabIndex = 46;
            // 
            // Lab_Count3
            // 
            this.Lab_Count3.AutoSize = true;
            this.Lab_Count3.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Count3.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.Lab_Count3.Location = new System.Drawing.Point(466, 346);
            this.Lab_Count3.Name = "Lab_Count3";
            this.Lab_Count3.Size = new System.Drawing.Size(0, 19);
            this.Lab_Count3.TabIndex = 46;
            // 
            // Lab_Count1
            // 
            this.Lab_Count1.AutoSize = true;
            this.Lab_Count1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Count1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.Lab_Count1.Location = new System.Drawing.Point(1058, 350);
            this.Lab_Count1.Name = "Lab_Count1";
            this.Lab_Count1.Size = new System.Drawing.Size(0, 19);
            this.Lab_Count1.TabIndex = 46;
            // 
            // Btn_delAll
            // 
            this.Btn_delAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.Btn_delAll.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.Btn_delAll.Enabled = false;
            this.Btn_delAll.Location = new System.Drawing.Point(508, 260);
            this.Btn_delAll.Name = "Btn_delAll";
            this.Btn_delAll.Size = new System.Drawing.Size(112, 41);
            this.Btn_delAll.TabIndex = 47;
            this.Btn_delAll.Text = "任务解除";
            this.Btn_delAll.Click += new System.EventHandler(this.Btn_delAll_Click);
            // 
            // serialPort1
            // 
            this.serialPort1.PortName = "COM";
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // serialPort2
            // 
            this.serialPort2.PortName = "COM";
            // 
            // listBox4
            // 
            this.listBox4.FormattingEnabled = true;
            this.listBox4.ItemHeight = 12;
            this.listBox4.Location = new System.Drawing.Point(30, 378);
            this.listBox4.Name = "listBox4";
            this.listBox4.Size = new System.Drawing.Size(220, 244);
            this.listBox4.TabIndex = 28;
            this.listBox4.SelectedIndexChanged += new System.EventHandler(this.listBox4_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.label6.Location = new System.Drawing.Point(30, 346);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(106, 21);
            this.label6.TabIndex = 29;
            this.label6.Text = "四级码列表框";
            // 
            // Lab_Count4
            // 
            this.Lab_Count4.AutoSize = true;
            this.Lab_Count4.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Count4.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.Lab_Count4.Location = new System.Drawing.Point(142, 348);
            this.Lab_Count4.Name = "Lab_Count4";
            this.Lab_Count4.Size = new System.Drawing.Size(0, 19);
            this.Lab_Count4.TabIndex = 49;
            // 
            // query
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(227, 243, 255);
            this.ClientSize = new System.Drawing.Size(1190, 660);
            this.Controls.Add(this.Lab_Count4);
            this.Controls.Add(this.Btn_delAll);
            this.Controls.Add(this.Lab_Count1);
            this.Controls.Add(this.Lab_Count3);
            this.Controls.Add(this.Lab_Count2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.Lab_checkMsg);
            this.Controls.Add(this.TXT_codeCheck);
            this.Controls.Add(this.buttonXB);
            this.Controls.Add(this.buttonXA);
            this.Controls.Add(this.Btn_Replace);
            this.Controls.Add(this.TXT_Replace);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Btn_Remove);
            this.Controls.Add(this.Btn_query);
            this.Controls.Add(this.TXT_Query);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.listBox3);
            this.Controls.Add(this.listBox4);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "query";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "关联管理";
            this.Load += new System.EventHandler(this.query_Load);
            this.Leave += new System.EventHandler(this.query_Leave);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox TXT_Replace;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.ButtonX Btn_Remove;
        private DevComponents.DotNetBar.ButtonX Btn_query;
        private System.Windows.Forms.TextBox TXT_Query;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox listBox3;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.ListBox listBox1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label TXT_produceDate;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label Txt_tagRadio;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label TXT_spec;
        private System.Windows.Forms.Label TXT_ProductName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label TXT_BatchNo;
        private System.Windows.Forms.Label TXT_Task;
        private DevComponents.DotNetBar.ButtonX Btn_Replace;
        private DevComponents.DotNetBar.ButtonX buttonXA;
        private DevComponents.DotNetBar.ButtonX buttonXB;
        private System.Windows.Forms.TextBox TXT_codeCheck;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label Lab_checkMsg;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 复制ToolStripMenuItem;
        private System.Windows.Forms.Label Lab_Count2;
        private System.Windows.Forms.Label Lab_Count3;
        private System.Windows.Forms.Label Lab_Count1;
        private DevComponents.DotNetBar.ButtonX Btn_delAll;
        private System.IO.Ports.SerialPort serialPort1;
        private System.IO.Ports.SerialPort serialPort2;
        private System.Windows.Forms.ListBox listBox4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label Lab_Count4;
    }
}
