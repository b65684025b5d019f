using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Configuration;
using System.IO.Ports;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using DevComponents.DotNetBar;


namespace AnimalDrug
{
    public partial class related : Form
    {
        /// <summary>
        /// Filled only at the end of a successful task load in buttonX1_Click and cleared by
        /// SetDefault_Event. buttonX2_Click refuses to start while it is empty, and ScanGan_Open
        /// reloads the task only when it is longer than 3 characters.
        /// </summary>
        string G_TaskNo = "";           //任务编码
        /// <summary>
        /// Starts at 0 and becomes -1 once a task is loaded or the line is stopped. buttonX2_Click
        /// only acts in the -1 and 1 states, flipping between them. GetlabelScan_Event sends its
        /// group-full display commands only in state 1.
        /// </summary>
        public Int32 G_RunStatus = 0;      //1正在运行，-1未运行
        /// <summary>
        /// Parent codes per pallet, parsed from the palletNum column shown in Lab_palletNum. A
        /// value of 0 disables the pallet step in CodeRelated_Event.
        /// </summary>
        int G_pallet = 0;                //托盘扫码数
        /// <summary>
        /// When true, the scanner handlers skip the check that the resource number appears in the
        /// scanned text. Unreadable scans are still rejected.
        /// </summary>
        bool G_test = false;             //是否测试状态
        /// <summary>
        /// Comma-separated hold times in milliseconds, indexed by the same path number as the
        /// reject command lists. The calls in this file use indices 0 to 5, so the list must have
        /// at least six entries.
        /// </summary>
        string G_KeepTime;               //继电器保持时间  1A,1B,2A,2B,3A,3B的保持时间（ms）
        /// <summary>
        /// Table name built as "rescode" plus the drug id. Substring(7) strips the "rescode"
        /// prefix, which gives back the drug id that the scanner handlers look for inside each
        /// scanned code.
        /// </summary>
        string G_Rescode;                //码库资源号
        string G_ProductId;              //产品id号
        /// <summary>
        /// Starts with a comma, so it is appended directly after the parent code in the {replace}
        /// field of the printed parent label.
        /// </summary>
        string G_codeRest;               //标签描述
        string G_PLC_run;                //PLC运行指令
        string G_PLC_stop;               //PLC暂停指令
        /// <summary>
        /// Checked at load to be exactly three digits. It is stored in parag3 of each scanned row,
        /// used to filter the codes reloaded by GetOccupiedCode_Event, and built into the pallet
        /// code.
        /// </summary>
        string G_devNum;                 //设备号
        /// <summary>
        /// Index 0 enables printing level-2 parents and index 1 enables printing level-3 parents,
        /// matching the PrintClass slots.
        /// </summary>
        bool[] G_IsPrint = new bool[2];   //是否打印2和3级码
        /// <summary>
        /// Terminator per A scanner, indexed by code level minus one. Each is built from the
        /// LastASCII integer in the ini file.
        /// </summary>
        string[] G_LastCharA = new string[3];  //A扫描枪的结束符
        string[] G_LastCharB = new string[3];  //B扫描枪的结束符
        /// <summary>
        /// Index 0 is the level-1 codes per level-2 parent; index 1 is the level-2 codes per
        /// level-3 parent, or 0 when the product has no third level.
        /// </summary>
        int[] G_Ratio = new int[2];           //赋码比例
        string[] PrintClass = new string[2];   //指定打印模式
        /// <summary>
        /// CodeRelated_Event appends the channel letter, a five-digit box number and "^XZ" to this
        /// prefix to print a box label.
        /// </summary>
        string G_PrintZpl;                     //打印指令
        /// <summary>
        /// Count of level-1 codes for the task on this device's screen. It is raised per accepted
        /// level-1 scan, lowered by every removal path, and written to base_task.quantity when the
        /// line stops.
        /// </summary>
        Int32 G_hasDone = 0;            //已完成数
        /// <summary>
        /// Keyed "A" and "B"; each value is a comma list of commands indexed by the relay path
        /// number.
        /// </summary>
        Dictionary<string, string> G_RejectON = new Dictionary<string, string>();        //气动剔废吸合指令
        Dictionary<string, string> G_RejectOFF = new Dictionary<string, string>();        //气动剔废断开指令
        SqlHelper SqlServer = new SqlHelper();
        /// <summary>
        /// Built once from the RegexStr app setting. Match().Value is what gets stored, so extra
        /// characters the scanner sends around the code are dropped.
        /// </summary>
        Regex G_Regex = new Regex(ConfigurationManager.AppSettings["RegexStr"]);     //码识别格式
        bool G_Cleaner2;
        bool G_Cleaner3;
        bool G_usePLC;
        bool G_printBox;
        bool G_printPallet;



        /// <summary>
        /// Has the same shape as CheckCode_Event, so a scanner thread can pass it to Invoke with an
        /// object array of level, raw text and channel.
        /// </summary>
        delegate void CodeHandler(int level, string codes, string chanel);
        CodeHandler codeHandler;
        delegate void PickOutEventHandler(int codeLevel, string Channel);
        PickOutEventHandler pickOutHandler;

        public related()
        {
            InitializeComponent();
            // The delegates are bound after InitializeComponent, and before any port is opened, so
            // the DataReceived handlers always find a target for Invoke.
            codeHandler = new CodeHandler(CheckCode_Event);
            pickOutHandler = new PickOutEventHandler(RemoveListBox_Event);
        }

        /// <summary>
        /// Handlers added here are combined into the same delegate field the scanner handlers
        /// invoke, so they run on the UI thread right after CheckCode_Event for every scan.
        /// </summary>
        private event CodeHandler GetCode_Handler
        {
            add { codeHandler += value; }
            remove { codeHandler -= value; }
        }
        private event PickOutEventHandler RemoveHandler
        {
            add{pickOutHandler+=value;}
            remove{pickOutHandler-=value;}
        }

        /// <summary>
        ///  复检扫描枪的回传数据写到Textbox2
        /// </summary>
        /// <param name="codes">标签码</param>
        private void showCode_Event(string codes)
        {
                // Searches the lists in the fixed order 1A, 1B, 2A, 2B, 3A, 3B and stops at the
                // first match, so a code listed twice is reported only where it is first found.
                // With no match the label keeps "无信息".
                Lab_Verify.Text = "无信息";
                textBox2.Text = codes;
                Control[] control;
                ListBox lb;
                Int32 index;
                string[] listboxs = { "1A", "1B", "2A", "2B", "3A", "3B" };
                for (int i = 0; i < listboxs.Length; i++)
                {
                    // The true argument searches nested controls as well; the code assumes the
                    // control exists and takes element 0.
                    control = this.Controls.Find("listBox" + listboxs[i], true);//在Form上找相关
                    lb = control[0] as ListBox;
                    index = lb.Items.IndexOf(codes);
                    if (index >= 0)
                    {
                        // Substring(7) strips "listBox", giving text such as "在1A，第3".
                        // buttonX3_Click parses this exact layout, taking characters 1–2 as the
                        // list and everything from index 5 as the 1-based position, so the format
                        // must not change.
                        Lab_Verify.Text = "在" + lb.Name.Substring(7) + "，第" + (index + 1).ToString();
                        lb.SelectedIndex = index;
                        break;
                    }
                }
        }

