// The host part of the tests: the SQL Server stand-in, the ini file, serial ports on
// pseudo-terminals (Mono never raises SerialPort.DataReceived, so the tests raise it as Windows
// would), message boxes and dialogs closed from a timer, and reflection on the screens' members.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AnimalDrug.Tests
{
    /// <summary>
    /// Shared state for all tests: StartServer, run from the first Reset, sets root, server and
    /// sqlHelper, so Reset must come before Exec, Product or Ini. Later Resets keep the same
    /// process and database and only clear them. The reflection helpers reach private members of
    /// the program's screens through the Any flags.
    /// </summary>
    static class Host
    {
        /// <summary>
        /// Every type lookup by name, such as AnimalDrug.SqlHelper or AnimalDrug.mainForm, goes
        /// through this assembly.
        /// </summary>
        public static readonly Assembly App = typeof(AnimalDrug.task).Assembly;
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        static Process server;
        static object sqlHelper;
        static string defaultIni, root;
        /// <summary>
        /// Names of the rescode tables that Product created since the last Reset, so that Reset can
        /// drop them.
        /// </summary>
        static readonly List<string> codeTables = new List<string>();

        public static string BaseDir { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        /// <summary>Starts the stand-in once with a fresh database, empties the tables, writes the shipped ini.</summary>
        public static void Reset(params string[] settings)
        {
            if (server == null) StartServer();
            foreach (string table in codeTables) Exec("DROP TABLE " + table);
            codeTables.Clear();
            Exec("DELETE FROM base_product;DELETE FROM base_task;DELETE FROM base_user;DELETE FROM base_record;DELETE FROM base_print");
            // Rewriting the ini on every Reset keeps one test's settings from reaching the next;
            // with no arguments the shipped ini is written unchanged.
            Ini(settings);
        }

        static void StartServer()
        {
            // Climbs from the output folder to the first folder that contains stubs. The TrimEnd
            // matters because BaseDirectory ends in a slash: GetDirectoryName of "/r/tests/bin/"
            // would give "/r/tests/bin" again instead of "/r/tests".
            root = BaseDir;
            while (!Directory.Exists(Path.Combine(root, "stubs"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            string dll = Directory.GetFiles(Path.Combine(root, "stubs", "SqlServer", "bin"), "SqlServer.dll", SearchOption.AllDirectories).First();
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string db = Path.Combine(Path.GetTempPath(), "animaldrug-test-" + port + ".db");
            File.Delete(db);
            server = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" " + port + " \"" + db + "\" \"" + Path.Combine(root, "db", "schema.sql") + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            server.StandardOutput.ReadLine();
            AppDomain.CurrentDomain.DomainUnload += delegate { if (!server.HasExited) server.Kill(); };
            Type helper = App.GetType("AnimalDrug.SqlHelper");
            helper.GetField("ConnectionStr", Any).SetValue(null, "Data Source=127.0.0.1," + port + ";Initial Catalog=AnimalDrug;User ID=sa;Password=sa;Encrypt=False");
            // One helper instance serves Exec, Scalar and Column.
            sqlHelper = Activator.CreateInstance(helper);
        }

        public static int Exec(string sql) { return (int)Call(sqlHelper, "ExecuteCommand", sql); }
        public static object Scalar(string sql) { return Call(sqlHelper, "GetScalar", sql); }

        public static List<string> Column(string sql)
        {
            var table = (System.Data.DataTable)Call(sqlHelper, "GetDataSet", sql);
            // Gives the first column of each row as text; a DBNull value comes back as an empty
            // string through Convert.ToString.
            return table.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToString(r[0])).ToList();
        }

        /// <summary>A 24-digit code of the pattern the program reads.</summary>
        public static string Code(long n) { return "20261213" + n.ToString("D16"); }

        /// <summary>
        /// Adds product id with text fields derived from it. It then creates that product's own
        /// code table by copying the rescode definition from schema.sql under a new name: drugid
        /// 601 turns "CREATE TABLE rescode (" into "CREATE TABLE rescode601 (".
        /// </summary>
        public static void Product(int id, string drugid, string ratio, int palletNum = 0, string valid = "2年")
        {
            Exec("INSERT INTO base_product (productId,drugid,productName,specification,tagRatio,tagPackRatio,pzwh,productInf,palletNum,minPackUnit,minTagUnit,PackRatio,packing,valid) VALUES ("
                 + id + ",'" + drugid + "','药品" + id + "','10ml','" + ratio + "','品名" + id + "','兽药字" + id + "','说明','" + palletNum + "','瓶','盒','1:10','箱','" + valid + "')");
            string schema = File.ReadAllText(Path.Combine(root, "db", "schema.sql"));
            // With Singleline, the lazy .*? spans the multi-line definition and stops at the first
            // ); after the CREATE TABLE line.
            Match table = Regex.Match(schema, @"CREATE TABLE rescode \(.*?\);", RegexOptions.Singleline);
            Exec(table.Value.Replace("CREATE TABLE rescode (", "CREATE TABLE rescode" + drugid + " ("));
            // Recorded so that the next Reset drops it.
            codeTables.Add("rescode" + drugid);
        }

        /// <summary>
        /// Inserts a task with batch B01 and fixed dates; status and quantity default to 0.
        /// </summary>
        public static void Task(string taskNo, int productId, string drugid, int status = 0, int quantity = 0)
        {
            Exec("INSERT INTO base_task (taskNo,productId,drugid,batchNo,produceDate,validDate,createDate,quantity,taskStatus) VALUES ('"
                 + taskNo + "'," + productId + ",'" + drugid + "','B01','2026-01-01','2027-12-31','2026-12-01'," + quantity + "," + status + ")");
        }

        /// <summary>Writes the shipped ini with the given "section.key=value" settings changed.</summary>
        public static void Ini(params string[] settings)
        {
            // Written into the test output folder.
            string path = Path.Combine(BaseDir, "AnimalDrug.ini");
            // The shipped ini is read once, from the src folder under root, so Ini needs
            // StartServer to have set root first.
            if (defaultIni == null) defaultIni = File.ReadAllText(Path.Combine(root, "src", "AnimalDrug.ini"));
            var lines = new List<string>();
            string section = "";
            // Each line is kept unless a setting names its section and key. For example, in
            // section [system] the line ScanGan=COM1 with the setting system.ScanGan=/tmp/p
            // becomes ScanGan=/tmp/p. A setting whose key is not in the file is dropped, not
            // appended.
            foreach (string line in defaultIni.Split('\n'))
            {
                string text = line.TrimEnd('\r');
                // Header lines only change the current section; they hold no = and so are never
                // replaced.
                if (text.StartsWith("[")) section = text.Trim('[', ']');
                // The = in the prefix keeps system.Scan= from matching a ScanGan line; a key
                // written with spaces before its = would not match.
                string set = settings.FirstOrDefault(s => text.Contains("=") && s.StartsWith(section + "." + text.Substring(0, text.IndexOf('=')) + "="));
                lines.Add(set == null ? text : set.Substring(section.Length + 1));
            }
            // Lines are joined with plain newlines, so any carriage returns in the shipped file
            // are gone.
            File.WriteAllText(path, string.Join("\n", lines));
        }

        public static T Get<T>(object target, string name)
        {
            return (T)Field(target, name).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            Field(target, name).SetValue(target, value);
        }

        /// <summary>
        /// GetField with NonPublic does not return private fields declared on a base class, so the
        /// walk goes up one type at a time. A name found on no type ends in a
        /// NullReferenceException once the walk passes object.
        /// </summary>
        static FieldInfo Field(object target, string name)
        {
            for (Type type = target.GetType(); ; type = type.BaseType)
                if (type.GetField(name, Any) != null) return type.GetField(name, Any);
        }

        /// <summary>
        /// Finds the most derived type that has a method of this name, then takes the first of its
        /// methods with that name and argument count. Overloads with equal counts are not told
        /// apart, and no match by count throws InvalidOperationException.
        /// </summary>
        public static object Call(object target, string name, params object[] args)
        {
            Type type = target.GetType();
            while (!type.GetMethods(Any).Any(m => m.Name == name)) type = type.BaseType;
            MethodInfo method = type.GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length);
            // The program's own exception is rethrown instead of the reflection wrapper, so tests
            // and assertions see it directly.
            try { return method.Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Clicks a screen's handler as the button would.</summary>
        public static void Click(Form form, string button, string handler = null)
        {
            // Passes the button field as sender; for example Click(screen, "Btn_query") calls
            // Btn_query_Click(Btn_query, EventArgs.Empty).
            Call(form, handler ?? button + "_Click", Get<object>(form, button), EventArgs.Empty);
        }

        /// <summary>Clicks a product or task row of a screen's grid (its product name cell), and double-clicks it if asked.</summary>
        public static void SelectRow(Form screen, int row, bool doubleClick)
        {
            DataGridView grid = Get<DataGridView>(screen, "dataGridView1");
            // CurrentCell is set before the handlers run, so a handler that reads the grid's
            // current row finds the clicked one. The same event arguments serve the click and the
            // double-click.
            grid.CurrentCell = grid.Rows[row].Cells["productName"];
            var args = new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, row);
            Call(screen, "dataGridView1_CellClick", grid, args);
            if (doubleClick) Call(screen, "dataGridView1_CellDoubleClick", grid, args);
        }

        /// <summary>The main window behind the licence check, signed in as userid.</summary>
        public static Form Main(string userid)
        {
            // Any lets this reach a non-public constructor; the window is shown before its menu is
            // used.
            var main = (Form)Activator.CreateInstance(App.GetType("AnimalDrug.mainForm"), Any, null, new object[] { userid }, null);
            main.Show();
            return main;
        }

        /// <summary>Opens a screen from the main window's menu.</summary>
        public static T Open<T>(Form main, string menu) where T : Form
        {
            // Clicks the first top-level menu item with this text. DoEvents lets work queued by
            // the click run, and Single throws unless exactly one child window of type T is then
            // open.
            main.MainMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == menu).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Single();
        }

        /// <summary>
        /// Polls every 20 ms, pumping the message loop between checks so that timers and queued
        /// calls on this thread run; throws TimeoutException after the limit, 10 seconds by
        /// default.
        /// </summary>
        public static void WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds) throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Raises a port's DataReceived as Windows would once the scanner's bytes have arrived.</summary>
        public static void Raise(SerialPort port)
        {
            // Waits for the first bytes, then 50 ms more, so the rest of a scan has likely arrived
            // and one event sees the whole text.
            WaitFor(() => port.BytesToRead > 0);
            Thread.Sleep(50);
            // The event arguments have a non-public constructor, reached through Any, and are made
            // with SerialData.Chars.
            var args = (SerialDataReceivedEventArgs)Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), Any, null, new object[] { SerialData.Chars }, null);
            // The parameter type check picks the OnDataReceived overload that takes these
            // arguments; it is invoked on the calling thread, and Raise returns after that call.
            MethodInfo raise = typeof(SerialPort).GetMethods(Any).First(m => m.Name == "OnDataReceived" && m.GetParameters()[0].ParameterType == typeof(SerialDataReceivedEventArgs));
            raise.Invoke(port, new object[] { args });
        }
    }

    /// <summary>Closes message boxes (answering them) and other modal dialogs from a timer, keeping their texts.</summary>
    class Dialogs : IDisposable
    {
        /// <summary>
        /// Each message box's text, recorded once, in the order in which the timer first saw the
        /// boxes.
        /// </summary>
        public readonly List<string> Texts = new List<string>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// The private message-box form type, found by name in the Windows Forms assembly; its
        /// msgbox_text field is read below.
        /// </summary>
        readonly Type messageBox = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm");
        /// <summary>
        /// Forms already open when this object is made are put here first, so the main window and
        /// screens are never taken for dialogs; closed forms are dropped on each tick.
        /// </summary>
        readonly HashSet<Form> seen = new HashSet<Form>();

        /// <summary>
        /// Given to every message box; Yes unless a test changes it.
        /// </summary>
        public DialogResult Answer = DialogResult.Yes;
        /// <summary>
        /// Called once for each other visible modal form.
        /// </summary>
        public Action<Form> OnDialog;

        public Dialogs()
        {
            foreach (Form form in Application.OpenForms) seen.Add(form);
            // The Forms timer ticks on the UI thread only while a message loop runs, such as the
            // loop of a modal box or the DoEvents in WaitFor. Dialogs opened by a handler are
            // therefore answered while that handler's call is still under way.
            timer.Tick += delegate
            {
                List<Form> open = Application.OpenForms.Cast<Form>().ToList();
                seen.IntersectWith(open);
                foreach (Form form in open)
                {
                    if (form.GetType() == messageBox && form.Visible)
                    {
                        string text = (string)messageBox.GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                        // DialogResult is set on every tick until the box closes, but its text is
                        // recorded only on the first.
                        if (seen.Add(form)) Texts.Add(text);
                        // Setting DialogResult on a modal form closes it with that result.
                        form.DialogResult = Answer;
                    }
                    else if (form.Modal && form.Visible && seen.Add(form) && OnDialog != null)
                    {
                        // BeginInvoke runs the callback after this tick returns, from the dialog's
                        // own message loop.
                        form.BeginInvoke(new Action(() => OnDialog(form)));
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Null when no message box appeared, which the tests read as no message.
        /// </summary>
        public string Last { get { return Texts.LastOrDefault(); } }

        /// <summary>
        /// Only the timer stops; boxes shown afterwards stay open.
        /// </summary>
        public void Dispose() { timer.Dispose(); }
    }

    /// <summary>A pair of pseudo-terminals from socat: the program opens Port, the test works the other end.</summary>
    class Pty : IDisposable
    {
        /// <summary>
        /// Numbers each pair within this process; together with the process id, it keeps link names
        /// apart across tests and runs.
        /// </summary>
        static int count;
        readonly Process socat;
        public readonly string Port;
        public readonly SerialPort Peer;

        public Pty()
        {
            string name = Path.Combine(Path.GetTempPath(), "animaldrug-" + Process.GetCurrentProcess().Id + "-" + (++count));
            Port = name + "-port";
            // socat links two raw pseudo-terminals without echo and makes symlinks at Port and at
            // the peer path; bytes written to one come out of the other.
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + name + "-peer") { UseShellExecute = false });
            // socat makes the links after it starts, so this waits for both, up to the 10 seconds
            // of WaitFor.
            Host.WaitFor(() => File.Exists(Port) && File.Exists(name + "-peer"));
            // With UTF-8, text such as Chinese characters goes out as UTF-8 bytes; reads give up
            // after 3 seconds.
            Peer = new SerialPort(name + "-peer", 9600) { ReadTimeout = 3000, Encoding = Encoding.UTF8 };
            Peer.Open();
        }

        /// <summary>What a scanner sends: the text and a carriage return.</summary>
        public void Scan(string text) { Peer.Write(text + "\r"); }

        /// <summary>All bytes the program has sent, after a short wait.</summary>
        public byte[] Read(int waitMilliseconds = 300)
        {
            // Sleeps first, then takes only what is buffered, giving an empty array when nothing
            // came within the wait.
            Thread.Sleep(waitMilliseconds);
            var bytes = new byte[Peer.BytesToRead];
            if (bytes.Length > 0) Peer.Read(bytes, 0, bytes.Length);
            return bytes;
        }

        public string ReadText(int waitMilliseconds = 300) { return Encoding.UTF8.GetString(Read(waitMilliseconds)); }

        public void Dispose()
        {
            Peer.Close();
            if (!socat.HasExited) socat.Kill();
        }
    }
}
