/*
 * Supports a desktop app with three helpers. The first is a registration gate: it reads the first
 * network adapter's address and derives a digit code from it. When the user types the matching
 * code into a modal dialog, it stores that code under a current-user registry key. The second is a
 * SQL Server helper whose query methods all share one static connection that is opened on demand.
 * The third is a label printer helper that builds ZPL text from one database row in its
 * constructor, then sends each code as a label over an open serial port.
 */
using System;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Net.Sockets;
using System.Drawing;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using System.Configuration;
using System.IO.Ports;

namespace AnimalDrug
{
    /// <summary>
    /// 注册表操作类
    /// </summary>
    class regeditHelp
    {
        /// <summary>
        /// All keys live under HKEY_CURRENT_USER, so stored registration data is per Windows user.
        /// </summary>
        private RegistryKey hkml = Registry.CurrentUser;
        RegistryKey software;
        RegistryKey aimdir;
        string G_Mac;

        Form GetMacFrm = new Form();
        TextBox MacTXT = new TextBox();
        TextBox MacTXTRet = new TextBox();
        Button MacBtn = new Button();
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fatherKeyName">父节点</param>
        /// <param name="keyName">子节点</param>
        public regeditHelp(string fatherKeyName, string keyName)
        {
            // Keys are opened writable so SetKeyValue can write, and missing keys are created, so
            // aimdir is never null after construction.
            software = hkml.OpenSubKey(fatherKeyName, true);
            if (software == null)
                software = hkml.CreateSubKey(fatherKeyName);
            aimdir = software.OpenSubKey(keyName, true);
            if (aimdir == null)
                aimdir = software.CreateSubKey(keyName);
            //获取本机mac
            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
            // Only the first interface reported is used. PhysicalAddress.ToString gives uppercase
            // hex with no separators, which is 12 characters for an Ethernet adapter; other
            // lengths are rejected by RegButton_Click.
            G_Mac = interfaces[0].GetPhysicalAddress().ToString();
        }
        public string GetLocalMac
        {
            get
            {
                return G_Mac;
            }
        }
        /// <summary>
        /// 把参数保存到注册表中
        /// </summary>
        /// <param name="keyName">键名</param>
        /// <param name="KeyValue">键值</param>
        public void SetKeyValue(string keyName, string KeyValue)
        {
            aimdir.SetValue(keyName, KeyValue);
        }
        /// <summary>
        /// 读取注册表中某个值
        /// </summary>
        /// <param name="keyName">键名</param>
        /// <returns></returns>
        public object getKeyValue(string keyName)
        {
            // Returns null when no value with this name exists under the child key.
            return aimdir.GetValue(keyName);
        }

        /// <summary>
        /// 显示注册窗口
        /// </summary>
        /// <returns></returns>
        public bool ShowMacFrm_Event()
        {
            GetMacFrm.DialogResult = DialogResult.No;
            GetMacFrm.Size = new Size(350, 170);
            GetMacFrm.Text = "注册信息";
            GetMacFrm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            GetMacFrm.BackColor = Color.AliceBlue;

            Label MacLabel = new Label();
            MacLabel.Location = new Point(20, 33);
            MacLabel.AutoSize = true;
            MacLabel.Text = "机器码";

            MacTXT.Location = new Point(70, 30);
            // Read-only because it only shows the machine code for the user to copy out.
            MacTXT.ReadOnly = true;
            MacTXT.Size = new Size(150, 21);
            MacTXT.Text = G_Mac;

            Label MacRetLabel = new Label();
            MacRetLabel.Location = new Point(20, 73);
            MacRetLabel.AutoSize = true;
            MacRetLabel.Text = "注册码";

            MacTXTRet.Location = new Point(70, 70);
            MacTXTRet.Size = new Size(150, 21);

            MacBtn.Location = new Point(250, 30);
            MacBtn.Size = new Size(65, 60);
            MacBtn.TabIndex = 0;
            MacBtn.Text = "注册";
            // Stays disabled until MacTxtRet_TextChange sees exactly 12 characters typed.
            MacBtn.Enabled = false;
            MacBtn.UseVisualStyleBackColor = true;

            Label tishi = new Label();
            tishi.AutoSize = true;
            tishi.Text = "说明：复制机器码发送给厂家；将返回信息填入注册框。";
            tishi.Location = new Point(5, 125);
            tishi.ForeColor = Color.Red;

            GetMacFrm.Controls.Add(MacBtn);
            GetMacFrm.Controls.Add(MacLabel);
            GetMacFrm.Controls.Add(MacTXT);
            GetMacFrm.Controls.Add(MacRetLabel);
            GetMacFrm.Controls.Add(MacTXTRet);
            GetMacFrm.Controls.Add(tishi);

            MacBtn.Click += new EventHandler(RegButton_Click);
            MacTXTRet.TextChanged += new EventHandler(MacTxtRet_TextChange);

            GetMacFrm.StartPosition = FormStartPosition.CenterScreen;
            // Blocks until the dialog closes.
            GetMacFrm.ShowDialog();
            // Only RegButton_Click sets OK, after a code match; closing the dialog any other way
            // returns false.
            bool aa = (GetMacFrm.DialogResult == DialogResult.OK);
            return aa;
        }
        /// <summary>
        /// 注册码码长度检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MacTxtRet_TextChange(object sender, EventArgs e)
        {
            // Checks length only; the content is compared when the button is clicked.
            if (MacTXTRet.Text.Length == 12)
                MacBtn.Enabled = true;
            else
                MacBtn.Enabled = false;
        }
        /// <summary>
        /// 注册事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RegButton_Click(object sender, EventArgs e)
        {
            // A machine code of any other length would give a derived code that can never equal
            // the 12-character input.
            if (MacTXT.Text.Length != 12)
            {
                MessageBox.Show("无法获取设备号");
                return;
            }
            // The expected code is recomputed from G_Mac on each click rather than stored.
            string tmpMac = getMacCode_Event();
            if (MacTXTRet.Text == tmpMac)
            {
                // Saved under the value name MACENCODE in the child key opened by the constructor.
                SetKeyValue("MACENCODE", tmpMac);
                GetMacFrm.DialogResult = DialogResult.OK;
                GetMacFrm.Close();
            }
            else
            {
                MessageBox.Show("注册号错误！");
            }
        }
        /// <summary>
        /// Mac加密
        /// </summary>
        /// <returns></returns>
        public string getMacCode_Event()
        {
            // Produces one digit per character. For an address starting "001": at i=0, 48*0+0+1=1
            // gives '1'; at i=1, 48*1+1+1=50 gives '0'; at i=2, 49*2+2+1=101 gives '1'. So the
            // code begins "101".
            char[] mac = G_Mac.ToUpper().ToCharArray();
            string tmpStr;
            string regStr = "";
            for (int i = 0; i < mac.Length; i++)
            {
                // The char is promoted to its numeric code before the arithmetic.
                tmpStr = (mac[i] * i + i + 1).ToString();
                // Keeps only the last decimal digit, so each character adds exactly one digit.
                regStr += tmpStr.Substring(tmpStr.Length - 1);
            }
            return regStr;
        }
    }