        /// <summary>
        /// 得到最后一个父码
        /// </summary>
        /// <param name="fatherLevel"></param>
        private void GetFatherCode_Event(int fatherLevel, string chanel)
        {
            // Any code still at useStatus 0 is taken as the next parent; TOP 1 without ORDER BY
            // leaves the choice to the database.
            String str = "SELECT TOP 1 code FROM " + G_Rescode + " WHERE useStatus=0";
            Object O = SqlServer.GetScalar(str);
            if (O == null || Convert.IsDBNull(O))
            {
                // With the line running, this call stops it (saving the count and closing the
                // ports) before the operator is told the code stock is exhausted.
                buttonX2_Click(null, null);
                MessageBox.Show(" " + fatherLevel.ToString() + " 级码资源枯竭，请导入码资源", "提示信息");
            }
            else
            {
                // parag stores the channel letter followed by a running number. Characters 2 to 6
                // are taken as an integer, so "A00012" gives 12 and the next parent is numbered
                // 13. With no rows, MAX is NULL (DBNull), taken as 0, and numbering starts at 1.
                str = "SELECT MAX(CONVERT(int,substring(parag,2,5))) FROM " + G_Rescode + " WHERE taskNo='" + G_TaskNo + "' AND codeLevel=" + fatherLevel + " AND Left(parag,1)='" + chanel + "'";
                Object maxIndex = SqlServer.GetScalar(str);
                // Example: if the largest existing parag number for level 2 on channel A is 12,
                // row becomes 13 and that number is printed on the label.
                Int32 row = (Convert.IsDBNull(maxIndex) ? 0 : Convert.ToInt32(maxIndex)) + 1;
                // {replace} becomes the free code plus the product description, and {numINDEX}
                // becomes the running parent number computed above. PrintClass[0] holds the
                // level-2 template and PrintClass[1] the level-3 one.
                Printer_Event(chanel, PrintClass[fatherLevel - 2].Replace("{replace}", O.ToString() + G_codeRest).Replace("{numINDEX}", row.ToString()));
                // The chosen code is fed back through CheckCode_Event as a scan at the parent
                // level. Its useStatus of 0 passes the duplicate check; it is listed and updated,
                // and, since its level is above 1, it is linked to the waiting children there.
                CheckCode_Event(fatherLevel, O.ToString(), chanel);
            }
        }

        /// <summary>
        /// 关联显示吸合显示
        /// </summary>
        /// <param name="FatherLevel">父级码级别</param>
        /// <param name="chanel">通道</param>
        private void CodeRelated_Event(int FatherLevel, string chanel)
        {
            // Precondition: the parent list's last item is the parent just added by
            // CheckCode_Event, and the child list holds at least one full group. The level-2 and
            // level-3 scanner handlers ignore scans until that holds, and GetFatherCode_Event is
            // only reached once it does.
            int LoweCodelevel = FatherLevel - 1;
            Control[] control = this.Controls.Find("listBox" + FatherLevel.ToString() + chanel, true);
            ListBox lb_father = control[0] as ListBox;
            control = this.Controls.Find("listBox" + LoweCodelevel.ToString() + chanel, true);
            ListBox lb_chalid = control[0] as ListBox;
            // Children are consumed first-in first-out: the oldest G_Ratio entries of the child
            // list are bound to this newest parent.
            string MainCodes = lb_father.Items[lb_father.Items.Count - 1].ToString();  //最后一个父码
            //查询编辑更新数据库
            StringBuilder sb = new StringBuilder();
            sb.Append("UPDATE " + G_Rescode + " SET useStatus=2,fathercode='" + SqlLiteral(MainCodes) + "' WHERE code IN (");
            // Example: with G_Ratio[0] = 10 and a level-2 parent, the first ten level-1 codes get
            // useStatus 2 and this fathercode and are removed from listBox1A or listBox1B.
            for (int i = 0; i < G_Ratio[FatherLevel-2]; i++)
            {
                sb.Append("'" + SqlLiteral(lb_chalid.Items[0].ToString()) + "',");
                lb_chalid.Items.RemoveAt(0);
            }
            // Drops the comma after the last quoted code so the IN list closes correctly.
            sb.Remove(sb.Length - 1, 1);
            sb.Append(")");
            SqlServer.ExecuteCommand(sb.ToString());
            sb.Length = 0;   //清除字符串
            // Refreshes the child count label and customer display, since the child list just
            // shrank.
            GetlabelScan_Event(chanel, LoweCodelevel);

            if (G_Ratio[1] > 0 && FatherLevel == 2) return;   //当三级功能启用时，三级码取完才进行下一步。

            //包装码关联，显示报出
            string str = "SELECT Count(code) FROM " + G_Rescode + " WHERE taskNo='" + G_TaskNo + "' AND codeLevel=" + FatherLevel + " AND Left(parag,1)='" + chanel + "'";
            int count_code = Convert.ToInt32(SqlServer.GetScalar(str));
            str = "UPDATE " + G_Rescode + " SET ";
            // When pallets are collected, the top-level code stays at useStatus 1, so it is still
            // reloaded into the list after a task reload until the pallet step sets it to 2.
            if (!G_printPallet) str += "useStatus=2,";
            str += "codeLevel=" + FatherLevel + ",parag='" + chanel + count_code + "'  WHERE code='" + SqlLiteral(MainCodes) + "'";
            SqlServer.ExecuteCommand(str);
            if (G_printBox) Printer_Event(chanel, G_PrintZpl + chanel + count_code.ToString().PadLeft(5, '0') + "^XZ");   //打印一箱数

            // Example: with G_pallet = 20, the 20th parent code in the list triggers one pallet
            // code for the 20 oldest entries. The check uses >=, so a list already longer than
            // that after a reload also triggers it.
            if (lb_father.Items.Count >= G_pallet && G_pallet>0 && G_printPallet)       //如果超过托盘放量，则也对下一级码进行托码扫描
            {
                // The ASCII value of the channel letter, 65 for A and 66 for B, is appended as
                // digits. The pallet code is therefore a 14-digit timestamp, the 5-digit product
                // id from Lab_markNum, the 3-digit device number, then "65" or "66".
                int channalNum = System.Text.Encoding.ASCII.GetBytes(chanel)[0];
                string palletCode = System.DateTime.Now.ToString("yyyyMMddHHmmss") + this.Lab_markNum.Text + G_devNum.PadLeft(3, '0') + channalNum;    //生成托盘码
                string zpl = "^XA^MD10^CI28^FO20,50^A@N,30,30,E:SIMSUN.TTF^FD" + Lab_ProductName.Text + "^FS^FO20,110^A@N,30,30,E:SIMSUN.TTF^FD批号：" + this.Lab_BatchNo.Text + "    " + Lab_specification.Text + "^FS^CI26^FO10,180^BY2^BCN,70,Y,N,N^ADN,20,20^FD" + palletCode + "^FS^XZ";
                Printer_Event(chanel, zpl);  //打印托盘码

                StringBuilder sb_pallet = new StringBuilder();
                sb_pallet.Append("UPDATE " + G_Rescode + " SET useStatus=2,fathercode='" + palletCode + "' WHERE code IN (");
                // Takes the G_pallet oldest parent codes from the front of the list; these must
                // exist, which the >= check above ensures.
                for (int i = 0; i < G_pallet; i++)
                {
                    sb_pallet.Append("'" + SqlLiteral(lb_father.Items[0].ToString()) + "',");
                    lb_father.Items.RemoveAt(0);
                }
                sb_pallet.Remove(sb_pallet.Length - 1, 1);
                sb_pallet.Append(")");
                SqlServer.ExecuteCommand(sb_pallet.ToString());   //更新数据

                sb_pallet.Length = 0;
                // Records the pallet code itself one level above the parent, already at useStatus
                // 2. Its parag holds only the channel letter, and parag2 and parag3 hold the time
                // stamp and device number like scanned rows.
                sb_pallet.Append("INSERT INTO " + G_Rescode + " (code,codelevel,taskno,usestatus,parag,parag2,parag3) VALUES ('");
                sb_pallet.Append(palletCode);  //码
                sb_pallet.Append("',");
                sb_pallet.Append(FatherLevel + 1);  //托码级别
                sb_pallet.Append(",'");
                sb_pallet.Append(G_TaskNo);
                sb_pallet.Append("',2,'");
                sb_pallet.Append(chanel);
                sb_pallet.Append("','");
                sb_pallet.Append(System.DateTime.Now.ToFileTime());
                sb_pallet.Append("','");
                sb_pallet.Append(G_devNum);
                sb_pallet.Append("')");
                str = sb_pallet.ToString();
                SqlServer.ExecuteCommand(str);
            }
        }

