/*
 * Presents a dialog for closing out a partial box in a packaging task: it counts the task's
 * unlinked level-1 codes, opens a configured serial scanner, validates a scanned 24-character
 * code, then stores that code as a level-2 parent if new and links every active level-1 code of
 * the task to it. Scanner input arrives on the serial thread and is marshalled to the UI before
 * the button enables the database step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO.Ports;
using DevComponents.DotNetBar;

namespace AnimalDrug
{
    public class specDialog : Office2007Form
    {
        private TextBox textBox1;
        private Label label1;
        private Label label2;
        private Label Lab_ZeroCount;
        private SerialPort serialPort1;
        private Label Lab_Verify;
        private ButtonX buttonX1;
        private Label label3;
        private Label Lab_task;
        private Label lab_Ratio;
        private Label label4;
        private Label label5;
        private Label Lab_DevNum;
        /// <summary>
        /// Matches 24 characters: eight range-limited digits beginning with "20", followed by 16
        /// digits.
        /// </summary>
        private Regex G_Regex = new Regex(@"20[1-9][0-9][0-1][0-9][0-3][0-9][0-9]{16}");
        private SqlHelper Sqlserver = new SqlHelper();
        private string G_Rescode = "";
        /// <summary>
        /// Set to the number of levels in the ratio text; 3 changes how the next level-2 sequence
        /// number is counted.
        /// </summary>
        private int G_CodeLevel = 0;
        private IContainer components = null;


        public specDialog(string getRatio, string getTask, string getRescode)
        {
            InitializeComponent();
            lab_Ratio.Text = getRatio;
            Lab_task.Text = getTask;
            G_Rescode = getRescode;
            getInfo();

        }
        private void getInfo()
        {
            // The levels are the colon-separated parts, e.g. "1:10:100" has two colons, giving 3.
            G_CodeLevel = Regex.Matches(lab_Ratio.Text, ":").Count + 1;

            string SqlCommand = "Select Count(code) From " + G_Rescode + " WHERE useStatus=1 AND taskno='" + Lab_task.Text + "' AND codelevel=1";
            int count = Convert.ToInt32(Sqlserver.GetScalar(SqlCommand));
            Lab_ZeroCount.Text = count.ToString();

            IniHelper inidata = new IniHelper();
            string thisDevNum = inidata.GetValStr("system", "devNum");
            if (thisDevNum.Length < 1)
            {
                MessageBox.Show("未能读取到设备号");
            }
            else
            {
                Lab_DevNum.Text = thisDevNum;

                string ScanGan = inidata.GetValStr("system", "ScanGan");
                // The designer default port name "COM" has three characters, so the port opens
                // only when the config supplies a real name.
                if (ScanGan.Length >= 4)
                {
                    serialPort1.PortName = ScanGan;
                }

                // With no unlinked level-1 codes there is nothing to box, so the scanner is left
                // closed.
                if (count > 0)
                {
                    if (serialPort1.PortName.Length >= 4 && !serialPort1.IsOpen)
                    {
                        try
                        {
                            serialPort1.Open();
                            serialPort1.DiscardInBuffer();
                            serialPort1.DiscardOutBuffer();
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show("串口未能打开,错误原因：\n" + e.ToString());
                            return;
                        }
                    }
                }
            }
        }

        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // ReadTo blocks until a carriage return arrives; this handler runs on a serial-port
            // thread, hence the Invoke below.
            string str = serialPort1.ReadTo("\r");
            string getCode = G_Regex.Match(str).Value;

            this.Invoke(new MethodInvoker(() =>
            {
                Lab_Verify.ForeColor = Color.RoyalBlue;
                Lab_Verify.Text = "无信息";

                textBox1.Text = getCode;
                // Match returns an empty string when nothing matches, so a non-matching scan fails
                // this length check.
                if (textBox1.Text.Length != 24)
                {
                    Lab_Verify.Text = "不是有效的码！";
                    textBox1.Text = "";
                    Lab_Verify.ForeColor = Color.DarkOrange;
                }
                else
                    buttonX1.Enabled = true;
            }));
        }

        /// <summary>
        /// The zero-box button handler.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {

            if (!G_Regex.IsMatch(textBox1.Text))
            {
                MessageBox.Show("该码不符合规则");
            }

            else
            {
                string SqlCommand = "SELECT useStatus FROM " + G_Rescode + " WHERE code='" + textBox1.Text + "'";
                object obj = Sqlserver.GetScalar(SqlCommand);
                // A null result means the code is not in the table yet, so it is inserted as a new
                // level-2 code.
                if (obj == null)
                {
                    // Yields the next sequence number; with 4 matching level-2 codes, Parag
                    // becomes "A5".
                    SqlCommand = "SELECT Count(code)+1 FROM " + G_Rescode + " WHERE codelevel=2 AND taskno='" + Lab_task.Text + "' ";

                    // For three-level ratios, existing active level-2 codes and their children are
                    // marked with boxsign 1 before counting only active level-2 codes.
                    if (G_CodeLevel == 3)
                    {
                        SqlCommand += " AND useStatus=1";
                        string SqlCommand2 = "UPDATE " + G_Rescode + " SET boxsign=1 WHERE codelevel=1 AND fathercode IN (SELECT code FROM " + G_Rescode + " WHERE codelevel=2 AND useStatus=1 AND taskno='" + Lab_task.Text + "')";
                        Sqlserver.ExecuteCommand(SqlCommand2);

                        SqlCommand2 = "UPDATE " + G_Rescode + " SET boxsign=1 WHERE codelevel=2 AND useStatus=1 AND taskno='" + Lab_task.Text + "'";
                        Sqlserver.ExecuteCommand(SqlCommand2);
                    }

                    string Parag = Sqlserver.GetScalar(SqlCommand).ToString();
                    // The new row is level 2, useStatus 1, boxsign 2, with the file time and
                    // device number in parag2 and parag3.
                    SqlCommand = "INSERT INTO " + G_Rescode + "(code,codelevel,useStatus,boxsign,taskNo,parag,parag2,parag3) Values ('" + textBox1.Text + "',2,1,2,'" + Lab_task.Text + "','A" + Parag + "','" + DateTime.Now.ToFileTime().ToString() + "','" + Lab_DevNum.Text + "')";
                    Sqlserver.ExecuteCommand(SqlCommand);
                    // Routes the freshly inserted code into the linking branch below.
                    obj = "0";
                }

                // An existing code is accepted only when its useStatus is 0; any other status is
                // reported as used.
                if (Convert.ToString(obj) == "0")
                {
                    // Every active level-1 code of the task gets this code as its parent and moves
                    // to useStatus 2.
                    SqlCommand = "UPDATE " + G_Rescode + " SET fathercode='" + textBox1.Text + "',boxsign=2,useStatus=2 WHERE useStatus=1 AND taskno='" + Lab_task.Text + "' AND codelevel=1";
                    Sqlserver.ExecuteCommand(SqlCommand);
                    Lab_Verify.Text = "操作完成";
                    Lab_Verify.ForeColor = Color.Green;
                    // Closing the port and disabling the button stops further scans from starting
                    // another zero box.
                    serialPort1.Close();
                    buttonX1.Enabled = false;
                }

                else
                {
                    Lab_Verify.Text = "该码已使用";
                    Lab_Verify.ForeColor = Color.DarkOrange;
                }
            }
        }//零箱处理完成按钮点击

        private void specDialog_Leave(object sender, EventArgs e)
        {
            serialPort1.Close();
        }//Leave

        /// <summary>
        /// serialPort1 was created inside components, so disposing components also disposes the
        /// port.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; it also wires DataReceived and Click and makes textBox1 read-only, so
        /// only the scanner fills it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            textBox1 = new TextBox();
            label1 = new Label();
            label2 = new Label();
            Lab_ZeroCount = new Label();
            serialPort1 = new SerialPort(components);
            Lab_Verify = new Label();
            buttonX1 = new ButtonX();
            label3 = new Label();
            Lab_task = new Label();
            lab_Ratio = new Label();
            label4 = new Label();
            label5 = new Label();
            Lab_DevNum = new Label();
            SuspendLayout();
            // 
            // textBox1
            // 
            textBox1.Enabled = false;
            textBox1.Location = new Point(428, 43);
            textBox1.Name = "textBox1";
            textBox1.ReadOnly = true;
            textBox1.Size = new Size(254, 21);
            textBox1.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(513, 19);
            label1.Name = "label1";
            label1.Size = new Size(77, 12);
            label1.TabIndex = 1;
            label1.Text = "请输入二级码";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(37, 82);
            label2.Name = "label2";
            label2.Size = new Size(191, 12);
            label2.TabIndex = 10;
            label2.Text = "该任务中含有未关联的1级码共有：";
            // 
            // Lab_ZeroCount
            // 
            Lab_ZeroCount.AutoSize = true;
            Lab_ZeroCount.Location = new Point(234, 82);
            Lab_ZeroCount.Name = "Lab_ZeroCount";
            Lab_ZeroCount.Size = new Size(11, 12);
            Lab_ZeroCount.TabIndex = 11;
            Lab_ZeroCount.Text = "0";
            // 
            // serialPort1
            // 
            serialPort1.PortName = "COM";
            serialPort1.DataReceived += new SerialDataReceivedEventHandler(serialPort1_DataReceived);
            // 
            // Lab_Verify
            // 
            Lab_Verify.AutoSize = true;
            Lab_Verify.Location = new Point(525, 82);
            Lab_Verify.Name = "Lab_Verify";
            Lab_Verify.Size = new Size(41, 12);
            Lab_Verify.TabIndex = 12;
            Lab_Verify.Text = "无信息";
            // 
            // buttonX1
            // 
            buttonX1.AccessibleRole = AccessibleRole.PushButton;
            buttonX1.ColorTable = eButtonColor.OrangeWithBackground;
            buttonX1.Enabled = false;
            buttonX1.Location = new Point(707, 43);
            buttonX1.Name = "buttonX1";
            buttonX1.Size = new Size(75, 23);
            buttonX1.TabIndex = 13;
            buttonX1.Text = "零箱";
            buttonX1.Click += new EventHandler(buttonX1_Click);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(38, 19);
            label3.Name = "label3";
            label3.Size = new Size(59, 12);
            label3.TabIndex = 14;
            label3.Text = "任 务 号:";
            // 
            // Lab_task
            // 
            Lab_task.AutoSize = true;
            Lab_task.Location = new Point(106, 19);
            Lab_task.Name = "Lab_task";
            Lab_task.Size = new Size(17, 12);
            Lab_task.TabIndex = 15;
            Lab_task.Text = "无";
            // 
            // lab_Ratio
            // 
            lab_Ratio.AutoSize = true;
            lab_Ratio.Location = new Point(106, 52);
            lab_Ratio.Name = "lab_Ratio";
            lab_Ratio.Size = new Size(17, 12);
            lab_Ratio.TabIndex = 16;
            lab_Ratio.Text = "无";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(38, 52);
            label4.Name = "label4";
            label4.Size = new Size(59, 12);
            label4.TabIndex = 17;
            label4.Text = "包装比例:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(220, 52);
            label5.Name = "label5";
            label5.Size = new Size(47, 12);
            label5.TabIndex = 18;
            label5.Text = "设备号:";
            // 
            // Lab_DevNum
            // 
            Lab_DevNum.AutoSize = true;
            Lab_DevNum.Location = new Point(273, 52);
            Lab_DevNum.Name = "Lab_DevNum";
            Lab_DevNum.Size = new Size(17, 12);
            Lab_DevNum.TabIndex = 19;
            Lab_DevNum.Text = "无";
            // 
            // specDialog
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(822, 575);
            Controls.Add(Lab_DevNum);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(lab_Ratio);
            Controls.Add(Lab_task);
            Controls.Add(label3);
            Controls.Add(buttonX1);
            Controls.Add(Lab_Verify);
            Controls.Add(Lab_ZeroCount);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(textBox1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "specDialog";
            StartPosition = FormStartPosition.CenterParent;
            Text = "特殊批次处理";
            Leave += new EventHandler(specDialog_Leave);
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
