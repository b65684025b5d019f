using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AnimalDrug.Tests
{
    public class QueryTests
    {
        /// <summary>
        /// The only level-4 code, on top of T3's tree; it is not built with Host.Code.
        /// </summary>
        const string Pallet = "202612131200000000300165";
        /// <summary>
        /// The tags given to user op by default; ButtonsRefuseWithoutPermission passes an empty
        /// string instead.
        /// </summary>
        const string AllTags = "query_Btn_Replace,query_Btn_Remove,query_buttonX,query_Btn_delAll";

        /// <summary>T3: a 1:2:4 product (units 1-4 in boxes 101, 102, in case 201, on a pallet); T2: a 1:2 product (units 11, 12 in box 111).</summary>
        static void Data(string tags = AllTags)
        {
            Host.Reset();
            Host.Product(3, "601", "1:2:4");
            Host.Product(2, "501", "1:2");
            Host.Task("T3", 3, "601");
            Host.Task("T2", 2, "501");
            Host.Exec("INSERT INTO base_user (userid,tags) VALUES ('op','" + tags + "')");
            // Every T3 code is in use (useStatus 2) and points to its container: units 1-4 to
            // boxes 101 and 102, the boxes to case 201, and the case to Pallet. The parag value is
            // the position shown after two spaces in the lists. Code(50) is a free code with no
            // task, outside the tree.
            Host.Exec("INSERT INTO rescode601 (code,fatherCode,codelevel,useStatus,taskNo,parag,parag2,parag3) VALUES " +
                      "('" + Host.Code(1) + "','" + Host.Code(101) + "',1,2,'T3','A1','1','001')," +
                      "('" + Host.Code(2) + "','" + Host.Code(101) + "',1,2,'T3','A2','2','001')," +
                      "('" + Host.Code(3) + "','" + Host.Code(102) + "',1,2,'T3','A1','3','001')," +
                      "('" + Host.Code(4) + "','" + Host.Code(102) + "',1,2,'T3','A2','4','001')," +
                      "('" + Host.Code(101) + "','" + Host.Code(201) + "',2,2,'T3','A1','5','001')," +
                      "('" + Host.Code(102) + "','" + Host.Code(201) + "',2,2,'T3','A2','6','001')," +
                      "('" + Host.Code(201) + "','" + Pallet + "',3,2,'T3','A1','7','001')," +
                      "('" + Pallet + "',NULL,4,2,'T3','A','8','001')," +
                      "('" + Host.Code(50) + "',NULL,0,0,NULL,NULL,NULL,NULL)");
            // T2's box 111 has no parent, so T2 has no level-3 or level-4 codes.
            Host.Exec("INSERT INTO rescode501 (code,fatherCode,codelevel,useStatus,taskNo,parag,parag2,parag3) VALUES " +
                      "('" + Host.Code(11) + "','" + Host.Code(111) + "',1,2,'T2','A1','1','001')," +
                      "('" + Host.Code(12) + "','" + Host.Code(111) + "',1,2,'T2','A2','2','001')," +
                      "('" + Host.Code(111) + "',NULL,2,2,'T2','A1','3','001')");
        }

        /// <summary>
        /// A new main window each time, signed in as op so that the tags set by Data apply.
        /// </summary>
        static query Open()
        {
            return Host.Open<query>(Host.Main("op"), "查询");
        }

        /// <summary>
        /// Returns the last message box text shown during the query, or null when there was none.
        /// </summary>
        static string Query(query screen, string text)
        {
            using (var dialogs = new Dialogs())
            {
                Host.Get<TextBox>(screen, "TXT_Query").Text = text;
                Host.Click(screen, "Btn_query");
                return dialogs.Last;
            }
        }

        static List<string> List(query screen, int level)
        {
            // listBoxN holds the codes of level N, each written as the code, two spaces and its
            // parag.
            return Host.Get<ListBox>(screen, "listBox" + level).Items.Cast<object>().Select(i => i.ToString()).ToList();
        }

        static void Pick(query screen, int level, int index)
        {
            // Setting SelectedIndex raises the list's selection event, which the tests rely on to
            // fill the neighbouring lists.
            Host.Get<ListBox>(screen, "listBox" + level).SelectedIndex = index;
        }

        static string Click(query screen, string button)
        {
            using (var dialogs = new Dialogs())
            {
                // buttonXA and buttonXB both go to buttonX1_Click, each with its own field as
                // sender; other buttons use their name plus _Click.
                Host.Click(screen, button, button == "buttonXA" || button == "buttonXB" ? "buttonX1_Click" : null);
                return dialogs.Last;
            }
        }

        [Fact]
        public void QueryShowsCodeTreeAndEachSelectionShowsChildrenAndParent()
        {
            Data();
            query screen = Open();
            // Querying a task fills list 3 with case 201 and shows no message; selecting the case
            // shows its boxes in list 2 and its parent in list 4.
            Assert.Null(Query(screen, "T3"));
            Assert.Equal(new[] { Host.Code(201) + "  A1" }, List(screen, 3));
            Pick(screen, 3, 0);
            Assert.Equal(new[] { Host.Code(101) + "  A1", Host.Code(102) + "  A2" }, List(screen, 2));
            Assert.Equal(new[] { Pallet + "  A" }, List(screen, 4));
            // Picking box 102 fills list 1 with its units and keeps list 3 on its case; Lab_Count1
            // counts the two units.
            Pick(screen, 2, 1);
            Assert.Equal(new[] { Host.Code(3) + "  A1", Host.Code(4) + "  A2" }, List(screen, 1));
            Assert.Equal(new[] { Host.Code(201) + "  A1" }, List(screen, 3));
            Assert.Equal("2", Host.Get<Label>(screen, "Lab_Count1").Text);
            // Selecting a unit or the pallet moves the view one level toward the middle: unit 3
            // shows its box 102, and the pallet shows case 201.
            Pick(screen, 1, 0);
            Assert.Equal(new[] { Host.Code(102) + "  A2" }, List(screen, 2));
            Pick(screen, 4, 0);
            Assert.Equal(new[] { Host.Code(201) + "  A1" }, List(screen, 3));

            // Querying a unit code of the other product moves the screen to its task, T2; querying
            // T2 then shows box 111 in list 2, because T2 has no case level.
            Assert.Null(Query(screen, Host.Code(12)));
            Assert.Equal(new[] { Host.Code(12) + "  A2" }, List(screen, 1));
            Assert.Equal("T2", Host.Get<Label>(screen, "TXT_Task").Text);
            Assert.Null(Query(screen, "T2"));
            Assert.Equal(new[] { Host.Code(111) + "  A1" }, List(screen, 2));
        }

        [Fact]
        public void QueryRefusesEmptyUnknownTaskOrUnknownCode()
        {
            Data();
            query screen = Open();
            // A blank query, an unknown task name and a 24-digit code found in no code table each
            // give their own message.
            Assert.Equal("任务名不能少于1个字符,监管码为24位数字", Query(screen, " "));
            Assert.Equal("无该任务或监管码", Query(screen, "T9"));
            Assert.Equal("该码无关联关系", Query(screen, Host.Code(777)));
        }

        [Fact]
        public void ReplaceCodeMovesItsLinksToTheNewCode()
        {
            Data();
            query screen = Open();
            // The trailing space checks that a code with surrounding blanks still finds box 101.
            Query(screen, Host.Code(101) + " ");
            var replace = Host.Get<TextBox>(screen, "TXT_Replace");
            // Three replacements are tried in turn: a value too short for the code rule, a code
            // already in the table, and a new code, which alone is accepted.
            replace.Text = "2026";
            Assert.Equal("您输入的监管码不符合规则", Click(screen, "Btn_Replace"));
            replace.Text = Host.Code(102);
            Assert.Equal("该监管码已经被使用，请您更换！", Click(screen, "Btn_Replace"));
            replace.Text = Host.Code(150);
            Assert.Equal("替换完成", Click(screen, "Btn_Replace"));
            // The new code takes the old row's place (parent 201, level 2, in use, task T3,
            // position A1), and both units now point to it. Code 101 stays in the table, freed,
            // with status 0 and no task, and the change is logged for op.
            Assert.Equal(Host.Code(201), Host.Scalar("SELECT fatherCode FROM rescode601 WHERE code='" + Host.Code(150) + "' AND codelevel=2 AND useStatus=2 AND taskNo='T3' AND parag='A1'"));
            Assert.Equal(new[] { Host.Code(150), Host.Code(150) }, Host.Column("SELECT fatherCode FROM rescode601 WHERE code IN ('" + Host.Code(1) + "','" + Host.Code(2) + "')"));
            Assert.Equal(0, Host.Scalar("SELECT useStatus FROM rescode601 WHERE code='" + Host.Code(101) + "' AND taskNo IS NULL"));
            Assert.Equal("替换" + Host.Code(101) + "为" + Host.Code(150), Host.Scalar("SELECT contents FROM base_record WHERE userid='op'"));
        }

        [Fact]
        public void RemoveLinkRefusedWhenCodeHasParent()
        {
            Data();
            query screen = Open();
            Query(screen, Host.Code(201));
            // Case 201 sits on the pallet, so removing its links is refused. Once its parent is
            // cleared, the removal deletes 201 with its boxes and units, leaving only the free
            // Code(50) and the pallet.
            Assert.Equal("该码已经有上级包装，不允许解除。", Click(screen, "Btn_Remove"));
            Host.Exec("UPDATE rescode601 SET fatherCode=NULL WHERE code='" + Host.Code(201) + "'");
            Query(screen, Host.Code(201));
            Assert.Equal("成功解除关联", Click(screen, "Btn_Remove"));
            Assert.Equal(new[] { Host.Code(50), Pallet }, Host.Column("SELECT code FROM rescode601 ORDER BY code"));
            Assert.Equal(2, Host.Scalar("SELECT COUNT(userid) FROM base_record WHERE contents='" + Host.Code(201) + "'"));
        }

        [Fact]
        public void ReleaseChannelFreesThisDevicesUnboxedCodes()
        {
            Data();
            // Three unboxed level-1 codes in use (useStatus 1): Code(5) at A3 with parag3 001,
            // Code(6) at B1 with 001, and Code(7) at A4 with 002. Only Code(5) is expected to be
            // freed, so both the parag letter and parag3 have to match.
            Host.Exec("INSERT INTO rescode601 (code,codelevel,useStatus,taskNo,parag,parag2,parag3) VALUES ('" + Host.Code(5) + "',1,1,'T3','A3','9','001'),('" + Host.Code(6) + "',1,1,'T3','B1','9','001'),('" + Host.Code(7) + "',1,1,'T3','A4','9','002')");
            query screen = Open();
            Query(screen, "T3");
            Assert.Equal("共有 1 个占用码，被解除！", Click(screen, "buttonXA"));
            // A freed code has status 0, level 0 and no task or position; Code(50) is left out
            // because it already looked like that.
            Assert.Equal(new[] { Host.Code(5) }, Host.Column("SELECT code FROM rescode601 WHERE useStatus=0 AND codelevel=0 AND taskNo IS NULL AND parag IS NULL AND code<>'" + Host.Code(50) + "'"));
            Assert.Equal(1, Host.Scalar("SELECT COUNT(userid) FROM base_record WHERE contents='T3'"));
        }

        [Fact]
        public void ButtonsRefuseWithoutPermission()
        {
            // An empty tag list leaves op without the button permissions; each button below must
            // refuse and leave the codes and the record table untouched.
            Data("");
            query screen = Open();
            Query(screen, "T3");
            Assert.Equal("您没有该权限", Click(screen, "buttonXB"));
            Assert.Equal("您没有该权限", Click(screen, "Btn_delAll"));
            Query(screen, Host.Code(101));
            Host.Get<TextBox>(screen, "TXT_Replace").Text = Host.Code(150);
            Assert.Equal("您没有该权限", Click(screen, "Btn_Replace"));
            Assert.Equal("您没有该权限", Click(screen, "Btn_Remove"));
            Assert.Equal(10, Host.Scalar("SELECT COUNT(code) FROM rescode601 WHERE useStatus>0 OR code IN ('" + Host.Code(50) + "','" + Host.Code(150) + "')"));
            Assert.Equal(0, Host.Scalar("SELECT COUNT(userid) FROM base_record"));
        }

        [Fact]
        public void RemoveAllLinksOfTask()
        {
            Data();
            query screen = Open();
            Query(screen, "T2");
            Assert.Equal("成功解除关联", Click(screen, "Btn_delAll"));
            // All three T2 codes are deleted, and one record with the task name is written.
            Assert.Equal(0, Host.Scalar("SELECT COUNT(code) FROM rescode501"));
            Assert.Equal(1, Host.Scalar("SELECT COUNT(userid) FROM base_record WHERE contents='T2'"));
        }

        [Fact]
        public void CheckModeStrikesFoundCodesAndAlarmsOnOthers()
        {
            Data();
            using (var scanner = new Pty())
            using (var monitor = new Pty())
            {
                // The ini settings are written before the screen opens, pointing its scan port at
                // one pty and the othercomA monitor setting at the other.
                Host.Ini("system.ScanGan=" + scanner.Port, "othercomA.monitor=" + monitor.Port);
                query screen = Open();
                Query(screen, "T3");
                Pick(screen, 3, 0);
                // With check mode on and case 201 picked, a scanned box found in list 2 is
                // reported with its level and position and taken off the list, so only 101
                // remains.
                Host.Get<CheckBox>(screen, "checkBox1").Checked = true;
                var port = Host.Get<SerialPort>(screen, "serialPort1");
                scanner.Scan(Host.Code(102));
                Host.Raise(port);
                Assert.Equal("找到：2级码，第 A2个。", Host.Get<Label>(screen, "Lab_checkMsg").Text);
                Assert.Equal(new[] { Host.Code(101) + "  A1" }, List(screen, 2));
                // A code that is not in the list sends the expected bytes to the monitor port
                // instead; Read waits 300 ms for them.
                scanner.Scan(Host.Code(777));
                Host.Raise(port);
                Assert.Equal(new byte[] { 0x1B, 0x56, 0x1A }, monitor.Read());
            }
        }

        [Fact]
        public void ScannerFillsQueryOrReplaceBox()
        {
            Data();
            using (var scanner = new Pty())
            {
                Host.Ini("system.ScanGan=" + scanner.Port);
                query screen = Open();
                var port = Host.Get<SerialPort>(screen, "serialPort1");
                // The scanned text has leading characters before the code; only the 24 digits
                // reach the query box.
                scanner.Scan("码：" + Host.Code(101));
                Host.Raise(port);
                Assert.Equal(Host.Code(101), Host.Get<TextBox>(screen, "TXT_Query").Text);
                var replace = Host.Get<TextBox>(screen, "TXT_Replace");
                // Focus takes effect through the message loop, so the test waits until the box
                // reports focus. A scan then goes into the replace box and leaves the query box as
                // it was.
                replace.Focus();
                Host.WaitFor(() => replace.Focused);
                scanner.Scan(Host.Code(150));
                Host.Raise(port);
                Assert.Equal(Host.Code(150), replace.Text);
                Assert.Equal(Host.Code(101), Host.Get<TextBox>(screen, "TXT_Query").Text);
            }
        }

        [Fact]
        public void CopyListItemCode()
        {
            Data();
            query screen = Open();
            Query(screen, "T3");
            var list = Host.Get<ListBox>(screen, "listBox3");
            list.SelectedIndex = 0;
            // Called through Host to make listBox3 the menu's source control, as a right-click on
            // it would. The copy handler then gets a null sender and puts the selected item's
            // code, without its position, on the clipboard.
            Host.Call(Host.Get<ContextMenuStrip>(screen, "contextMenuStrip1"), "SetSourceControl", list);
            Host.Call(screen, "复制ToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(Host.Code(201), Clipboard.GetText());
        }
    }
}
