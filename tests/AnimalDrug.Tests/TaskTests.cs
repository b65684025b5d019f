/*
 * Exercises the task-management screen. It searches products and tasks, creates and edits tasks,
 * derives expiry dates, exports and clears produced codes, re-imports a backup, deletes tasks, and
 * links loose units to a scanned box. Each test resets the database, seeds rows with Host, and
 * opens the screen as user 'op'. The four permission tags in Tags unlock the export, clear,
 * re-import and delete buttons. Dialog texts and database rows are the checked results, and some
 * actions finish only after Host.WaitFor sees the expected dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace AnimalDrug.Tests
{
    public class TaskTests
    {
        /// <summary>
        /// The tags that unlock the export, clean, repeat and delete buttons. Passing "" in
        /// ExportRefusals removes all four.
        /// </summary>
        const string Tags = "task_btn_export,task_btn_clean,task_btn_repeat,task_btn_del";

        static task OpenTask(string tags = Tags)
        {
            Host.Exec("INSERT INTO base_user (userid,tags) VALUES ('op','" + tags + "')");
            return Host.Open<task>(Host.Main("op"), "任务管理");
        }

        static DataGridView Grid(task screen) { return Host.Get<DataGridView>(screen, "dataGridView1"); }

        /// <summary>A 1:2 product whose task T1 was produced: 4 units in boxes 101 and 102.</summary>
        static void ProducedTask(int status = 0)
        {
            Host.Product(1, "501", "1:2");
            Host.Task("T1", 1, "501", status, 4);
            // Six rows: units 1 and 2 packed under box 101, units 3 and 4 under box 102, and the
            // two boxes as level-2 rows with no parent.
            Host.Exec("INSERT INTO rescode501 (code,fatherCode,codelevel,useStatus,taskNo,parag,parag2) VALUES " +
                      "('" + Host.Code(1) + "','" + Host.Code(101) + "',1,2,'T1','A1','1')," +
                      "('" + Host.Code(2) + "','" + Host.Code(101) + "',1,2,'T1','A2','2')," +
                      "('" + Host.Code(3) + "','" + Host.Code(102) + "',1,2,'T1','A1','3')," +
                      "('" + Host.Code(4) + "','" + Host.Code(102) + "',1,2,'T1','A2','4')," +
                      "('" + Host.Code(101) + "',NULL,2,2,'T1','A1','5')," +
                      "('" + Host.Code(102) + "',NULL,2,2,'T1','A2','6')");
        }

        static task SearchTasks(string tags = Tags)
        {
            task screen = OpenTask(tags);
            Host.Click(screen, "buttonX3");
            // Selects the first task row, so task actions apply to T1 when it is the only task.
            Host.SelectRow(screen, 0, false);
            return screen;
        }

        [Fact]
        public void SearchProductsByName()
        {
            Host.Reset();
            Host.Product(1, "501", "1:2");
            Host.Product(2, "502", "1:5");
            task screen = OpenTask();
            Host.Get<TextBox>(screen, "textBox3").Text = "药品2";
            Host.Click(screen, "buttonX1");
            Assert.Equal("502", Grid(screen).Rows.Cast<DataGridViewRow>().Single().Cells["drugid"].Value);
        }

        [Fact]
        public void SearchTasksByNumberStatusAndCreatedDate()
        {
            Host.Reset();
            Host.Product(1, "501", "1:2");
            Host.Task("T100", 1, "501", 0);
            Host.Task("T200", 1, "501", 1);
            // T300 gets a fixed createDate in 2025, while the Host.Task rows are expected to fall
            // after 2026-11-01 by the date filters below.
            Host.Exec("INSERT INTO base_task (taskNo,productId,drugid,createDate,taskStatus) VALUES ('T300',1,'501','2025-06-01',0)");
            task screen = OpenTask();
            Func<string[]> tasks = () => { Host.Click(screen, "buttonX3"); return Grid(screen).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["taskNo"].Value).OrderBy(t => t).ToArray(); };
            var status = Host.Get<ComboBox>(screen, "comboBox4");
            status.Text = "未完成";
            Assert.Equal(new[] { "T100", "T300" }, tasks());
            status.Text = "已完成";
            Assert.Equal(new[] { "T200" }, tasks());
            status.Text = "全部任务";
            Host.Get<TextBox>(screen, "textBox6").Text = "T2";
            Assert.Equal(new[] { "T200" }, tasks());
            // The number filter is cleared before the date checks so it cannot narrow them.
            Host.Get<TextBox>(screen, "textBox6").Text = "";
            var from = Host.Get<DateTimePicker>(screen, "datePicker2");
            var to = Host.Get<DateTimePicker>(screen, "datePicker3");
            from.Value = new DateTime(2026, 11, 1);
            // A DateTimePicker bound counts only while Checked. Each check unticks one bound
            // before ticking the other.
            from.Checked = true;
            Assert.Equal(new[] { "T100", "T200" }, tasks());
            from.Checked = false;
            to.Value = new DateTime(2025, 12, 31);
            to.Checked = true;
            Assert.Equal(new[] { "T300" }, tasks());
        }

        [Fact]
        public void CreateTaskThenUpdateIt()
        {
            Host.Reset();
            Host.Product(1, "501", "1:2");
            task screen = OpenTask();
            Host.Click(screen, "buttonX1");
            Host.SelectRow(screen, 0, true);
            Host.Get<TextBox>(screen, "Ctl_taskNO").Text = "N1";
            Host.Get<TextBox>(screen, "Ctl_bacthNo").Text = "B7";
            Host.Get<DateTimePicker>(screen, "Ctl_produceDate").Value = new DateTime(2026, 3, 1);
            Host.Click(screen, "buttonX2");
            Assert.Equal("B7", Host.Scalar("SELECT batchNo FROM base_task WHERE taskNo='N1' AND productId=1 AND drugid='501' AND taskStatus=0"));
            // Produce date 2026-03-01 plus two years is 2028-03-01, and one day less gives the
            // expected 2028-02-29.
            Assert.Equal(new DateTime(2028, 2, 29), Host.Scalar("SELECT validDate FROM base_task WHERE taskNo='N1'"));

            Host.Click(screen, "buttonX3");
            Host.SelectRow(screen, 0, true);
            // When an existing task is edited, its number box is disabled, so only the batch and
            // dates change.
            Assert.False(Host.Get<TextBox>(screen, "Ctl_taskNO").Enabled);
            Host.Get<TextBox>(screen, "Ctl_bacthNo").Text = "B8";
            Host.Get<DateTimePicker>(screen, "Ctl_produceDate").Value = new DateTime(2026, 4, 1);
            Host.Click(screen, "buttonX2");
            Assert.Equal("B8", Host.Scalar("SELECT batchNo FROM base_task WHERE taskNo='N1'"));
            Assert.Equal(new DateTime(2026, 4, 1), Host.Scalar("SELECT produceDate FROM base_task WHERE taskNo='N1'"));
        }

        [Fact]
        public void CreateTaskRefusesEmptyOrUsedNumberAndProductWithoutRatio()
        {
            Host.Reset();
            Host.Product(1, "501", "1:2");
            Host.Product(2, "502", "");
            Host.Task("USED", 1, "501");
            task screen = OpenTask();
            Host.Click(screen, "buttonX1");
            using (var dialogs = new Dialogs())
            {
                // Selecting the product with an empty ratio is refused at once, before any save.
                Host.SelectRow(screen, 1, true);
                Assert.Equal("无比例关系，填写比例关系后操作", dialogs.Last);
                Host.SelectRow(screen, 0, true);
                Host.Click(screen, "buttonX2");
                Assert.Equal("任务号不能为空", dialogs.Last);
                Host.Get<TextBox>(screen, "Ctl_taskNO").Text = "USED";
                Host.Click(screen, "buttonX2");
                Assert.Equal("该任务号已经被使用", dialogs.Last);
            }
            // None of the refused saves added a row, so only the seeded task USED remains.
            Assert.Equal(1, Host.Scalar("SELECT COUNT(taskNo) FROM base_task"));
        }

        [Fact]
        public void ValidDateFollowsProduceDateByYearsMonthsOrDays()
        {
            Host.Reset();
            Host.Product(1, "501", "1:2", 0, "2年");
            Host.Product(2, "502", "1:2", 0, "6月");
            Host.Product(3, "503", "1:2", 0, "30日");
            task screen = OpenTask();
            Host.Click(screen, "buttonX1");
            var produce = Host.Get<DateTimePicker>(screen, "Ctl_produceDate");
            var valid = Host.Get<DateTimePicker>(screen, "Ctl_validate");
            var expected = new[] { new DateTime(2027, 12, 31), new DateTime(2026, 6, 30), new DateTime(2026, 1, 30) };
            for (int row = 0; row < 3; row++)
            {
                Host.SelectRow(screen, row, true);
                // Setting an earlier date first guarantees a real change to 2026-01-01. Then 2
                // years gives 2027-12-31, 6 months gives 2026-06-30, and 30 days gives 2026-01-30,
                // each one day before the plain sum.
                produce.Value = new DateTime(2025, 12, 31);
                produce.Value = new DateTime(2026, 1, 1);
                Assert.Equal(expected[row], valid.Value.Date);
            }
        }

        [Fact]
        public void ExportWritesXmlAndMarksTaskExported()
        {
            Host.Reset();
            ProducedTask();
            task screen = SearchTasks();
            string file = Path.Combine(Path.GetTempPath(), "export" + Guid.NewGuid().ToString("N") + ".xml");
            // The export writes to the chosen name with "_1" added before ".xml", so that is the
            // file loaded below.
            string first = Path.ChangeExtension(file, null) + "_1.xml";
            using (var dialogs = new Dialogs())
            {
                dialogs.OnDialog = form => SaveAs(screen, file);
                // A directory at the output path makes the first export fail with an error dialog,
                // and the task status stays 0.
                Directory.CreateDirectory(first);
                Host.Click(screen, "btn_export");
                // The export finishes after the click returns, so the test waits for the dialog.
                Host.WaitFor(() => dialogs.Last != null);
                Assert.StartsWith("错误信息：", dialogs.Last);
                Assert.Equal(0, Host.Scalar("SELECT taskStatus FROM base_task WHERE taskNo='T1'"));
                Directory.Delete(first);
                Host.Click(screen, "btn_export");
                Host.WaitFor(() => dialogs.Last == "完成文件导出");
            }
            XDocument xml = XDocument.Load(first);
            Assert.Equal("品名1", xml.Root.Element("Product").Attribute("productName").Value);
            XElement batch = xml.Root.Element("Product").Element("Batch");
            Assert.Equal("B01", batch.Attribute("batchNo").Value);
            // Data elements list each box's units and then the box: 1, 2, 101, then 3, 4, 102.
            Assert.Equal(new[] { Host.Code(1), Host.Code(2), Host.Code(101), Host.Code(3), Host.Code(4), Host.Code(102) },
                         batch.Elements("Data").Select(d => d.Attribute("code").Value));
            Assert.Equal(1, Host.Scalar("SELECT taskStatus FROM base_task WHERE taskNo='T1'"));
            // The failed and the successful export together leave two audit rows for T1.
            Assert.Equal(2, Host.Scalar("SELECT COUNT(userid) FROM base_record WHERE userid='op' AND contents='T1'"));
        }

        static void SaveAs(task screen, string file)
        {
            var dialog = Host.Get<SaveFileDialog>(screen, "saveFileDialog1");
            Host.Get<ComboBox>(dialog, "fileNameComboBox").Text = file;
            // Types the path into the save dialog's file-name box and invokes its save button by
            // reflection, so no user input is needed.
            Host.Call(dialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
        }

        [Fact]
        public void ExportRefusals()
        {
            Host.Reset();
            Host.Product(1, "501", "1:2");
            Host.Task("T0", 1, "501", 0, 0);
            Host.Task("T1", 1, "501", 0, 3);
            Host.Task("T2", 1, "501", 2, 4);
            Host.Exec("INSERT INTO rescode501 (code,codelevel,useStatus,taskNo) VALUES ('" + Host.Code(1) + "',1,1,'T1')");
            task screen = SearchTasks("");
            // Maps each task number to its grid row, so export can select a task by number
            // whatever order the grid shows.
            var order = Grid(screen).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["taskNo"].Value).ToList();
            using (var dialogs = new Dialogs())
            {
                dialogs.OnDialog = form => SaveAs(screen, Path.Combine(Path.GetTempPath(), "refused" + Guid.NewGuid().ToString("N") + ".xml"));
                Func<string, string> export = taskNo =>
                {
                    Host.SelectRow(screen, order.IndexOf(taskNo), false);
                    Host.Click(screen, "btn_export");
                    return dialogs.Last;
                };
                Assert.Equal("该任务没有生产，不能被导出", export("T0"));
                // T1 still has an unpacked unit, so it is refused before the permission check.
                // Once every code is packed, the empty tags cause the refusal instead.
                Assert.Equal("该产品有零箱未处理。", export("T1"));
                Assert.Equal("该任务已经被清空，不能重复导出", export("T2"));
                Host.Exec("UPDATE rescode501 SET useStatus=2");
                Assert.Equal("您没有该权限", export("T1"));
            }
            // No refused export wrote an audit row.
            Assert.Equal(0, Host.Scalar("SELECT COUNT(userid) FROM base_record"));
        }

        [Fact]
        public void ClearBacksUpAndDeletesCodesThenReimportBringsThemBack()
        {
            Host.Reset();
            ProducedTask(1);
            task screen = SearchTasks();
            string backup = Path.Combine(Application.StartupPath, "backUP", "T1rescode501.txt");
            using (var dialogs = new Dialogs())
            {
                // A directory at the backup file's path makes the backup fail. All six codes stay
                // until the directory is removed.
                Directory.CreateDirectory(backup);
                Host.Click(screen, "btn_clean");
                Host.WaitFor(() => dialogs.Last.StartsWith("错误信息："));
                Assert.Equal(6, Host.Scalar("SELECT COUNT(code) FROM rescode501"));
                Directory.Delete(backup);

                Host.SelectRow(screen, 0, false);
                Host.Click(screen, "btn_clean");
                Host.WaitFor(() => dialogs.Last == "操作成功");
                Assert.True(File.Exists(backup));
                Assert.Equal(0, Host.Scalar("SELECT COUNT(code) FROM rescode501"));
                // Clearing writes the backup file, deletes every code and sets the status to 2.
                // Re-importing restores the codes, deletes the file and sets the status back to 1.
                Assert.Equal(2, Host.Scalar("SELECT taskStatus FROM base_task WHERE taskNo='T1'"));

                Host.SelectRow(screen, 0, false);
                Host.Click(screen, "btn_repeat");
                Assert.Equal("完成重复导入", dialogs.Last);
            }
            Assert.False(File.Exists(backup));
            Assert.Equal(1, Host.Scalar("SELECT taskStatus FROM base_task WHERE taskNo='T1'"));
            Assert.Equal(new[] { Host.Code(101), Host.Code(101), Host.Code(102), Host.Code(102) },
                         Host.Column("SELECT fatherCode FROM rescode501 WHERE codelevel=1 AND useStatus=2 AND taskNo='T1' ORDER BY code"));
            Assert.Equal(2, Host.Scalar("SELECT COUNT(code) FROM rescode501 WHERE codelevel=2"));
        }

        [Fact]
        public void DeleteTaskWithPermissionAndAudit()
        {
            Host.Reset();
            ProducedTask();
            task screen = SearchTasks();
            using (new Dialogs())
                Host.Click(screen, "btn_del");
            Assert.Equal(0, Host.Scalar("SELECT COUNT(taskNo) FROM base_task"));
            Assert.Equal(0, Host.Scalar("SELECT COUNT(code) FROM rescode501"));
            Assert.Equal(0, Grid(screen).Rows.Count);
            // Deleting removes the task, its codes and its grid row, and writes one audit row.
            Assert.Equal(1, Host.Scalar("SELECT COUNT(userid) FROM base_record WHERE contents='T1'"));
        }

        [Fact]
        public void ZeroBoxLinksUnboxedUnitsToScannedBoxCode()
        {
            Host.Reset();
            using (var scanner = new Pty())
            {
                Host.Ini("system.ScanGan=" + scanner.Port);
                Host.Product(1, "501", "1:2");
                Host.Task("T1", 1, "501", 0, 3);
                // Units 1 and 2 are unpacked and unit 3 is packed, so the dialog reports two loose
                // units.
                Host.Exec("INSERT INTO rescode501 (code,codelevel,useStatus,taskNo) VALUES ('" + Host.Code(1) + "',1,1,'T1'),('" + Host.Code(2) + "',1,1,'T1'),('" + Host.Code(3) + "',1,2,'T1')");
                task screen = SearchTasks();
                string zeroCount = null, verify = null;
                using (var dialogs = new Dialogs())
                {
                    dialogs.OnDialog = form =>
                    {
                        zeroCount = Host.Get<Label>(form, "Lab_ZeroCount").Text;
                        scanner.Scan(Host.Code(900));
                        Host.Raise(Host.Get<System.IO.Ports.SerialPort>(form, "serialPort1"));
                        // The handheld scan of code 900 is raised on the dialog's own serialPort1.
                        // buttonX1 then links both loose units to 900 and stores 900 as a level-2
                        // row.
                        Host.Click(form, "buttonX1");
                        verify = Host.Get<Label>(form, "Lab_Verify").Text;
                        form.Close();
                    };
                    // The handler name is passed explicitly, and the dialog is driven inside
                    // OnDialog while it is shown.
                    Host.Click(screen, "btn_inF", "Btn_inF_Click");
                }
                Assert.Equal("2", zeroCount);
                Assert.Equal("操作完成", verify);
                Assert.Equal(new[] { Host.Code(900), Host.Code(900) }, Host.Column("SELECT fatherCode FROM rescode501 WHERE boxsign=2 AND useStatus=2 AND codelevel=1"));
                Assert.Equal(1, Host.Scalar("SELECT COUNT(code) FROM rescode501 WHERE code='" + Host.Code(900) + "' AND codelevel=2"));
            }
        }

        [Fact]
        public void CopyCurrentCell()
        {
            Host.Reset();
            Host.Product(1, "501", "1:2");
            task screen = OpenTask();
            Host.Click(screen, "buttonX1");
            Host.SelectRow(screen, 0, false);
            Host.Call(screen, "复制ToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("药品1", Clipboard.GetText());
            // Even with the current cell moved to the taskNo column, the copy still yields the
            // product name.
            Grid(screen).CurrentCell = Grid(screen).Rows[0].Cells["taskNo"];
            Host.Call(screen, "复制ToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("药品1", Clipboard.GetText());
        }
    }
}