    /// <summary>
    /// sql操作类
    /// </summary>
    class SqlHelper
    {
        //连接字符串  从配置文件里获取  
        private static string ConnectionStr = ConfigurationManager.ConnectionStrings["ConnectionStr"].ConnectionString;

        /// <summary>  
        /// 数据库链接（数据库连接属性）  
        /// </summary>  
        private static SqlConnection Connection;

        /// <summary>
        /// The connection is shared by all instances and opened lazily. A closed connection is
        /// reopened, and a broken one is closed and reopened. Any other state is returned
        /// unchanged.
        /// </summary>
        public static SqlConnection ConnectionOpen
        {
            get
            {
                if (Connection == null)
                {
                    Connection = new SqlConnection(ConnectionStr);
                    Connection.Open();
                }
                else if (Connection.State == ConnectionState.Closed)
                {
                    Connection.Open();
                }
                else if (Connection.State == ConnectionState.Broken)
                {
                    Connection.Close();
                    Connection.Open();
                }
                return Connection;
            }
        }
        /// <summary>
        /// 获得连接
        /// </summary>
        public SqlConnection Conn
        {
            get
            {
                // This local shadows the static field, so each call opens a new connection that
                // the caller must close, separate from the shared one.
                SqlConnection Connection = new SqlConnection(ConnectionStr);
                Connection.Open();
                return Connection;
            }
        }
        public SqlConnection GetConn
        {
            // Returns the shared connection without opening it; it is null until ConnectionOpen
            // has been read once.
            get { return Connection; }
        }
        /// <summary>
        /// 断开连接
        /// </summary>
        public void Close()
        {
            // Closes the connection shared by every instance; the next query reopens it through
            // ConnectionOpen.
            if (Connection != null && Connection.State != ConnectionState.Closed)
            {
                Connection.Close();
            }
        }
        /// <summary>
        /// 执行sql语句 不返回结果集
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns>返回 影响行数</returns>
        public int ExecuteCommand(string sql)
        {
            // Going through ConnectionOpen makes sure the shared connection is open before
            // executing.
            SqlCommand Command = new SqlCommand(sql, ConnectionOpen);
            int result = Command.ExecuteNonQuery();
            Command.Dispose();
            return result;
        }

        /// <summary>
        /// 执行sql查询语句 返回 结果集第一行的第一列(主要是为了提高效率)
        /// </summary>
        /// <param name="sql">sql查询语句  只返回一行一列的记录集</param>
        /// <returns>Object 需要 类型转换</returns>
        public object GetScalar(string sql)
        {
            SqlCommand Command = new SqlCommand(sql, ConnectionOpen);
            // ExecuteScalar returns the first column of the first row, or null when there are no
            // rows.
            object result = Command.ExecuteScalar();
            Command.Dispose();
            return result;
        }