        /// <summary>
        /// 检查码是否可用
        /// </summary>
        /// <param name="CodeLevel">码级别</param>
        /// <param name="codes">扫描的码</param>
        /// <param name="chanel">通道</param>
        private void CheckCode_Event(int CodeLevel, string codes, string chanel) //检查码是否可用
        {
            // Only levels 1 to 3 have list boxes and labels, so other levels are ignored before
            // any control lookup.
            if (CodeLevel < 1 || CodeLevel > 3) return; //如果不是123级码则返回
            // The customer display port of the channel; writes to it are skipped while it is
            // closed.
            SerialPort Sports;
            if (chanel == "A")
                Sports = serialPort6A;
            else
                Sports = serialPort6B; 
            Control[] control = this.Controls.Find("lab_Err" + chanel, true);//在Form上找错误显示控件
            Label lab_Err = control[0] as Label;
            control = this.Controls.Find("listBox" + CodeLevel.ToString() + chanel, true);//在Form上找相应级别的ListBox
            ListBox lb_code = control[0] as ListBox;
            string SqlServerStr = null;
            string SqlStr = "";
            // 验证扫入的码在数据库中是否可用 
            string code = G_Regex.Match(codes).Value;
            SqlServerStr = "SELECT useStatus FROM " + G_Rescode + " WHERE code='" + SqlLiteral(code) + "'";
            Object o = SqlServer.GetScalar(SqlServerStr);
            // A code missing from the table is still accepted. An INSERT is queued so the UPDATE
            // further down has a row to fill and the scan is counted.
            if (o == null)
            {
                SqlStr += "INSERT INTO " + G_Rescode + "(code) VALUES('" + SqlLiteral(code) + "');";   //数据码库无此码，但要统计，先填到数据库，这样能统计扫入次数
            }
            else if (Convert.ToInt32(o) > 0)
            {
                // Any useStatus above 0 means the code was already scanned (1) or already linked
                // (2), so it is rejected.
                lab_Err.Text = CodeLevel.ToString() + "级码：重复";
                // The reject path is level minus one, so levels 1, 2 and 3 use paths 0, 1 and 2,
                // the same paths the scanner handlers use for unreadable codes.
                DriveRelay_Event(CodeLevel - 1, chanel);
                if (CodeLevel == 1) //1级码重复则灭灯
                    HexStringToByte("1B561C", Sports);
                else  //2级码重复则重复
                    HexStringToByte("1B5616", Sports);
                return;
            }
            lab_Err.Text =  CodeLevel.ToString() + "级码：正确";
            // Accepted level-1 codes pulse relay path 3 and raise the finished count; accepted
            // level-2 codes pulse path 4; level 3 drives no relay.
            switch (CodeLevel)
            {
                case 1: 
                    G_hasDone++;
                    DriveRelay_Event(3, chanel); 
                    Lab_taskON.Text = G_hasDone.ToString(); 
                    break;
                case 2: 
                    DriveRelay_Event(4, chanel);
                    HexStringToByte("1B5615", Sports);  //2级码OK则变绿
                    break;
            }
            //如果有插入语句则执行sql
            if (SqlStr.Length > 24) SqlServer.ExecuteCommand(SqlStr);
            lb_code.Items.Add(code);
            // Position of the code inside the current group. Example with G_Ratio[0] = 10: the
            // 11th entry, which starts the next group while the previous ten still wait for a
            // parent, is stored as position 1, giving parag "A1". Level 3 keeps the raw list
            // count.
            int later = lb_code.Items.Count;                              //总扫描个数
            if (CodeLevel < 3)
            {
                if (later > G_Ratio[CodeLevel - 1]) later -= G_Ratio[CodeLevel - 1];   //相应父级满后相应数量归零，等待下一父级码
            }
            //更新码状态
            SqlServerStr = "UPDATE " + G_Rescode
                + " SET useStatus=1"                                 //状态变1，表示已扫描但未投入使用
                + ",codeLevel=" + CodeLevel.ToString()               //更新码级别
                + ",taskno='" + G_TaskNo
                + "',parag='" + chanel + later.ToString()
                + "',parag2='" + System.DateTime.Now.ToFileTime()
                + "',parag3='" + G_devNum
                + "' WHERE code='" + SqlLiteral(code) + "';";
            // useStatus 1 marks a code as scanned but not yet linked. parag2 holds a file-time
            // stamp, which GetOccupiedCode_Event uses to restore scan order.
            SqlServer.ExecuteCommand(SqlServerStr);

            //启动寻找父节点function
            if (CodeLevel > 1) CodeRelated_Event(CodeLevel, chanel);
            if (CodeLevel < 3)
            {
                // With printing on for the next level, a full group makes GetFatherCode_Event
                // print and scan a parent. That call comes back through this method and
                // CodeRelated_Event, so one scan can cascade from level 1 up to a printed level-3
                // parent.
                if (lb_code.Items.Count >= G_Ratio[CodeLevel - 1] && G_IsPrint[CodeLevel - 1])   //是否生成相应父级码
                   GetFatherCode_Event(CodeLevel + 1, chanel);
            }
            GetlabelScan_Event(chanel, CodeLevel);   //更新剩余码数
        }

        /// <summary>
        /// 剩余数量显示
        /// </summary>
        /// <param name="channal"></param>
        /// <param name="codeLevel"></param>
        private void GetlabelScan_Event(string channal, int codeLevel)
        {
            // Keeps the count label and the channel's customer display in step with one list box;
            // called after every change to a list.
            SerialPort Sports;
            if (channal == "A")
                Sports = serialPort6A;
            else
                Sports = serialPort6B; 
            //取得相应的ListBox和label控件
            Control[] control = this.Controls.Find("listBox" + codeLevel.ToString() + channal, true);
            ListBox lb = control[0] as ListBox;
            control = this.Controls.Find("Lab_Code" + codeLevel.ToString() + channal, true);
            Label lab = control[0] as Label;
            lab.Text = lb.Items.Count.ToString();
            Object O;
            // Counts every row at this level for the task and channel, whatever its status, so
            // levels 2 and 3 can show totals rather than only the codes still waiting in the list.
            string sqlstr = "SELECT COUNT(code) FROM " + G_Rescode + " WHERE codelevel=" + codeLevel.ToString()
                + " And taskNo='" + G_TaskNo + "' AND LEFT(parag,1)='" + channal + "'";
            //客显屏相应的降级数据显示
            switch (codeLevel)
            {
                // Level 1 shows the waiting count against the group size, for example "[7/10]".
                case 1:
                    HexStringToByte("1B6C0103",Sports);
                    setCustomer("[" + lab.Text + "/" + G_Ratio[0].ToString() + "] 一级码    ",Sports);
                    if (lb.Items.Count == G_Ratio[0] && G_RunStatus==1) HexStringToByte("1B5611",Sports);   //一级码满了，灯变绿
                    break;
                case 2:
                    string n_right=lab.Text;
                    // Without a third level, level-2 codes are never consumed by a parent, so the
                    // database total is shown instead of the list count.
                    if (!(G_Ratio[1] > 0)){
                        O = SqlServer.GetScalar(sqlstr);
                        n_right = O.ToString();
                    }
                    HexStringToByte("1B6C0102", Sports);
                    setCustomer("[二级码数量]" + n_right, Sports);
                    if (G_Ratio[1] > 0)
                    {
                        if (lb.Items.Count == G_Ratio[1] && G_RunStatus == 1) HexStringToByte("1B5612",Sports);   //二级码满了，灯变绿
                    }           
                    break;
                case 3:
                    O = SqlServer.GetScalar(sqlstr);
                    HexStringToByte("1B6C0101", Sports);
                    setCustomer("[三级码数量]" + O.ToString(), Sports);
                    break;
            }
        }

