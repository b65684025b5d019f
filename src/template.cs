/*
 * Lets the user lay out a label for a product and code level, preview it, save it as ZPL fragments
 * in base_print, and print codes to a printer on a serial port. A product search fills the grid,
 * and a double-click picks the product, enables the print group and sets the test payload.
 * Choosing a level loads the saved template into the controls, and their change handlers redraw
 * the preview panel. Saving turns each text setting into a fragment through buildZPL, and loading
 * parses the fragments back with regexes, so the two formats must stay in step. Printing builds
 * one ^XA…^XZ job per code in toPrentZPL, sends it through Printer_Event to the port read at load,
 * and sets printStatus=1 on each printed code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.IO.Ports;
namespace AnimalDrug
{
    public partial class template : Form
    {
        /// <summary>
        /// Serial port name read from the ini file in template_Load; it stays null until the form
        /// has loaded.
        /// </summary>
        private string G_printer;
        /// <summary>
        /// Payload for the test page until a product row is double-clicked, which replaces it.
        /// </summary>
        private string codeTxt = "感谢您使用 兽药监管追溯系统 示例公司 联系方式 电话：000-00000000 网址:http://www.vendor.example/";
        /// <summary>
        /// One shared helper serves every query on this form, and the handlers call Close on it
        /// after using it.
        /// </summary>
        private SqlHelper SqlServer = new SqlHelper();
        /// <summary>
        /// Accepts only "x,y" with two positive integers and no leading zero, so "1,15" passes
        /// while "0,20", "1, 15" or "1," fail.
        /// </summary>
        private Regex G_point = new Regex("^[1-9]\\d*,[1-9]\\d*$");
        public template()
        {
            InitializeComponent();
            // Without this the grid would add a column for every field of SELECT *; the designer
            // columns bind by DataPropertyName instead.
            dataGridView1.AutoGenerateColumns = false;
        }

        private void CodeChange(object sender, EventArgs e)
        {
            // A position that fails G_point, such as a half-typed one, leaves the code where it is.
            Check_Location(pictureBox1, Ctl_PTcode.Text);
            // The preview box grows by 40 pixels per magnification step, so a size of 2 gives an
            // 80 by 80 box.
            pictureBox1.Width = 40 * Ctl_CodeSize.Value;
            pictureBox1.Height = 40 * Ctl_CodeSize.Value;
        }

        /// <summary>
        /// Shared handler that redraws the whole preview from every text, visibility, font and
        /// position control. Position boxes fire it only on Leave, so setting their Text in code
        /// does not move a label until focus leaves the box.
        /// </summary>
        private void MsgChanged(object sender, EventArgs e)
        {
            Ctl_Msg1Lab.Text = Ctl_Msg1Txt.Text.Trim();
            Ctl_Msg2Lab.Text = Ctl_Msg2Txt.Text.Trim();
            Ctl_prLab.Text = Ctl_prTxt.Text.Trim();
            Ctl_vaLab.Text = Ctl_vaTxt.Text.Trim();
            Ctl_btLab.Text = Ctl_baTxt.Text.Trim();
            // Scales the printer font value down for the screen preview, so 24 gives 24 / 2.8 ≈
            // 8.57 points. The three date font inputs have no handler and do not change the
            // preview.
            Ctl_Msg1Lab.Font = new Font("新宋体", Convert.ToSingle(Ctl_Msg1Font.Value / 2.8));
            Ctl_Msg2Lab.Font = new Font("新宋体", Convert.ToSingle(Ctl_Msg2Font.Value / 2.8));
            Ctl_Msg1Lab.Visible = Ctl_Msg1Vis.Checked;
            Ctl_Msg2Lab.Visible = Ctl_Msg2Vis.Checked;
            Ctl_prLab.Visible = Ctl_prDate.Checked;
            Ctl_vaLab.Visible = Ctl_vaDate.Checked;
            Ctl_btLab.Visible = Ctl_btDate.Checked;
            Check_Location(Ctl_Msg1Lab, Ctl_PTtop.Text);
            Check_Location(Ctl_Msg2Lab, Ctl_PTdown.Text);
            Check_Location(Ctl_prLab, Ctl_PTprd.Text);
            Check_Location(Ctl_vaLab, Ctl_PTvad.Text);
            Check_Location(Ctl_btLab, Ctl_PTbtd.Text);
        }

        private void Check_Location(Control get_lab, String txtPoint)
        {
            // Input that does not match is ignored, so the control keeps its last valid location.
            if (!G_point.IsMatch(txtPoint)) return;
            string[] a = txtPoint.Split(new Char[]{','});
            get_lab.Location = new Point(Convert.ToInt32(a[0]), Convert.ToInt32(a[1]));
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote so the value stays inside the quoted SQL literal it is
            // pasted into.
            return value.Replace("'", "''");
        }

        private static string SqlNumber(object value)
        {
            // Round-trips through Int64, so a non-numeric cell throws here rather than reaching
            // the SQL text.
            return Convert.ToInt64(value).ToString();
        }

        private static string SqlName(string name)
        {
            // Brackets the identifier and doubles any closing bracket inside it, as SQL Server
            // requires for quoted names.
            return "[" + name.Replace("]", "]]") + "]";
        }

        private void radioButton_Checked(object sender, EventArgs e)
        {
            // Only the input that belongs to the selected mode can be edited; buttonX4_Click also
            // checks Enabled before it acts on a mode.
            Ctl_GetPrintTotal.Enabled = radioButton1.Checked;
            Ctl_getCode.Enabled = radioButton2.Checked;
            buttonX4.Enabled = true;
        }

        private void buttonX3_Click(object sender, EventArgs e)
        {
            string searchKey = textBox6.Text.Trim();
            string searchStr = "SELECT * FROM base_product WHERE 1=1";
            if (searchKey.Length >= 1)
                searchStr = searchStr + " AND ProductName Like '%" + SqlText(searchKey) + "%'";
            DataTable dt = SqlServer.GetDataSet(searchStr);
            dataGridView1.DataSource = dt;
            SqlServer.Close();
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A single click drops back to the generic template and disables code printing until a
            // row is double-clicked.
            groupBox2.Enabled = false;
            Ctl_tplName.Text = "(通用模板)";
            // Puts back the third-level item that a double-click on a two-level product removed.
            if (!Ctl_CodeLevel.Items.Contains("三级码"))
            {
                Ctl_CodeLevel.Items.Add("三级码");
                Ctl_GetLevel.Items.Add("三级码");
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            string tagRatio = dataGridView1.CurrentRow.Cells["tagRatio"].Value.ToString();
            // A ratio shorter than three characters, such as "10", cannot hold "a:b", so the
            // product is not selected.
            if (tagRatio.Length < 3)
            {
                MessageBox.Show("无比例关系，请您先填写比例关系再进行操作", "提示信息");
            }
            else
            {
                groupBox2.Enabled = true;
                Ctl_tplName.Text = "(" + dataGridView1.CurrentRow.Cells["ProductName"].Value.ToString() + ")";
                // A single colon means two levels: "1:10" removes the third-level item, while
                // "1:10:20" keeps it.
                if (tagRatio.IndexOf(':') == tagRatio.LastIndexOf(':'))
                {
                    Ctl_CodeLevel.Items.Remove("三级码");
                    Ctl_GetLevel.Items.Remove("三级码");
                }
                // Test payload is the current time in sortable universal format, a fixed digit
                // run, then the name, approval number and product info cells joined by full-width
                // commas.
                codeTxt = String.Format("{0:u}", DateTime.Now) +
                "1234，" + dataGridView1.CurrentRow.Cells["tagPackRatio"].Value.ToString() +
                "，" + dataGridView1.CurrentRow.Cells["pzwh"].Value.ToString() +
                "，" + dataGridView1.CurrentRow.Cells["Productinf"].Value.ToString();
            }
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            toPrentZPL(codeTxt);
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen, so 0 here means no level was picked.
            int codeLevelIndex = Ctl_CodeLevel.SelectedIndex + 1;
            if (codeLevelIndex < 1)
            {
                MessageBox.Show("请选择包装级别");
                Ctl_CodeLevel.Focus();
                return;
            }
            string codeZPL;
            // The {replace} marker is stored as-is in codeZPL; the test print in toPrentZPL builds
            // its code field separately.
            codeZPL = "^CI26^FO" + Ctl_PTcode.Text + "^BQ,3," + Ctl_CodeSize.Value.ToString() + "^FDQM,B0600,{replace}^FS";
            string msg1ZPL = buildZPL(Ctl_Msg1Vis.Checked, Ctl_PTtop.Text, Ctl_Msg1Font.Value.ToString(), Ctl_Msg1Txt.Text);
            string msg2ZPL = buildZPL(Ctl_Msg2Vis.Checked, Ctl_PTdown.Text, Ctl_Msg2Font.Value.ToString(), Ctl_Msg2Txt.Text);
            string prdateZPL = buildZPL(Ctl_prDate.Checked, Ctl_PTprd.Text, integerInput1.Value.ToString(), Ctl_prTxt.Text);
            string vadateZPL = buildZPL(Ctl_vaDate.Checked, Ctl_PTvad.Text, integerInput2.Value.ToString(), Ctl_vaTxt.Text);
            string btdateZPL = buildZPL(Ctl_btDate.Checked, Ctl_PTbtd.Text, integerInput3.Value.ToString(), Ctl_baTxt.Text);
            // While the label shows its initial placeholder, the template is saved under productid
            // 99999 instead of the selected row's id.
            string productid = Ctl_tplName.Text == "(通用模板)" ? "99999" : SqlNumber(dataGridView1.CurrentRow.Cells["productid"].Value);
            // Upsert keyed on productid and codeLevel: the UPDATE runs when a row exists,
            // otherwise the INSERT.
            string sqlStr = "IF EXISTS(SELECT productid FROM base_print WHERE productid=" + productid
                                     + " AND codeLevel=" + codeLevelIndex.ToString() + " )";
            sqlStr = sqlStr
                        + " UPDATE base_print SET codelevel=" + codeLevelIndex.ToString()
                        + ",printnum=" + Ctl_PrintNum.Value.ToString()
                        + ",codeZPL='" + SqlText(codeZPL) + "',msg1ZPL='" + SqlText(msg1ZPL)
                        + "',msg2ZPL='" + SqlText(msg2ZPL) + "',prdateZPL='" + SqlText(prdateZPL)
                        + "',vadateZPL='" + SqlText(vadateZPL) + "',btdateZPL='" + SqlText(btdateZPL)
                        + "' WHERE productid=" + productid + " AND codeLevel=" + codeLevelIndex.ToString();
            // The INSERT lists values by position, so their order must match the columns of
            // base_print; the last value is fixed to '^MD10'.
            sqlStr = sqlStr + " ELSE INSERT INTO base_print Values(" + productid + "," + codeLevelIndex.ToString() + ","
            + Ctl_PrintNum.Value.ToString() + ",'" + SqlText(codeZPL) + "','" + SqlText(msg1ZPL) + "','" + SqlText(msg2ZPL) + "','" + SqlText(prdateZPL) + "','"
            + SqlText(vadateZPL) + "','" + SqlText(btdateZPL) + "','^MD10')";
            int reInt = SqlServer.ExecuteCommand(sqlStr);
            // Any affected row counts as success; zero rows shows the error box.
            if (reInt > 0)
            {
                MessageBox.Show("模版保存成功");
            }
            else
            {
                MessageBox.Show("错误", "提示信息");
            }
        }

        private void toPrentZPL(string getCodeString)
        {
            // ^CI28 selects UTF-8 for the text fields; the code field switches to ^CI26 before its
            // QR command.
            string msgZPL = "^XA^CI28";
            if (Ctl_Msg1Vis.Checked)
                msgZPL = msgZPL + buildZPL(Ctl_Msg1Vis.Checked, Ctl_PTtop.Text, Ctl_Msg1Font.Value.ToString(), Ctl_Msg1Txt.Text).Substring(1).Replace("{replace}", "");
            if (Ctl_Msg2Vis.Checked)
                msgZPL = msgZPL + buildZPL(Ctl_Msg2Vis.Checked, Ctl_PTdown.Text, Ctl_Msg2Font.Value.ToString(), Ctl_Msg2Txt.Text).Substring(1).Replace("{replace}", " ");
            if (Ctl_prDate.Checked)
                msgZPL = msgZPL + buildZPL(Ctl_prDate.Checked, Ctl_PTprd.Text, integerInput1.Value.ToString(), Ctl_prTxt.Text).Substring(1).Replace("{replace}", "");
            if (Ctl_vaDate.Checked)
                msgZPL = msgZPL + buildZPL(Ctl_vaDate.Checked, Ctl_PTvad.Text, integerInput2.Value.ToString(), Ctl_vaTxt.Text).Substring(1).Replace("{replace}", "");
            if (Ctl_btDate.Checked)
                msgZPL = msgZPL + buildZPL(Ctl_btDate.Checked, Ctl_PTbtd.Text, integerInput3.Value.ToString(), Ctl_baTxt.Text).Substring(1).Replace("{replace}", "");
            // Code position and magnification come straight from the text boxes, with no G_point
            // check.
            msgZPL = msgZPL + "^CI26^FO" + Ctl_PTcode.Text + "^BQ,3," + Ctl_CodeSize.Value.ToString() + "^FDQM,B0600," + getCodeString + "^FS";
            msgZPL += "^XZ";
            // Each call sends one complete label, so printing many codes opens and closes the port
            // once per code.
            Printer_Event(G_printer, msgZPL);
        }

        private string buildZPL(Boolean tf, string getFO, string getAN, string getFD)
        {
            // With tf true, "1,1", "24" and "ABC" the result is
            // "1^FO1,1^A@N,24,24,E:SIMSUN.TTF^FDABC{replace}^FS". The same value sets both font
            // height and width.
            string reString = "^FO" + getFO + "^A@N," + getAN + "," + getAN + ",E:SIMSUN.TTF^FD" + getFD + "{replace}^FS";
            // The leading "1" or "0" is the visibility flag: toPrentZPL strips it and
            // Ctl_CodeLevel_SelectedIndexChanged reads it back.
            reString = Convert.ToInt32(tf).ToString() + reString;
            return reString;
        }

        private void Ctl_CodeLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Removing items or clearing the selection can raise this with -1; that case does
            // nothing.
            if (Ctl_CodeLevel.SelectedIndex < 0) return;
            // The template is looked up under productid 99999 while the label shows its
            // placeholder, as in buttonX2_Click.
            string productid = Ctl_tplName.Text == "(通用模板)" ? "99999" : SqlNumber(dataGridView1.CurrentRow.Cells["productid"].Value);
            string sqlStr = "SELECT * FROM base_print WHERE productid=" + productid + " AND CodeLevel=" + (Ctl_CodeLevel.SelectedIndex + 1).ToString();
            SqlDataReader myReader = SqlServer.GetReader(sqlStr);
            Regex getRegex;
            if (!myReader.Read())
            {
                myReader.Close();
                MessageBox.Show("无 " + Ctl_tplName.Text + " 的 " + Ctl_CodeLevel.SelectedItem.ToString() + " 模板");
            }
            else
            {
                getRegex = new Regex("FD.*\\{replace");
                Ctl_Msg1Vis.Checked = myReader["msg1ZPL"].ToString().Substring(0, 1) == "1";
                // On "…^FDABC{replace}^FS" the match is "FDABC{replace", and dropping "FD" and the
                // marker leaves "ABC".
                Ctl_Msg1Txt.Text = getRegex.Match(myReader["msg1ZPL"].ToString()).Value.Substring(2).Replace("{replace", "");
                Ctl_Msg2Vis.Checked = myReader["msg2ZPL"].ToString().Substring(0, 1) == "1";
                Ctl_Msg2Txt.Text = getRegex.Match(myReader["msg2ZPL"].ToString()).Value.Substring(2).Replace("{replace", "");
                Ctl_prDate.Checked = myReader["prdateZPL"].ToString().Substring(0, 1) == "1";
                Ctl_prTxt.Text = getRegex.Match(myReader["prdateZPL"].ToString()).Value.Substring(2).Replace("{replace", "");
                Ctl_vaDate.Checked = myReader["vadateZPL"].ToString().Substring(0, 1) == "1";
                Ctl_vaTxt.Text = getRegex.Match(myReader["vadateZPL"].ToString()).Value.Substring(2).Replace("{replace", "");
                Ctl_btDate.Checked = myReader["btdateZPL"].ToString().Substring(0, 1) == "1";
                Ctl_baTxt.Text = getRegex.Match(myReader["btdateZPL"].ToString()).Value.Substring(2).Replace("{replace", "");
                getRegex = new Regex("A@N,[1-9]\\d*,");
                // "A@N,24," keeps "24," after Substring(4), and removing the comma leaves 24 for
                // the font input.
                Ctl_Msg1Font.Value = Convert.ToInt32(getRegex.Match(myReader["msg1ZPL"].ToString()).Value.Substring(4).Replace(",", ""));
                Ctl_Msg2Font.Value = Convert.ToInt32(getRegex.Match(myReader["msg2ZPL"].ToString()).Value.Substring(4).Replace(",", ""));
                integerInput1.Value = Convert.ToInt32(getRegex.Match(myReader["prdateZPL"].ToString()).Value.Substring(4).Replace(",", ""));
                integerInput2.Value = Convert.ToInt32(getRegex.Match(myReader["vadateZPL"].ToString()).Value.Substring(4).Replace(",", ""));
                integerInput3.Value = Convert.ToInt32(getRegex.Match(myReader["btdateZPL"].ToString()).Value.Substring(4).Replace(",", ""));
                // "FO100,20" becomes "100,20", and "FO0,20" becomes "0,20".
                getRegex = new Regex("FO\\d+,\\d+");
                Ctl_PTtop.Text = getRegex.Match(myReader["msg1ZPL"].ToString()).Value.Substring(2);
                Ctl_PTdown.Text = getRegex.Match(myReader["msg2ZPL"].ToString()).Value.Substring(2);
                Ctl_PTprd.Text = getRegex.Match(myReader["prdateZPL"].ToString()).Value.Substring(2);
                Ctl_PTvad.Text = getRegex.Match(myReader["vadateZPL"].ToString()).Value.Substring(2);
                Ctl_PTbtd.Text = getRegex.Match(myReader["btdateZPL"].ToString()).Value.Substring(2);
                Ctl_PTcode.Text = getRegex.Match(myReader["codeZPL"].ToString()).Value.Substring(2);
                getRegex = new Regex("BQ,3,[1-9]");
                // Reads the digit that follows "BQ,3," in the saved code fragment.
                Ctl_CodeSize.Value = Convert.ToInt32(getRegex.Match(myReader["codeZPL"].ToString()).Value.Substring(5));
                Ctl_PrintNum.Value = (int)myReader["printNum"];
                myReader.Close();
                myReader.Dispose();
                SqlServer.Close();
            }
        }

        private void buttonX4_Click(object sender, EventArgs e)
        {
            if (Ctl_GetLevel.SelectedIndex < 0)
            {
                MessageBox.Show("必须选择包装层级");
                return;
            }
            else if (Ctl_GetPrint.Value < 1)
            {
                MessageBox.Show("每个码至少打印一份");
                return;
            }
            string drugid = dataGridView1.CurrentRow.Cells["drugid"].Value.ToString();
            string productInfo = "，" + dataGridView1.CurrentRow.Cells["tagPackRatio"].Value.ToString()
                        + "，" + dataGridView1.CurrentRow.Cells["pzwh"].Value.ToString()
                        + "，" + dataGridView1.CurrentRow.Cells["productInf"].Value.ToString();
            // Looks for either the generic template or the product's own at the chosen level; TOP
            // 1 with ascending productid decides which row is returned when both exist.
            string sqlStr = "SELECT TOP 1 * FROM base_Print WHERE (productid=99999 OR productid="
                                                          + SqlNumber(dataGridView1.CurrentRow.Cells["productid"].Value)
                                                          + ") AND codeLevel=" + (Ctl_GetLevel.SelectedIndex + 1).ToString()
                                                          + " ORDER By productid ASC";
            SqlDataReader myReader = SqlServer.GetReader(sqlStr);
            // This reader only checks that a template exists; its columns are not used for
            // printing, which takes the layout from the current controls.
            if (!myReader.Read())
            {
                MessageBox.Show("无模板，请先设定模板！");
                myReader.Close();
                SqlServer.Close();
                return;
            }
            myReader.Close();
            myReader.Dispose();
            if (radioButton1.Checked && radioButton1.Enabled)
            {
                if (Ctl_GetPrintTotal.Value < 1)
                {
                    MessageBox.Show("至少打印1个码");
                    return;
                }
                // Takes up to the requested count of codes at this level that are neither used nor
                // printed, from the table named "rescode" plus the drug id.
                sqlStr = "SELECT TOP " + Ctl_GetPrintTotal.Value.ToString() + " code FROM " + SqlName("rescode" + drugid) + " WHERE useStatus=0 AND printStatus=0"
                                                        + " AND codeLevel=" + (Ctl_GetLevel.SelectedIndex + 1).ToString();

                DataTable drawDT = SqlServer.GetDataSet(sqlStr);
                for (int i = 0; i < drawDT.Rows.Count; i++)
                {
                    toPrentZPL(drawDT.Rows[i][0].ToString() + productInfo);
                    // Each code is marked printed after its job is sent, so a later run skips it.
                    SqlServer.ExecuteCommand("UPDATE " + SqlName("rescode" + drugid) + " SET printStatus=1 WHERE code='" + SqlText(drawDT.Rows[i][0].ToString()) + "'");
                }
                drawDT.Clear();
                drawDT.Dispose();
            }
            if (radioButton2.Checked && radioButton2.Enabled)
            {
                // Exactly 24 digits are needed; spaces or 23 digits are rejected.
                if (!Regex.IsMatch(Ctl_getCode.Text, "^\\d{24}$"))
                {
                    MessageBox.Show("输入的码不符合规则");
                    return;
                }
                sqlStr = "SELECT parag FROM " + SqlName("rescode" + drugid) + " WHERE code='" + SqlText(Ctl_getCode.Text) + "'";
                // The code must exist in this product's table before it is printed.
                object parag = SqlServer.GetScalar(sqlStr);
                // A code that is not in this product's table is not printed.
                if (parag == null)
                {
                    MessageBox.Show("输入的码不存在");
                    return;
                }
                toPrentZPL(Ctl_getCode.Text + productInfo);
                // A given code is printed and marked again even if printStatus is already 1.
                SqlServer.ExecuteCommand("UPDATE " + SqlName("rescode" + drugid) + " SET printStatus=1 WHERE code='" + SqlText(Ctl_getCode.Text) + "'");
            }
            SqlServer.Close();
        }

        private void Ctl_getCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter (character 13) trims; other keys are typed normally.
            if (e.KeyChar != 13)
                return;
            // Over-long input, such as a scan with extra characters, is cut to its first 24.
            if (Ctl_getCode.Text.Length > 24)
                Ctl_getCode.Text = Ctl_getCode.Text.Substring(0, 24);
        }

        private void template_Load(object sender, EventArgs e)
        {
            IniHelper sysIni = new IniHelper();
            // Reads key "printer" in section "system"; Printer_Event expects a port name of at
            // least four characters, such as "COM1".
            G_printer = sysIni.GetValStr("system", "printer");
        }

        private void Printer_Event(string get_ComName, string ZPLcode)
        {
            // A missing or short port name or job makes printing silently do nothing.
            if (get_ComName.Length < 4 || ZPLcode.Length < 4)
                return;
            serialPort1.PortName = get_ComName;
            if (!serialPort1.IsOpen)
                serialPort1.Open();
            // Drops stale bytes in either direction, so the printer receives only this job.
            serialPort1.DiscardInBuffer();
            serialPort1.DiscardOutBuffer();
            // The job is encoded as UTF-8 bytes before writing, as ^CI28 tells the printer, so the
            // Chinese text is not sent as UTF-16.
            byte[] buf = Encoding.UTF8.GetBytes(ZPLcode);
            serialPort1.Write(buf, 0, buf.Length);
            // The port is closed after every write, so each job opens it afresh.
            serialPort1.Close();

        }

    }
}
