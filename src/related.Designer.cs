namespace AnimalDrug {
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    partial class related : Form {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(related));
            this.listBox3A = new System.Windows.Forms.ListBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.复制ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listBox2A = new System.Windows.Forms.ListBox();
            this.listBox1A = new System.Windows.Forms.ListBox();
            this.panelEx7 = new DevComponents.DotNetBar.PanelEx();
            this.Lab_Code3A = new System.Windows.Forms.Label();
            this.panelEx6 = new DevComponents.DotNetBar.PanelEx();
            this.Lab_Code2A = new System.Windows.Forms.Label();
            this.panelEx5 = new DevComponents.DotNetBar.PanelEx();
            this.Lab_Code1A = new System.Windows.Forms.Label();
            this.lab_ErrB = new System.Windows.Forms.Label();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.Lab_taskON = new System.Windows.Forms.Label();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.expandablePanel2 = new DevComponents.DotNetBar.ExpandablePanel();
            this.Lab_pzwh = new System.Windows.Forms.Label();
            this.Lab_tagRatio = new System.Windows.Forms.Label();
            this.Lab_produceDate = new System.Windows.Forms.Label();
            this.Lab_palletNum = new System.Windows.Forms.Label();
            this.Lab_markNum = new System.Windows.Forms.Label();
            this.Lab_specification = new System.Windows.Forms.Label();
            this.Lab_BatchNo = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.Lab_ProductName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lab_ErrA = new System.Windows.Forms.Label();
            this.serialPort1A = new System.IO.Ports.SerialPort(this.components);
            this.serialPort1B = new System.IO.Ports.SerialPort(this.components);
            this.serialPort2A = new System.IO.Ports.SerialPort(this.components);
            this.serialPort2B = new System.IO.Ports.SerialPort(this.components);
            this.serialPort3A = new System.IO.Ports.SerialPort(this.components);
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.serialPort3B = new System.IO.Ports.SerialPort(this.components);
            this.serialPort5A = new System.IO.Ports.SerialPort(this.components);
            this.serialPort5B = new System.IO.Ports.SerialPort(this.components);
            this.serialPort6A = new System.IO.Ports.SerialPort(this.components);
            this.serialPort6B = new System.IO.Ports.SerialPort(this.components);
            this.panelEx8 = new DevComponents.DotNetBar.PanelEx();
            this.Lab_Code1B = new System.Windows.Forms.Label();
            this.panelEx9 = new DevComponents.DotNetBar.PanelEx();
            this.Lab_Code2B = new System.Windows.Forms.Label();
            this.panelEx10 = new DevComponents.DotNetBar.PanelEx();
            this.Lab_Code3B = new System.Windows.Forms.Label();
            this.listBox1B = new System.Windows.Forms.ListBox();
            this.listBox2B = new System.Windows.Forms.ListBox();
            this.listBox3B = new System.Windows.Forms.ListBox();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.Lab_Verify = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.buttonX3 = new DevComponents.DotNetBar.ButtonX();
            this.serialPort8 = new System.IO.Ports.SerialPort(this.components);
            this.buttonX4 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX5 = new DevComponents.DotNetBar.ButtonX();
            this.serialPort7 = new System.IO.Ports.SerialPort(this.components);
            this.Ctl_box = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.contextMenuStrip1.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.expandablePanel2.SuspendLayout();
            this.panelEx8.SuspendLayout();
            this.panelEx9.SuspendLayout();
            this.panelEx10.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBox3A
            // 
            this.listBox3A.ContextMenuStrip = this.contextMenuStrip1;
            this.listBox3A.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listBox3A.FormattingEnabled = true;
            this.listBox3A.Location = new System.Drawing.Point(853, 312);
            this.listBox3A.Name = "listBox3A";
            this.listBox3A.Size = new System.Drawing.Size(300, 134);
            this.listBox3A.TabIndex = 67;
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
            // listBox2A
            // 
            this.listBox2A.ContextMenuStrip = this.contextMenuStrip1;
            this.listBox2A.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listBox2A.FormattingEnabled = true;
            this.listBox2A.Location = new System.Drawing.Point(450, 312);
            this.listBox2A.Name = "listBox2A";
            this.listBox2A.Size = new System.Drawing.Size(300, 134);
            this.listBox2A.TabIndex = 66;
            // 
            // listBox1A
            // 
            this.listBox1A.ContextMenuStrip = this.contextMenuStrip1;
            this.listBox1A.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listBox1A.FormattingEnabled = true;
            this.listBox1A.Location = new System.Drawing.Point(45, 312);
            this.listBox1A.Name = "listBox1A";
            this.listBox1A.Size = new System.Drawing.Size(300, 134);
            this.listBox1A.TabIndex = 65;
            // 
            // panelEx7
            // 
            this.panelEx7.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx7.Controls.Add(this.Lab_Code3A);
            this.panelEx7.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx7.Location = new System.Drawing.Point(853, 274);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(300, 41);
            this.panelEx7.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.panelEx7.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.panelEx7.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx7.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx7.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx7.Style.GradientAngle = 90;
            this.panelEx7.Style.MarginLeft = 70;
            this.panelEx7.TabIndex = 64;
            this.panelEx7.Text = "3A通道 三级码：";
            // 
            // Lab_Code3A
            // 
            this.Lab_Code3A.AutoSize = true;
            this.Lab_Code3A.Font = new System.Drawing.Font("微软雅黑", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Code3A.ForeColor = System.Drawing.Color.OrangeRed;
            this.Lab_Code3A.Location = new System.Drawing.Point(177, 0);
            this.Lab_Code3A.Name = "Lab_Code3A";
            this.Lab_Code3A.Size = new System.Drawing.Size(31, 35);
            this.Lab_Code3A.TabIndex = 2;
            this.Lab_Code3A.Text = "0";
            // 
            // panelEx6
            // 
            this.panelEx6.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx6.Controls.Add(this.Lab_Code2A);
            this.panelEx6.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx6.Location = new System.Drawing.Point(450, 274);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(300, 41);
            this.panelEx6.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.panelEx6.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.panelEx6.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx6.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx6.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx6.Style.GradientAngle = 90;
            this.panelEx6.Style.MarginLeft = 70;
            this.panelEx6.TabIndex = 63;
            this.panelEx6.Text = "2A通道 二级码：";
            // 
            // Lab_Code2A
            // 
            this.Lab_Code2A.AutoSize = true;
            this.Lab_Code2A.Font = new System.Drawing.Font("微软雅黑", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Code2A.ForeColor = System.Drawing.Color.OrangeRed;
            this.Lab_Code2A.Location = new System.Drawing.Point(179, 0);
            this.Lab_Code2A.Name = "Lab_Code2A";
            this.Lab_Code2A.Size = new System.Drawing.Size(31, 35);
            this.Lab_Code2A.TabIndex = 2;
            this.Lab_Code2A.Text = "0";
            // 
            // panelEx5
            // 
            this.panelEx5.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx5.Controls.Add(this.Lab_Code1A);
            this.panelEx5.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx5.Location = new System.Drawing.Point(45, 274);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(300, 41);
            this.panelEx5.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.panelEx5.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.panelEx5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx5.Style.GradientAngle = 90;
            this.panelEx5.Style.MarginLeft = 70;
            this.panelEx5.TabIndex = 62;
            this.panelEx5.Text = "1A通道 一级码：";
            // 
            // Lab_Code1A
            // 
            this.Lab_Code1A.AutoSize = true;
            this.Lab_Code1A.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Code1A.ForeColor = System.Drawing.Color.OrangeRed;
            this.Lab_Code1A.Location = new System.Drawing.Point(181, 0);
            this.Lab_Code1A.Name = "Lab_Code1A";
            this.Lab_Code1A.Size = new System.Drawing.Size(31, 35);
            this.Lab_Code1A.TabIndex = 2;
            this.Lab_Code1A.Text = "0";
            // 
            // lab_ErrB
            // 
            this.lab_ErrB.AutoSize = true;
            this.lab_ErrB.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_ErrB.ForeColor = System.Drawing.Color.OrangeRed;
            this.lab_ErrB.Location = new System.Drawing.Point(88, 15);
            this.lab_ErrB.Name = "lab_ErrB";
            this.lab_ErrB.Size = new System.Drawing.Size(32, 27);
            this.lab_ErrB.TabIndex = 14;
            this.lab_ErrB.Text = "无";
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.Controls.Add(this.Lab_taskON);
            this.panelEx2.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx2.Location = new System.Drawing.Point(813, 16);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(340, 52);
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(210)))), ((int)(((byte)(255)))));
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx2.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.Style.MarginLeft = 25;
            this.panelEx2.TabIndex = 59;
            this.panelEx2.Text = "扫描已完成：";
            // 
            // Lab_taskON
            // 
            this.Lab_taskON.AutoSize = true;
            this.Lab_taskON.Font = new System.Drawing.Font("宋体", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_taskON.ForeColor = System.Drawing.Color.OrangeRed;
            this.Lab_taskON.Location = new System.Drawing.Point(144, 4);
            this.Lab_taskON.Name = "Lab_taskON";
            this.Lab_taskON.Size = new System.Drawing.Size(37, 40);
            this.Lab_taskON.TabIndex = 37;
            this.Lab_taskON.Text = "0";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.Controls.Add(this.comboBox1);
            this.panelEx1.Controls.Add(this.buttonX1);
            this.panelEx1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx1.Location = new System.Drawing.Point(42, 16);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(398, 52);
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(210)))), ((int)(((byte)(255)))));
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx1.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.Style.MarginLeft = 15;
            this.panelEx1.TabIndex = 58;
            this.panelEx1.Text = "任务号：";
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonX1.Location = new System.Drawing.Point(279, 13);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(87, 23);
            this.buttonX1.TabIndex = 6;
            this.buttonX1.Text = "查看任务";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // expandablePanel2
            // 
            this.expandablePanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.expandablePanel2.Controls.Add(this.Lab_pzwh);
            this.expandablePanel2.Controls.Add(this.Lab_tagRatio);
            this.expandablePanel2.Controls.Add(this.Lab_produceDate);
            this.expandablePanel2.Controls.Add(this.Lab_palletNum);
            this.expandablePanel2.Controls.Add(this.Lab_markNum);
            this.expandablePanel2.Controls.Add(this.Lab_specification);
            this.expandablePanel2.Controls.Add(this.Lab_BatchNo);
            this.expandablePanel2.Controls.Add(this.Label3);
            this.expandablePanel2.Controls.Add(this.label8);
            this.expandablePanel2.Controls.Add(this.label6);
            this.expandablePanel2.Controls.Add(this.label4);
            this.expandablePanel2.Controls.Add(this.label2);
            this.expandablePanel2.Controls.Add(this.label7);
            this.expandablePanel2.Controls.Add(this.label5);
            this.expandablePanel2.Controls.Add(this.Lab_ProductName);
            this.expandablePanel2.Controls.Add(this.label1);
            this.expandablePanel2.Location = new System.Drawing.Point(42, 87);
            this.expandablePanel2.Name = "expandablePanel2";
            this.expandablePanel2.Size = new System.Drawing.Size(1111, 72);
            this.expandablePanel2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.DockSiteBackColor;
            this.expandablePanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandablePanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.TabItemBackground;
            this.expandablePanel2.Style.GradientAngle = 90;
            this.expandablePanel2.TabIndex = 56;
            this.expandablePanel2.TitleHeight = 0;
            this.expandablePanel2.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel2.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.DockSiteBackColor;
            this.expandablePanel2.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.DockSiteBackColor2;
            this.expandablePanel2.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel2.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel2.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel2.TitleStyle.GradientAngle = 90;
            this.expandablePanel2.TitleText = "Title Bar";
            // 
            // Lab_pzwh
            // 
            this.Lab_pzwh.AutoSize = true;
            this.Lab_pzwh.BackColor = System.Drawing.Color.Transparent;
            this.Lab_pzwh.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_pzwh.ForeColor = System.Drawing.Color.Coral;
            this.Lab_pzwh.Location = new System.Drawing.Point(87, 45);
            this.Lab_pzwh.Name = "Lab_pzwh";
            this.Lab_pzwh.Size = new System.Drawing.Size(17, 12);
            this.Lab_pzwh.TabIndex = 39;
            this.Lab_pzwh.Text = "无";
            // 
            // Lab_tagRatio
            // 
            this.Lab_tagRatio.AutoSize = true;
            this.Lab_tagRatio.BackColor = System.Drawing.Color.Transparent;
            this.Lab_tagRatio.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_tagRatio.ForeColor = System.Drawing.Color.Coral;
            this.Lab_tagRatio.Location = new System.Drawing.Point(780, 18);
            this.Lab_tagRatio.Name = "Lab_tagRatio";
            this.Lab_tagRatio.Size = new System.Drawing.Size(17, 12);
            this.Lab_tagRatio.TabIndex = 38;
            this.Lab_tagRatio.Text = "无";
            // 
            // Lab_produceDate
            // 
            this.Lab_produceDate.AutoSize = true;
            this.Lab_produceDate.BackColor = System.Drawing.Color.Transparent;
            this.Lab_produceDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_produceDate.ForeColor = System.Drawing.Color.Coral;
            this.Lab_produceDate.Location = new System.Drawing.Point(489, 45);
            this.Lab_produceDate.Name = "Lab_produceDate";
            this.Lab_produceDate.Size = new System.Drawing.Size(17, 12);
            this.Lab_produceDate.TabIndex = 37;
            this.Lab_produceDate.Text = "无";
            // 
            // Lab_palletNum
            // 
            this.Lab_palletNum.AutoSize = true;
            this.Lab_palletNum.BackColor = System.Drawing.Color.Transparent;
            this.Lab_palletNum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_palletNum.ForeColor = System.Drawing.Color.Coral;
            this.Lab_palletNum.Location = new System.Drawing.Point(1036, 18);
            this.Lab_palletNum.Name = "Lab_palletNum";
            this.Lab_palletNum.Size = new System.Drawing.Size(17, 12);
            this.Lab_palletNum.TabIndex = 36;
            this.Lab_palletNum.Text = "无";
            // 
            // Lab_markNum
            // 
            this.Lab_markNum.AutoSize = true;
            this.Lab_markNum.BackColor = System.Drawing.Color.Transparent;
            this.Lab_markNum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_markNum.ForeColor = System.Drawing.Color.Coral;
            this.Lab_markNum.Location = new System.Drawing.Point(1036, 45);
            this.Lab_markNum.Name = "Lab_markNum";
            this.Lab_markNum.Size = new System.Drawing.Size(17, 12);
            this.Lab_markNum.TabIndex = 35;
            this.Lab_markNum.Text = "无";
            // 
            // Lab_specification
            // 
            this.Lab_specification.AutoSize = true;
            this.Lab_specification.BackColor = System.Drawing.Color.Transparent;
            this.Lab_specification.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_specification.ForeColor = System.Drawing.Color.Coral;
            this.Lab_specification.Location = new System.Drawing.Point(489, 18);
            this.Lab_specification.Name = "Lab_specification";
            this.Lab_specification.Size = new System.Drawing.Size(17, 12);
            this.Lab_specification.TabIndex = 34;
            this.Lab_specification.Text = "无";
            // 
            // Lab_BatchNo
            // 
            this.Lab_BatchNo.AutoSize = true;
            this.Lab_BatchNo.BackColor = System.Drawing.Color.Transparent;
            this.Lab_BatchNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_BatchNo.ForeColor = System.Drawing.Color.Coral;
            this.Lab_BatchNo.Location = new System.Drawing.Point(780, 45);
            this.Lab_BatchNo.Name = "Lab_BatchNo";
            this.Lab_BatchNo.Size = new System.Drawing.Size(17, 12);
            this.Lab_BatchNo.TabIndex = 33;
            this.Lab_BatchNo.Text = "无";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.BackColor = System.Drawing.Color.Transparent;
            this.Label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.Label3.Location = new System.Drawing.Point(418, 18);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(65, 12);
            this.Label3.TabIndex = 32;
            this.Label3.Text = "产品规格：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label8.Location = new System.Drawing.Point(27, 45);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 31;
            this.label8.Text = "批准文号：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label6.Location = new System.Drawing.Point(418, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 30;
            this.label6.Text = "生产日期：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label4.Location = new System.Drawing.Point(965, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 29;
            this.label4.Text = "产品标识：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label2.Location = new System.Drawing.Point(709, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 28;
            this.label2.Text = "产品批号：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label7.Location = new System.Drawing.Point(709, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 27;
            this.label7.Text = "赋码比例：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label5.Location = new System.Drawing.Point(965, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 26;
            this.label5.Text = "托码放量：";
            // 
            // Lab_ProductName
            // 
            this.Lab_ProductName.AutoSize = true;
            this.Lab_ProductName.BackColor = System.Drawing.Color.Transparent;
            this.Lab_ProductName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_ProductName.ForeColor = System.Drawing.Color.Coral;
            this.Lab_ProductName.Location = new System.Drawing.Point(87, 18);
            this.Lab_ProductName.Name = "Lab_ProductName";
            this.Lab_ProductName.Size = new System.Drawing.Size(17, 12);
            this.Lab_ProductName.TabIndex = 25;
            this.Lab_ProductName.Text = "无";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label1.Location = new System.Drawing.Point(27, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 24;
            this.label1.Text = "产品名称：";
            // 
            // lab_ErrA
            // 
            this.lab_ErrA.AutoSize = true;
            this.lab_ErrA.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_ErrA.ForeColor = System.Drawing.Color.OrangeRed;
            this.lab_ErrA.Location = new System.Drawing.Point(93, 15);
            this.lab_ErrA.Name = "lab_ErrA";
            this.lab_ErrA.Size = new System.Drawing.Size(32, 27);
            this.lab_ErrA.TabIndex = 15;
            this.lab_ErrA.Text = "无";
            // 
            // serialPort1A
            // 
            this.serialPort1A.PortName = "COM";
            this.serialPort1A.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1A_DataReceived);
            // 
            // serialPort1B
            // 
            this.serialPort1B.PortName = "COM";
            this.serialPort1B.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1B_DataReceived);
            // 
            // serialPort2A
            // 
            this.serialPort2A.PortName = "COM";
            this.serialPort2A.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort2A_DataReceived);
            // 
            // serialPort2B
            // 
            this.serialPort2B.PortName = "COM";
            this.serialPort2B.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort2B_DataReceived);
            // 
            // serialPort3A
            // 
            this.serialPort3A.PortName = "COM";
            this.serialPort3A.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort3A_DataReceived);
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonX2.Enabled = false;
            this.buttonX2.Image = ((System.Drawing.Image)(resources.GetObject("buttonX2.Image")));
            this.buttonX2.Location = new System.Drawing.Point(503, 169);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(191, 90);
            this.buttonX2.TabIndex = 57;
            this.buttonX2.Text = "停止";
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
            // 
            // serialPort3B
            // 
            this.serialPort3B.PortName = "COM";
            this.serialPort3B.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort3B_DataReceived);
            // 
            // serialPort5A
            // 
            this.serialPort5A.PortName = "COM";
            // 
            // serialPort5B
            // 
            this.serialPort5B.PortName = "COM";
            // 
            // serialPort6A
            // 
            this.serialPort6A.PortName = "COM";
            // 
            // serialPort6B
            // 
            this.serialPort6B.PortName = "COM";
            // 
            // panelEx8
            // 
            this.panelEx8.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx8.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx8.Controls.Add(this.Lab_Code1B);
            this.panelEx8.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx8.Location = new System.Drawing.Point(45, 475);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Size = new System.Drawing.Size(300, 41);
            this.panelEx8.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.panelEx8.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.panelEx8.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx8.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx8.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx8.Style.GradientAngle = 90;
            this.panelEx8.Style.MarginLeft = 70;
            this.panelEx8.TabIndex = 62;
            this.panelEx8.Text = "1B通道 一级码：";
            // 
            // Lab_Code1B
            // 
            this.Lab_Code1B.AutoSize = true;
            this.Lab_Code1B.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Code1B.ForeColor = System.Drawing.Color.OrangeRed;
            this.Lab_Code1B.Location = new System.Drawing.Point(181, 0);
            this.Lab_Code1B.Name = "Lab_Code1B";
            this.Lab_Code1B.Size = new System.Drawing.Size(31, 35);
            this.Lab_Code1B.TabIndex = 2;
            this.Lab_Code1B.Text = "0";
            // 
            // panelEx9
            // 
            this.panelEx9.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx9.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx9.Controls.Add(this.Lab_Code2B);
            this.panelEx9.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx9.Location = new System.Drawing.Point(450, 475);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Size = new System.Drawing.Size(300, 41);
            this.panelEx9.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.panelEx9.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.panelEx9.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx9.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx9.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx9.Style.GradientAngle = 90;
            this.panelEx9.Style.MarginLeft = 70;
            this.panelEx9.TabIndex = 63;
            this.panelEx9.Text = "2B通道 二级码：";
            // 
            // Lab_Code2B
            // 
            this.Lab_Code2B.AutoSize = true;
            this.Lab_Code2B.Font = new System.Drawing.Font("微软雅黑", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Code2B.ForeColor = System.Drawing.Color.OrangeRed;
            this.Lab_Code2B.Location = new System.Drawing.Point(179, 0);
            this.Lab_Code2B.Name = "Lab_Code2B";
            this.Lab_Code2B.Size = new System.Drawing.Size(31, 35);
            this.Lab_Code2B.TabIndex = 2;
            this.Lab_Code2B.Text = "0";
            // 
            // panelEx10
            // 
            this.panelEx10.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx10.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx10.Controls.Add(this.Lab_Code3B);
            this.panelEx10.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx10.Location = new System.Drawing.Point(853, 475);
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Size = new System.Drawing.Size(300, 41);
            this.panelEx10.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.panelEx10.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.panelEx10.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx10.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx10.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx10.Style.GradientAngle = 90;
            this.panelEx10.Style.MarginLeft = 70;
            this.panelEx10.TabIndex = 64;
            this.panelEx10.Text = "3B通道 三级码：";
            // 
            // Lab_Code3B
            // 
            this.Lab_Code3B.AutoSize = true;
            this.Lab_Code3B.Font = new System.Drawing.Font("微软雅黑", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Code3B.ForeColor = System.Drawing.Color.OrangeRed;
            this.Lab_Code3B.Location = new System.Drawing.Point(177, 0);
            this.Lab_Code3B.Name = "Lab_Code3B";
            this.Lab_Code3B.Size = new System.Drawing.Size(31, 35);
            this.Lab_Code3B.TabIndex = 2;
            this.Lab_Code3B.Text = "0";
            // 
            // listBox1B
            // 
            this.listBox1B.ContextMenuStrip = this.contextMenuStrip1;
            this.listBox1B.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listBox1B.FormattingEnabled = true;
            this.listBox1B.Location = new System.Drawing.Point(45, 513);
            this.listBox1B.Name = "listBox1B";
            this.listBox1B.Size = new System.Drawing.Size(300, 134);
            this.listBox1B.TabIndex = 65;
            // 
            // listBox2B
            // 
            this.listBox2B.ContextMenuStrip = this.contextMenuStrip1;
            this.listBox2B.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listBox2B.FormattingEnabled = true;
            this.listBox2B.Location = new System.Drawing.Point(450, 513);
            this.listBox2B.Name = "listBox2B";
            this.listBox2B.Size = new System.Drawing.Size(300, 134);
            this.listBox2B.TabIndex = 66;
            // 
            // listBox3B
            // 
            this.listBox3B.ContextMenuStrip = this.contextMenuStrip1;
            this.listBox3B.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listBox3B.FormattingEnabled = true;
            this.listBox3B.Location = new System.Drawing.Point(853, 513);
            this.listBox3B.Name = "listBox3B";
            this.listBox3B.Size = new System.Drawing.Size(300, 134);
            this.listBox3B.TabIndex = 67;
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx4.Controls.Add(this.lab_ErrB);
            this.panelEx4.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx4.Location = new System.Drawing.Point(853, 179);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(240, 58);
            this.panelEx4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.panelEx4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.panelEx4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.Style.MarginLeft = 10;
            this.panelEx4.TabIndex = 61;
            this.panelEx4.Text = "B通道：";
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx3.Controls.Add(this.lab_ErrA);
            this.panelEx3.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx3.Location = new System.Drawing.Point(105, 179);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(240, 58);
            this.panelEx3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.panelEx3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.Style.MarginLeft = 10;
            this.panelEx3.TabIndex = 60;
            this.panelEx3.Text = "A通道：";
            // 
            // Lab_Verify
            // 
            this.Lab_Verify.AutoSize = true;
            this.Lab_Verify.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.Lab_Verify.ForeColor = System.Drawing.Color.OrangeRed;
            this.Lab_Verify.Location = new System.Drawing.Point(499, 46);
            this.Lab_Verify.Name = "Lab_Verify";
            this.Lab_Verify.Size = new System.Drawing.Size(102, 22);
            this.Lab_Verify.TabIndex = 70;
            this.Lab_Verify.Text = "验证信息";
            this.Lab_Verify.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.SystemColors.MenuBar;
            this.textBox2.Location = new System.Drawing.Point(503, 16);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(169, 21);
            this.textBox2.TabIndex = 71;
            // 
            // buttonX3
            // 
            this.buttonX3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX3.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonX3.Enabled = false;
            this.buttonX3.Location = new System.Drawing.Point(695, 29);
            this.buttonX3.Name = "buttonX3";
            this.buttonX3.Size = new System.Drawing.Size(73, 31);
            this.buttonX3.TabIndex = 72;
            this.buttonX3.Text = "清除一组";
            this.buttonX3.Click += new System.EventHandler(this.buttonX3_Click);
            // 
            // serialPort8
            // 
            this.serialPort8.PortName = "COM";
            // 
            // buttonX4
            // 
            this.buttonX4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX4.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonX4.Enabled = false;
            this.buttonX4.Location = new System.Drawing.Point(45, 179);
            this.buttonX4.Name = "buttonX4";
            this.buttonX4.Size = new System.Drawing.Size(54, 56);
            this.buttonX4.TabIndex = 73;
            this.buttonX4.Text = "A解除";
            this.buttonX4.Click += new System.EventHandler(this.buttonX4_Click);
            // 
            // buttonX5
            // 
            this.buttonX5.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX5.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonX5.Enabled = false;
            this.buttonX5.Location = new System.Drawing.Point(1099, 179);
            this.buttonX5.Name = "buttonX5";
            this.buttonX5.Size = new System.Drawing.Size(54, 56);
            this.buttonX5.TabIndex = 74;
            this.buttonX5.Text = "B解除";
            this.buttonX5.Click += new System.EventHandler(this.buttonX5_Click);
            // 
            // serialPort7
            // 
            this.serialPort7.PortName = "COM";
            this.serialPort7.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort7_DataReceived);
            // 
            // Ctl_box
            // 
            this.Ctl_box.AutoSize = true;
            this.Ctl_box.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.Ctl_box.Location = new System.Drawing.Point(695, 9);
            this.Ctl_box.Name = "Ctl_box";
            this.Ctl_box.Size = new System.Drawing.Size(48, 16);
            this.Ctl_box.TabIndex = 75;
            this.Ctl_box.Text = "清除";
            this.Ctl_box.UseVisualStyleBackColor = true;
            this.Ctl_box.CheckedChanged += new System.EventHandler(this.Ctl_box_CheckedChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.DisplayMember = "taskno";
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(74, 16);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(161, 20);
            this.comboBox1.TabIndex = 11;
            this.comboBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox1_KeyPress);
            // 
            // related
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(1190, 660);
            this.Controls.Add(this.Ctl_box);
            this.Controls.Add(this.buttonX5);
            this.Controls.Add(this.buttonX4);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.listBox3B);
            this.Controls.Add(this.listBox3A);
            this.Controls.Add(this.listBox2B);
            this.Controls.Add(this.Lab_Verify);
            this.Controls.Add(this.listBox1B);
            this.Controls.Add(this.listBox2A);
            this.Controls.Add(this.buttonX3);
            this.Controls.Add(this.panelEx10);
            this.Controls.Add(this.listBox1A);
            this.Controls.Add(this.panelEx9);
            this.Controls.Add(this.panelEx7);
            this.Controls.Add(this.panelEx8);
            this.Controls.Add(this.panelEx6);
            this.Controls.Add(this.panelEx5);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.panelEx4);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.buttonX2);
            this.Controls.Add(this.expandablePanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "related";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "related";
            this.Load += new System.EventHandler(this.related_Load);
            this.Leave += new System.EventHandler(this.related_Leave);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelEx7.ResumeLayout(false);
            this.panelEx7.PerformLayout();
            this.panelEx6.ResumeLayout(false);
            this.panelEx6.PerformLayout();
            this.panelEx5.ResumeLayout(false);
            this.panelEx5.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.expandablePanel2.ResumeLayout(false);
            this.expandablePanel2.PerformLayout();
            this.panelEx8.ResumeLayout(false);
            this.panelEx8.PerformLayout();
            this.panelEx9.ResumeLayout(false);
            this.panelEx9.PerformLayout();
            this.panelEx10.ResumeLayout(false);
            this.panelEx10.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ListBox listBox3A;
        private ListBox listBox2A;
        private ListBox listBox1A;
        private PanelEx panelEx7;
        private Label Lab_Code3A;
        private PanelEx panelEx6;
        private Label Lab_Code2A;
        private PanelEx panelEx5;
        private Label Lab_Code1A;
        private Label lab_ErrB;
        private PanelEx panelEx2;
        private Label Lab_taskON;
        private PanelEx panelEx1;
        private ButtonX buttonX1;
        private ButtonX buttonX2;
        private ExpandablePanel expandablePanel2;
        private Label Lab_pzwh;
        private Label Lab_tagRatio;
        private Label Lab_produceDate;
        private Label Lab_palletNum;
        private Label Lab_markNum;
        private Label Lab_specification;
        private Label Lab_BatchNo;
        private Label Label3;
        private Label label8;
        private Label label6;
        private Label label4;
        private Label label2;
        private Label label7;
        private Label label5;
        private Label Lab_ProductName;
        private Label label1;
        private Label lab_ErrA;
        private System.IO.Ports.SerialPort serialPort1A;
        private System.IO.Ports.SerialPort serialPort1B;
        private System.IO.Ports.SerialPort serialPort2A;
        private System.IO.Ports.SerialPort serialPort2B;
        private System.IO.Ports.SerialPort serialPort3A;
        private System.IO.Ports.SerialPort serialPort3B;
        private System.IO.Ports.SerialPort serialPort5A;
        private System.IO.Ports.SerialPort serialPort5B;
        private System.IO.Ports.SerialPort serialPort6A;
        private System.IO.Ports.SerialPort serialPort6B;
        private PanelEx panelEx8;
        private Label Lab_Code1B;
        private PanelEx panelEx9;
        private Label Lab_Code2B;
        private PanelEx panelEx10;
        private Label Lab_Code3B;
        private ListBox listBox1B;
        private ListBox listBox2B;
        private ListBox listBox3B;
        private PanelEx panelEx4;
        private PanelEx panelEx3;
        private Label Lab_Verify;
        private TextBox textBox2;
        private ButtonX buttonX3;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 复制ToolStripMenuItem;
        private System.IO.Ports.SerialPort serialPort8;
        private ButtonX buttonX4;
        private ButtonX buttonX5;
        private System.IO.Ports.SerialPort serialPort7;
        private CheckBox Ctl_box;
        private ComboBox comboBox1;
    }
}