        /// <summary>
        /// 查看任务设置按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            // The lists and G_TaskNo are cleared first, so any failure below leaves no task loaded
            // and the start button disabled.
            SetDefault_Event();
            string str;
            string taskNo = comboBox1.Text.Trim();
            if (taskNo.Length < 1)
            {
                buttonX2.Enabled = false;
                MessageBox.Show("请正确输入任务号!", "提示信息");
                return;
            }
            // Joins the task to its product; only the first returned row is read.
            str = "SELECT a.*,b.productName,b.specification,b.tagRatio,b.pzwh,b.productInf,b.palletNum FROM base_task AS a,base_product AS b WHERE a.productid=b.productid AND a.taskno='" + taskNo.Replace("'", "''") + "'";
            SqlDataReader myReader = SqlServer.GetReader(str);
            if (!myReader.Read())
            {
                buttonX2.Enabled = false;
                MessageBox.Show("请您仔细核对任务号！", "提示信息");
                SqlServer.Close();
                return;
            }
                //产品属性读出
                string[] labelName = { "ProductName", "BatchNo", "produceDate", "palletNum", "tagRatio", "specification", "pzwh" };
                // Each entry is both a label suffix (Lab_ProductName and so on) and a column name
                // of the query, so columns and labels must keep matching names.
                for (int i = 0; i < labelName.Length; i++)
                {
                    Control[] control = this.Controls.Find("Lab_" + labelName[i], true);//在Form上找
                    Label lb = control[0] as Label;
                    lb.Text = myReader[labelName[i]].ToString();
                }
                G_pallet = Convert.ToInt32(Lab_palletNum.Text);    //获得托盘
                // Example: product id 12 becomes "00012", the fixed-width part of the pallet code.
                Lab_markNum.Text = myReader["productid"].ToString().PadLeft(5, '0');     //补齐5位编号
                // A finished task still fills the labels but returns before G_TaskNo is set, so it
                // cannot be started.
                if (Convert.ToInt32(myReader["taskStatus"]) != 0)
                {
                    SqlServer.Close();
                    MessageBox.Show("该任务已完成！", "提示信息");
                    return;
                }
                //参数赋值
                G_Rescode = "rescode" + myReader["drugid"].ToString();     //得到产品码库
                G_ProductId = myReader["productid"].ToString();       //产品id
                G_codeRest = "，" + myReader["productName"].ToString()+ "，" + Lab_pzwh.Text + "，" + myReader["productInf"].ToString() ;
                                                                   
                // Example: "1:10" gives G_Ratio = {10, 0}. "1:5:20" gives G_Ratio[1] = 5 and
                // G_Ratio[0] = 20 / 5 = 4, so four level-1 codes go into each level-2 code and
                // five level-2 codes into each level-3 code. Integer division drops any remainder.
                string[] strTemp = myReader["tagRatio"].ToString().Split(':');
                G_Ratio[0] = Convert.ToInt32(strTemp[1]);
                G_Ratio[1] = 0;
                if (strTemp.Length == 3)
                {
                    G_Ratio[0] = Convert.ToInt32(strTemp[2]) / Convert.ToInt32(strTemp[1]);
                    G_Ratio[1] = Convert.ToInt32(strTemp[1]);
                }

                myReader.Close();      //关闭myReader
                myReader.Dispose();    //释放myReader

                // The template query orders by productid ascending and takes one row, so a
                // product-specific template wins over the shared 99999 row when the product id is
                // smaller than 99999.
                if (G_IsPrint[0])    //当打印2级码时
                {
                      str="SELECT TOP 1 * FROM Base_print WHERE codeLevel=2 AND (productid=99999 OR productid=" + G_ProductId + ") ORDER BY productid ASC";
                      myReader=SqlServer.GetReader(str);
                      if(!myReader.Read()){
                          MessageBox.Show("无模板，请先设定模板！");
                          myReader.Close();
                          SqlServer.Close();
                          return;
                      }
                      PrintClass[0] = getZPL_Event(myReader);
                      myReader.Close();    //关闭myReader
                }
                // The level-3 template is loaded only when a third level exists with more than one
                // child per parent.
                if (G_IsPrint[1] && G_Ratio[1]>1)    //当打印3级码时
                {
                      str="SELECT TOP 1 * FROM Base_print WHERE codeLevel=3 AND (productid=99999 OR productid=" + G_ProductId + ") ORDER BY productid ASC";
                      myReader=SqlServer.GetReader(str);
                      if(!myReader.Read()){
                          MessageBox.Show("无模板，请先设定模板！");
                          myReader.Close();
                          SqlServer.Close();
                          return;
                      }
                      PrintClass[1] = getZPL_Event(myReader);
                      myReader.Close();    //关闭myReader
                }

                // Set only after templates load, because GetOccupiedCode_Event and the queries
                // below filter on it.
                G_TaskNo = taskNo;
                // Refills all six lists with this device's codes that were scanned but not linked,
                // so work interrupted by a stop or restart resumes in scan order.
                for (Int32 i = 1; i < 4; i++)
                {
                    GetOccupiedCode_Event(i.ToString(),"A");     //在listbox中加入已使用码
                    GetOccupiedCode_Event(i.ToString(), "B");     //在listbox中加入已使用码
                }

                CustomInitialise_Event("A");  //初始化客显
                CustomInitialise_Event("B");  //初始化客显
                // The finished count comes from the database, counting every level-1 code of the
                // task at useStatus 1 or 2.
                str = "SELECT COUNT(code) FROM " + G_Rescode + " WHERE taskNo='" + taskNo.Replace("'", "''") + "' AND useStatus>0 AND codelevel=1";
                G_hasDone = Convert.ToInt32(SqlServer.GetScalar(str));   //当前已完成
                Lab_taskON.Text = G_hasDone.ToString();
                SqlServer.Close();
                buttonX2.Image = AnimalDrug.Properties.Resources.start;
                // State -1 lets buttonX2_Click start the line; the unbind buttons become usable
                // only once a task is loaded.
                G_RunStatus = -1; buttonX2.Enabled = true;
                buttonX4.Enabled = true;
                buttonX5.Enabled = true;
        }

        /// <summary>
        /// 初始化客显
        /// </summary>
        private void CustomInitialise_Event(string channel)
        {
            SerialPort Sports;
            if (channel == "A")
                Sports = serialPort6A;
            else
                Sports = serialPort6B; 
            // Port names default to "COM", three characters, so anything shorter than four
            // characters means the port is not configured.
            if (Sports.PortName.Length < 4) return;
                if (!Sports.IsOpen)
                {
                    try
                    {
                        Sports.Open();
                        Sports.DiscardInBuffer();
                        Sports.DiscardOutBuffer();
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show("客显" + channel  + "未能打开,错误原因：\n" + err.ToString());
                        return;
                    }
                }               
                // After clearing, the level-1 and level-2 lines are redrawn, then the port is
                // closed again. It is reopened by buttonX2_Click, and until then every display
                // write returns early.
                HexStringToByte("0C",Sports);  //清屏
                GetlabelScan_Event(channel, 1);
                GetlabelScan_Event(channel, 2);
                Sports.Close();
        }

        /// <summary>
        /// 根据任务号查找，初始化到Listbox内,并计算相应码数
        /// </summary>
        /// <param name="codeLevel">级数</param>
        private void GetOccupiedCode_Event(string codeLevel, string chanel)
        {
            // Restores one list. The parag3 filter keeps codes scanned on other devices out of
            // this device's lists.
            Control[] control = this.Controls.Find("Lab_Code" + codeLevel.ToString() + chanel, true);
            Label lab = control[0] as Label;
            control = this.Controls.Find("listBox" + codeLevel.ToString() + chanel, true);
            ListBox lb = control[0] as ListBox;
            // Only useStatus 1 rows are loaded, that is, codes waiting for a parent; linked codes
            // stay out of the lists.
            string SqlStr = "SELECT code FROM " + G_Rescode + " WHERE useStatus=1 AND taskNO='" + G_TaskNo + "' AND CodeLevel=" + codeLevel.ToString()
                + " AND LEFT(parag,1)='" + chanel + "' AND parag3='" + G_devNum + "' ORDER BY parag2";
            SqlDataReader myReader = SqlServer.GetReader(SqlStr);  //查找工作码
            while (myReader.Read())
            {
                lb.Items.Add(myReader["code"].ToString());
            }
            lab.Text = lb.Items.Count.ToString();
            myReader.Close();
            myReader.Dispose();
        }

