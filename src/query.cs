/*
 * Lets an operator look up a task number or a 24-digit code, then browse, replace or remove the
 * parent-child links stored for codes in per-product rescode tables. Btn_query_Click resolves the
 * input to a task, fills the product panel, and sets queryDrugid and findCode, which the database
 * handlers use to pick the rescode table and to decide what is allowed. The four list boxes are
 * linked by SelectedIndexChanged handlers that load a selected code's children into one list and
 * its parent into another, and get_listboxCount refreshes the count labels afterwards. Codes read
 * from the scanner port either fill the input boxes or, in check mode, are matched against and
 * removed from the lists, with a sound or monitor-port signal when not found. The change actions
 * first test the user's tags for a permission entry and write a base_record row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Text.RegularExpressions;

namespace AnimalDrug
{
    public partial class query : Form
    {
        public query()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Shared by all handlers; most database handlers call its Close when they finish.
        /// </summary>
        SqlHelper SqlServer = new SqlHelper();
        /// <summary>
        /// Drug id of the last queried task, read from base_task; it is appended to "rescode" to
        /// name the table that every later query reads or changes, so it is null until a query
        /// succeeds.
        /// </summary>
        private String queryDrugid;
        private String G_devNum;//设备编号
        private String G_MonterCom;//监视器串口
        /// <summary>
        /// True when the query text was found as a code in a rescode table rather than as a task
        /// number; Btn_Remove_Click deletes only in this mode, Btn_delAll_Click only in the other.
        /// </summary>
        private bool findCode = false;//是否找到关联数据
        /// <summary>
        /// Level of the queried code, taken from the character after the underscore in the scalar
        /// built by Btn_query_Click; Btn_Remove_Click uses level 3 to also delete grandchildren.
        /// </summary>
        private int queryCodeLevel = 0;//查询码等级

        /// <summary>
        /// Matches a run of 24 digits: "20", six digits limited by the bracketed ranges, then 16
        /// more; serialPort1_DataReceived uses it to filter and extract scanned codes.
        /// </summary>
        Regex G_Regex = new Regex ("20[1-9][0-9][0-1][0-9][0-3][0-9][0-9]{16}");//验证码

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles single quotes so a value can be placed inside a quoted SQL literal; null
            // passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_query_Click(object sender, EventArgs e)
        {
            // Resets buttons, the found flag, panel labels and all four lists, so nothing from the
            // previous query remains if this one fails.
            set_btnAbled(false);
            findCode = false;
            TXT_BatchNo.Text = "无";
            TXT_produceDate.Text = "无";
            TXT_ProductName.Text = "无";
            TXT_spec.Text = "无";
            Txt_tagRadio.Text = "无";
            TXT_Task.Text = "无";
            listBox1.Items.Clear();//清空数据
            listBox2.Items.Clear();
            listBox3.Items.Clear();
            listBox4.Items.Clear();
            string code = TXT_Query.Text.Trim();//查询数据
            // Only empty input is rejected here; the format is checked later, and only when the
            // text is not a task number.
            if (code.Length < 1)
            {
                MessageBox.Show("任务名不能少于1个字符,监管码为24位数字", "提示信息");
                return;
            }
            string Task = "";
            // Starts as a detached ListBox so the branches below can point it at a visible list.
            ListBox objList = new ListBox();
            String sql = "SELECT taskNo FROM base_task WHERE taskno='" + EscapeSql(code) + "'";
            // The text is tried as a task number first; a non-null scalar means the task exists,
            // which enables the task-level removal buttons and keeps replacing off.
            if (SqlServer.GetScalar(sql) != null)//如果能找到码
            {
                Task = code;
                Btn_Replace.Enabled = false;//不允许替换
                buttonXA.Enabled = true;
                buttonXB.Enabled = true;
                Btn_delAll.Enabled = true;
            }
            else//如果不是任务
            {
                // The pattern is not anchored, so any text containing "20" followed by 22 digits
                // passes, not only an exact 24-digit code.
                if (!Regex.IsMatch(code, "20[0-9]{22}"))
                {
                    MessageBox.Show("无该任务或监管码");
                    return;
                }
                //产品编号
                System.Data.DataTable getDt = SqlServer.GetDataSet("SELECT Drugid FROM base_product Group By drugid");
                // Searches each distinct drug id's rescode table in turn and stops at the first
                // that holds the code; if none does, Task stays empty and the join below finds no
                // row.
                for (int i = 0; i < getDt.Rows.Count && !findCode; i++)
                {
                    //判断是否能找到
                    sql = "SELECT taskNO FROM rescode" + getDt.Rows[i][0].ToString() + " WHERE code='" + EscapeSql(code) + "'";
                    Object objTask = SqlServer.GetScalar(sql);
                    if (objTask != null)
                    { Task = objTask.ToString(); findCode = true; }
                }
                getDt.Clear();
                getDt.Dispose();
            }
            //通过任务单号查找基本数据
            sql = @"SELECT a.*,b.ProductName,b.specification,tagratio FROM base_task As a,base_product As b WHERE a.productid=b.productid AND a.taskNo='" + EscapeSql(Task) + "'";
            // Joins the task with its product to fill the panel; the task's drugid becomes
            // queryDrugid.
            System.Data.SqlClient.SqlDataReader sqlReader = SqlServer.GetReader(sql);
            if (!sqlReader.Read())
            {
                MessageBox.Show("该码无关联关系");
                sqlReader.Close();
                sqlReader.Dispose();
                return;
            }
            TXT_BatchNo.Text = sqlReader["batchNo"].ToString();
            TXT_produceDate.Text = sqlReader["produceDate"].ToString();
            TXT_ProductName.Text = sqlReader["ProductName"].ToString();
            TXT_spec.Text = sqlReader["specification"].ToString();
            Txt_tagRadio.Text = sqlReader["tagRatio"].ToString();
            TXT_Task.Text = sqlReader["taskNo"].ToString();
            queryDrugid = sqlReader["drugid"].ToString();
            sqlReader.Close();
            sqlReader.Dispose();
            if (findCode == false)
            {
                Btn_delAll.Enabled = true;
                // One colon or none gives level 2, two or more give level 3: in "1:10" the first
                // and last colon positions match, so level 2 codes go to listBox2; in "1:5:20"
                // they differ, so level 3 codes go to listBox3.
                string codeLevel = Txt_tagRadio.Text.IndexOf(':') == Txt_tagRadio.Text.LastIndexOf(':') ? "2" : "3";
                objList = codeLevel == "2" ? listBox2 : listBox3;
                // Sorted by the first character of parag, then by the number in its characters 2
                // to 6, so "A2" comes before "A10".
                sql = "SELECT code + '  ' + parag AS code FROM rescode" + queryDrugid + " WHERE codeLevel=" + codeLevel + " AND taskno='" + EscapeSql(Task) + "' ORDER BY LEFT(parag,1), CONVERT(int,substring(parag,2,5))";
                sqlReader = SqlServer.GetReader(sql);
                while (sqlReader.Read())
                {
                    objList.Items.Add(sqlReader["code"]);
                }
            }
            else
            {
                // A single code was found, so replacing and removing it are enabled.
                Btn_Replace.Enabled = true;
                Btn_Remove.Enabled = true;
                sql = "SELECT code+'_'+CAST(codeLevel AS varchar) + '  '+parag FROM rescode" + queryDrugid + " WHERE code='" + EscapeSql(code) + "'";
                // The scalar is the 24-character code, an underscore, the level digit, two spaces
                // and parag, e.g. code + "_3  B12"; index 25 is the level digit, and the list item
                // rejoins the code with everything from index 26, giving code + "  B12".
                Object getobj = SqlServer.GetScalar(sql);
                queryCodeLevel = Convert.ToInt32(getobj.ToString().Substring(25, 1));
                // A level outside 1 to 4 leaves objList as the detached ListBox, so nothing
                // visible is added.
                if (queryCodeLevel == 1) objList = listBox1;
                if (queryCodeLevel == 2) objList = listBox2;
                if (queryCodeLevel == 3) objList = listBox3;
                if (queryCodeLevel == 4) objList = listBox4;
                objList.Items.Add(getobj.ToString().Substring(0, 24) + getobj.ToString().Substring(26));
            }
            SqlServer.Close();
            get_listboxCount();
        }

        /// <summary>
        /// 二级码列表框选择发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns when nothing is selected, which is the case after the list has been cleared.
            if (listBox3.SelectedIndex < 0) return;
            listBox2.Items.Clear();
            //三级码列表框1
            String sql = "SELECT code + '  ' + parag AS code FROM rescode" + queryDrugid + " WHERE fathercode='" + EscapeSql(listBox3.SelectedItem.ToString().Substring(0, 24)) + "'";
            // Loads the children of the selected code, the first 24 characters of the item, into
            // listBox2.
            System.Data.SqlClient.SqlDataReader sqlReader = SqlServer.GetReader(sql);
            while (sqlReader.Read())
            {
                listBox2.Items.Add(sqlReader["code"].ToString());
            }
            sqlReader.Close();
            sqlReader.Dispose();

            //四级码列表框2
            listBox4.Items.Clear();
            // Two steps find the parent: the first query gets the selected code's fathercode, and
            // the second, built from that scalar, fetches the parent's code and parag for
            // listBox4.
            sql = "SELECT fathercode FROM rescode" + queryDrugid + " WHERE code='" + EscapeSql(listBox3.SelectedItem.ToString().Substring(0, 24)) + "'";
            sql = "SELECT code+'  '+parag FROM rescode" + queryDrugid + " WHERE code='" + EscapeSql(SqlServer.GetScalar(sql).ToString()) + "'";
            object getobj = SqlServer.GetScalar(sql);
            SqlServer.Close();
            // A parent without a row of its own leaves listBox4 empty.
            if (getobj != null)
                listBox4.Items.Add(getobj);
            SqlServer.Close();
            get_listboxCount();
        }

        /// <summary>
        /// 一级码列表框发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox2.SelectedIndex < 0) return;
            listBox1.Items.Clear();
            //三级码列表框
            String sql = "SELECT code + '  ' + parag AS code FROM rescode" + queryDrugid + " WHERE fathercode='" + EscapeSql(listBox2.SelectedItem.ToString().Substring(0, 24)) + "' ORDER BY CONVERT(int,substring(parag,2,5))";
            System.Data.SqlClient.SqlDataReader sqlReader = SqlServer.GetReader(sql);
            while (sqlReader.Read())
            {
                listBox1.Items.Add(sqlReader["code"].ToString());
            }
            sqlReader.Close();
            sqlReader.Dispose();
            //四级码列表框
            listBox3.Items.Clear();
            // Same two-step parent lookup as for listBox3, here showing the parent in listBox3.
            sql = "SELECT fathercode FROM rescode" + queryDrugid + " WHERE code='" + EscapeSql(listBox2.SelectedItem.ToString().Substring(0, 24)) + "'";
            sql = "SELECT code+'  '+parag FROM rescode" + queryDrugid + " WHERE code='" + EscapeSql(SqlServer.GetScalar(sql).ToString()) + "'";
            object getobj = SqlServer.GetScalar(sql);
            SqlServer.Close();
            if (getobj != null)
                listBox3.Items.Add(getobj);
            get_listboxCount();
        }

        /// <summary>
        /// 一级码列表框发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex < 0) return;
            listBox2.Items.Clear();
            // Only the parent of the selected code is looked up and placed in listBox2; no
            // children are loaded from this list.
            String sql = "SELECT fathercode FROM rescode" + queryDrugid + " WHERE code='" + EscapeSql(listBox1.SelectedItem.ToString().Substring(0, 24)) + "' ORDER BY CONVERT(int,substring(parag,2,5))";
            sql = "SELECT code + '  '+ parag AS code FROM rescode" + queryDrugid + " WHERE code='" + EscapeSql(SqlServer.GetScalar(sql).ToString()) + "'";
            object getobj = SqlServer.GetScalar(sql);
            // Stops before the counts are updated when the parent row is missing.
            if (getobj == null) return;
            listBox2.Items.Add(getobj);
            get_listboxCount();
        }

        /// <summary>
        /// 替换按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Replace_Click(object sender, EventArgs e)
        {
            // The new code must be exactly "20" plus 22 digits; unlike the check in the query,
            // this pattern is anchored at both ends.
            if (!Regex.IsMatch(TXT_Replace.Text, "^20[0-9]{22}$"))
            {
                MessageBox.Show("您输入的监管码不符合规则");
                return;
            }
            // Creates a bare row for the new code when the table does not hold it yet, so the
            // status check below finds a row.
            string sql = "IF NOT EXISTS(SELECT code FROM rescode" + queryDrugid + " WHERE code='" + TXT_Replace.Text + "') INSERT INTO rescode" + queryDrugid + " (code) values ('" + TXT_Replace.Text + "')";
            SqlServer.ExecuteCommand(sql);
            sql = "SELECT useStatus FROM rescode" + queryDrugid + " WHERE code='" + TXT_Replace.Text + "'";
            object obj = SqlServer.GetScalar(sql);
            // Only an unused code, status 0, may take the old code's place.
            if (obj.ToString() != "0")
            {
                MessageBox.Show("该监管码已经被使用，请您更换！");
                TXT_Replace.Focus();
                return;
            }

            ButtonX btn = sender as ButtonX;
            // Permission is a substring test: CHARINDEX gives 0 when "query_Btn_Replace" is not in
            // the user's tags, and the button is then disabled; the parent form's Tag is used as
            // the user id.
            sql = "SELECT CHARINDEX('" + this.Name + "_" + btn.Name + "',tags) FROM base_user WHERE userid='" + EscapeSql(MdiParent.Tag.ToString()) + "'";
            if (Convert.ToInt32(SqlServer.GetScalar(sql)) < 1)
            {
                btn.Enabled = false;
                MessageBox.Show("您没有该权限");
                return;
            }
            //记录操作
            SqlServer.ExecuteCommand("INSERT INTO base_record (userid,pageName,buttonName,recordDate,contents) VALUES ('" + EscapeSql(MdiParent.Tag.ToString()) + "','" + this.Text + "','" + btn.Text + "','" + System.DateTime.Now.ToString() + "','替换" + EscapeSql(TXT_Query.Text.Trim()) + "为" + EscapeSql(TXT_Replace.Text) + "')");
            // Reads the full row of the queried code so its links can be copied to the new code.
            sql = "SELECT * FROM rescode" + queryDrugid + " WHERE code='" + EscapeSql(TXT_Query.Text.Trim()) + "'";
            System.Data.SqlClient.SqlDataReader sqlReader = SqlServer.GetReader(sql);
            sqlReader.Read();
            // Copies position fields, parent, level, status and task from the old row onto the new
            // code.
            sql = "UPDATE rescode"+queryDrugid+" SET parag2='" + EscapeSql(sqlReader["parag2"].ToString()) + "',parag3='" + EscapeSql(sqlReader["parag3"].ToString()) + "',parag='" + EscapeSql(sqlReader["parag"].ToString()) + "',fathercode='" + EscapeSql(sqlReader["fathercode"].ToString()) + "',codelevel=" + sqlReader["codelevel"].ToString() + ",useStatus=" + sqlReader["useStatus"].ToString() + ",taskNo='" + EscapeSql(sqlReader["taskNO"].ToString()) + "' WHERE code='" + EscapeSql(TXT_Replace.Text) + "';";
            //更新子级
            String sql2 = "UPDATE rescode"+queryDrugid+" SET parag=null,parag2=null,parag3=null,fathercode=null,useStatus=0,taskno=null WHERE code='" + EscapeSql(TXT_Query.Text.Trim()) + "';UPDATE rescode"+queryDrugid+" SET fathercode='" + EscapeSql(TXT_Replace.Text) + "' WHERE fathercode='" + EscapeSql(TXT_Query.Text.Trim()) + "';";
            sqlReader.Close();
            sqlReader.Dispose();
            // Order matters: the new row is filled first, and only if exactly one row changed is
            // the old code cleared and its children pointed at the new code; clearing first would
            // lose the values being copied.
            if (SqlServer.ExecuteCommand(sql) == 1)//先赋值备用码
                SqlServer.ExecuteCommand(sql2);//再替换
            else
            { SqlServer.Close(); MessageBox.Show("替换未能成功，请您重新替换！", "错误"); return; }
            SqlServer.Close();
            MessageBox.Show("替换完成");
            TXT_Replace.Text = "";
        }

        /// <summary>
        /// 解除按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Remove_Click(object sender, EventArgs e)
        {
            ButtonX btn = sender as ButtonX;
            // Same tag test as for replacing, here for "query_Btn_Remove".
            String sql = "SELECT CHARINDEX('" + this.Name + "_" + btn.Name + "',tags) FROM base_user WHERE userid='" + EscapeSql(MdiParent.Tag.ToString()) + "'";
            if (Convert.ToInt32(SqlServer.GetScalar(sql)) < 1)
            {
                btn.Enabled = false;
                MessageBox.Show("您没有该权限");
                return;
            }
            //记录操作
            SqlServer.ExecuteCommand("INSERT INTO base_record (userid,pageName,buttonName,recordDate,contents) VALUES ('" + EscapeSql(MdiParent.Tag.ToString()) + "','" + this.Text + "','" + btn.Text + "','" + System.DateTime.Now.ToString() + "','" + EscapeSql(TXT_Query.Text) + "')");
            sql = "SELECT fathercode FROM rescode"+queryDrugid+" WHERE code='" + EscapeSql(TXT_Query.Text.Trim()) + "'";
            Object getobj = SqlServer.GetScalar(sql);
            // A 24-character fathercode means the code sits inside a parent package; a null or
            // empty value converts to an empty string and lets removal continue.
            if (Convert.ToString(getobj).Length == 24)
            {
                MessageBox.Show("该码已经有上级包装，不允许解除。");
                return; 
            }
            //如果查询到
            if (findCode)
            {
                if (MessageBox.Show("您确定全部解除关联吗？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                // For a level-3 code, the children of each of its children are deleted first,
                // limited to the shown task, so the tree below it is removed.
                if (queryCodeLevel == 3)
                {
                    sql = "SELECT Code FROM rescode" + queryDrugid + " WHERE fathercode='" + EscapeSql(TXT_Query.Text.Trim()) + "'";
                    System.Data.DataTable getDt = SqlServer.GetDataSet(sql);
                    for (int i = 0; i < getDt.Rows.Count; i++)
                    {
                        sql = "DELETE FROM rescode" + queryDrugid + " WHERE fathercode='" + EscapeSql(getDt.Rows[i][0].ToString()) + "' AND taskno='" + EscapeSql(TXT_Task.Text.Trim()) + "'";
                        SqlServer.ExecuteCommand(sql);//执行删除
                    }
                }
                // Then the code's direct children and its own row are deleted in one statement.
                sql = "DELETE FROM rescode" + queryDrugid + " WHERE fathercode='" + EscapeSql(TXT_Query.Text.Trim()) + "' OR code='" + EscapeSql(TXT_Query.Text.Trim()) + "'";
                if (SqlServer.ExecuteCommand(sql) > 0) MessageBox.Show("成功解除关联");
                SqlServer.Close();
            }
            // Both buttons are disabled whether or not anything was deleted, so another removal
            // needs a new query.
            Btn_Replace.Enabled = false;
            Btn_Remove.Enabled = false;
            return;
        }

        /// <summary>
        /// 程序装载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void query_Load(object sender, EventArgs e)
        {
            IniHelper ini = new IniHelper();
            G_devNum = ini.GetValStr("system", "devNum");
            string scanCom = ini.GetValStr("system", "ScanGan");
            // The scanner port name is taken only when it has at least four characters, such as
            // "COM1", and only while the port is closed.
            if (scanCom.Length >= 4 && !serialPort1.IsOpen) serialPort1.PortName = scanCom;

            G_MonterCom = ini.GetValStr("othercomA", "monitor");//监视器串口
            // The designer sets the name to "COM", so the port is opened only when the INI
            // supplied another name.
            if (serialPort1.PortName != "COM" && !serialPort1.IsOpen)
            {
                try
                {
                    serialPort1.Open();
                    // Anything already buffered is discarded so it is not read as a scan.
                    serialPort1.DiscardInBuffer();
                    serialPort1.DiscardOutBuffer();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("串口未能打开,错误原因：\n" + ex.ToString());
                }
            }
        }

        /// <summary>
        /// 验证列表框中是否存在此码
        /// </summary>
        private void checkCode_Event()
        {
            Control objControl;
            ListBox objListBox;
            Label objLabel;
            int listboxIndex = -1;
            Lab_checkMsg.Text = "无";
            // Only listBox1 to listBox3 are searched, in that order; the first list holding the
            // scanned code wins.
            for (int i = 1; i < 4; i++)
            {
                objControl = this.Controls.Find("listBox" + i.ToString(), true)[0];
                objListBox = objControl as ListBox;
                objControl = this.Controls.Find("Lab_Count" + i.ToString(), true)[0];
                objLabel = objControl as Label;
                for (int x = 0; x < objListBox.Items.Count; x++)
                {//循环判断是否正确
                    // Compares the first 24 characters of each item, the code without its position
                    // text.
                    if (objListBox.Items[x].ToString().Substring(0, 24) == TXT_codeCheck.Text)
                    {
                        listboxIndex = x; break;
                    }
                }
                // listboxIndex is not reset per list, but the method returns on the first match,
                // so a hit always belongs to the current list.
                if (listboxIndex >= 0)
                {
                    objListBox.SelectedIndex = -1;
                    // The text from index 25 on is the item's parag, shown as the position; the
                    // matched item is then removed so each code is confirmed once, and only that
                    // list's count label is updated.
                    Lab_checkMsg.Text = "找到：" + i.ToString() + "级码，第" + objListBox.Items[listboxIndex].ToString().Substring(25) + "个。";
                    objListBox.Items.RemoveAt(listboxIndex);//删除条码
                    objLabel.Text = objListBox.Items.Count.ToString();//列表框码数量
                    return;
                }
            }
            // No match in any list: counts are refreshed and the signal is sent.
            get_listboxCount();
            HexStringToByte("1B561A");
        }

        //十六进制字符串转为字节串，并通过端口发送
        private void HexStringToByte(string hexString)
        {
            // With a monitor port name shorter than four characters, a wav file named after the
            // hex string in the startup folder is played instead of writing to a port.
            if (G_MonterCom.Length < 4)
            {
                System.Media.SoundPlayer sp = new System.Media.SoundPlayer(System.Windows.Forms.Application.StartupPath + "\\" + hexString + ".wav");
                sp.Play();
                sp.Dispose();
            }
            else
            {
                // The port is opened for each signal and closed after the write.
                serialPort2.PortName = G_MonterCom;
                if (!serialPort2.IsOpen)
                {
                    try { serialPort2.Open(); }
                    catch (Exception ex) { MessageBox.Show(ex.Message, "错误提示"); return; }
                }
                string GetNumber = "";
                // Each pair of characters becomes one byte parsed in base 16, so a 6-character
                // string yields 3 bytes; an odd trailing character is ignored.
                byte[] hexout = new byte[hexString.Length / 2];
                for (int i = 0; i < hexString.Length / 2; i++)
                {
                    GetNumber = hexString.Substring(i * 2, 2);
                    hexout[i] = Convert.ToByte(GetNumber, 16);
                }
                serialPort2.Write(hexout, 0, hexout.Length);
                serialPort2.Close();
            }
        }

        /// <summary>
        /// A通道解除，B通道解除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            ButtonX btn = sender as ButtonX;
            // The channel letter is the eighth character of the button name: "buttonXA" gives "A",
            // "buttonXB" gives "B".
            String ganName = btn.Name.Substring(7);
            //判断是否有操作权限
            String sql = "SELECT CHARINDEX('" + this.Name + "_" + btn.Name.Remove(7) + "',tags) FROM base_user WHERE userid='" + EscapeSql(MdiParent.Tag.ToString()) + "'";
            // Both channel buttons share one permission entry, "query_buttonX", since Remove(7)
            // keeps "buttonX".
            if (Convert.ToInt32(SqlServer.GetScalar(sql)) < 1)
            {
                btn.Enabled = false;
                MessageBox.Show("您没有该权限");
                return;
            }
            //记录操作
            SqlServer.ExecuteCommand("INSERT INTO base_record (userid,pageName,buttonName,recordDate,contents) VALUES ('" + EscapeSql(MdiParent.Tag.ToString()) + "','" + this.Text + "','" + btn.Text + "','" + System.DateTime.Now.ToString() + "','" + EscapeSql(TXT_Task.Text) + "')");
            // Frees level-1 codes in use by this task whose parag starts with the channel letter
            // and whose parag3 equals this device's number from the INI, setting them back to
            // level 0, unused and unlinked.
            sql = "UPDATE rescode"+queryDrugid+" SET codelevel=0, useStatus=0,taskno=NULL,parag=NULL,parag2=NULL,parag3=NULL WHERE codeLevel=1 AND useStatus=1 AND taskno='" + EscapeSql(TXT_Task.Text) + "' AND LEFT(parag,1)='"+EscapeSql(ganName)+"' AND parag3='"+EscapeSql(G_devNum)+"'";
            int updateCount = SqlServer.ExecuteCommand(sql);
            SqlServer.Close();
            // The button stays disabled until the next task query enables it.
            btn.Enabled = false;
            MessageBox.Show("共有 " + updateCount.ToString() + " 个占用码，被解除！");
        }

        /// <summary>
        /// 关联验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Switching check mode either way clears the last check result and scanned code.
            Lab_checkMsg.Text = "";
            TXT_codeCheck.Text = "";
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 复制ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SourceControl is the list box the menu was opened on, since listBox1 to listBox3
            // share this menu.
            ListBox lb = contextMenuStrip1.SourceControl as ListBox;
            if (lb.SelectedIndex < 0)
            {
                MessageBox.Show("选项不能为空");
                return;
            }
            // Only the 24-digit code is copied, without the position text.
            Clipboard.SetText(lb.SelectedItem.ToString().Substring(0, 24));
        }

        /// <summary>
        /// 取得列表框值
        /// </summary>
        private void get_listboxCount()
        {
            Control objControl;
            ListBox objListBox;
            Label objLabel;
            for (int i = 1; i <= 4; i++)
            {
                // Controls.Find searches nested controls by name, and indexing [0] needs listBox1
                // to listBox4 and Lab_Count1 to Lab_Count4 to exist.
                objControl = this.Controls.Find("listBox" + i.ToString(), true)[0];
                objListBox = objControl as ListBox;
                objControl = this.Controls.Find("Lab_Count" + i.ToString(), true)[0];
                objLabel = objControl as Label;
                objLabel.Text = objListBox.Items.Count.ToString();
            }
        }

        /// <summary>
        /// 解除整箱关联
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_delAll_Click(object sender, EventArgs e)
        {
            // Whole-task removal runs only after a task query; after a code query the click just
            // disables the buttons.
            if (!findCode)
            {
                ButtonX btn = sender as ButtonX;
                String sql = "SELECT CHARINDEX('" + this.Name + "_" + btn.Name + "',tags) FROM base_user WHERE userid='" + EscapeSql(MdiParent.Tag.ToString()) + "'";
                if (Convert.ToInt32(SqlServer.GetScalar(sql)) < 1)
                {
                    btn.Enabled = false;
                    MessageBox.Show("您没有该权限");
                    return;
                }
                if (MessageBox.Show("您确定全部解除关联吗？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                //记录操作
                SqlServer.ExecuteCommand("INSERT INTO base_record (userid,pageName,buttonName,recordDate,contents) VALUES ('" + EscapeSql(MdiParent.Tag.ToString()) + "','" + this.Text + "','" + btn.Text + "','" + System.DateTime.Now.ToString() + "','" + EscapeSql(TXT_Task.Text) + "')");
                //执行解绑
                sql = "DELETE FROM rescode"+queryDrugid+" WHERE taskNo='" + EscapeSql(TXT_Task.Text.Trim()) + "'";
                // Deletes every row of the task from the product's rescode table.
                SqlServer.ExecuteCommand(sql);
                SqlServer.Close();
                MessageBox.Show("成功解除关联");
            }
            // All action buttons are disabled either way, so a new query is needed before another
            // change.
            set_btnAbled(false);
        }

        /// <summary>
        /// 设置按钮状态
        /// </summary>
        /// <param name="getbool"></param>
        private void set_btnAbled(bool getbool)
        {
            // Used with false to reset the buttons; each query then enables the ones its result
            // allows.
            Btn_Remove.Enabled = getbool;
            Btn_delAll.Enabled = getbool;
            buttonXA.Enabled = getbool;
            buttonXB.Enabled = getbool;
            Btn_Replace.Enabled = getbool;
        }

        /// <summary>
        /// 串口发生数据接收
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // Runs on the serial port's event thread; reads up to a carriage return and discards
            // whatever else is buffered, so one code is handled per event.
            string codes = serialPort1.ReadTo("\r");//读取码
            serialPort1.DiscardInBuffer();//清理输入缓存
            serialPort1.DiscardOutBuffer();//清理输出缓存

            // Input without a 24-digit match is dropped.
            if (!G_Regex.IsMatch(codes))
                return;

            // Control updates are marshalled to the UI thread with Invoke.
            this.Invoke(new MethodInvoker(delegate {
                String getCode = G_Regex.Match(codes).Value;
                // In check mode the scan is verified against the lists instead of filling an input
                // box.
                if (checkBox1.Checked)
                {
                    TXT_codeCheck.Text = getCode;
                    checkCode_Event();
                    return;
                }
                // Otherwise the scan fills the replacement box when it has focus and the query box
                // in all other cases; no query is started.
                if (TXT_Replace.Focused)
                    TXT_Replace.Text = getCode;
                else
                    TXT_Query.Text = getCode;
            }));
        }

        /// <summary>
        /// 窗体离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void query_Leave(object sender, EventArgs e)
        {
            // Releases the scanner port when the form loses focus.
            if (serialPort1.IsOpen) serialPort1.Close();
        }

        /// <summary>
        /// 四级码列表被选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox4.SelectedIndex < 0) return;
            //三级码列表框1
            listBox3.Items.Clear();
            // Children of the selected level-4 code go to listBox3; no parent lookup is made from
            // this list.
            String sql = "SELECT code + '  ' + parag AS code FROM rescode" + queryDrugid + " WHERE fathercode='" + EscapeSql(listBox4.SelectedItem.ToString().Substring(0, 24)) + "'";
            System.Data.SqlClient.SqlDataReader sqlReader = SqlServer.GetReader(sql);
            while (sqlReader.Read())
            {
                listBox3.Items.Add(sqlReader["code"].ToString());
            }
            sqlReader.Close();
            sqlReader.Dispose();
            SqlServer.Close();
            get_listboxCount();
        }
    }
}
