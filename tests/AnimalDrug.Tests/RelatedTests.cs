/*
 * Drives the production screen end to end through real serial ports. Line gives every device key
 * its own Pty, writes the port names into the ini, adds a user, and opens the screen from the main
 * window. Each test then loads a task, starts the line, feeds scanner lines and reads what the
 * screen sent to the PLC, monitor and printer ports, or checks the rows left in rescode501. Every
 * test calls Host.Reset before seeding, so no rows or settings carry over from an earlier test.
 * Line.Dispose releases the dialogs, then the main window, then the ptys.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace AnimalDrug.Tests
{
    /// <summary>The production line: its devices on pseudo-terminals, the screen opened from the main window.</summary>
    class Line : IDisposable
    {
        /// <summary>
        /// Keyed by the full ini key, for example "scaner1A.PortName", so Scan and the indexer find
        /// a device by the same key the screen reads from the ini.
        /// </summary>
        readonly Dictionary<string, Pty> ports = new Dictionary<string, Pty>();
        public Form Main;
        public related Screen;
        public readonly Dialogs Dialogs;

        /// <summary>devices: ini keys such as "scaner1A.PortName" that get a pty; settings: other ini values.</summary>
        public Line(string[] devices, params string[] settings)
        {
            foreach (string device in devices) ports[device] = new Pty();
            // The ptys exist before the ini is written because each device entry needs its Port.
            // With devices { "PLCcom.PortName" } and settings { Run }, the ini gets
            // "PLCcom.run=AA" and "PLCcom.PortName=" plus that pty's port.
            Host.Ini(settings.Concat(devices.Select(d => d + "=" + ports[d].Port)).ToArray());
            // User 'op' gets the tag query_buttonX. ReleaseChannelNeedsPermissionAndIsAudited
            // later clears tags while the screen is open to show the check reads this row at click
            // time.
            Host.Exec("INSERT INTO base_user (userid,tags) VALUES ('op','query_buttonX')");
            // Dialogs is created before the main window and screen open, so dialog texts from
            // loading and starting can be read through Dialogs.Last.
            Dialogs = new Dialogs();
            Main = Host.Main("op");
            Screen = Host.Open<related>(Main, "生产关联");
        }

        public Pty this[string device] { get { return ports[device]; } }

        public void Load(string taskNo)
        {
            // Only the combo text is set. Clicking buttonX1 then loads whatever number was typed,
            // including an empty or unknown one.
            Host.Get<ComboBox>(Screen, "comboBox1").Text = taskNo;
            Host.Click(Screen, "buttonX1");
        }

        public void Start(string taskNo)
        {
            Load(taskNo);
            Host.Click(Screen, "buttonX2");
            // Drains what every port received while the line started, such as the run command.
            // After this, a test's Read on any port sees only output from its own scans.
            foreach (Pty pty in ports.Values) pty.Read();
        }

        /// <summary>A scanner sends a line; the port's DataReceived is raised as Windows would.</summary>
        public void Scan(string scanner, string line)
        {
            ports[scanner + ".PortName"].Scan(line);
            // The port field name is taken from the scanner name after its first six characters:
            // "scaner1A" gives "serialPort1A" and "scaner3A" gives "serialPort3A".
            Host.Raise(Host.Get<SerialPort>(Screen, "serialPort" + scanner.Substring(6)));
        }

        public List<string> List(string name)
        {
            // Every item is cast to string, so this returns the codes currently shown in list
            // "listBox" + name.
            return Host.Get<ListBox>(Screen, "listBox" + name).Items.Cast<string>().ToList();
        }

        public string Label(string name) { return Host.Get<Label>(Screen, name).Text; }

        public void Dispose()
        {
            Dialogs.Dispose();
            // ClosingMainWindowStopsRunningLine closes Main itself, so Dispose closes it only if
            // it is still open.
            if (!Main.IsDisposed) Main.Close();
            foreach (Pty pty in ports.Values) pty.Dispose();
        }
    }

    public class RelatedTests
    {
        const string Drug = "501";
        /// <summary>
        /// Despite its name, this list also holds the monitor, printer and PLC ports, and every key
        /// gets a pty.
        /// </summary>
        static readonly string[] Scanners = { "scaner1A.PortName", "scaner2A.PortName", "scaner3A.PortName", "othercomA.monitor", "othercomA.printer", "PLCcom.PortName" };
        /// <summary>
        /// Without "PLCcom.usePLC=1", these values become the first byte of the eight-byte run and
        /// stop frames checked in StartAndStopSendPlcCommandsAndSaveDoneCount.
        /// </summary>
        const string Run = "PLCcom.run=AA", Stop = "PLCcom.stop=BB";

        /// <summary>
        /// A well-formed level-one scan is the code, a full-width comma field, and the drug id 501.
        /// Tests that send other shapes, such as a different suffix or a bare short number, expect
        /// an error label.
        /// </summary>
        static string Line(long code) { return Host.Code(code) + "，药品，" + Drug; }

        static byte[] Hex(params string[] bytes) { return bytes.Select(b => Convert.ToByte(b, 16)).ToArray(); }

        /// <summary>A relay command as the line sends it without a PLC: eight bytes, the first given.</summary>
        static byte[] Relay(string on, string off) { return Hex(on, "0", "0", "0", "0", "0", "0", "0", off, "0", "0", "0", "0", "0", "0", "0"); }

        static void Data(string ratio, int palletNum = 0, int status = 0)
        {
            Host.Product(1, Drug, ratio, palletNum);
            Host.Task("T1", 1, Drug, status);
            // Range(1, 9) gives Host.Code(901) to Host.Code(909). These rows carry only a code,
            // and PrintedParentTakesFreeCodeAndItsTemplate expects 901 to be used for the first
            // printed parent.
            var free = Enumerable.Range(1, 9).Select(i => "('" + Host.Code(900 + i) + "')");
            Host.Exec("INSERT INTO rescode501 (code) VALUES " + string.Join(",", free));
        }

        /// <summary>Channel A scans units 1-4 into boxes 101 and 102 (ratio 1:2:4).</summary>
        static void FillTwoBoxes(Line line)
        {
            // Each pass sends two unit scans and then one box scan. Units 1 and 2 go into box 101
            // and units 3 and 4 into box 102, matching the first step of 1:2:4.
            long unit = 1;
            foreach (long box in new long[] { 101, 102 })
            {
                line.Scan("scaner1A", Line(unit++));
                line.Scan("scaner1A", Line(unit++));
                line.Scan("scaner2A", Line(box));
            }
        }

        [Fact]
        public void LoadTaskShowsProductAndReloadsCodesInProgress()
        {
            Host.Reset();
            Data("1:2");
            Host.Product(2, "601", "1:2:4");
            Host.Task("T2", 2, "601");
            // Three rows for T1: two unpacked rows in A1 with parag3 '001' and '002', and one
            // packed row in B1. Only the '001' row should reappear in list 1A, yet the done count
            // below expects all three.
            Host.Exec("INSERT INTO rescode501 (code,codelevel,useStatus,taskNo,parag,parag2,parag3) VALUES ('" + Host.Code(1) + "',1,1,'T1','A1','1','001'),('" + Host.Code(2) + "',1,1,'T1','A1','2','002'),('" + Host.Code(3) + "',1,2,'T1','B1','3','001')");
            using (var line = new Line(new string[0]))
            {
                // Loading T2 first, with ratio 1:2:4, leaves G_Ratio at {2, 2}. Loading T1 next
                // must replace it with {2, 0}, which shows the array is rebuilt per task.
                line.Load("T2");
                Assert.Equal(new[] { 2, 2 }, Host.Get<int[]>(line.Screen, "G_Ratio"));
                Host.Get<ComboBox>(line.Screen, "comboBox1").Text = "T1";
                // Pressing Enter in the combo box must load T1 just as buttonX1 does. The handler
                // is called with a null sender.
                Host.Call(line.Screen, "comboBox1_KeyPress", null, new KeyPressEventArgs('\r'));
                Assert.Equal("药品1", line.Label("Lab_ProductName"));
                Assert.Equal("1:2", line.Label("Lab_tagRatio"));
                Assert.Equal("00001", line.Label("Lab_markNum"));
                Assert.Equal(new[] { Host.Code(1) }, line.List("1A"));
                Assert.Equal("3", line.Label("Lab_taskON"));
                Assert.Equal(new[] { 2, 0 }, Host.Get<int[]>(line.Screen, "G_Ratio"));
                Assert.True(Host.Get<Button>(line.Screen, "buttonX2").Enabled);
            }
        }

        [Fact]
        public void LoadTaskRefusesEmptyUnknownFinishedOrMissingTemplate()
        {
            Host.Reset();
            // T1 is created with status 1, which is why loading it is refused as finished below.
            Data("1:2", 0, 1);
            Host.Task("T2", 1, Drug);
            // With "system.Print2=1" and no base_print row, T2 is known and unfinished but cannot
            // be loaded.
            using (var line = new Line(new string[0], "system.Print2=1"))
            {
                line.Load("");
                Assert.Equal("请正确输入任务号!", line.Dialogs.Last);
                line.Load("NOPE");
                Assert.Equal("请您仔细核对任务号！", line.Dialogs.Last);
                line.Load("T1");
                Assert.Equal("该任务已完成！", line.Dialogs.Last);
                line.Load("T2");
                Assert.Equal("无模板，请先设定模板！", line.Dialogs.Last);
                // After the last refusal the start button stays disabled.
                Assert.False(Host.Get<Button>(line.Screen, "buttonX2").Enabled);
            }
        }

        [Fact]
        public void StartAndStopSendPlcCommandsAndSaveDoneCount()
        {
            Host.Reset();
            Data("1:2");
            using (var line = new Line(Scanners, Run, Stop))
            {
                line.Load("T1");
                Host.Click(line.Screen, "buttonX2");
                Assert.Equal(1, line.Screen.G_RunStatus);
                Assert.True(Host.Get<SerialPort>(line.Screen, "serialPort1A").IsOpen);
                // No scan has happened yet, so this read holds only the run frame built from
                // "PLCcom.run=AA".
                Assert.Equal(Hex("AA", "0", "0", "0", "0", "0", "0", "0"), line["PLCcom.PortName"].Read());
                line.Scan("scaner1A", Line(1));
                Host.Click(line.Screen, "buttonX2");
                Assert.Equal(-1, line.Screen.G_RunStatus);
                Assert.False(Host.Get<SerialPort>(line.Screen, "serialPort1A").IsOpen);
                // The PLC port also got the relay frames from the scan, so only the end of the
                // output is compared with the stop frame.
                Assert.EndsWith(Encoding.ASCII.GetString(Hex("BB", "0", "0", "0", "0", "0", "0", "0")), Encoding.ASCII.GetString(line["PLCcom.PortName"].Read()));
                // Stopping saves the one accepted unit as the task's quantity.
                Assert.Equal(1, Host.Scalar("SELECT quantity FROM base_task WHERE taskNo='T1'"));
            }
        }

        [Fact]
        public void PlcModeSendsTextCommands()
        {
            Host.Reset();
            Data("1:2");
            // In PLC mode the commands are text ending in "\r" rather than byte frames. The ON and
            // OFF lists each give six names per channel.
            using (var line = new Line(Scanners, "PLCcom.usePLC=1", "PLCcom.run=RUN", "PLCcom.XpointON_A=Y0,Y1,Y2,Y3,Y4,Y5", "PLCcom.XpointOFF_A=N0,N1,N2,N3,N4,N5"))
            {
                line.Load("T1");
                Host.Click(line.Screen, "buttonX2");
                Assert.Equal("RUN\r", line["PLCcom.PortName"].ReadText());
                line.Scan("scaner1A", Line(1));
                // A correct channel-A unit sends the fourth entry of each list, Y3 then N3. In
                // byte mode the same scan gives Relay("04", "14").
                Assert.Equal("Y3\rN3\r", line["PLCcom.PortName"].ReadText());
            }
        }

        [Fact]
        public void LevelOneScansOnChannelA()
        {
            Host.Reset();
            Data("1:2");
            using (var line = new Line(Scanners, Run))
            {
                line.Start("T1");
                line.Scan("scaner1A", Line(1));
                Assert.Equal("1级码：正确", line.Label("lab_ErrA"));
                Assert.Equal(new[] { Host.Code(1) }, line.List("1A"));
                Assert.Equal("1", line.Label("Lab_taskON"));
                // A correct unit scan sends one relay pair, and every rejection below sends
                // Relay("01", "11") instead.
                Assert.Equal(Relay("04", "14"), line["PLCcom.PortName"].Read());
                Assert.Equal(Hex("1B", "6C", "01", "03").Concat(Encoding.UTF8.GetBytes("[1/2] 一级码    ")), line["othercomA.monitor"].Read());
                // The accepted unit is stored as unpacked (useStatus 1), level 1, in A1 with
                // parag3 '001', which is its first slot.
                Assert.Equal("A1", Host.Scalar("SELECT parag FROM rescode501 WHERE code='" + Host.Code(1) + "' AND useStatus=1 AND codelevel=1 AND taskNo='T1' AND parag3='001'"));

                // Scanning the same code again is rejected as a duplicate, and the list keeps a
                // single entry.
                line.Scan("scaner1A", Line(1));
                Assert.Equal("1级码：重复", line.Label("lab_ErrA"));
                Assert.Equal(Relay("01", "11"), line["PLCcom.PortName"].Read());
                Assert.Equal(Hex("1B", "56", "1C"), line["othercomA.monitor"].Read());

                // A matching code with a different suffix fails the product check.
                // LevelOneScanOnChannelBAndTestModeSkipsProductCheck turns this check off.
                line.Scan("scaner1A", Host.Code(2) + "，其他");
                Assert.Equal("1级码:窜品种", line.Label("lab_ErrA"));
                Assert.Equal(Relay("01", "11"), line["PLCcom.PortName"].Read());
                Assert.Equal(Hex("1B", "56", "17"), line["othercomA.monitor"].Read());

                // A short value with no suffix is rejected as a partial code. The monitor gets the
                // same bytes as for the product mismatch.
                line.Scan("scaner1A", "20261213000");
                Assert.Equal("1级码：残码", line.Label("lab_ErrA"));
                Assert.Equal(Relay("01", "11"), line["PLCcom.PortName"].Read());
                Assert.Equal(Hex("1B", "56", "17"), line["othercomA.monitor"].Read());
                Assert.Single(line.List("1A"));
            }
        }

        [Fact]
        public void LevelOneScanOnChannelBAndTestModeSkipsProductCheck()
        {
            Host.Reset();
            Data("1:2");
            // With "system.istest=1" a bare code without product text is accepted. Channel B uses
            // its own relay pair 24/34 and stores parag B1.
            using (var line = new Line(new[] { "scaner1B.PortName", "othercomB.monitor", "PLCcom.PortName" }, Run, "system.istest=1"))
            {
                line.Start("T1");
                line.Scan("scaner1B", Host.Code(5));
                Assert.Equal("1级码：正确", line.Label("lab_ErrB"));
                Assert.Equal(new[] { Host.Code(5) }, line.List("1B"));
                Assert.Equal(Relay("24", "34"), line["PLCcom.PortName"].Read());
                Assert.Equal("B1", Host.Scalar("SELECT parag FROM rescode501 WHERE code='" + Host.Code(5) + "'"));
            }
        }

        [Fact]
        public void LevelTwoScanLinksFullBoxAndPrintsBoxNumber()
        {
            Host.Reset();
            Data("1:2");
            // "system.printzpl" gives the label prefix. The box label printed below is that
            // prefix, then the box number A00001, then "^XZ".
            using (var line = new Line(Scanners, Run, "system.printBox=1", "system.printzpl=^XA^FD"))
            {
                line.Start("T1");
                line.Scan("scaner1A", Line(1));
                line.Scan("scaner1A", Line(2));
                // Drains the monitor output from the two unit scans, so the assertion below sees
                // the box scan's message first.
                line["othercomA.monitor"].Read();
                line.Scan("scaner2A", Line(101));
                Assert.Equal("2级码：正确", line.Label("lab_ErrA"));
                Assert.Empty(line.List("1A"));
                // A full box links both unit rows to the box code and marks them packed. The list
                // then empties, ready for the next box.
                Assert.Equal(new[] { Host.Code(101), Host.Code(101) }, Host.Column("SELECT fatherCode FROM rescode501 WHERE codelevel=1 AND useStatus=2"));
                Assert.Equal("A1", Host.Scalar("SELECT parag FROM rescode501 WHERE code='" + Host.Code(101) + "' AND codelevel=2 AND useStatus=2"));
                Assert.Equal("^XA^FDA00001^XZ", line["othercomA.printer"].ReadText());
                Assert.StartsWith(Encoding.ASCII.GetString(Hex("1B", "56", "15")), Encoding.ASCII.GetString(line["othercomA.monitor"].Read()));
            }
        }

        [Fact]
        public void PrintedParentTakesFreeCodeAndItsTemplate()
        {
            Host.Reset();
            Data("1:2");
            // One base_print template row. Its text fields, with "{replace}" substituted, make up
            // the label checked below.
            Host.Exec("INSERT INTO base_print VALUES (99999,2,1,'^FDQM,{replace}^FS','1^FO1,1^FDBOX^FS','1^FO1,9^FDNo.{replace}^FS','0','0','0','^MD10')");
            using (var line = new Line(Scanners, Run, "system.Print2=1"))
            {
                line.Start("T1");
                line.Scan("scaner1A", Line(1));
                line.Scan("scaner1A", Line(2));
                // With Print2 on, filling a 1:2 box needs no box scan. The parent takes free code
                // 901, and the label joins the template fields with that code, the product name
                // and two further product fields.
                Assert.Equal("^XA^CI28^FO1,1^FDBOX^FS^FO1,9^FDNo.1^FS^FDQM," + Host.Code(901) + "，药品1，兽药字1，说明^FS^XZ", line["othercomA.printer"].ReadText());
                Assert.Equal(new[] { Host.Code(901), Host.Code(901) }, Host.Column("SELECT fatherCode FROM rescode501 WHERE codelevel=1"));
                line.Scan("scaner1A", Line(3));
                line.Scan("scaner1A", Line(4));
                // The second parent takes the next free code and prints No.2. The two boxes are
                // stored as A1 and A2.
                Assert.Contains("No.2", line["othercomA.printer"].ReadText());
                Assert.Equal(new[] { "A1", "A2" }, Host.Column("SELECT parag FROM rescode501 WHERE codelevel=2 ORDER BY parag"));
            }
        }

        [Fact]
        public void ThreeLevelRatioLinksBoxesToCaseAndClosesPallet()
        {
            Host.Reset();
            // Pallet number 1 is passed to the product, and the three-level ratio makes the case
            // scan close a pallet.
            Data("1:2:4", 1);
            using (var line = new Line(Scanners, Run, "system.printPallet=1"))
            {
                line.Start("T1");
                FillTwoBoxes(line);
                Assert.Equal(new[] { Host.Code(101), Host.Code(102) }, line.List("2A"));
                // Drains the box labels printed while filling, so the read below holds only the
                // pallet label.
                line["othercomA.printer"].Read();
                line.Scan("scaner3A", Line(201));
                Assert.Equal("3级码：正确", line.Label("lab_ErrA"));
                Assert.Empty(line.List("2A"));
                Assert.Equal(new[] { Host.Code(201), Host.Code(201) }, Host.Column("SELECT fatherCode FROM rescode501 WHERE codelevel=2"));
                string pallet = (string)Host.Scalar("SELECT fatherCode FROM rescode501 WHERE code='" + Host.Code(201) + "' AND codelevel=3 AND useStatus=2");
                // The pallet code is fourteen digits followed by the fixed tail "00001001" and
                // "65". Only the shape of the leading digits is checked.
                Assert.Matches("^[0-9]{14}00001001" + "65$", pallet);
                // Closing the case also stores the pallet itself as a level-4 row in group A, slot
                // '001'.
                Assert.Equal(1, Host.Scalar("SELECT COUNT(code) FROM rescode501 WHERE code='" + pallet + "' AND codelevel=4 AND parag='A' AND parag3='001'"));
                Assert.Contains("^FD" + pallet + "^FS^XZ", line["othercomA.printer"].ReadText());
            }
        }

        [Fact]
        public void BrokenParentScanCleansItsChildren()
        {
            Host.Reset();
            Data("1:2");
            using (var line = new Line(Scanners, Run, "system.Cleaner2=1"))
            {
                line.Start("T1");
                line.Scan("scaner1A", Line(1));
                line.Scan("scaner1A", Line(2));
                // Drains the unit relays so the read below holds only the frame for the broken box
                // scan.
                line["PLCcom.PortName"].Read();
                // "2026" is too short to be a box code. With "system.Cleaner2=1" the two units
                // waiting for that box are deleted and the count drops to 0.
                line.Scan("scaner2A", "2026");
                Assert.Equal("2级码：残码", line.Label("lab_ErrA"));
                Assert.Empty(line.List("1A"));
                Assert.Equal("0", line.Label("Lab_taskON"));
                Assert.Equal(0, Host.Scalar("SELECT COUNT(code) FROM rescode501 WHERE taskNo='T1'"));
                Assert.Equal(Relay("02", "12"), line["PLCcom.PortName"].Read());
            }
        }

        [Fact]
        public void BrokenCaseScanCleansItsBoxesAndTheirUnits()
        {
            Host.Reset();
            Data("1:2:4");
            using (var line = new Line(Scanners, Run, "system.Cleaner3=1"))
            {
                line.Start("T1");
                FillTwoBoxes(line);
                line["PLCcom.PortName"].Read();
                // With Cleaner3 on, a broken case scan removes both boxes and their four units,
                // leaving no T1 rows, and sends Relay("03", "13").
                line.Scan("scaner3A", "2026");
                Assert.Equal("3级码：残码", line.Label("lab_ErrA"));
                Assert.Empty(line.List("2A"));
                Assert.Equal("0", line.Label("Lab_taskON"));
                Assert.Equal(0, Host.Scalar("SELECT COUNT(code) FROM rescode501 WHERE taskNo='T1'"));
                Assert.Equal(Relay("03", "13"), line["PLCcom.PortName"].Read());
            }
        }

        [Fact]
        public void HandheldScannerFindsCodeAndClearsItsGroup()
        {
            Host.Reset();
            Data("1:2");
            // "system.ScanGan" is keyed like a device, so it gets a pty. Start drains it along
            // with scaner1A.
            using (var line = new Line(new[] { "scaner1A.PortName", "system.ScanGan" }))
            {
                line.Start("T1");
                line.Scan("scaner1A", Line(1));
                line.Scan("scaner1A", Line(2));
                line.Scan("scaner1A", Line(3));
                Action<long> clear = code =>
                {
                    line["system.ScanGan"].Scan(Host.Code(code));
                    // serialPort7 is the handheld port. The checkbox must be ticked before
                    // buttonX3 clears the group that holds the scanned code.
                    Host.Raise(Host.Get<SerialPort>(line.Screen, "serialPort7"));
                    Host.Get<CheckBox>(line.Screen, "Ctl_box").Checked = true;
                    Host.Click(line.Screen, "buttonX3");
                };
                clear(3);
                // Unit 3 sits alone in the second 1:2 group, so the confirmation names positions 3
                // to 4. Units 1 and 2 stay.
                Assert.Equal("从3到4个\n您确定解除关联吗？", line.Dialogs.Last);
                Assert.Equal(new[] { Host.Code(1), Host.Code(2) }, line.List("1A"));
                Assert.Equal("2", line.Label("Lab_taskON"));
                clear(2);
                // Unit 2 is found in list 1A at position 2. Clearing it takes the whole first
                // group, positions 1 to 2, and leaves no rows.
                Assert.Equal("在1A，第2", line.Label("Lab_Verify"));
                Assert.Equal("从1到2个\n您确定解除关联吗？", line.Dialogs.Last);
                Assert.Empty(line.List("1A"));
                Assert.Equal("0", line.Label("Lab_taskON"));
                Assert.Equal(0, Host.Scalar("SELECT COUNT(code) FROM rescode501 WHERE taskNo='T1'"));
            }
        }

        [Fact]
        public void ReleaseChannelNeedsPermissionAndIsAudited()
        {
            Host.Reset();
            Data("1:2");
            using (var line = new Line(new[] { "scaner1A.PortName", "scaner1B.PortName", "PLCcom.PortName" }, Run, "system.istest=1"))
            {
                line.Start("T1");
                line.Scan("scaner1A", Host.Code(1));
                line.Scan("scaner1B", Host.Code(2));
                line["PLCcom.PortName"].Read();
                // buttonX4 releases channel A only. Its unit is deleted, the channel-B row stays,
                // and an audit row records the action in base_record.
                Host.Click(line.Screen, "buttonX4");
                Assert.Empty(line.List("1A"));
                Assert.Equal(new[] { Host.Code(2) }, Host.Column("SELECT code FROM rescode501 WHERE taskNo='T1'"));
                Assert.Equal("1", line.Label("Lab_taskON"));
                Assert.Equal(Relay("06", "16"), line["PLCcom.PortName"].Read());
                Assert.Equal("A通道解除", Host.Scalar("SELECT buttonName FROM base_record WHERE userid='op' AND pageName='生产界面' AND contents='T1'"));

                // Clearing the tags takes away the permission while the screen is still open. The
                // refusal for buttonX5 shows the check reads base_user at click time, and list 1B
                // is left as it was.
                Host.Exec("UPDATE base_user SET tags=''");
                Host.Click(line.Screen, "buttonX5");
                Assert.Equal("您没有该权限", line.Dialogs.Last);
                Assert.Equal(new[] { Host.Code(2) }, line.List("1B"));
            }
        }

        [Fact]
        public void CopyListItem()
        {
            Host.Reset();
            Data("1:2");
            Host.Exec("INSERT INTO rescode501 (code,codelevel,useStatus,taskNo,parag,parag2,parag3) VALUES ('" + Host.Code(1) + "',1,1,'T1','A1','1','001')");
            using (var line = new Line(new string[0]))
            {
                line.Load("T1");
                var list = Host.Get<ListBox>(line.Screen, "listBox1A");
                list.SelectedIndex = 0;
                var menu = Host.Get<ContextMenuStrip>(line.Screen, "contextMenuStrip1");
                // SetSourceControl is invoked by reflection so the menu's source is the list. The
                // copy handler then copies that list's selected item to the clipboard.
                Host.Call(menu, "SetSourceControl", list);
                Host.Call(line.Screen, "复制ToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(Host.Code(1), Clipboard.GetText());
            }
        }

        [Fact]
        public void ClosingMainWindowStopsRunningLine()
        {
            Host.Reset();
            Data("1:2");
            using (var line = new Line(new[] { "scaner1A.PortName", "PLCcom.PortName" }, Run, Stop))
            {
                line.Start("T1");
                // Closing the main window must stop a running line just as buttonX2 does. Start
                // drained the PLC port, so the read holds exactly the stop frame.
                line.Main.Close();
                Assert.Equal(-1, line.Screen.G_RunStatus);
                Assert.Equal(Hex("BB", "0", "0", "0", "0", "0", "0", "0"), line["PLCcom.PortName"].Read());
            }
        }
    }
}
