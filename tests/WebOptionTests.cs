/*
 * Exercises windows opened from the main window's menu against the stub server and a web stub
 * started in the static constructor. These cover approval search and totals, store web pages as
 * MDI children, sound options saved to config and played, and order details and chat from the
 * list. A final test covers the update check, by version and by an index file served over local
 * HTTP. Menu entries are clicked by their displayed text and controls are found by name. Modal
 * dialogs are handled by onDialog, which arms a timer before the call that opens them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CardSales.option;
using futil;
using sn.srv;
using stm.Web;
using stubs.web;
using Xunit;

namespace stm.tests
{
    // Issues 10 and 11: card approvals, store web pages, options and sounds, order details, driver chat, Excel
    // and the update check, through the main window's menu and the order list against the stand-ins.
    [Collection("stm")]
    public class WebOptionTests
    {
        static WebOptionTests()
        {
            // Runs once, when the class is first used, starting the web stub with the output
            // folder before any of these tests.
            webStub.start(AppDomain.CurrentDomain.BaseDirectory);
        }

        /// <summary>
        /// Finds the first control with this name at any depth below c. A missing name throws when
        /// indexing the empty result.
        /// </summary>
        static T find<T>(Control c, string name) where T : Control { return (T)c.Controls.Find(name, true)[0]; }

        // Clicks a main-menu entry (and its sub-entry).
        static void menu(StmHarness h, string item, string sub = null)
        {
            // Entries are matched by displayed text, and First throws when none matches.
            ToolStripItem i = StmHarness.field<MenuStrip>(h.Main, "mMenu").Items.Cast<ToolStripItem>().First(x => x.Text == item);
            (sub == null ? i : ((ToolStripMenuItem)i).DropDownItems.Cast<ToolStripItem>().First(x => x.Text == sub)).PerformClick();
        }

        // A modal dialog blocks: act runs on it from a timer once it is shown, then it is closed if still open.
        static void onDialog<T>(Action<T> act) where T : Form
        {
            // A Windows Forms timer ticks on this thread's message loop, which keeps running
            // inside a modal dialog. So act can run while the opening call has not returned, and
            // onDialog must be called before that call. Stopping the timer first runs act once,
            // and act's own OK may already have disposed the form.
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate {
                T f = StmHarness.form<T>();
                if (f == null || !f.Visible) return;
                t.Stop();
                act(f);
                if (!f.IsDisposed) f.Close();
            };
            t.Start();
        }

        [Fact]
        public void approvals_of_a_period_with_totals_receipt_and_excel()
        {
            using (StmHarness h = new StmHarness()) {
                h.login();
                // With a wrong password in Global.Login the search returns nothing and the list
                // stays empty.
                Global.Login.Pw = "0000";
                menu(h, "카드결재 조회");
                fAuthList f = h.Main.MdiChildren.OfType<fAuthList>().Single();
                ListView l = find<ListView>(f, "lAuth");
                // Sets both ends of the period and presses search. The asserts read results right
                // after PerformClick returns.
                Action<DateTime, DateTime> search = (from, to) => {
                    find<DateTimePicker>(f, "dtStart").Value = from;
                    find<DateTimePicker>(f, "dtEnd").Value = to;
                    find<Button>(f, "btnSearch").PerformClick();
                };
                search(new DateTime(2026, 11, 2), new DateTime(2026, 11, 3));
                Assert.Equal(0, l.Items.Count);   // a wrong password is refused

                Global.Login.Pw = "1234";
                search(new DateTime(2026, 11, 2), new DateTime(2026, 11, 3));
                // The period holds four approvals, one of them cancelled, whose totals the comment
                // below adds up.
                Assert.Equal(4, l.Items.Count);
                Assert.Equal("4", find<TextBox>(f, "txtCount").Text);
                Assert.Equal("30,000", find<TextBox>(f, "txtTotal").Text);   // 18,000 + 25,000 - 25,000 cancelled + 12,000 cash
                Assert.Equal("18,000", find<TextBox>(f, "txtCard").Text);
                Assert.Equal("12,000", find<TextBox>(f, "txtCash").Text);

                string url = null;
                // The receipt dialog is handled by onDialog, so its URL is captured before the
                // menu click returns. It carries the first row's approval number, date and the
                // store.
                onDialog<fAuthReceipt>(r => url = r.mUrl);
                l.Items[0].Selected = true;
                StmHarness.field<ToolStripMenuItem>(f, "cmiViewReceipt").PerformClick();
                Assert.Equal("http://api.cardsales.example/receipt?authno=30012001&date=2026-11-02&store=st1", url);

                string xls = Path.Combine(LibTests.tempDir(), "auth.xls");
                new ListViewExcel(xls, l).save();
                string text = File.ReadAllText(xls);
                Assert.Contains("<th>승인번호</th>", text);
                // Splitting on "<tr>" counts five rows: one header and the four approvals.
                Assert.Equal(5, text.Split(new[] { "<tr>" }, StringSplitOptions.None).Length - 1);
                Assert.Contains("<td>30012003</td>", text);

                // A day without approvals empties the list and resets the count to "0".
                search(new DateTime(2026, 10, 1), new DateTime(2026, 10, 1));
                Assert.Equal(0, l.Items.Count);
                Assert.Equal("0", find<TextBox>(f, "txtCount").Text);
            }
        }

        [Fact]
        public void web_page_opens_once_comes_to_front_and_reopens_after_close()
        {
            using (StmHarness h = new StmHarness()) {
                h.login();
                menu(h, "웹 조회", "배달 내역");
                wPeriod w = h.Main.MdiChildren.OfType<wPeriod>().Single();
                string today = DateTime.Today.ToString("yyyy-MM-dd");
                Assert.Equal("배달 내역", w.Text);
                // The page URL takes today as both start and end of its period, plus the login id
                // and password.
                Assert.Equal("http://www.shop-portal.example/store/delivery/?start=" + today + "&end=" + today + "&id=st1&pw=1234", w.mUrl);

                menu(h, "웹 조회", "충전 내역");
                wPeriod c = h.Main.MdiChildren.OfType<wPeriod>().Single(x => x.mType == webType.charge);
                // Another page type opens its own window in front, at child index 0.
                Assert.Equal(0, w.Parent.Controls.GetChildIndex(c));
                menu(h, "웹 조회", "배달 내역");
                // Asking again for an open page type brings its window to the front instead of
                // opening another, so two windows remain.
                Assert.Equal(2, h.Main.MdiChildren.OfType<wPeriod>().Count());
                Assert.Equal(0, w.Parent.Controls.GetChildIndex(w));

                w.Close();
                menu(h, "웹 조회", "배달 내역");
                // After a close, the same menu entry opens a new window.
                Assert.NotSame(w, h.Main.MdiChildren.OfType<wPeriod>().Single(x => x.mType == webType.ordlist));
            }
        }

        static void wav(string path)
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(path))) {
                w.Write("RIFF".ToCharArray()); w.Write(44); w.Write("WAVEfmt ".ToCharArray()); w.Write(16);
                w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
                w.Write("data".ToCharArray()); w.Write(8); w.Write(new byte[8]);
            }
        }

        [Fact]
        public void sound_chosen_in_options_is_saved_and_played_and_off_plays_none()
        {
            // a.wav has no entry in sound.xml and b.wav is named there. That is why the list shows
            // "a" by file name and the other by its xml name.
            string dir = LibTests.tempDir(), old = Global.ExecDir, b = Path.Combine(dir, "sound", "b.wav");
            Directory.CreateDirectory(Path.Combine(dir, "sound"));
            wav(Path.Combine(dir, "sound", "a.wav"));
            wav(b);
            File.WriteAllText(Path.Combine(dir, "sound.xml"), "<sounds><sound name=\"벨\" file=\"b.wav\"/></sounds>");
            using (StmHarness h = new StmHarness()) {
                // ExecDir is switched after the harness starts, so the options dialog reads its
                // sounds from the temporary folder.
                Global.ExecDir = dir;
                try {
                    string[] names = null;
                    onDialog<fOption>(o => {
                        ucSelectSound sel = find<ucSelectSound>(o.MdiChildren[0], "sndGsAssign");
                        names = sel.Factory.mList.Select(x => x.mName).ToArray();
                        sel.Sound = sel.Factory.get(b);
                        find<Button>(o, "btnOk").PerformClick();
                    });
                    menu(h, "환경 설정");
                    Assert.Equal(new[] { "a", "벨" }, names);
                    // Clearing the field and reloading config.Prv from its file shows the choice
                    // was saved, not just kept in memory.
                    config.Prv.mSound.mGsAssign = null;
                    config.cfgFile.load(typeof(config.Prv));
                    Assert.Equal(b, config.Prv.mSound.mGsAssign);   // saved in prv.xml

                    futil.SoundPlayer p = new futil.SoundPlayer();
                    p.init();
                    p.play(soundType.complete);
                    // An event with no sound chosen leaves SoundLocation empty, while assign loads
                    // the chosen file.
                    Assert.Equal("", p.mPlayer.SoundLocation);   // nothing chosen for this event
                    p.play(soundType.assign);
                    Assert.Equal(b, p.mPlayer.SoundLocation);

                    string shown = null;
                    onDialog<fOption>(o => {
                        // The reopened dialog shows the saved choice. Ticking disable then makes
                        // even assign play nothing.
                        shown = find<ucSelectSound>(o.MdiChildren[0], "sndGsAssign").Sound.mPath;
                        find<CheckBox>(o.MdiChildren[0], "chkDisable").Checked = true;
                        find<Button>(o, "btnOk").PerformClick();
                    });
                    menu(h, "환경 설정");
                    Assert.Equal(b, shown);
                    p = new futil.SoundPlayer();
                    p.init();
                    p.play(soundType.assign);
                    Assert.Equal("", p.mPlayer.SoundLocation);
                } finally {
                    // The statics are restored so later tests start with no sounds chosen and
                    // sound enabled.
                    Global.ExecDir = old;
                    config.Prv.mDisableSound = false;
                    config.Prv.mSound = new SoundInfo();
                }
            }
        }

        [Fact]
        public void order_details_and_chat_from_the_list()
        {
            using (StmHarness h = new StmHarness()) {
                fOrdList f = h.login();
                h.send(new snNew(0, "강남대로 396", "15분 피자", "010-2222-3333", true, "문앞", false, 18000, false,
                    null, null, null, null, null, null, 0, 0, 0, 0, false, null));
                StmHarness.wait(() => h.row(1) != null);
                h.exec("assign 1 7 010-1234-5678 김기사");
                StmHarness.wait(() => h.cell(1, c => c.CRNAME) == "김기사");
                h.select(1);

                string[] lines = null;
                // Collects each detail line as label=value from the view's first two columns.
                onDialog<fOrdView>(v => lines = find<ListView>(v, "lInfo").Items.Cast<ListViewItem>().Select(x => x.Text + "=" + x.SubItems[1].Text).ToArray());
                StmHarness.call(f, "cmiOrdInfo_Click", null, EventArgs.Empty);
                Assert.Contains("배달지=강남대로 396", lines);
                Assert.Contains("기사=김기사", lines);

                onDialog<fSendChat>(c => {
                    find<TextBox>(c, "txtMsg").Text = "벨 누르지 마세요";
                    find<Button>(c, "btnSend").PerformClick();
                });
                StmHarness.call(f, "cmiSendChat_Click", null, EventArgs.Empty);
                // The chat goes through the server, which logs the received snCrMsg with its text.
                // Order 1's message column then shows it.
                StmHarness.wait(() => h.got("<snCrMsg") && h.got("벨 누르지 마세요"));
                StmHarness.wait(() => h.msg(1) != null && h.msg(1).Contains("벨 누르지 마세요"));
            }
        }

        [Fact]
        public void update_check_by_index_and_by_version()
        {
            // the build's version, as a prog.xml would give it
            Assert.False(new CliSrvInfo("h", 1, "1.0.0.0", "http://127.0.0.1:1/p.zip", 1).newVer());
            // A version above the build's counts as new, and an equal one does not.
            Assert.True(new CliSrvInfo("h", 1, "1.0.0.1", "http://127.0.0.1:1/p.zip", 1).newVer());

            // with the updater beside the program: the index <package>2.dat names a file of the program folder
            string exeDir = Path.GetDirectoryName(Application.ExecutablePath), value = null;
            // An updater at this path beside the program switches the check to the index file. The
            // local HTTP server answers only the index path, stm2.dat, next to the package
            // stm.zip.
            string updater = exeDir + "\\updater2\\updater.exe", target = exeDir + "\\stmw_target.dat";
            // The handler reads value when each request arrives, so changing value between calls
            // changes the index it serves.
            using (localHttp srv = new localHttp((req, body) => req.Url.AbsolutePath != "/pkg/stm2.dat" ? "" :
                "<updateIndex><Items><updateItem><Name>stmw_target.dat</Name><Type>creation</Type><Value>" + value
                + "</Value><TargetPath>stmw_target.dat</TargetPath></updateItem></Items></updateIndex>")) {
                Directory.CreateDirectory(Path.GetDirectoryName(updater));
                File.WriteAllText(updater, "");
                File.WriteAllText(target, "");
                try {
                    CliSrvInfo info = new CliSrvInfo("h", 1, config.Prog.mVersion, srv.Url + "pkg/stm.zip", 1);
                    // A Value a day after now makes newVer true, and a day before makes it false.
                    value = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm");
                    Assert.True(info.newVer());
                    value = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm");
                    Assert.False(info.newVer());
                } finally {
                    // The updater and target are deleted even when an assert fails, since the
                    // updater's presence changes how later update checks run.
                    File.Delete(updater);
                    File.Delete(target);
                }
            }
        }
    }
}
