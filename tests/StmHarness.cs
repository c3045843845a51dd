using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using stubs.srv;
using Xunit;

namespace stm.tests
{
    /// <summary>
    /// The program's tests share its static state (Global, config, fOrdList.INST), so they run one at a time.
    /// </summary>
    [CollectionDefinition("stm", DisableParallelization = true)]
    public class StmCollection { }

    /// <summary>
    /// Starts the store-server stand-in in-process and the program's main window (StmMain) against it, on the
    /// test's own thread; pump() runs the window's messages until a condition holds.
    /// </summary>
    public class StmHarness : IDisposable
    {
        public srvStub Srv = new srvStub();
        public StringWriter Log = new StringWriter();
        public StmMain Main;
        static bool sInit;

        /// <summary>
        /// Stand-in on a free port (its srv.txt, or dataFile), config pointed at it with this login, main
        /// window shown (it connects and logs in by itself).
        /// </summary>
        public StmHarness(string id = "st1", string pw = "1234", string dataFile = null, int port = 0)
        {
            Srv.mLog = TextWriter.Synchronized(Log);
            int srvPort = Srv.start(0, dataFile);
            if (!sInit) {
                sInit = true;
                stm.Web.webData.Initialize();
                Global.Util.Timer.start(1);
            }
            config.Prog.mSrvAddr = "127.0.0.1";
            config.Prog.mSrvPort = port != 0 ? port : srvPort;
            config.User.mId = id;
            config.User.mPw = pw;
            Global.Login = new Global.loginInf();
            Global.StoreCfg = new Global.storeCfg();
            Global.Office = new Global.officeInf();
            fOrdList.INST = null;
            Main = new StmMain();
            Main.Show();
        }

        /// <summary>
        /// Waits for the order list to open and its first reload to arrive.
        /// </summary>
        public fOrdList login()
        {
            wait(() => fOrdList.INST != null && got("<srOrdList"));
            pump(() => false, 300);
            return fOrdList.INST;
        }

        public static bool pump(Func<bool> cond, int ms = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!cond() && DateTime.Now < end) {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return cond();
        }

        public static void wait(Func<bool> cond)
        {
            Assert.True(pump(cond), "timed out");
        }

        /// <summary>
        /// Has the stand-in logged this text (a message it got "<< ..." or sent ">> ...")?
        /// </summary>
        public bool got(string text)
        {
            lock (Srv.mLog) return Log.ToString().Contains(text);
        }

        /// <summary>
        /// Runs a driver/office line on the stand-in (see readme_stub_srv.md).
        /// </summary>
        public void exec(string line)
        {
            Assert.True(Srv.exec(line), line);
        }

        public static T field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Calls a (private) event handler or method of o, e.g. call(list, "cmiCancel_Click", null, EventArgs.Empty).
        /// </summary>
        public static object call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>
        /// The open window of this type (e.g. a dialog or fMsg), or null.
        /// </summary>
        public static T form<T>() where T : Form
        {
            foreach (Form f in Application.OpenForms) {
                if (f is T) return (T)f;
            }
            return null;
        }

        public string status(int panel)
        {
            return field<ToolStripStatusLabel[]>(Main, "mPanels")[panel].Text;
        }

        public ListView orders { get { return field<ListView>(fOrdList.INST, "lOrdList"); } }
        public ListView msgs { get { return field<ListView>(fOrdList.INST, "lCarrierMsg"); } }

        public ListViewItem row(int seq)
        {
            foreach (ListViewItem li in orders.Items) {
                if (((alrimex.com.ordInf)li.Tag).SEQ == seq) return li;
            }
            return null;
        }

        /// <summary>
        /// The driver-message row beside the order's row (null while either is missing).
        /// </summary>
        public string msg(int seq)
        {
            ListViewItem li = row(seq);
            return li != null && li.Index < msgs.Items.Count ? msgs.Items[li.Index].Text : null;
        }

        /// <summary>
        /// The text of an order's column (config.Prog.mOrdCols, e.g. c => c.DONE); null while the row is missing.
        /// </summary>
        public string cell(int seq, Func<config.ordCols, int> col)
        {
            ListViewItem li = row(seq);
            return li != null ? li.SubItems[col(config.Prog.mOrdCols)].Text : null;
        }

        /// <summary>
        /// Selects the order's row alone, as a click before a context-menu action does.
        /// </summary>
        public void select(int seq)
        {
            orders.SelectedItems.Clear();
            row(seq).Selected = true;
        }

        /// <summary>
        /// Sends a store message as the program's own code would.
        /// </summary>
        public void send(sn.srv.snData d)
        {
            Assert.True(Global.Client.writeUTF8(d.ToString()));
        }

        public void Dispose()
        {
            foreach (Form f in new System.Collections.ArrayList(Application.OpenForms)) {
                if (f is futil.fMsg) f.Close();
            }
            if (!Main.IsDisposed) Main.Close();
            pump(() => Main.IsDisposed, 3000);
            Srv.stop();
        }
    }
}
