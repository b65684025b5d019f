/*
 * Windows form for production tasks, backed by SQL Server through one shared SqlHelper. Searches
 * fill dataGridView1 with either products or tasks, and nearly every handler then reads
 * dataGridView1.CurrentRow, including both background workers. So a row must be selected, via
 * CellClick or a double-click to edit, before saving, exporting, cleaning, restoring or deleting.
 * A task's codes live in a table named "rescode" plus the row's drugid. Export writes them to
 * numbered XML files, parking written codes at useStatus 9 while it runs. Cleaning first backs the
 * codes up to a text file and then deletes them, and restoring reads that file back with bulk
 * copy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Resources;
using DevComponents.DotNetBar;

namespace AnimalDrug
{
    public partial class task : Form
    {
        public task()
        {
            InitializeComponent();
            // Only the designer's columns are shown. Each binds through its DataPropertyName, so
            // extra fields returned by SELECT * stay hidden, and a column whose property is absent
            // from the result, such as taskNo on a product search, keeps a null value.
            dataGridView1.AutoGenerateColumns = false;
        }
        /// <summary>
        /// One helper serves every handler, including the DoWork methods of both workers; handlers
        /// call Close on it after their group of queries.
        /// </summary>
        SqlHelper SqlServer = new SqlHelper();
        IniHelper IniClass = new IniHelper();

        /// <summary>
        /// Read from the application settings once per form instance and written as the manCode
        /// attribute on every exported DataList root.
        /// </summary>
        string G_ManCode = Convert.ToString(ConfigurationManager.AppSettings["ProducerCode"]);

        /// <summary>
        /// Doubles each single quote so text fits inside a single-quoted SQL literal: ab'c becomes
        /// ab''c. Null passes through unchanged.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

       #region 搜品
        /// <summary>
        /// Product search. It clears the grid and disables editing and the task buttons, so the
        /// result rows have a null taskNo cell, which later handlers treat as a product from which
        /// a new task can be created.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            SetEnabled_Event(false);
            btn_export.Enabled = false;
            btn_repeat.Enabled = false;
            btn_del.Enabled = false;
            buttonX2.Enabled = false;
            dataGridView1.DataSource = null;
            // Rows.Clear is called only after DataSource is set to null, because a bound grid does
            // not accept clearing its rows directly.
            dataGridView1.Rows.Clear();
            string Ctl_producerName = textBox3.Text.Trim();
            string Userstr = "SELECT * FROM base_product ";
            // Blank input adds no WHERE clause, so every product is listed.
            if (Ctl_producerName.Length >= 1)
                Userstr += " WHERE ProductName Like '%" + SqlText(Ctl_producerName) + "%'";
            DataTable dataset = SqlServer.GetDataSet(Userstr);
            dataGridView1.DataSource = dataset;
            SqlServer.Close();
        }
       #endregion

       #region 搜任务
        /// <summary>
        /// Task search. Joins each task to its product and turns TaskStatus 0, 1 and 2 into the
        /// display texts "在产任务", "已导出" and "已清空". CellClick and the export and clean handlers
        /// compare against these texts.
        /// </summary>
        private void buttonX3_Click(object sender, EventArgs e)
        {
            SetEnabled_Event(false);
            btn_export.Enabled = false;
            btn_repeat.Enabled = false;
            btn_del.Enabled = false;
            buttonX2.Enabled = false;
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
            string Cmdstr = "SELECT b.*,a.taskNo,a.quantity,a.batchNo,a.produceDate,a.validDate,case a.TaskStatus When 0 Then '在产任务' When 1 Then '已导出' When 2 Then '已清空' END  AS taskStatus" +
                " FROM base_task As a,base_product As b WHERE a.productid=b.productid";
            if (textBox6.Text.Trim().Length >= 1)
                Cmdstr += " AND taskno Like '%" + SqlText(textBox6.Text.Trim()) + "%'";
            // "全部任务", or an empty selection, adds no status filter. Status 2 tasks appear only
            // under that choice, because "已完成" matches status 1 alone.
            if (comboBox4.Text == "未完成")
                Cmdstr += " AND taskStatus=0";
            else if (comboBox4.Text == "已完成")
                Cmdstr += " AND taskStatus=1";
            // Each bound applies only while its picker's checkbox is ticked. The date is inserted
            // in the current culture's short date format.
            if (datePicker2.Checked)
                Cmdstr += " AND createDate>='" + datePicker2.Value.ToShortDateString() + "'";
            if (datePicker3.Checked)
                Cmdstr += " AND createDate<='" + datePicker3.Value.ToShortDateString() + "'";
            Cmdstr += " ORDER BY createDate DESC";
            dataGridView1.DataSource = SqlServer.GetDataSet(Cmdstr);
        }
        #endregion
       #region 选择任务
        /// <summary>
        /// Loads the clicked row into the detail panel as read-only and enables buttons by task
        /// status. Delete is enabled for any task row. Restore is enabled only for "已清空" and clean
        /// only for "已导出". Export and the dialog button are enabled for every status except "已清空",
        /// including "新建任务". Product rows only get a cleared panel.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SetEnabled_Event(false);
            Ctl_taskNO.Text = "";
            Ctl_bacthNo.Text = "";
            Ctl_Done.Text="0";
            if (dataGridView1.CurrentRow.Cells["taskNo"].Value != null)
            {
                string Get_status = dataGridView1.CurrentRow.Cells["taskStatus"].Value.ToString();
                btn_repeat.Enabled = false;
                btn_export.Enabled = false;
                btn_clean.Enabled = false;
                btn_inF.Enabled = false;
                btn_del.Enabled = true;
                if (Get_status == "已清空")
                    btn_repeat.Enabled = true;
                if (Get_status == "已导出")
                    btn_clean.Enabled = true;
                if (Get_status != "已清空")
                {
                    btn_export.Enabled = true;
                    btn_inF.Enabled = true;
                }
                Ctl_taskNO.Text = dataGridView1.CurrentRow.Cells["taskNo"].Value.ToString();
                Ctl_bacthNo.Text = dataGridView1.CurrentRow.Cells["batchNo"].Value.ToString();
                // Setting the production date fires Ctl_produceDate_ValueChanged, which recomputes
                // the expiry. The next line then overwrites it with the stored validDate, so the
                // stored value wins, but only because of this order.
                Ctl_produceDate.Value = Convert.ToDateTime(dataGridView1.CurrentRow.Cells["produceDate"].Value);
                Ctl_validate.Value = Convert.ToDateTime(dataGridView1.CurrentRow.Cells["validDate"].Value);
                // The quantity shown here is read back by the export check and by the export's
                // progress bar maximum.
                Ctl_Done.Text = dataGridView1.CurrentRow.Cells["quantity"].Value.ToString();
            }
            buttonX2.Enabled = false;
        }
        
        /// <summary>
        /// Toggles only the four detail inputs. The save button is enabled separately by its
        /// callers.
        /// </summary>
        private void SetEnabled_Event(bool abled)
        {
            Ctl_bacthNo.Enabled = abled;
            Ctl_produceDate.Enabled = abled;
            Ctl_taskNO.Enabled = abled;
            Ctl_validate.Enabled = abled;
        }
       #endregion
       #region 分配任务
        /// <summary>
        /// Enters edit mode. A tagRatio shorter than three characters, such as "" or "10", is
        /// refused, since export splits it on ':' into at least two parts. For an existing task the
        /// number stays locked because it is the key of the UPDATE. On a product row it stays
        /// editable, so a new number can be typed.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.CurrentRow.Cells["tagRatio"].Value.ToString().Length < 3)
            {
                MessageBox.Show("无比例关系，填写比例关系后操作", "提示信息");
                return;
            }
            SetEnabled_Event(true);
            buttonX2.Enabled = true;
            btn_del.Enabled = false;
            btn_export.Enabled = false;
            btn_repeat.Enabled = false;
            if (dataGridView1.CurrentRow.Cells["taskNo"].Value != null)
            {
                Ctl_taskNO.Enabled = false;
            }
        }

        /// <summary>
        /// Saves the panel. A task row is updated by its taskNo. A product row first checks that
        /// the number is unused, then inserts a new task with today as createDate and the row's
        /// productid and drugid. Afterwards the row's cells are rewritten, so a product row now
        /// carries a taskNo and is handled as a task from then on.
        /// </summary>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            string taskNoKey = Ctl_taskNO.Text.Trim();
            if (taskNoKey.Length < 1)
            {
                MessageBox.Show("任务号不能为空", "提示信息"); return;
            }
            string cmdStrN;
            if (dataGridView1.CurrentRow.Cells["taskNo"].Value != null)
                cmdStrN = "UPDATE base_task SET batchNo='" + SqlText(Ctl_bacthNo.Text) + "',produceDate='" + Ctl_produceDate.Value.ToShortDateString() +
                  "',validdate='" + Ctl_validate.Value.ToShortDateString() + "' WHERE taskNo='" + SqlText(taskNoKey) + "'";
            else
            {
                // A null or DBNull result means no task has this number yet. Any other result
                // aborts the save with a message.
                cmdStrN = "SELECT taskNo FROM base_task WHERE taskNo='" + SqlText(taskNoKey) + "'";
                object result = SqlServer.GetScalar(cmdStrN);
                if (result == null || Convert.IsDBNull(result))
                {
                    cmdStrN = "INSERT INTO base_task (taskno,batchNo,produceDate,createDate,productId,drugid,validDate) VALUES ('" + SqlText(taskNoKey) + "','" +
                         SqlText(Ctl_bacthNo.Text) + "','" + Ctl_produceDate.Value.ToShortDateString() + "','" + DateTime.Now.ToShortDateString() + "'," +
                         dataGridView1.CurrentRow.Cells["productid"].Value.ToString() + ",'" + dataGridView1.CurrentRow.Cells["drugid"].Value.ToString() + "','" + Ctl_validate.Value.ToShortDateString() + "')";
                   // "新建任务" is not one of the three texts the task search produces. CellClick
                   // therefore treats it like an active task and enables export for it.
                   dataGridView1.CurrentRow.Cells["taskStatus"].Value =  "新建任务";
                }
                else
                {
                    MessageBox.Show("该任务号已经被使用", "提示信息"); 
                    return;
                }
            }
            // The UPDATE or INSERT runs only here, after the branch above has built it. A
            // duplicate number returns before reaching this point.
            SqlServer.ExecuteCommand(cmdStrN);
            SqlServer.Close();
            dataGridView1.CurrentRow.Cells["taskNo"].Value = taskNoKey;
            dataGridView1.CurrentRow.Cells["batchNo"].Value = Ctl_bacthNo.Text;
            dataGridView1.CurrentRow.Cells["produceDate"].Value = Ctl_produceDate.Value.ToShortDateString();
            buttonX2.Enabled = false;
            SetEnabled_Event(false);
        }
       #endregion

        #region 导出生成
        /// <summary>
        /// Export runs its checks in order: the quantity must be at least 1, the task must not be
        /// "已清空", and no level-1 code of the task may still have useStatus 1. It then asks for a
        /// file name, checks permission and writes an audit row. Finally it locks the form and
        /// starts backgroundWorker1 with the chosen path.
        /// </summary>
        private void btn_export_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(Ctl_Done.Text)<1)
            {
                   MessageBox.Show("该任务没有生产，不能被导出");return;
            }
            if  (dataGridView1.CurrentRow.Cells["taskstatus"].Value.ToString()=="已清空")
            {
                  MessageBox.Show("该任务已经被清空，不能重复导出");return;
            }
            // The table name is built from the row's drugid, so each product's codes sit in their
            // own rescode table.
            string s_ifLin = "SELECT Count(code) FROM rescode" + dataGridView1.CurrentRow.Cells["drugid"].Value.ToString() + 
                             " WHERE codeLevel=1 AND useStatus=1 AND taskno='"+ SqlText(dataGridView1.CurrentRow.Cells["taskno"].Value.ToString()) + "'";
            object IfLin = SqlServer.GetScalar(s_ifLin);
            if (Convert.ToInt32(IfLin) > 0)
            {
                MessageBox.Show("该产品有零箱未处理。");
                return;
            }
   
            this.saveFileDialog1.Filter = "XML文件(*.xml)|*.xml";
            if (this.saveFileDialog1.ShowDialog() != DialogResult.OK) return;
            DevComponents.DotNetBar.ButtonX SenderS = sender as DevComponents.DotNetBar.ButtonX;
            // Permission means the user's tags text contains the form name plus "_" plus the
            // button name, here "task_btn_export". CHARINDEX returns 0 when it is absent, and the
            // parent form's Tag holds the user id. On refusal the button is also disabled.
            string Cmdstr = "SELECT CHARINDEX('" + this.Name + "_" + SenderS.Name + "',tags) FROM base_user WHERE userid='"+MdiParent.Tag.ToString()+"'";
            if (Convert.ToInt32(SqlServer.GetScalar(Cmdstr)) < 1)
            {
                SenderS.Enabled = false;
                MessageBox.Show("您没有该权限");
                return;
            }
            // Each guarded action records the user, form caption, button caption, time and task
            // number in base_record before doing its work.
            SqlServer.ExecuteCommand("INSERT INTO base_record (userid,pageName,buttonName,recordDate,contents) VALUES ('" + MdiParent.Tag.ToString() +
                                  "','" + this.Text + "','" + SenderS.Text + "','" + DateTime.Now.ToString() + "','" + SqlText(dataGridView1.CurrentRow.Cells["taskno"].Value.ToString()) + "')");
            dataGridView1.Enabled = false;
            btn_export.Enabled = false;
            btn_clean.Enabled = false;
            btn_del.Enabled = false;
            btn_inF.Enabled = false;
            buttonX1.Enabled = false;
            buttonX3.Enabled = false;
            // The maximum is the task quantity. The worker reports one step per level-1 code it
            // writes.
            progressBarX1.Maximum = Convert.ToInt32(Ctl_Done.Text);
            progressBarX1.Visible = true;
            progressBarX1.Value = 0;
            backgroundWorker1.RunWorkerAsync(this.saveFileDialog1.FileName);
        }

        /// <summary>
        /// Runs on the worker thread. It splits the codes into XML files of about 10,000 Data
        /// elements each. Every call to ToWriteXml_Event marks the codes it wrote as useStatus 9,
        /// so the next file's SELECT TOP picks up the following codes without any offset.
        /// RunWorkerCompleted later sets 9 back to 2.
        /// </summary>
        public void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            string get_drugid = dataGridView1.CurrentRow.Cells["drugid"].Value.ToString();
            string get_TaskNO = SqlText(dataGridView1.CurrentRow.Cells["taskno"].Value.ToString());
            string[] arrayTagratio = dataGridView1.CurrentRow.Cells["tagRatio"].Value.ToString().Split(':');
            // Codes of this task still at useStatus 1 move to 2 first, because the count and every
            // selection below filter on useStatus 2.
            SqlServer.ExecuteCommand("UPDATE rescode" + get_drugid + " SET useStatus=2 WHERE useStatus=1 AND taskno='" + get_TaskNO +"'");
            int ratio1 = 0;
            // ratio1 is the sum of the tagRatio parts: "1:20" gives 21 and "1:5:50" gives 56.
            for (int i = 0; i < arrayTagratio.Length; i++) { ratio1 += Convert.ToInt32(arrayTagratio[i]); }
            // Counts top-level codes, whose level equals the number of ratio parts. For "1:20"
            // that is level 2.
            string cmdstr = "SELECT COUNT(code) FROM rescode" + get_drugid + " WHERE taskno='" + get_TaskNO + "' and usestatus=2 AND CodeLevel=" + arrayTagratio.Length;//查询满足条件的个数
            int get_count = Convert.ToInt32(SqlServer.GetScalar(cmdstr));
            // parag_1 is the number of top-level units per file and get_Ratio2 the matching number
            // of level-1 codes. For "1:20": 10000/21 = 476 and 476*20 = 9520, so 9520 codes plus
            // 476 parents, 9996 elements. A sum of 0 or above 10000 makes a divisor zero, and the
            // exception reaches RunWorkerCompleted as e.Error.
            int parag_1 = 10000 / ratio1;
            int get_parag = get_count / parag_1;                              //xml编号个数
            int get_Ratio2 = parag_1 * Convert.ToInt32(arrayTagratio[arrayTagratio.Length - 1]);
            // Rounds the file count up. With 1000 top-level codes and 476 per file, 1000/476 = 2,
            // and 2*476 = 952 < 1000, so 3 files are written.
            if (get_parag*parag_1 < get_count) get_parag++;
            string path_ = Path.GetDirectoryName(e.Argument.ToString()) + "\\" + Path.GetFileNameWithoutExtension(e.Argument.ToString());
            // The using statement is the whole loop body. Each file gets its own writer, root,
            // Product element and one Batch of up to get_Ratio2 codes with boxsign below 1.
            for (int i = 1; i <= get_parag ; i++)
            using (XmlWriter writer = XmlWriter.Create(path_ + "_" + i.ToString() + ".xml"))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("DataList");
                writer.WriteAttributeString("corpName", IniClass.GetValStr("system", "corpName"));
                writer.WriteAttributeString("dataType", "wareHouseIn");
                writer.WriteAttributeString("manCode", G_ManCode);
                writer.WriteAttributeString("version", "1.0");
                // Declares the xsi prefix so the schema location attribute on the next line can
                // use it.
                writer.WriteAttributeString("xmlns", "xsi", "", @"http://www.w3.org/2001/XMLSchema-instance");
                writer.WriteAttributeString("xsi", "noNamespaceSchemaLocation", null, "兽药产品入库数据_生产企业.xsd");
                ToXMLProduct(writer);
                ToWriteXml_Event(writer, get_drugid, arrayTagratio, get_TaskNO, get_Ratio2.ToString(),"boxsign<1");

                // Only the last file also receives the boxsign=1 and boxsign=2 codes, each set as
                // a separate Batch.
                if (i == get_parag)
                {
                    string boxcmdstr = "SELECT count(code) FROM rescode" + get_drugid + " WHERE codelevel=1 AND taskno='" + get_TaskNO + "' AND boxsign=";
                    int get_count_w = Convert.ToInt32(SqlServer.GetScalar(boxcmdstr + "1"));
                    if (get_count_w > 0)
                    {
                        // Codes per parent for boxsign=1. With three parts it is the last part
                        // over the middle part ("1:5:50" gives 10); otherwise it is the second
                        // part ("1:20" gives 20).
                        int Ratio_2 = arrayTagratio.Length == 3 ? Convert.ToInt32(arrayTagratio[2]) / Convert.ToInt32(arrayTagratio[1]) : Convert.ToInt32(arrayTagratio[1]);
                        ToXmlBatch(writer, "1:" + Ratio_2.ToString(), get_count_w.ToString());
                        ToXmlboxsign(writer, get_drugid, Ratio_2, get_TaskNO, "boxsign=1");
                        // ToXmlBatch leaves its Batch element open, so the caller closes it here.
                        writer.WriteEndElement();
                    }
                    get_count_w = Convert.ToInt32(SqlServer.GetScalar(boxcmdstr + "2"));
                    if (get_count_w > 0) 
                    {
                        // All boxsign=2 codes share one parent at the end: 7 codes give tagRatio
                        // "1:7", and the parent is written after the seventh.
                        ToXmlBatch(writer, "1:" + get_count_w.ToString(), get_count_w.ToString());
                        ToXmlboxsign(writer, get_drugid, get_count_w, get_TaskNO, "boxsign=2");
                        writer.WriteEndElement();
                    }
                }
                // Closes Product, which is still open from ToXMLProduct, so all Batch elements are
                // its children. Disposing the writer then closes DataList.
                writer.WriteEndElement();
            }
            SqlServer.Close();
        }

        /// <summary>
        /// Opens Product and leaves it open so that Batch elements nest inside. productName is
        /// taken from the grid column tagPackRatio.
        /// </summary>
        private void ToXMLProduct(XmlWriter writer)
        {
            writer.WriteStartElement("Product");
            writer.WriteAttributeString("productName", dataGridView1.CurrentRow.Cells["tagPackRatio"].Value.ToString());
            writer.WriteAttributeString("pzwh", dataGridView1.CurrentRow.Cells["pzwh"].Value.ToString());
            writer.WriteAttributeString("packing", dataGridView1.CurrentRow.Cells["packing"].Value.ToString());
        }
        /// <summary>
        /// Opens a Batch element and fills its attributes from the current row and the ini file.
        /// The caller writes the Data children and closes it. The invariant format keeps '/' as the
        /// date separator whatever the machine's culture.
        /// </summary>
        private void ToXmlBatch(XmlWriter writer, string tagRatio, string get_count)
        {
            writer.WriteStartElement("Batch");
            writer.WriteAttributeString("batchNo", dataGridView1.CurrentRow.Cells["batchNo"].Value.ToString());
            writer.WriteAttributeString("specification", dataGridView1.CurrentRow.Cells["specification"].Value.ToString());
            writer.WriteAttributeString("minPackUnit", dataGridView1.CurrentRow.Cells["minPackUnit"].Value.ToString());
            writer.WriteAttributeString("minTagUnit", dataGridView1.CurrentRow.Cells["minTagUnit"].Value.ToString());
            writer.WriteAttributeString("tagPackRatio", dataGridView1.CurrentRow.Cells["PackRatio"].Value.ToString());
            writer.WriteAttributeString("tagRatio", tagRatio);
            writer.WriteAttributeString("produceDate", Ctl_produceDate.Value.ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo));
            writer.WriteAttributeString("operator", IniClass.GetValStr("system", "Operator"));
            writer.WriteAttributeString("oprDate", System.DateTime.Now.ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo));
            writer.WriteAttributeString("count", get_count);
            writer.WriteAttributeString("countUnit", "0");
        }
        #region 写主数据
        /// <summary>
        /// Writes one Batch holding at most Get_CodeCount level-1 codes matching get_Status, with
        /// each parent code inserted after its children. It then marks exactly those codes
        /// useStatus 9. If nothing matches it returns without opening a Batch.
        /// </summary>
        private void ToWriteXml_Event(XmlWriter xmlWriter, string getDrugid, string[] Get_tagRatioArr, string getTaskNO, string Get_CodeCount,string get_Status)
        {
            string cmdStr = "SELECT TOP " + Get_CodeCount + " code,fathercode FROM rescode" + getDrugid +
                         " WHERE " + get_Status + " AND useStatus=2 AND codeLevel=1 AND taskno='" + getTaskNO + "' ORDER By LEFT(parag,1),parag2";
           
            DataTable temp = SqlServer.GetDataSet(cmdStr);
            if (temp.Rows.Count < 1) return;
            ToXmlBatch(xmlWriter, dataGridView1.CurrentRow.Cells["tagRatio"].Value.ToString(), temp.Rows.Count.ToString());
            int RatioA1 = 0, RatioA2 = 0, RatioA3=0;
            // For three parts, RatioA2 is middle units per top unit and RatioA1 is level-1 codes
            // per middle unit. "1:5:50" gives 5 and 10. For two parts RatioA1 is the second part
            // over the first, so "1:20" gives 20.
            if (Get_tagRatioArr.Length == 3)
            {//小包装
                RatioA2 = Convert.ToInt32(Get_tagRatioArr[1]) / Convert.ToInt32(Get_tagRatioArr[0]);
                RatioA1 = Convert.ToInt32(Get_tagRatioArr[2]) / RatioA2;
            }
            else
            {
                RatioA1 = Convert.ToInt32(Get_tagRatioArr[1]) / Convert.ToInt32(Get_tagRatioArr[0]);
            }

            for (int readCOunt = 0; readCOunt < temp.Rows.Count; readCOunt++)
            {
                xmlWriter.WriteStartElement("Data");
                xmlWriter.WriteAttributeString("code", temp.Rows[readCOunt]["code"].ToString());
                xmlWriter.WriteEndElement();
                // After every RatioA1-th code its fathercode is written, but only when that code
                // is at least 24 characters long. A shorter one is skipped and does not advance
                // RatioA3.
                if ((readCOunt + 1) % RatioA1 == 0 && temp.Rows[readCOunt]["fathercode"].ToString().Length >= 24)
                {
                    RatioA3++;
                    xmlWriter.WriteStartElement("Data");
                    xmlWriter.WriteAttributeString("code", temp.Rows[readCOunt]["fathercode"].ToString());
                    xmlWriter.WriteEndElement();
                    if (Get_tagRatioArr.Length == 3)//获取外箱号
                    {
                        // After every RatioA2-th parent written, the grandparent is looked up by
                        // the parent's code and written. For "1:5:50" that happens once per 50
                        // level-1 codes.
                        if (RatioA3 % RatioA2 == 0)
                        {
                            object get_parent = SqlServer.GetScalar("SELECT fathercode FROM rescode" + getDrugid + " WHERE code='" + SqlText(temp.Rows[readCOunt]["fathercode"].ToString()) + "'");
                            xmlWriter.WriteStartElement("Data");
                            xmlWriter.WriteAttributeString("code", get_parent.ToString());
                            xmlWriter.WriteEndElement();  
                        }
                    }
                }
                backgroundWorker1.ReportProgress(1);
            }
            // Uses the same filter, TOP count and order as the SELECT above, so the codes just
            // written are the ones marked 9. This is what moves the next file on to new codes.
            cmdStr = "UPDATE rescode" + getDrugid + " SET useStatus=9 WHERE CODE IN (SELECT TOP " + Get_CodeCount + " code FROM rescode" + getDrugid
               + " WHERE " + get_Status + " AND codeLevel=1 AND useStatus=2 AND taskno='" + getTaskNO + "' ORDER By LEFT(parag,1),parag2)";
            SqlServer.ExecuteCommand(cmdStr);
            xmlWriter.WriteEndElement();
        }
        #endregion
        /// <summary>
        /// Writes every level-1 code matching get_Status, with the fathercode after every Ratio2-th
        /// code, then marks those codes useStatus 9. It adds no Batch element of its own; the
        /// caller opens and closes one around it.
        /// </summary>
        private void ToXmlboxsign(XmlWriter xmlWriter, string getDrugid, int Ratio2, string getTaskNO, string get_Status)
        {
            string cmdStr = "SELECT code,fathercode FROM rescode" + getDrugid +
                           " WHERE useStatus=2 AND " + get_Status + " AND codeLevel=1 AND taskno='" + getTaskNO + "' ORDER By LEFT(parag,1),parag2";
            DataTable temp = SqlServer.GetDataSet(cmdStr);
            for (int readCOunt = 0; readCOunt < temp.Rows.Count; readCOunt++)
            {
                xmlWriter.WriteStartElement("Data");
                xmlWriter.WriteAttributeString("code", temp.Rows[readCOunt]["code"].ToString());
                xmlWriter.WriteEndElement();
                if ((readCOunt + 1) % Ratio2 == 0)
                {
                    xmlWriter.WriteStartElement("Data");
                    xmlWriter.WriteAttributeString("code", temp.Rows[readCOunt]["fathercode"].ToString());
                    xmlWriter.WriteEndElement();
                }
                backgroundWorker1.ReportProgress(1);
            }
            cmdStr = "UPDATE rescode" + getDrugid + " SET useStatus=9 WHERE CODE IN (SELECT code FROM rescode" + getDrugid
              + " WHERE useStatus=2 AND " + get_Status + " AND codeLevel=1 AND taskno='" + getTaskNO + "')";
            SqlServer.ExecuteCommand(cmdStr);
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Show the progress.
            progressBarX1.Value += 1;
        }

        /// <summary>
        /// Runs on the UI thread after export ends, whether it succeeded or failed. Codes parked at
        /// 9 return to useStatus 2 in both cases, so 9 only marks progress within one run. On
        /// success the task becomes status 1. Export stays enabled only after an error, and clean
        /// only when the row reads "已导出".
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string getTaskNO= SqlText(dataGridView1.CurrentRow.Cells["taskno"].Value.ToString());
            string cmdStrN = "UPDATE rescode" + dataGridView1.CurrentRow.Cells["drugid"].Value.ToString() + " SET useStatus=2 WHERE taskno='" + getTaskNO + "' AND useStatus=9";
            SqlServer.ExecuteCommand(cmdStrN);
            // A failed export leaves the task's status as it was.
            if (e.Error == null)
            {
                cmdStrN = "UPDATE base_task SET taskStatus=1 WHERE taskNO='" + getTaskNO + "'";
                SqlServer.ExecuteCommand(cmdStrN);
                dataGridView1.CurrentRow.Cells["taskstatus"].Value = "已导出";
            }
            SqlServer.Close();
            dataGridView1.Enabled = true;
            progressBarX1.Visible = false;
            btn_export.Enabled = e.Error != null;
            btn_clean.Enabled = dataGridView1.CurrentRow.Cells["taskstatus"].Value.ToString() == "已导出";
            btn_del.Enabled = true;
            btn_inF.Enabled = true;
            buttonX1.Enabled = true;
            buttonX3.Enabled = true;
            MessageBox.Show(e.Error == null ? "完成文件导出" : "错误信息：" + e.Error.Message);
        }
        #endregion

        #region 重写生成
        /// <summary>
        /// Restores a cleared task from the backup written by backgroundWorker2_DoWork, on the UI
        /// thread. The file's first line feeds only the progress maximum. Every other line is
        /// code,fathercode,codelevel,parag, inserted with useStatus 2, printStatus 1 and no parag2.
        /// The file is then deleted and the task set back to status 1.
        /// </summary>
        private void btn_repeat_Click(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.ButtonX SenderS = sender as DevComponents.DotNetBar.ButtonX;
            string Cmdstr = "SELECT CHARINDEX('" + this.Name + "_" + SenderS.Name + "',tags) FROM base_user WHERE userid='" + MdiParent.Tag.ToString() + "'";
            if (Convert.ToInt32(SqlServer.GetScalar(Cmdstr)) < 1)
            {
                SenderS.Enabled = false;
                MessageBox.Show("您没有该权限");
                return;
            }
            SqlServer.ExecuteCommand("INSERT INTO base_record (userid,pageName,buttonName,recordDate,contents) VALUES ('" + MdiParent.Tag.ToString() +
                                  "','" + this.Text + "','" + SenderS.Text + "','" + DateTime.Now.ToString() + "','" + SqlText(dataGridView1.CurrentRow.Cells["taskno"].Value.ToString()) + "')");

            int Cnt = 0;
            string drugid = dataGridView1.CurrentRow.Cells["drugid"].Value.ToString();
            string taskNO = dataGridView1.CurrentRow.Cells["taskNo"].Value.ToString();
            string pathSave = Application.StartupPath + "\\backUP\\";
            // Must match the name used by backgroundWorker2_DoWork: task T01 with drugid 5 reads
            // backUP\T01rescode5.txt.
            string fileName = taskNO + "rescode" + drugid;
            using (StreamReader streamReader = new StreamReader(pathSave + fileName + ".txt"))
            {
                progressBarX1.Value = 0;
                // Only the first '^' field of the header is used, the code count written when the
                // backup was taken.
                progressBarX1.Maximum = Convert.ToInt32(streamReader.ReadLine().Split('^')[0]);//计算进度条
                progressBarX1.Visible = true;
                DataTable dtable = new DataTable();
                dtable.Columns.Add("code", typeof(string));
                dtable.Columns.Add("fatherCode", typeof(string));
                dtable.Columns.Add("codelevel", typeof(Int16));
                dtable.Columns.Add("useStatus", typeof(Int16));
                dtable.Columns.Add("taskNo", typeof(string));
                dtable.Columns.Add("printStatus", typeof(byte));
                dtable.Columns.Add("parag", typeof(string));
                dtable.Columns.Add("parag2", typeof(string));

                while (!streamReader.EndOfStream)
                {
                    string[] textAll = streamReader.ReadLine().Split(',');
                    // Only level-1 lines advance the bar.
                    if (textAll[2] == "1") progressBarX1.Value += 1;//计算进度条
                    DataRow drow = dtable.NewRow();
                    drow["code"] = textAll[0];
                    drow["fatherCode"] = textAll[1];
                    drow["codeLevel"] = textAll[2];
                    drow["useStatus"] = 2;
                    drow["taskNo"] =taskNO;
                    drow["printStatus"] = 1;
                    drow["parag"] = textAll[3];
                    drow["parag2"] = null;
                    dtable.Rows.Add(drow);
                    Cnt++;
                    // The first flush happens at 20000 rows, because 10000 fails "Cnt > 10000".
                    // After that it flushes at every further multiple of 10000, and the final
                    // bulkcopy after the loop sends the rest.
                    if (Cnt > 10000 && Cnt % 10000 == 0)
                    {
                        bulkcopy(dtable, "rescode" + drugid);
                        dtable.Clear();
                    }
                }
                bulkcopy(dtable, "rescode" + drugid);
                dtable.Clear();
            }
            // Deleted only after the last bulk copy returns, so an exception above leaves the
            // backup file in place.
            File.Delete(pathSave + fileName + ".txt");

            dataGridView1.CurrentRow.Cells["taskStatus"].Value = "已导出";
            string cmdStrN = "UPDATE base_task SET taskStatus=1 WHERE taskNO='" + SqlText(taskNO) + "'";
            SqlServer.ExecuteCommand(cmdStrN);
            dataGridView1.CurrentRow.Cells["taskstatus"].Value = "已导出";
            SqlServer.Close();
            btn_export.Enabled = true;
            btn_repeat.Enabled = false;
            progressBarX1.Visible = false;
            MessageBox.Show("完成重复导入");
        }
        #endregion
       #region 块导入生成
        /// <summary>
        /// Copies the table into tName over the helper's connection in batches of 10000, with a
        /// 60-second timeout. Each DataTable column maps to the destination column of the same
        /// name, so the target table must have every one of them.
        /// </summary>
        private void bulkcopy(DataTable Dtable,string tName)
        {
            using (System.Data.SqlClient.SqlBulkCopy bulkCopy = new System.Data.SqlClient.SqlBulkCopy(SqlServer.GetConn))
            {
                bulkCopy.BatchSize = 10000;
                bulkCopy.BulkCopyTimeout = 60;
                bulkCopy.DestinationTableName = tName;
                foreach (DataColumn column in Dtable.Columns)
                {
                    bulkCopy.ColumnMappings.Add(column.ColumnName, column.ColumnName);
                }
                bulkCopy.WriteToServer(Dtable);
            }
        }
       #endregion

       #region 拆零管理
        private void Btn_inF_Click(object sender, EventArgs e)
        {
            // Returns without opening the dialog when the current row's index is negative.
            if (dataGridView1.CurrentRow.Index < 0) return;
            // Passes the row's tagRatio, task number and rescode table name to specDialog and
            // waits while it is shown modally.
            var SpecDlg_INF = new specDialog(dataGridView1.CurrentRow.Cells["tagRatio"].Value.ToString(), dataGridView1.CurrentRow.Cells["taskno"].Value.ToString(), "rescode" + dataGridView1.CurrentRow.Cells["drugid"].Value.ToString());
            SpecDlg_INF.ShowDialog();
        }
       #endregion

       #region 删除任务
        /// <summary>
        /// After confirmation, the permission check and the audit row, it deletes the task and all
        /// its codes in one command batch. The grid row is removed only when ExecuteCommand reports
        /// a positive count.
        /// </summary>
        private void btn_del_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("您确定要删除该任务吗？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            DevComponents.DotNetBar.ButtonX SenderS = sender as DevComponents.DotNetBar.ButtonX;
            string Cmdstr = "SELECT CHARINDEX('" + this.Name + "_" + SenderS.Name + "',tags) FROM base_user WHERE userid='" + MdiParent.Tag.ToString() + "'";
            if (Convert.ToInt32(SqlServer.GetScalar(Cmdstr)) < 1)
            {
                SenderS.Enabled = false;
                MessageBox.Show("您没有该权限");
                return;
            }
            SqlServer.ExecuteCommand("INSERT INTO base_record (userid,pageName,buttonName,recordDate,contents) VALUES ('" + MdiParent.Tag.ToString() +
                                  "','" + this.Text + "','" + SenderS.Text + "','" + DateTime.Now.ToString() + "','" + SqlText(dataGridView1.CurrentRow.Cells["taskno"].Value.ToString()) + "')");

            string get_taskNO = SqlText(dataGridView1.CurrentRow.Cells["taskNo"].Value.ToString());
            string get_Drugid = dataGridView1.CurrentRow.Cells["drugid"].Value.ToString();
            Cmdstr = "DELETE FROM base_task WHERE taskNo='" + get_taskNO + "';DELETE FROM rescode" + get_Drugid + " WHERE taskNo='" + get_taskNO + "'";
            if (SqlServer.ExecuteCommand(Cmdstr) > 0)
                dataGridView1.Rows.RemoveAt(dataGridView1.CurrentRow.Index);
            else
                MessageBox.Show("未能删除该任务");
        }
       #endregion
       #region 清空已导出任务
        /// <summary>
        /// Clearing is done in two steps. This handler checks confirmation and permission, writes
        /// the audit row, locks the form and sizes the bar to all the task's codes at every level.
        /// backgroundWorker2 then writes the backup, and its completion handler deletes the codes.
        /// </summary>
        private void btn_clean_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("您确定要清空已完成的任务吗？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            DevComponents.DotNetBar.ButtonX SenderS = sender as DevComponents.DotNetBar.ButtonX;
            string Cmdstr = "SELECT CHARINDEX('" + this.Name + "_" + SenderS.Name + "',tags) FROM base_user WHERE userid='" + MdiParent.Tag.ToString() + "'";
            if (Convert.ToInt32(SqlServer.GetScalar(Cmdstr)) < 1)
            {
                SenderS.Enabled = false;
                MessageBox.Show("您没有该权限");
                return;
            }
            SqlServer.ExecuteCommand("INSERT INTO base_record (userid,pageName,buttonName,recordDate,contents) VALUES ('" + MdiParent.Tag.ToString() +
                                  "','" + this.Text + "','" + SenderS.Text + "','" + DateTime.Now.ToString() + "','" + SqlText(dataGridView1.CurrentRow.Cells["taskno"].Value.ToString()) + "')");

            dataGridView1.Enabled = false;
            btn_clean.Enabled = false;
            btn_inF.Enabled = false;
            btn_del.Enabled=false;
            btn_export.Enabled = false;
            buttonX3.Enabled = false;
            buttonX1.Enabled = false;
            string get_Drugid = dataGridView1.CurrentRow.Cells["drugid"].Value.ToString();
            string get_taskNO = dataGridView1.CurrentRow.Cells["taskno"].Value.ToString();
            Cmdstr = "SELECT COUNT(code) FROM rescode" + get_Drugid + " WHERE taskno='" + SqlText(get_taskNO) + "'";
            progressBarX1.Maximum = Convert.ToInt32(SqlServer.GetScalar(Cmdstr));//计算进度条
            progressBarX1.Value = 0;
            progressBarX1.Visible = true;
            // This text also acts as the mode flag that backgroundWorker2_RunWorkerCompleted
            // checks to choose its branch.
            progressBarX1.Text = "清空已导出";
            SqlServer.Close();
            backgroundWorker2.RunWorkerAsync((Application.StartupPath + "\\backUP"));
        }
        #endregion

        #region 多线程操作 生成备份数据
        private void backgroundWorker2_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarX1.Value += 1;
        }

        /// <summary>
        /// Picks its branch from the progress bar text. In the clearing branch the codes are
        /// deleted, the task set to status 2 and the row marked "已清空" only if the worker had no
        /// error and the DELETE removed rows. Both branches end by unlocking the form and resetting
        /// the bar text.
        /// </summary>
        private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (progressBarX1.Text == "生成借口数据")
            {
                MessageBox.Show("操作成功");
                btn_inF.Enabled = true;
                btn_clean.Enabled = true;
            }
            else if(progressBarX1.Text=="清空已导出")
            {
                string get_Drugid = dataGridView1.CurrentRow.Cells["drugid"].Value.ToString();
                string get_taskNO = dataGridView1.CurrentRow.Cells["taskno"].Value.ToString();
                string cmdStr = "DELETE FROM rescode" + get_Drugid + " WHERE taskNo='" + SqlText(get_taskNO) + "'";//清空任务
                // The codes are deleted only once their backup was written.
                if (e.Error != null)
                    MessageBox.Show("错误信息：" + e.Error.Message);
                else if (SqlServer.ExecuteCommand(cmdStr) > 0)
                {
                    dataGridView1.CurrentRow.Cells["taskStatus"].Value = "已清空";
                    cmdStr = "UPDATE base_task SET taskStatus=2 WHERE taskNO='" + SqlText(get_taskNO) + "'";
                    SqlServer.ExecuteCommand(cmdStr);
                      MessageBox.Show("操作成功");
                }
                SqlServer.Close();
                 btn_clean.Enabled = false;
                 btn_inF.Enabled = false;
                 btn_export.Enabled = false;
            }
            buttonX1.Enabled = true;
            buttonX3.Enabled = true;
            dataGridView1.Enabled = true;
            btn_del.Enabled = true;
            progressBarX1.Text = "";
            progressBarX1.Visible = false;
        }

        /// <summary>
        /// Writes the backup on the worker thread, one line per code of the task at every level, as
        /// code,fathercode,codelevel,parag. Before them comes a '^'-separated header: code count,
        /// batch, drugid, production date and expiry date. btn_repeat_Click reads this same layout
        /// back.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            string pathSave = e.Argument.ToString();
            if (!Directory.Exists(pathSave)) //如果不存在就创建文件夹
                Directory.CreateDirectory(pathSave);
            string get_drugid = dataGridView1.CurrentRow.Cells["drugid"].Value.ToString();
            string get_taskNO = dataGridView1.CurrentRow.Cells["taskno"].Value.ToString();
            // Opening the writer replaces any earlier backup with the same task and drugid.
            StreamWriter streamWriter = new StreamWriter(pathSave + "\\" + get_taskNO + "rescode" + get_drugid + ".txt");
            streamWriter.WriteLine(progressBarX1.Maximum.ToString() + "^" +
                (dataGridView1.CurrentRow.Cells["batchNo"].Value.ToString() + "^" + get_drugid + "^" +
                 dataGridView1.CurrentRow.Cells["produceDate"].Value.ToString() + "^" + dataGridView1.CurrentRow.Cells["validDate"].Value.ToString()));
            string cmdStr = "SELECT code,fathercode,codelevel,parag FROM rescode" + get_drugid + " WHERE taskno='" + SqlText(get_taskNO) + "'";
            SqlDataReader reader = SqlServer.GetReader(cmdStr);
            while (reader.Read())
            {
                    streamWriter.WriteLine(reader["code"].ToString() + "," +
                        reader["fathercode"].ToString() + "," +
                        reader["codelevel"].ToString() + "," +
                        reader["parag"].ToString());
                    backgroundWorker2.ReportProgress(1);
            }
            reader.Close();
            reader.Dispose();
            SqlServer.Close();
            streamWriter.Flush();
            streamWriter.Close();
        }
       #endregion

        #region 复制
        /// <summary>
        /// Copies the current cell's text. A null or empty value is skipped, since Convert.ToString
        /// turns null into "" and Clipboard.SetText does not accept an empty string.
        /// </summary>
        private void 复制ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentCell == null) return;
            if (Convert.ToString(dataGridView1.CurrentCell.Value) != "")
                Clipboard.SetText(dataGridView1.CurrentCell.Value.ToString());
        }
        #endregion

        /// <summary>
        /// Recomputes the expiry from the row's valid text: a number followed by 年, 月 or 日. For
        /// "2年" the expiry is the production day plus two years, minus one day. Any other last
        /// character leaves the expiry unchanged.
        /// </summary>
        private void Ctl_produceDate_ValueChanged(object sender, EventArgs e)
        {
            string get_valid = dataGridView1.CurrentRow.Cells["valid"].Value.ToString();
            // Text shorter than two characters cannot hold both a number and a unit, so it is
            // ignored.
            if (get_valid.Length < 2) return;
            switch (get_valid.Substring(get_valid.Length - 1))
            {
                case "年":
                    Ctl_validate.Value = Ctl_produceDate.Value.AddYears(Convert.ToInt32(get_valid.Remove(get_valid.Length - 1))).AddDays(-1);
                    break;
                case "月":
                    Ctl_validate.Value = Ctl_produceDate.Value.AddMonths(Convert.ToInt32(get_valid.Remove(get_valid.Length - 1))).AddDays(-1);
                    break;
                case"日":
                    Ctl_validate.Value = Ctl_produceDate.Value.AddDays(Convert.ToInt32(get_valid.Remove(get_valid.Length - 1))).AddDays(-1);
                    break;
                 default:
                    break;
            }
        }
    }
}