        /// <summary>
        /// 串口启动运行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void buttonX2_Click(object sender, EventArgs e)
        {
            // The task must be loaded first; G_TaskNo is empty until buttonX1_Click succeeds.
            if (G_TaskNo.Length < 1)
            {
                buttonX2.Enabled = false;
                MessageBox.Show("无该任务");
                return;
            }
            // Scanners, printers and customer displays for both channels. The handheld port 7 and
            // the relay port 8 are opened elsewhere.
            SerialPort[] Sarry = new SerialPort[] { serialPort1A, serialPort2A, serialPort3A, serialPort5A, serialPort6A,
                                                    serialPort1B, serialPort2B, serialPort3B, serialPort5B, serialPort6B };
            if (G_RunStatus == -1)
            {
                // Ports are opened in array order. On the first failure the method returns with
                // the earlier ports open and the state still -1, so clicking again retries the
                // rest.
                for (int i = 0; i < Sarry.Length; i++)
                {
                    if (Sarry[i].PortName.Length < 4) continue;
                    if (!Sarry[i].IsOpen)
                    {
                        try
                        {
                            Sarry[i].Open();
                            Sarry[i].DiscardInBuffer();
                            Sarry[i].DiscardOutBuffer();
                        }
                        catch (Exception err)
                        {
                            MessageBox.Show("串口" + Sarry[i].PortName + "未能打开,错误原因：\n" + err.ToString());
                            return;
                        }
                    }
                }
                G_RunStatus = 1;    //进入运行状态
                buttonX2.Image = AnimalDrug.Properties.Resources.pause;
                buttonX2.Text = "运行中";
                comboBox1.Enabled = false;
                buttonX1.Enabled = false;
                // Sending the run command also opens the relay port if needed, which
                // DriveRelay_Event requires before any reject can be driven.
                PLC_Run(G_PLC_run);
            }
            else if (G_RunStatus == 1)
            {
                // The displayed finished count is saved as the task quantity before the PLC is
                // stopped and the ports closed.
                SqlServer.ExecuteCommand("UPDATE base_task SET quantity=" + Lab_taskON.Text + " WHERE taskno='" + G_TaskNo + "'");
                PLC_Run(G_PLC_stop);
                for (int i = 0; i < Sarry.Length; i++)
                {
                    if (Sarry[i].PortName.Length < 4) continue;
                    if (Sarry[i].IsOpen)
                    {
                        try
                        {
                            Sarry[i].DiscardInBuffer();
                            Sarry[i].DiscardOutBuffer();
                            Sarry[i].Close();
                        }
                        catch (Exception err)
                        {
                            MessageBox.Show("串口未能关闭,错误原因：\n" + err.ToString());
                            return;
                        }
                    }
                    continue;
                }
                G_RunStatus = -1;    //成功停止进入可查看界面
                buttonX2.Image = AnimalDrug.Properties.Resources.start;
                buttonX2.Text = "暂停中";
                buttonX1.Enabled = true;
                comboBox1.Enabled = true;
            }
        }

