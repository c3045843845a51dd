using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace futil {
    public static class STR {
        /// <summary>
        /// 3500 gives "3,500".
        /// </summary>
        public static string toMoney(int v) {
            return v.ToString("#,##0");
        }

        /// <summary>
        /// The number in s; 0 when empty or not a number.
        /// </summary>
        public static int toInt(string s) {
            int v;
            return s != null && int.TryParse(s.Trim().Replace(",", ""), out v) ? v : 0;
        }

        /// <summary>
        /// Is this prefix (010, 011, 016, 017, 018, 019) a mobile number's?
        /// </summary>
        public static bool isHpNumber(string prefix) {
            return Array.IndexOf(new string[] { "010", "011", "016", "017", "018", "019" }, prefix) >= 0;
        }

        /// <summary>
        /// Lot number "12" and "3" give "12-3"; either part may be empty.
        /// </summary>
        public static string mergeAddrB(string no1, string no2) {
            no1 = no1 != null ? no1.Trim() : "";
            no2 = no2 != null ? no2.Trim() : "";
            return no1.Length > 0 && no2.Length > 0 ? no1 + "-" + no2 : no1 + no2;
        }

        public static string mergeAddr(string addr, string addr2) {
            return addr2 != null && addr2.Length > 0 ? addr + " " + addr2 : addr;
        }

        /// <summary>
        /// "010-1234-5678" or "01012345678" gives { "010", "1234", "5678" }; always three parts.
        /// </summary>
        public static string[] parseTel(string tel) {
            string[] r = new string[] { "", "", "" };
            if (tel == null) return r;
            string[] p = tel.Trim().Split('-');
            if (p.Length < 3 && p[0].Length >= 9) {
                string t = p[0];
                int a = t.StartsWith("02") ? 2 : 3;
                p = new string[] { t.Substring(0, a), t.Substring(a, t.Length - a - 4), t.Substring(t.Length - 4) };
            }
            for (int i = 0; i < 3 && i < p.Length; i++) r[i] = p[i];
            return r;
        }
    }

    public static class DateUtil {
        /// <summary>
        /// Seconds from the server time reg to the server's now (local now plus diff); 0 when reg
        /// is empty.
        /// </summary>
        public static int timeDiff(string reg, TimeSpan diff) {
            DateTime t = Global.Util.toTime(reg);
            return t == DateTime.MinValue ? 0 : (int)(DateTime.Now + diff - t).TotalSeconds;
        }

        public static string toMin(int sec) {
            return (sec / 60) + "분";
        }

        /// <summary>
        /// A server time as the lists show it: "HH:mm" for today, "MM-dd HH:mm" for other days,
        /// "" when empty, the text itself when unreadable.
        /// </summary>
        public static string ListDate(string s) {
            if (s == null || s.Length == 0) return "";
            DateTime t = Global.Util.toTime(s);
            if (t == DateTime.MinValue) return s;
            return t.ToString(t.Date == DateTime.Today ? "HH:mm" : "MM-dd HH:mm");
        }

        public static string ShortDate(DateTime t) {
            return t.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }

    public static class ListViewHelper {
        public static void EnableDoubleBuffer(ListView lv) {
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(lv, true, null);
        }
    }

    /// <summary>
    /// A message window; modal only when asked, so server messages don't stop the program.
    /// </summary>
    public class fMsg : Form {
        public Label mText = new Label();

        public static void show(string text, string title, bool modal) {
            fMsg f = new fMsg();
            f.Text = title;
            f.mText.Text = text;
            if (modal) f.ShowDialog(); else f.Show();
        }

        public fMsg() {
            Button ok = new Button();
            ok.Text = "확인";
            ok.Dock = DockStyle.Bottom;
            ok.Click += delegate { Close(); };
            mText.Dock = DockStyle.Fill;
            mText.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(mText);
            Controls.Add(ok);
            AcceptButton = ok;
            ClientSize = new Size(320, 120);
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
        }
    }

    /// <summary>
    /// A digits-only box; Done is called when MaxLength digits are typed.
    /// </summary>
    public class ucNumBox : UserControl {
        public delegate void onDone();
        public onDone Done;
        private TextBox mBox = new TextBox();

        public ucNumBox() {
            mBox.Dock = DockStyle.Fill;
            mBox.KeyPress += delegate (object s, KeyPressEventArgs e) { e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar); };
            mBox.TextChanged += delegate { if (Done != null && mBox.Text.Length == mBox.MaxLength) Done(); };
            Controls.Add(mBox);
        }

        public override string Text { get { return mBox.Text; } set { mBox.Text = value; } }
        public string Number { get { return mBox.Text; } set { mBox.Text = value; } }
        public int MaxLength { get { return mBox.MaxLength; } set { mBox.MaxLength = value; } }
        public bool ReadOnly { get { return mBox.ReadOnly; } set { mBox.ReadOnly = value; } }
        public bool Pad { get; set; }
    }
}