        /// <summary>
        /// 返回只读游标类型 的结果集
        /// </summary>
        /// <param name="sql">sql 查询语句</param>
        /// <returns>SqlDataReader</returns>
        public SqlDataReader GetReader(string sql)
        {
            SqlCommand Command = new SqlCommand(sql, ConnectionOpen);
            // Disposing the command does not close the reader. The reader keeps the shared
            // connection busy, so it must be closed before another command runs on that
            // connection, unless the connection string enables multiple active result sets.
            SqlDataReader result = Command.ExecuteReader();
            Command.Dispose();
            return result;
        }

        /// <summary>
        /// 获得数据集 离线游标 （读写 增删改）功能强大 开销大
        /// </summary>
        public DataTable GetDataSet(string sql)
        {
            DataSet ds = new DataSet();
            SqlCommand Command = new SqlCommand(sql, ConnectionOpen);
            SqlDataAdapter dap = new SqlDataAdapter(Command);
            // The connection is already open, so Fill leaves it open afterwards.
            dap.Fill(ds);
            Command.Dispose();
            dap.Dispose();
            // Only the first result table is returned; any further result sets are discarded.
            return ds.Tables[0];
        }

        /// <summary>
        /// 判断数据表是否存在
        /// </summary>
        public bool tableExist(string tableName)
        {
            // The name checked is "rescode" plus the argument, so "A1" checks rescodeA1. Quotes
            // are doubled to keep the value inside the SQL literal, and null is treated as empty.
            string sql = "IF object_id('rescode" + (tableName ?? "").Replace("'", "''") + "') IS NOT NULL SELECT 1 ELSE SELECT 0";
            // The query yields the integer 1 or 0, which converts to true or false.
            bool result = Convert.ToBoolean(GetScalar(sql));
            return result;
        }

    }
    /// <summary>
    /// 打印操作类
    /// </summary>
    class PrintHelper
    {
        /// <summary>
        /// The QR field prefix is left open so that toPrint appends the code and ^FS.
        /// </summary>
        private string ZPLcode;
        private string ZPLMsg1 = "";
        /// <summary>
        /// Unlike ZPLMsg1, this has no closing ^FS, because toPrint appends a space, codeIndex and
        /// then ^FS.
        /// </summary>
        private string ZPLMsg2 = "";
        /// <summary>
        /// The label quantity emitted with ^PQ; each toPrint call prints this many copies.
        /// </summary>
        private short PrintNum;
        private byte[] ByteArr;
        public short PrintCopy { get { return this.PrintNum; } set { this.PrintNum=value; } }
        //
        //进行热敏打印
        //
        public void toPrint(string code, string codeIndex, SerialPort PrintPort)
        {
            // The order is: ^XA start, ^PQ copies, first text line, QR field with the code, second
            // text line followed by codeIndex, and ^XZ end. For example, PrintNum 2, code "ABC"
            // and codeIndex "7" give "^XA^PQ2" + ZPLMsg1 + ZPLcode + "ABC^FS" + ZPLMsg2 + "
            // 7^FS^XZ".
            string ZPLcode_copy = "^XA" + "^PQ" + PrintNum.ToString() + ZPLMsg1 + ZPLcode + code + "^FS" + ZPLMsg2 + " " + codeIndex + "^FS" + "^XZ";
            // UTF-8 encoding matches the ^CI28 selected for the text lines, so Chinese text is
            // sent as multibyte sequences.
            ByteArr = Encoding.UTF8.GetBytes(ZPLcode_copy);
            // The port must already be open; SerialPort.Write throws on a closed port.
            PrintPort.Write(ByteArr, 0, ByteArr.Length);
        }
        /// <summary>
        /// 根据作业生成对于的ZPL打印字符串
        /// </summary>
        public PrintHelper(SqlDataReader sDataRead)
        {
            // Reads the reader's current row by column name, so Read must already have returned
            // true. The text lines are built only when their visibility column is true and
            // otherwise stay empty.
            this.PrintCopy = Convert.ToInt16(sDataRead["printNum"]);
            //初始化二维码字符
            ZPLcode = "^FO" + sDataRead["codeleft"] + "," + sDataRead["codetop"] + "^CI26^BQ,2," + sDataRead["codewidth"]
                            + "^FDQM,B0600";
            //初始化第一行汉字
            if (Convert.ToBoolean(sDataRead["msg1vis"]))
                ZPLMsg1 = "^CI28^FO" + sDataRead["msg1Left"] + "," + sDataRead["msg1top"] + "^A@N,"
                            + sDataRead["msg1font"] + "," + sDataRead["msg1font"]
                            + ",E:SIMSUN.TTF^FD" + sDataRead["msg1txt"] + "^FS";
            //初始化第二位汉字
            if (Convert.ToBoolean(sDataRead["msg2vis"]))
                ZPLMsg2 = "^CI28^FO" + sDataRead["msg2Left"] + "," + sDataRead["msg2top"] + "^A@N,"
                            + sDataRead["msg2font"] + "," + sDataRead["msg2font"]
                            + ",E:SIMSUN.TTF^FD" + sDataRead["msg2txt"];
        }
    }
}