        //1a扫描枪的接受数据
        private void serialPort1A_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // ReadTo blocks this serial thread until the terminator arrives. Discarding the buffer
            // afterwards drops anything received behind it, so each event yields at most one code.
            string codes = serialPort1A.ReadTo(G_LastCharA[0]);
            serialPort1A.DiscardInBuffer();
            serialPort1A.DiscardOutBuffer();
            // Level 1 needs exactly one regex match in the text, while levels 2 and 3 accept any
            // text with at least one match.
            if (G_Regex.Matches(codes).Count == 1) //如果满足码识别的正则表达式
            {
                // The drug id must appear at index 24 or later. A missing id gives IndexOf -1,
                // which is also below 24 and so is rejected outside test mode.
                if (codes.IndexOf(G_Rescode.Substring(7)) < 24 && G_test == false)    //非测试状态下，rescode号不符则剔废
                {
                    // DataReceived runs off the UI thread, so control updates are marshalled with
                    // Invoke.
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        lab_ErrA.Text = "1级码:窜品种";
                    }));
                    // The relay pulse, including its hold-time sleep, runs here on the serial
                    // thread, not on the UI thread.
                    DriveRelay_Event(0, "A"); //剔废数据
                    HexStringToByte("1B5617",serialPort6A);
                    return;
                }
                // Invoke waits until CheckCode_Event has finished on the UI thread, so this port's
                // scans are handled one at a time.
                this.Invoke(codeHandler, new object[] { 1, codes ,"A"});
            }
            else
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    lab_ErrA.Text = "1级码：残码";
                }));
                DriveRelay_Event(0, "A"); //剔废数据
                HexStringToByte("1B5617", serialPort6A);
            }
        }

        private void serialPort1B_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Same flow as the 1A handler, using channel B's terminator, labels, display and
            // reject commands.
            string codes = serialPort1B.ReadTo(G_LastCharB[0]);
            serialPort1B.DiscardInBuffer();
            serialPort1B.DiscardOutBuffer();
            if (G_Regex.Matches(codes).Count == 1) //如果满足码识别的正则表达式
            {
                if (codes.IndexOf(G_Rescode.Substring(7)) < 24 && G_test == false)    //非测试状态下，rescode号不符则剔废
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        lab_ErrB.Text = "1级码:窜品种";
                    }));
                    DriveRelay_Event(0,"B"); //剔废数据
                    HexStringToByte("1B5617",serialPort6B);
                    return;
                }
                this.Invoke(codeHandler, new object[] { 1, codes,"B" });  //启动事件
            }
            else
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    lab_ErrB.Text = "1级码：残码";
                }));
                DriveRelay_Event(0,"B"); //剔废数据
                HexStringToByte("1B5617",serialPort6B);
            }
       
        }

        private void serialPort2A_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Level-2 scans are ignored until channel A holds a full level-1 group. The return
            // comes before reading, so the bytes stay buffered until the next event.
            if (listBox1A.Items.Count < G_Ratio[0]) return;
            string codes = serialPort2A.ReadTo(G_LastCharA[1]);  
            serialPort2A.DiscardInBuffer();
            serialPort2A.DiscardOutBuffer();
            if (G_Regex.IsMatch(codes))
            {
                // At levels 2 and 3 a wrong resource number only updates the label; no relay is
                // driven.
                if (codes.IndexOf(G_Rescode.Substring(7)) < 24 && G_test == false)    //非测试状态下，rescode号不符则剔废
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        lab_ErrA.Text = "2级码：窜品种";
                    }));
                    return;
                }
                this.Invoke(codeHandler, new object[] { 2, codes, "A" });  //启动事件                
            }
            else
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    lab_ErrA.Text = "2级码：残码";
                }));
                // An unreadable level-2 code rejects on path 1. With Cleaner2 set, the oldest
                // level-1 group is also dropped from the list and the database, since the case it
                // belonged to was rejected.
                DriveRelay_Event(1, "A"); //剔废数据
                if (G_Cleaner2)
                    this.Invoke(pickOutHandler, new object[] { 1, "A" });  //由1级码剔除数据
            }
        }

        private void serialPort2B_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Mirrors the 2A handler for channel B.
            if (listBox1B.Items.Count < G_Ratio[0]) return;
            string codes = serialPort2B.ReadTo(G_LastCharB[1]);    //2B:扫描二级码进行判定
            serialPort2B.DiscardInBuffer();
            serialPort2B.DiscardOutBuffer();
            if (G_Regex.IsMatch(codes))
            {
                if (codes.IndexOf(G_Rescode.Substring(7)) < 24 && G_test == false)    //非测试状态下，rescode号不符则剔废
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        lab_ErrB.Text = "2级码：窜品种";
                    }));
                    return;
                }
                this.Invoke(codeHandler, new object[] { 2, codes ,"B"});  //启动事件
            }
            else
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    lab_ErrB.Text = "2级码：残码";
                }));
                DriveRelay_Event(1,"B"); //剔废数据
                if (G_Cleaner2)
                    this.Invoke(pickOutHandler, new object[] { 1, "B" });  //由1级码剔除数据
            }
        }

        private void serialPort3A_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Level-3 scans wait for a full level-2 group. With no third level G_Ratio[1] is 0, so
            // this check always passes.
            if (listBox2A.Items.Count < G_Ratio[1]) return;
            string codes = serialPort3A.ReadTo(G_LastCharA[2]);
            serialPort3A.DiscardInBuffer();
            serialPort3A.DiscardOutBuffer();
            if (G_Regex.IsMatch(codes))
            {
                if (codes.IndexOf(G_Rescode.Substring(7)) < 24 && G_test == false)    //非测试状态下，rescode号不符则剔废
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        lab_ErrA.Text = "3级码：窜品种";
                    }));
                    return;
                }
                this.Invoke(codeHandler, new object[] { 3, codes ,"A"});  //启动事件
            }
            else
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    lab_ErrA.Text = "3级码：残码";
                }));
                DriveRelay_Event(2,"A"); //剔废数据
                // With Cleaner3 set, an unreadable level-3 code drops the oldest level-2 group
                // together with the level-1 codes linked to it.
                if (G_Cleaner3)
                    this.Invoke(pickOutHandler, new object[] { 2,"A" });  //由2级码剔除数据
            }            
        }

        private void serialPort3B_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (listBox2B.Items.Count < G_Ratio[1]) return;
            // Mirrors the 3A handler for channel B.
            string codes = serialPort3B.ReadTo(G_LastCharB[2]);
            serialPort3B.DiscardInBuffer();
            serialPort3B.DiscardOutBuffer();
            if (G_Regex.IsMatch(codes))
            {
                if (codes.IndexOf(G_Rescode.Substring(7)) < 24 && G_test == false)    //非测试状态下，rescode号不符则剔废
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        lab_ErrB.Text = "3级码：窜品种";
                    }));
                    return;
                }
                this.Invoke(codeHandler, new object[] { 3, codes, "B" });  //启动事件
            }
            else
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    lab_ErrB.Text = "3级码：残码";
                }));
                DriveRelay_Event(2, "B"); //剔废数据
                if (G_Cleaner3)
                    this.Invoke(pickOutHandler, new object[] { 2, "B" });  //由2级码剔除数据
            }
        }

        private void RemoveListBox_Event(int codeLevel,string Channel)
        {
            // Precondition: the list holds at least one full group, as RemoveAt(0) is called
            // G_Ratio times.
            Control[] control = this.Controls.Find("listBox" + codeLevel.ToString() + Channel, true);//在Form上找相应级别的ListBox
            ListBox lb = control[0] as ListBox;
            string SqlStr="";
            // Removes one full group from the front. At level 2 it also deletes the level-1 rows
            // whose parent is the removed code.
            for (int i = 0; i < G_Ratio[codeLevel - 1]; i++)
            {
                SqlStr += "DELETE FROM " + G_Rescode + " WHERE code='" + SqlLiteral(lb.Items[0].ToString()) + "';";
                if (codeLevel == 2)
                    SqlStr += "DELETE FROM " + G_Rescode + " WHERE codeLevel='" + (codeLevel - 1) + "' AND FatherCode='" + SqlLiteral(lb.Items[0].ToString()) + "';";
                lb.Items.RemoveAt(0);
            }
            // All deletes are sent as one batch of statements.
            SqlServer.ExecuteCommand(SqlStr);
            SqlServer.Close();
            // Example with G_Ratio = {4, 5}: removing one level-2 group takes five level-2 codes
            // and their 4 × 5 = 20 level-1 codes off the finished count. Removing a level-1 group
            // takes off 4.
            if (codeLevel == 2) G_hasDone -= (G_Ratio[0] * G_Ratio[1]);   //已完成一级码减少相应
            else G_hasDone -= G_Ratio[0];
            Lab_taskON.Text = G_hasDone.ToString();
            GetlabelScan_Event(Channel,codeLevel);
        }

        /// <summary>
        /// 根据所给的特征产生文本到客显
        /// </summary>
        /// <param name="MyString">字符串变量</param>
        /// <param name="Sports">串口变量</param>
        private void setCustomer(string MyString, SerialPort Sports)
        {
            // Encoding.Default is the system ANSI code page, so the Chinese display text is sent
            // in that encoding.
            if (!Sports.IsOpen || Sports.PortName.Length < 4) return;  //串口未开则退出
            Byte[] writeData = System.Text.Encoding.Default.GetBytes(MyString);  //将输入的字符串进行转码
            Sports.Write(writeData, 0, writeData.Length);   //写入到客显
        }

        /// <summary>
        /// HexString转byte[]后写入串口
        /// </summary>
        /// <param name="hexString"></param>
        /// <param name="Sports"></param>
        private void HexStringToByte(string hexString, SerialPort Sports)
        {
            // Each pair of hex digits becomes one byte; for example "ABCD" becomes 0xAB 0xCD. A
            // trailing odd digit is ignored by the integer division.
            if (!Sports.IsOpen || Sports.PortName.Length < 4) return;  //串口未开则退出
            string cmd = "";
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < hexString.Length / 2; i++)
            {
                cmd = hexString.Substring(i * 2, 2);
                returnBytes[i] = Convert.ToByte(cmd, 16);
            }
            Sports.Write(returnBytes, 0, returnBytes.Length);   //写入到串口
        }

        /// <summary>
        /// 将12 34 56 AB C0 D0 21 对应转化到byte上
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        private byte[] GetByte_Event(string cmd)
        {
            // The result is always eight bytes: "12 34 56" gives 12 34 56 followed by five zero
            // bytes, and all eight are written.
            string[] strArr;
            strArr = cmd.Split(new char[] { ' ' });
            byte[] returnBytes = new byte[8];
            for (int i = 0; i < strArr.Length; i++)
            {
                returnBytes[i] = Convert.ToByte(strArr[i], 16);    //将16进制字符转换的byte
            }
            return returnBytes;
        }

        /// <summary>
        /// 将文本转为SQL字符串常量内容（单引号加倍）
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlLiteral(string value)
        {
            // Doubling quotes keeps a code such as a'b inside its SQL string literal as a''b; null
            // becomes an empty literal.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 气动剔废
        /// </summary>
        /// <param name="pathNum"></param>
        private void DriveRelay_Event(int pathNum,string chanal)
        {
            // Does nothing until the relay port is open, which happens in PLC_Run.
            if (!serialPort8.IsOpen || serialPort8.PortName.Length < 4) return;
            // pathNum indexes the hold-time list and both command lists, so all three lists must
            // have an entry at every path number used.
            string[] keeptimes = G_KeepTime.Split(',');
            Int32 delayTime=Convert.ToInt32(keeptimes[pathNum]);
            string[] pathON = G_RejectON[chanal].Split(',');
            string[] pathOFF = G_RejectOFF[chanal].Split(',');
            string order = pathON[pathNum];
            string order2 = pathOFF[pathNum];
            byte[] myBytesA;
            byte[] myBytesB;
            // PLC mode sends text commands ending in a carriage return; otherwise each command is
            // space-separated hex turned into eight bytes.
            if (G_usePLC){
                myBytesA=System.Text.Encoding.Default.GetBytes(order + "\r");
                myBytesB=System.Text.Encoding.Default.GetBytes(order2 + "\r");
            }
            else            //默认十六进制
            {
              myBytesA = GetByte_Event(order);
              myBytesB = GetByte_Event(order2);
            }
            serialPort8.Write(myBytesA, 0, myBytesA.Length);    //吸合
            // The sleep blocks the calling thread for the hold time, which is the UI thread when
            // called from CheckCode_Event or the unbind buttons.
            if (delayTime>0) Thread.Sleep(delayTime);   //保持时间
            serialPort8.Write(myBytesB, 0, myBytesB.Length);   //断开命令          
        }

        /// <summary>
        /// 自定义变量初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void related_Load(object sender, EventArgs e)
        {

            // Reads every setting from the ini file before any task can be loaded.
            IniHelper helper = new IniHelper();
            G_devNum = helper.GetValStr("system", "devNum");
            // A bad device number disables loading a task and returns before any port name is set,
            // so every port keeps the unusable default.
            if (!Regex.IsMatch(G_devNum, "^[0-9]{3}$"))
            {
                buttonX1.Enabled = false;
                MessageBox.Show("配置文件内设备号应为3位数字");
                return;
            }
            G_PrintZpl = helper.GetValStr("system","printzpl");
            // Integer flags become booleans: 0 is false and any other value is true.
            G_test = Convert.ToBoolean(helper.GetValInt("system", "istest"));
            G_printPallet = Convert.ToBoolean(helper.GetValInt("system", "printPallet"));  //是否采集托码
            G_printBox = Convert.ToBoolean(helper.GetValInt("system", "printBox"));  //是否打印箱码
            G_IsPrint[0] = Convert.ToBoolean(helper.GetValInt("system", "Print2"));
            G_IsPrint[1] = Convert.ToBoolean(helper.GetValInt("system", "Print3"));
            G_Cleaner2 = Convert.ToBoolean(helper.GetValInt("system", "Cleaner2"));
            G_Cleaner3 = Convert.ToBoolean(helper.GetValInt("system", "Cleaner3"));

            G_usePLC = Convert.ToBoolean(helper.GetValInt("PLCcom","usePLC"));   //是否启用PLC
            G_KeepTime = helper.GetValStr("PLCcom","KeepTime");
            G_RejectON["A"] = helper.GetValStr("PLCcom", "XpointON_A");    //A吸合指令
            G_RejectOFF["A"] = helper.GetValStr("PLCcom", "XpointOFF_A");   //A断开指令
            G_RejectON["B"] = helper.GetValStr("PLCcom", "XpointON_B");    //B吸合指令
            G_RejectOFF["B"] = helper.GetValStr("PLCcom", "XpointOFF_B");   //B断开指令
            G_PLC_run = helper.GetValStr("PLCcom", "run");        //运行指令
            G_PLC_stop = helper.GetValStr("PLCcom", "stop");        //暂停指令
            
            //printer串口
            string gS;
            // A name shorter than four characters leaves the designer default "COM", which every
            // open and write path treats as not configured.
            gS = helper.GetValStr("othercomA", "printer");
            if (gS.Length >= 4) serialPort5A.PortName = gS;
            gS = helper.GetValStr("othercomA", "monitor");
            if (gS.Length >= 4) serialPort6A.PortName = gS;
            gS = helper.GetValStr("system", "ScanGan");
            if (gS.Length >= 4)
            {
                serialPort7.PortName=gS;
                // Opening the handheld port also reloads the current task when one is selected and
                // the line is stopped.
                if (!serialPort7.IsOpen) ScanGan_Open();
            }
            gS = helper.GetValStr("PLCcom", "PortName");
            if (gS.Length >= 4){
                serialPort8.PortName=gS;
                serialPort8.DataBits = helper.GetValInt("PLCcom", "DataBits");
                serialPort8.BaudRate = helper.GetValInt("PLCcom", "BaudRate");
                serialPort8.Parity = System.IO.Ports.Parity.None;
            }
            //1a、2a、3a串口
            SerialPort[] Sarry = new SerialPort[] { serialPort1A, serialPort2A, serialPort3A};
            for (Int32 i = 0; i < Sarry.Length; i++)
            {
                string tag = "scaner" + (i + 1).ToString()+"A";
                string portName = helper.GetValStr(tag, "PortName");
                // The terminator is read even for unconfigured scanners; for example, a LastASCII
                // of 13 gives "\r".
                G_LastCharA[i] = ((char)helper.GetValInt(tag, "LastASCII")).ToString();  //扫描枪结束符
                if (portName.Length < 4) continue;
                Sarry[i].PortName=helper.GetValStr(tag, "PortName");
                Sarry[i].BaudRate = helper.GetValInt(tag, "BaudRate");
                Sarry[i].DataBits = helper.GetValInt(tag, "DataBits");
                Sarry[i].Parity = System.IO.Ports.Parity.None;
            }

            gS = helper.GetValStr("othercomB", "printer");
            if (gS.Length >= 4) serialPort5B.PortName = gS;
            gS = helper.GetValStr("othercomB", "monitor");
            if (gS.Length >= 4) serialPort6B.PortName = gS;
            //1b、2b、3b串口
            Sarry = new SerialPort[] { serialPort1B, serialPort2B, serialPort3B };
            for (Int32 i = 0; i < Sarry.Length; i++)
            {
                string tag = "scaner" + (i + 1).ToString()+"B";
                string portName = helper.GetValStr(tag, "PortName");
                G_LastCharB[i] = ((char)helper.GetValInt(tag, "LastASCII")).ToString();  //扫描枪结束符               
                if (portName.Length < 4) continue;
                Sarry[i].PortName=helper.GetValStr(tag, "PortName");
                Sarry[i].BaudRate = helper.GetValInt(tag, "BaudRate");
                Sarry[i].DataBits = helper.GetValInt(tag, "DataBits");
                Sarry[i].Parity = System.IO.Ports.Parity.None;
            }
            //combox装载

            comboBox1.DataSource = SqlServer.GetDataSet("SELECT taskno FROM base_task WHERE taskstatus=0");
            SqlServer.Close();
        }

        private void comboBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the task box acts like the view-task button.
            if (e.KeyChar == '\r') buttonX1_Click(sender, e);
        }

        /// <summary>
        /// 复制弹出菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 复制ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SourceControl is the list box the menu was opened on, since all six lists share this
            // menu.
            ListBox control= contextMenuStrip1.SourceControl as ListBox;
            if(control.SelectedIndex<0){
                MessageBox.Show("选项不能为空");
                return;
            }
            Clipboard.SetText(control.SelectedItem.ToString());
        }

        /// <summary>
        /// PLC启动运行
        /// </summary>
        public void PLC_Run(string plcComm)
        {
            // An empty command or an unconfigured relay port skips sending; otherwise the port is
            // opened on first use and stays open for DriveRelay_Event.
            if (plcComm.Length < 1) return;
            if (serialPort8.PortName.Length < 4) return;
                if (!serialPort8.IsOpen) serialPort8.Open();
                byte[] cmdArray;
                if (G_usePLC){
                        // PLC text here is UTF-8 with a carriage return, while DriveRelay_Event
                        // uses Encoding.Default for the same mode.
                        cmdArray = System.Text.Encoding.UTF8.GetBytes(plcComm+"\r");
                }
                else
                {
                    cmdArray = GetByte_Event(plcComm);
                }
                serialPort8.Write(cmdArray, 0, cmdArray.Length);    //写入
        }

        /// <summary>
        /// 解除绑定按钮,bool值控制是否有权限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonX4_Click(object sender, EventArgs e)
        {
            // Confirmation comes first, then the permission check. A user without the
            // query_buttonX tag has the button disabled for the rest of the session.
            if (MessageBox.Show("A_A通道解除", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // MdiParent.Tag carries the logged-in user id; CHARINDEX returns 0 when the tag string
            // lacks the permission.
            string SqlStr = "SELECT CHARINDEX('query_buttonX',tags) FROM base_user WHERE userid='" + MdiParent.Tag.ToString() + "'";
            if (Convert.ToInt32(SqlServer.GetScalar(SqlStr)) < 1)
            {
                buttonX4.Enabled = false;
                MessageBox.Show("您没有该权限");
                return;
            }
            // The unbind is logged with the user, the time and the task before anything is
            // deleted.
            SqlStr = "INSERT INTO base_record (userid,pageName,buttonName,recordDate,contents) VALUES ('" + MdiParent.Tag.ToString() + "','生产界面','A通道解除','" + DateTime.Now.ToString() + "','" + G_TaskNo + "')";
            SqlServer.ExecuteCommand(SqlStr);
            // Only channel A level-1 codes still waiting for a parent are deleted; linked codes
            // are kept. The affected row count adjusts the finished count.
            SqlStr = "DELETE FROM " + G_Rescode + " WHERE codeLevel=1 AND useStatus=1 AND taskno='" + G_TaskNo + "' AND LEFT(parag,1)='A'";
            Int32 delQuantity = SqlServer.ExecuteCommand(SqlStr);  //执行SQL
            listBox1A.Items.Clear();
            G_hasDone -= delQuantity;  //已完成减去删除条目
            Lab_taskON.Text = G_hasDone.ToString();
            Lab_Code1A.Text = listBox1A.Items.Count.ToString();
            // Pulses relay path 5 for channel A after the unbind.
            DriveRelay_Event(5, "A");
        }

        /// <summary>
        /// 解除绑定按钮,bool值控制是否有权限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonX5_Click(object sender, EventArgs e)
        {
            // Same flow as the A unbind for channel B, including the permission check, audit
            // record and relay path 5.
            if (MessageBox.Show("B_B通道解除", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            string SqlStr = "SELECT CHARINDEX('query_buttonX',tags) FROM base_user WHERE userid='" + MdiParent.Tag.ToString() + "'";
            if (Convert.ToInt32(SqlServer.GetScalar(SqlStr)) < 1)
            {
                buttonX5.Enabled = false;
                MessageBox.Show("您没有该权限");
                return;
            }
            SqlStr = "INSERT INTO base_record (userid,pageName,buttonName,recordDate,contents) VALUES ('" + MdiParent.Tag.ToString() + "','生产界面','B通道解除','" + DateTime.Now.ToString() + "','" + G_TaskNo + "')";
            SqlServer.ExecuteCommand(SqlStr);
            SqlStr = "DELETE FROM " + G_Rescode + " WHERE codeLevel=1 AND useStatus=1 AND taskno='" + G_TaskNo + "' AND LEFT(parag,1)='B'";
            Int32 delQuantity = SqlServer.ExecuteCommand(SqlStr);  //执行SQL
            listBox1B.Items.Clear();
            G_hasDone -= delQuantity;  //已完成减去删除条目
            Lab_taskON.Text = G_hasDone.ToString();
            Lab_Code1B.Text = listBox1B.Items.Count.ToString();
            DriveRelay_Event(5, "B");
        }
        
        /// <summary>
        /// 将打印模板转化为ZPL
        /// </summary>
        /// <param name="getDataRader"></param>
        /// <returns></returns>
        private string getZPL_Event(SqlDataReader getDataRader)
        {
            // Wraps the template in label start and end commands, with a character-set command
            // after the start.
            string retStr = "^XA^CI28";

            // Each optional field column starts with a flag character; only a leading "1" includes
            // the rest, for example "1^FO..." adds "^FO...".
            if (getDataRader["msg1ZPL"].ToString().Substring(0, 1) == "1")
                retStr += getDataRader["msg1ZPL"].ToString().Substring(1);
            if (getDataRader["msg2ZPL"].ToString().Substring(0, 1) == "1")
                retStr += getDataRader["msg2ZPL"].ToString().Substring(1).Replace("{replace}", "{numINDEX}");
            if (getDataRader["prdateZPL"].ToString().Substring(0, 1) == "1")
                retStr += getDataRader["prdateZPL"].ToString().Substring(1);
            if (getDataRader["vadateZPL"].ToString().Substring(0, 1) == "1")
                retStr += getDataRader["vadateZPL"].ToString().Substring(1);
            if (getDataRader["btdateZPL"].ToString().Substring(0, 1) == "1")
                retStr += getDataRader["btdateZPL"].ToString().Substring(1);

            // The code field is always included and carries the {replace} placeholder that
            // receives the parent code and product text.
            retStr += getDataRader["codeZPL"].ToString();
            retStr += "^XZ";
            return retStr;
        }

        /// <summary>
        /// 恢复初始状态
        /// </summary>
        private void SetDefault_Event()
        {
            // Clears only the lists, task number, start button and finished label; settings and
            // templates stay as loaded.
            listBox1A.Items.Clear();
            listBox2A.Items.Clear();
            listBox3A.Items.Clear();
            listBox1B.Items.Clear();
            listBox2B.Items.Clear();
            listBox3B.Items.Clear();
            G_TaskNo = "";
            buttonX2.Enabled = false;
            Lab_taskON.Text = "0";
        }

        /// <summary>
        /// 掌贝扫描枪处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialPort7_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // The handheld reader ends each code with a carriage return. The match is shown and
            // looked up on the UI thread.
            string getStr = serialPort7.ReadTo("\r");
            string getCode = G_Regex.Match(getStr).Value;
            this.Invoke(new MethodInvoker(delegate()
            {
                showCode_Event(getCode);

            }));
        }

        private void buttonX3_Click(object sender, EventArgs e)
        {
            // Relies on the layout showCode_Event writes, such as "在1A，第13". Only level-1 lists
            // can be cleared here; anything else disables the button.
            string Chanel = Lab_Verify.Text.Substring(1, 2);
            if (Chanel != "1B" && Chanel != "1A")
            {
                buttonX3.Enabled = false;
                return;
            }
            ListBox lb;
            lb = Chanel == "1A" ? listBox1A : listBox1B;
            Int32 n_index = Convert.ToInt32(Lab_Verify.Text.Substring(5));
            // Finds the group holding the verified position. Example with G_Ratio[0] = 10:
            // position 13 gives remainder 3 and start 10, so items 11 to 20 are removed. Position
            // 20 gives remainder 0, which is treated as 10, so start is still 10.
            Int32 m_index = n_index % G_Ratio[0];
            if (m_index == 0) m_index = G_Ratio[0];
            Int32 start = n_index - m_index;
            if (MessageBox.Show("从" + (start + 1).ToString() + "到" + (start + G_Ratio[0]).ToString() + "个\n您确定解除关联吗？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            string str = "DELETE FROM " + G_Rescode + " WHERE Code IN (";
            // When the list ends before the group does, only the items from start to the end are
            // removed.
            int indexNum = Math.Min(lb.Items.Count - start, G_Ratio[0]);
            for (int i = 0; i < indexNum; i++)
            {
                str +=  "'"+SqlLiteral(lb.Items[start].ToString())+"',";
                // Removing at the same index each time shifts the next item into place, so the
                // group is removed in one pass.
                lb.Items.RemoveAt(start);
            }
            str = str.Remove(str.Length - 1) + ")";
            Int32 delQuantity = SqlServer.ExecuteCommand(str);
            G_hasDone -= delQuantity;  //已完成减去删除条目
            Lab_taskON.Text = G_hasDone.ToString();
            // Unchecking the box also disables the clear button through Ctl_box_CheckedChanged, so
            // every clear needs a new check.
            Ctl_box.Checked = false;
            // Character 1 of "1A" or "1B" is the channel letter.
            GetlabelScan_Event(Chanel.Substring(1, 1), 1);   //更新码数
        }

        /// <summary>
        /// 打开掌贝
        /// </summary>
        public void ScanGan_Open()
        {
            // Reopening the scanner reloads a task already selected while the line is stopped.
            if (G_TaskNo.Length > 3 && G_RunStatus != 1)
            {
                buttonX1_Click(null, null);  //查看任务
            }
            // The port opens only when configured and not already open; failures are reported and
            // the method stops.
            if (serialPort7.PortName.Length >= 4 && !serialPort7.IsOpen)
            {
                 try
                {
                    serialPort7.Open();
                    serialPort7.DiscardInBuffer();
                    serialPort7.DiscardOutBuffer();
                }
                catch (Exception e)
                {
                    MessageBox.Show("串口未能打开,错误原因：\n" + e.ToString());
                    return;
                }
            }
        }

        /// <summary>
        /// 离开窗体关闭掌贝
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void related_Leave(object sender, EventArgs e)
        {
            // Leaving the form closes only the handheld reader; the line ports stay as
            // buttonX2_Click left them.
            if (serialPort7.IsOpen && serialPort7.PortName.Length >= 4)
            {
                try
                {
                    serialPort7.Close();
                }
                catch (Exception err)
                {
                    MessageBox.Show("串口未能关闭,错误原因：\n" + err.ToString());
                    return;
                }
            }
        }

        /// <summary>
        /// 打印机驱动
        /// </summary>
        /// <param name="Get_Chanel">通道选择</param>
        private void Printer_Event(string Get_Chanel, string ZPLcode)
        {
            // Text shorter than four characters is not sent; this also covers an empty template.
            if (ZPLcode.Length < 4) return;
            SerialPort Sports;
            // Any channel other than "A" goes to the B printer.
            if (Get_Chanel == "A") Sports = serialPort5A; else Sports = serialPort5B;
            Sports.DiscardInBuffer();
            Sports.DiscardOutBuffer();
            // Labels are sent as UTF-8.
            Byte[] writeData = System.Text.Encoding.UTF8.GetBytes(ZPLcode);  //将输入的字符串进行转码
            Sports.Write(writeData, 0, writeData.Length);                     //在串口中写出
        }

        private void Ctl_box_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox arms the clear-one-group button, and clearing a group unchecks it
            // again.
            if (Ctl_box.Checked)
                buttonX3.Enabled = true;
            else
                buttonX3.Enabled = false;
        }




    }
}
