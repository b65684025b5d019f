namespace AnimalDrug
{
    partial class task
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
            this.btn_repeat = new DevComponents.DotNetBar.ButtonX();
            this.progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_del = new DevComponents.DotNetBar.ButtonX();
            this.btn_export = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.datePicker2 = new System.Windows.Forms.DateTimePicker();
            this.datePicker3 = new System.Windows.Forms.DateTimePicker();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.buttonX3 = new DevComponents.DotNetBar.ButtonX();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.btn_clean = new DevComponents.DotNetBar.ButtonX();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.复制ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.Ctl_validate = new System.Windows.Forms.DateTimePicker();
            this.Ctl_Done = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.Lab_Made = new System.Windows.Forms.Label();
            this.Lab_Batch = new System.Windows.Forms.Label();
            this.Lab_TaskNo = new System.Windows.Forms.Label();
            this.Ctl_produceDate = new System.Windows.Forms.DateTimePicker();
            this.Ctl_bacthNo = new System.Windows.Forms.TextBox();
            this.Ctl_taskNO = new System.Windows.Forms.TextBox();
            this.btn_inF = new DevComponents.DotNetBar.ButtonX();
            this.FoBrDi = new System.Windows.Forms.FolderBrowserDialog();
            this.productId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.produceDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taskNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.batchNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taskStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pzwh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.specification = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minTagUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tagRatio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tagPackRatio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.palletNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.validDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.drugid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minPackUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.packing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PackRatio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.expandablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_repeat
            // 
            this.btn_repeat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_repeat.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_repeat.Enabled = false;
            this.btn_repeat.Location = new System.Drawing.Point(58, 574);
            this.btn_repeat.Name = "btn_repeat";
            this.btn_repeat.Size = new System.Drawing.Size(82, 50);
            this.btn_repeat.TabIndex = 28;
            this.btn_repeat.Text = "导入备份";
            this.btn_repeat.Click += new System.EventHandler(this.btn_repeat_Click);
            // 
            // progressBarX1
            // 
            this.progressBarX1.Location = new System.Drawing.Point(264, 524);
            this.progressBarX1.Maximum = 9999999;
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.Size = new System.Drawing.Size(656, 23);
            this.progressBarX1.TabIndex = 27;
            this.progressBarX1.Text = "导出中...";
            this.progressBarX1.TextVisible = true;
            this.progressBarX1.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonX1);
            this.groupBox2.Controls.Add(this.textBox3);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(844, 24);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(289, 71);
            this.groupBox2.TabIndex = 25;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "搜产品";
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Location = new System.Drawing.Point(202, 28);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(75, 23);
            this.buttonX1.TabIndex = 2;
            this.buttonX1.Text = "搜产品";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(64, 29);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(113, 21);
            this.textBox3.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label3.Location = new System.Drawing.Point(17, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "产品名";
            // 
            // btn_del
            // 
            this.btn_del.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_del.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_del.Enabled = false;
            this.btn_del.Location = new System.Drawing.Point(365, 574);
            this.btn_del.Name = "btn_del";
            this.btn_del.Size = new System.Drawing.Size(82, 50);
            this.btn_del.TabIndex = 24;
            this.btn_del.Text = "删除任务";
            this.btn_del.Click += new System.EventHandler(this.btn_del_Click);
            // 
            // btn_export
            // 
            this.btn_export.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_export.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_export.Enabled = false;
            this.btn_export.Location = new System.Drawing.Point(674, 574);
            this.btn_export.Name = "btn_export";
            this.btn_export.Size = new System.Drawing.Size(82, 50);
            this.btn_export.TabIndex = 23;
            this.btn_export.Text = "导出关联";
            this.btn_export.Click += new System.EventHandler(this.btn_export_Click);
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX2.Enabled = false;
            this.buttonX2.Location = new System.Drawing.Point(1051, 574);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(82, 50);
            this.buttonX2.TabIndex = 26;
            this.buttonX2.Text = "保存";
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.datePicker2);
            this.groupBox1.Controls.Add(this.datePicker3);
            this.groupBox1.Controls.Add(this.textBox6);
            this.groupBox1.Controls.Add(this.comboBox4);
            this.groupBox1.Controls.Add(this.buttonX3);
            this.groupBox1.Location = new System.Drawing.Point(58, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(722, 71);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "任务查询";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label2.Location = new System.Drawing.Point(115, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 22;
            this.label2.Text = "创建时间";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label1.Location = new System.Drawing.Point(446, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 21;
            this.label1.Text = "任务号";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label6.Location = new System.Drawing.Point(293, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 20;
            this.label6.Text = "至";
            // 
            // datePicker2
            // 
            this.datePicker2.Checked = false;
            this.datePicker2.Location = new System.Drawing.Point(171, 29);
            this.datePicker2.Name = "datePicker2";
            this.datePicker2.ShowCheckBox = true;
            this.datePicker2.Size = new System.Drawing.Size(116, 21);
            this.datePicker2.TabIndex = 19;
            // 
            // datePicker3
            // 
            this.datePicker3.Checked = false;
            this.datePicker3.Location = new System.Drawing.Point(314, 29);
            this.datePicker3.Name = "datePicker3";
            this.datePicker3.ShowCheckBox = true;
            this.datePicker3.Size = new System.Drawing.Size(113, 21);
            this.datePicker3.TabIndex = 18;
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(491, 28);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(112, 21);
            this.textBox6.TabIndex = 8;
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Items.AddRange(new object[] {
            "未完成",
            "已完成",
            "全部任务"});
            this.comboBox4.Location = new System.Drawing.Point(16, 30);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(73, 20);
            this.comboBox4.TabIndex = 5;
            // 
            // buttonX3
            // 
            this.buttonX3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX3.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX3.Location = new System.Drawing.Point(633, 28);
            this.buttonX3.Name = "buttonX3";
            this.buttonX3.Size = new System.Drawing.Size(79, 23);
            this.buttonX3.TabIndex = 0;
            this.buttonX3.Text = "搜任务";
            this.buttonX3.Click += new System.EventHandler(this.buttonX3_Click);
            // 
            // btn_clean
            // 
            this.btn_clean.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_clean.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_clean.Enabled = false;
            this.btn_clean.Location = new System.Drawing.Point(203, 574);
            this.btn_clean.Name = "btn_clean";
            this.btn_clean.Size = new System.Drawing.Size(82, 50);
            this.btn_clean.TabIndex = 30;
            this.btn_clean.Text = "清除已导出";
            this.btn_clean.Click += new System.EventHandler(this.btn_clean_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.WorkerReportsProgress = true;
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            this.backgroundWorker2.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker2_ProgressChanged);
            this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker2_RunWorkerCompleted);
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
            this.produceDate,
            this.taskNo,
            this.batchNo,
            this.quantity,
            this.taskStatus,
            this.productName,
            this.pzwh,
            this.specification,
            this.minTagUnit,
            this.tagRatio,
            this.tagPackRatio,
            this.palletNum,
            this.validDate,
            this.drugid,
            this.valid,
            this.minPackUnit,
            this.packing,
            this.PackRatio});
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(225)))), ((int)(((byte)(147)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ActiveCaption;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new System.Drawing.Point(58, 153);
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
            this.dataGridView1.Size = new System.Drawing.Size(1075, 258);
            this.dataGridView1.TabIndex = 32;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.复制ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
            // 
            // 复制ToolStripMenuItem
            // 
            this.复制ToolStripMenuItem.Name = "复制ToolStripMenuItem";
            this.复制ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.复制ToolStripMenuItem.Text = "复制";
            this.复制ToolStripMenuItem.Click += new System.EventHandler(this.复制ToolStripMenuItem_Click);
            // 
            // expandablePanel1
            // 
            this.expandablePanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.expandablePanel1.Controls.Add(this.Ctl_validate);
            this.expandablePanel1.Controls.Add(this.Ctl_Done);
            this.expandablePanel1.Controls.Add(this.label5);
            this.expandablePanel1.Controls.Add(this.label4);
            this.expandablePanel1.Controls.Add(this.Lab_Made);
            this.expandablePanel1.Controls.Add(this.Lab_Batch);
            this.expandablePanel1.Controls.Add(this.Lab_TaskNo);
            this.expandablePanel1.Controls.Add(this.Ctl_produceDate);
            this.expandablePanel1.Controls.Add(this.Ctl_bacthNo);
            this.expandablePanel1.Controls.Add(this.Ctl_taskNO);
            this.expandablePanel1.ExpandButtonVisible = false;
            this.expandablePanel1.Location = new System.Drawing.Point(58, 440);
            this.expandablePanel1.Name = "expandablePanel1";
            this.expandablePanel1.Size = new System.Drawing.Size(1075, 68);
            this.expandablePanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel1.Style.GradientAngle = 90;
            this.expandablePanel1.TabIndex = 31;
            this.expandablePanel1.TitleHeight = 0;
            this.expandablePanel1.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel1.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel1.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel1.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel1.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel1.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel1.TitleStyle.GradientAngle = 90;
            this.expandablePanel1.TitleText = "任务详细信息";
            // 
            // Ctl_validate
            // 
            this.Ctl_validate.CustomFormat = "yyyy-MM-dd";
            this.Ctl_validate.Enabled = false;
            this.Ctl_validate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Ctl_validate.Location = new System.Drawing.Point(805, 21);
            this.Ctl_validate.MinDate = new System.DateTime(2014, 1, 1, 0, 0, 0, 0);
            this.Ctl_validate.Name = "Ctl_validate";
            this.Ctl_validate.Size = new System.Drawing.Size(94, 21);
            this.Ctl_validate.TabIndex = 29;
            // 
            // Ctl_Done
            // 
            this.Ctl_Done.AutoSize = true;
            this.Ctl_Done.BackColor = System.Drawing.Color.Transparent;
            this.Ctl_Done.Location = new System.Drawing.Point(1019, 29);
            this.Ctl_Done.Name = "Ctl_Done";
            this.Ctl_Done.Size = new System.Drawing.Size(11, 12);
            this.Ctl_Done.TabIndex = 28;
            this.Ctl_Done.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label5.Location = new System.Drawing.Point(936, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 27;
            this.label5.Text = "已完成任务：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label4.Location = new System.Drawing.Point(740, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "有效期至";
            // 
            // Lab_Made
            // 
            this.Lab_Made.AutoSize = true;
            this.Lab_Made.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Made.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.Lab_Made.Location = new System.Drawing.Point(511, 26);
            this.Lab_Made.Name = "Lab_Made";
            this.Lab_Made.Size = new System.Drawing.Size(53, 12);
            this.Lab_Made.TabIndex = 23;
            this.Lab_Made.Text = "生产日期";
            // 
            // Lab_Batch
            // 
            this.Lab_Batch.AutoSize = true;
            this.Lab_Batch.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Batch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.Lab_Batch.Location = new System.Drawing.Point(257, 27);
            this.Lab_Batch.Name = "Lab_Batch";
            this.Lab_Batch.Size = new System.Drawing.Size(53, 12);
            this.Lab_Batch.TabIndex = 21;
            this.Lab_Batch.Text = "产品批号";
            // 
            // Lab_TaskNo
            // 
            this.Lab_TaskNo.AutoSize = true;
            this.Lab_TaskNo.BackColor = System.Drawing.Color.Transparent;
            this.Lab_TaskNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.Lab_TaskNo.Location = new System.Drawing.Point(19, 25);
            this.Lab_TaskNo.Name = "Lab_TaskNo";
            this.Lab_TaskNo.Size = new System.Drawing.Size(53, 12);
            this.Lab_TaskNo.TabIndex = 20;
            this.Lab_TaskNo.Text = "任 务 号";
            // 
            // Ctl_produceDate
            // 
            this.Ctl_produceDate.CustomFormat = "yyyy-MM-dd";
            this.Ctl_produceDate.Enabled = false;
            this.Ctl_produceDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Ctl_produceDate.Location = new System.Drawing.Point(570, 22);
            this.Ctl_produceDate.MinDate = new System.DateTime(2014, 1, 1, 0, 0, 0, 0);
            this.Ctl_produceDate.Name = "Ctl_produceDate";
            this.Ctl_produceDate.Size = new System.Drawing.Size(94, 21);
            this.Ctl_produceDate.TabIndex = 6;
            this.Ctl_produceDate.ValueChanged += new System.EventHandler(this.Ctl_produceDate_ValueChanged);
            // 
            // Ctl_bacthNo
            // 
            this.Ctl_bacthNo.Enabled = false;
            this.Ctl_bacthNo.Location = new System.Drawing.Point(317, 22);
            this.Ctl_bacthNo.Name = "Ctl_bacthNo";
            this.Ctl_bacthNo.Size = new System.Drawing.Size(113, 21);
            this.Ctl_bacthNo.TabIndex = 3;
            // 
            // Ctl_taskNO
            // 
            this.Ctl_taskNO.Enabled = false;
            this.Ctl_taskNO.Location = new System.Drawing.Point(78, 20);
            this.Ctl_taskNO.Name = "Ctl_taskNO";
            this.Ctl_taskNO.Size = new System.Drawing.Size(127, 21);
            this.Ctl_taskNO.TabIndex = 2;
            // 
            // btn_inF
            // 
            this.btn_inF.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_inF.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_inF.Enabled = false;
            this.btn_inF.Location = new System.Drawing.Point(516, 574);
            this.btn_inF.Name = "btn_inF";
            this.btn_inF.Size = new System.Drawing.Size(82, 50);
            this.btn_inF.TabIndex = 24;
            this.btn_inF.Text = "零箱拼箱";
            this.btn_inF.Click += new System.EventHandler(this.Btn_inF_Click);
            // 
            // productId
            // 
            this.productId.DataPropertyName = "productId";
            this.productId.HeaderText = "编号";
            this.productId.Name = "productId";
            this.productId.ReadOnly = true;
            this.productId.Visible = false;
            this.productId.Width = 80;
            // 
            // produceDate
            // 
            this.produceDate.DataPropertyName = "produceDate";
            this.produceDate.HeaderText = "生产日期";
            this.produceDate.Name = "produceDate";
            this.produceDate.ReadOnly = true;
            this.produceDate.Width = 80;
            // 
            // taskNo
            // 
            this.taskNo.DataPropertyName = "taskNo";
            this.taskNo.HeaderText = "任务号";
            this.taskNo.Name = "taskNo";
            this.taskNo.ReadOnly = true;
            // 
            // batchNo
            // 
            this.batchNo.DataPropertyName = "batchNo";
            this.batchNo.HeaderText = "批次";
            this.batchNo.Name = "batchNo";
            this.batchNo.ReadOnly = true;
            this.batchNo.Width = 80;
            // 
            // quantity
            // 
            this.quantity.DataPropertyName = "quantity";
            this.quantity.HeaderText = "数量";
            this.quantity.Name = "quantity";
            this.quantity.ReadOnly = true;
            this.quantity.Width = 60;
            // 
            // taskStatus
            // 
            this.taskStatus.DataPropertyName = "taskStatus";
            this.taskStatus.HeaderText = "任务状态";
            this.taskStatus.Name = "taskStatus";
            this.taskStatus.ReadOnly = true;
            this.taskStatus.Width = 90;
            // 
            // productName
            // 
            this.productName.DataPropertyName = "productName";
            this.productName.HeaderText = "产品名称";
            this.productName.Name = "productName";
            this.productName.ReadOnly = true;
            this.productName.Width = 170;
            // 
            // pzwh
            // 
            this.pzwh.DataPropertyName = "pzwh";
            this.pzwh.HeaderText = "批准文号";
            this.pzwh.Name = "pzwh";
            this.pzwh.ReadOnly = true;
            this.pzwh.Width = 120;
            // 
            // specification
            // 
            this.specification.DataPropertyName = "specification";
            this.specification.HeaderText = "规格";
            this.specification.Name = "specification";
            this.specification.ReadOnly = true;
            // 
            // minTagUnit
            // 
            this.minTagUnit.DataPropertyName = "minTagUnit";
            this.minTagUnit.HeaderText = "赋码单位";
            this.minTagUnit.Name = "minTagUnit";
            this.minTagUnit.ReadOnly = true;
            this.minTagUnit.Width = 75;
            // 
            // tagRatio
            // 
            this.tagRatio.DataPropertyName = "tagRatio";
            this.tagRatio.HeaderText = "赋码比例";
            this.tagRatio.Name = "tagRatio";
            this.tagRatio.ReadOnly = true;
            this.tagRatio.Width = 75;
            // 
            // tagPackRatio
            // 
            this.tagPackRatio.DataPropertyName = "tagPackRatio";
            this.tagPackRatio.HeaderText = "通用名";
            this.tagPackRatio.Name = "tagPackRatio";
            this.tagPackRatio.ReadOnly = true;
            this.tagPackRatio.Visible = false;
            this.tagPackRatio.Width = 80;
            // 
            // palletNum
            // 
            this.palletNum.DataPropertyName = "palletNum";
            this.palletNum.HeaderText = "托码放量";
            this.palletNum.Name = "palletNum";
            this.palletNum.ReadOnly = true;
            this.palletNum.Width = 75;
            // 
            // validDate
            // 
            this.validDate.DataPropertyName = "validDate";
            this.validDate.HeaderText = "有效期至";
            this.validDate.Name = "validDate";
            this.validDate.ReadOnly = true;
            this.validDate.Visible = false;
            // 
            // drugid
            // 
            this.drugid.DataPropertyName = "drugid";
            this.drugid.HeaderText = "drugid";
            this.drugid.Name = "drugid";
            this.drugid.ReadOnly = true;
            this.drugid.Visible = false;
            // 
            // valid
            // 
            this.valid.DataPropertyName = "valid";
            this.valid.HeaderText = "效期";
            this.valid.Name = "valid";
            this.valid.ReadOnly = true;
            this.valid.Visible = false;
            // 
            // minPackUnit
            // 
            this.minPackUnit.DataPropertyName = "minPackUnit";
            this.minPackUnit.HeaderText = "包装单位";
            this.minPackUnit.Name = "minPackUnit";
            this.minPackUnit.ReadOnly = true;
            this.minPackUnit.Visible = false;
            // 
            // packing
            // 
            this.packing.DataPropertyName = "packing";
            this.packing.HeaderText = "包装规格";
            this.packing.Name = "packing";
            this.packing.ReadOnly = true;
            this.packing.Visible = false;
            // 
            // PackRatio
            // 
            this.PackRatio.DataPropertyName = "PackRatio";
            this.PackRatio.HeaderText = "最小包装比";
            this.PackRatio.Name = "PackRatio";
            this.PackRatio.ReadOnly = true;
            this.PackRatio.Visible = false;
            // 
            // task
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(1190, 660);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.expandablePanel1);
            this.Controls.Add(this.btn_repeat);
            this.Controls.Add(this.progressBarX1);
            this.Controls.Add(this.btn_clean);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btn_export);
            this.Controls.Add(this.btn_del);
            this.Controls.Add(this.btn_inF);
            this.Controls.Add(this.buttonX2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "task";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "任务管理";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.expandablePanel1.ResumeLayout(false);
            this.expandablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.ButtonX btn_repeat;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX1;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.ButtonX btn_del;
        private DevComponents.DotNetBar.ButtonX btn_export;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker datePicker2;
        private System.Windows.Forms.DateTimePicker datePicker3;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.ComboBox comboBox4;
        private DevComponents.DotNetBar.ButtonX buttonX3;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevComponents.DotNetBar.ButtonX btn_clean;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;
        private System.Windows.Forms.DateTimePicker Ctl_validate;
        private System.Windows.Forms.Label Ctl_Done;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label Lab_Made;
        private System.Windows.Forms.Label Lab_Batch;
        private System.Windows.Forms.Label Lab_TaskNo;
        private System.Windows.Forms.DateTimePicker Ctl_produceDate;
        private System.Windows.Forms.TextBox Ctl_bacthNo;
        private System.Windows.Forms.TextBox Ctl_taskNO;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 复制ToolStripMenuItem;
        private DevComponents.DotNetBar.ButtonX btn_inF;
        private System.Windows.Forms.FolderBrowserDialog FoBrDi;
        private System.Windows.Forms.DataGridViewTextBoxColumn productId;
        private System.Windows.Forms.DataGridViewTextBoxColumn produceDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn taskNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn batchNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn taskStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn productName;
        private System.Windows.Forms.DataGridViewTextBoxColumn pzwh;
        private System.Windows.Forms.DataGridViewTextBoxColumn specification;
        private System.Windows.Forms.DataGridViewTextBoxColumn minTagUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn tagRatio;
        private System.Windows.Forms.DataGridViewTextBoxColumn tagPackRatio;
        private System.Windows.Forms.DataGridViewTextBoxColumn palletNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn validDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn drugid;
        private System.Windows.Forms.DataGridViewTextBoxColumn valid;
        private System.Windows.Forms.DataGridViewTextBoxColumn minPackUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn packing;
        private System.Windows.Forms.DataGridViewTextBoxColumn PackRatio;
    }
}
