/*
 * Drives the order entry bar and the distance-pay panel of the fOrdList form through StmHarness,
 * which logs in, pushes server messages and commands, and exposes the order list rows. Controls
 * and private handlers are reached by name through StmHarness.field and StmHarness.call, so every
 * string here must match a member name in the form. A handler that opens a modal dialog blocks the
 * test thread, so the answer to that dialog is queued first on a WinForms timer (onModal), and the
 * click comes after it. Server traffic is checked through the harness log with h.got, and waits
 * poll until an order row appears or a label changes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using alrimex.com;
using sn.srv;
using Xunit;

namespace stm.tests
{
    /// <summary>
    /// The order entry bar (ucDlInfo with fSelAddress3) and the distance-pay panel (ucGpsReg) as fOrdList
    /// joins them, against the store-server and web stand-ins.
    /// </summary>
    [Collection("stm")]
    public class EntryBarTests
    {
        /// <summary>
        /// Both properties read the private controls from fOrdList.INST each time they are used,
        /// instead of holding on to them.
        /// </summary>
        static ucDlInfo bar { get { return StmHarness.field<ucDlInfo>(fOrdList.INST, "ucDlInfoBar"); } }
        static ucGpsReg gps { get { return StmHarness.field<ucGpsReg>(fOrdList.INST, "ucGpsPn"); } }

        static T c<T>(object o, string name) { return StmHarness.field<T>(o, name); }

        /// <summary>
        /// The order object of a list row is kept in the row's Tag. Row 0 holds the waiting call in
        /// the tests below.
        /// </summary>
        static ordInf ord(StmHarness h, int seq) { return (ordInf)h.row(seq).Tag; }

        static int count(StmHarness h, string text)
        {
            lock (h.Srv.mLog) {
                string s = h.Log.ToString();
                int n = 0;
                // The search restarts one character past each match, so overlapping matches count
                // as well: "aa" occurs twice in "aaa".
                for (int i = s.IndexOf(text); i >= 0; i = s.IndexOf(text, i + 1)) n++;
                return n;
            }
        }

        /// <summary>
        /// Runs on a timer (the test thread is held by a modal dialog meanwhile) until act returns true.
        /// </summary>
        static void onModal(Func<bool> act)
        {
            // A Windows Forms Timer ticks through the UI message loop, so it keeps firing while a
            // modal dialog runs its own loop. The 50 ms interval is the polling step.
            Timer t = new Timer { Interval = 50 };
            // The timer stops only when act returns true; until then it keeps ticking.
            t.Tick += delegate { if (act()) t.Stop(); };
            t.Start();
        }

        /// <summary>
        /// Picks row `index` of the address dialog once the server's list is in it.
        /// </summary>
        static void pickAddress(int index)
        {
            onModal(() => {
                fSelAddress3 d = StmHarness.form<fSelAddress3>();
                // Returns false until the dialog exists and lAddr holds more than index rows,
                // because the list fills after the dialog opens. Only then is the row selected and
                // the OK handler run.
                if (d == null || c<ListView>(d, "lAddr").Items.Count <= index) return false;
                c<ListView>(d, "lAddr").Items[index].Selected = true;
                StmHarness.call(d, "btnOk_Click", null, EventArgs.Empty);
                return true;
            });
        }

        /// <summary>
        /// Answers the next message box; its text goes to said.
        /// </summary>
        static void answer(DialogResult r, Action<string> said)
        {
            onModal(() => {
                foreach (Form f in Application.OpenForms) {
                    // The message box is found by its type name, and its text is read from the
                    // private msgbox_text field. Setting DialogResult closes a modal form.
                    if (f.GetType().Name == "MessageBoxForm") {
                        said(c<string>(f, "msgbox_text"));
                        f.DialogResult = r;
                        return true;
                    }
                }
                return false;
            });
        }

        static void click(object o, string handler) { StmHarness.call(o, handler, null, EventArgs.Empty); }

        static void show(StmHarness h, int seq)
        {
            // Selects the row before running the list's click handler, the same order a user click
            // takes, so the bar and the panel load that order.
            h.select(seq);
            click(fOrdList.INST, "lOrdList_Click");
        }

        [Fact]
        public void RegistersFromEachAddressSource()
        {
            using (StmHarness h = new StmHarness()) {
                h.login();
                ucDlInfo b = bar;
                // apartment list (ADDR) with every other field
                pickAddress(1);
                // pickAddress is queued before this click because btnAddr_Click opens the dialog
                // modally and does not return until a row is picked.
                click(b, "btnAddr_Click");
                Assert.Equal("개나리 아파트", c<TextBox>(b, "txtAddr").Text);
                c<TextBox>(b, "txtGuestTel").Text = "010-2222-3333";
                c<CheckBox>(b, "chkTime3").Checked = true;
                c<CheckBox>(b, "chkCnt3").Checked = true;
                c<CheckBox>(b, "chkPack").Checked = true;
                c<CheckBox>(b, "chkCard").Checked = true;
                c<TextBox>(b, "txtPrice").Text = "18000";
                click(b, "btnReg_Click");
                // Registration completes only when the server replies, so the test waits for the
                // row before reading the order.
                StmHarness.wait(() => h.row(1) != null);
                ordInf o = ord(h, 1);
                Assert.Equal(new object[] { "개나리 아파트", 12, "15분 피자", "010-2222-3333", true, true, 18000 },
                    new object[] { o.TO, o.ADDRSEQ, o.CNT, o.TOTEL, o.CARD, o.PACK, o.PRICE });
                // The address box must clear after registering, so the next order starts empty.
                Assert.Equal("", c<TextBox>(b, "txtAddr").Text);
                // street list (DIST)
                pickAddress(0);
                click(b, "btnApart_Click");
                click(b, "btnReg_Click");
                StmHarness.wait(() => h.row(2) != null);
                Assert.Equal(new object[] { "테헤란로", 21 }, new object[] { ord(h, 2).TO, ord(h, 2).ADDRSEQ });
                // first-syllable search ("가": the ㄱ addresses)
                pickAddress(0);
                // The button is passed as sender, and the request that goes out must carry the
                // syllable in mSearch.
                StmHarness.call(b, "btnSearch1_Click", c<Button>(b, "btnSearch1"), EventArgs.Empty);
                Assert.True(h.got("<mSearch>가</mSearch>"));
                click(b, "btnReg_Click");
                StmHarness.wait(() => h.row(3) != null);
                Assert.Equal(new object[] { "개나리아파트 101동", 1 }, new object[] { ord(h, 3).TO, ord(h, 3).ADDRSEQ });
            }
        }

        [Fact]
        public void EditsAndCancelsAnOrder()
        {
            using (StmHarness h = new StmHarness()) {
                h.login();
                // The order is pushed from the server side, so row 1 exists without the bar being
                // used.
                h.send(new snNew(0, "역삼동 823-1", "10분", null, false, null, false, 9000, false,
                    null, null, null, null, null, null, 0, 0, 0, 0, false, null));
                StmHarness.wait(() => h.row(1) != null);
                ucDlInfo b = bar;
                // an address picked for a new order does not go with the order clicked next
                pickAddress(1);
                click(b, "btnAddr_Click");
                show(h, 1);
                // Showing an existing order switches the register button to its edit label and
                // loads the order's time box, which is chkTime2 for this order.
                Assert.Equal("수정", c<Button>(b, "btnReg").Text);
                Assert.True(c<CheckBox>(b, "chkTime2").Checked);
                c<CheckBox>(b, "chkTime6").Checked = true;
                c<TextBox>(b, "txtPrice").Text = "12000";
                string asked = null;
                // The confirmation box is answered Yes before the click, and its text is captured
                // so the prompt can be checked.
                answer(DialogResult.Yes, s => asked = s);
                click(b, "btnReg_Click");
                StmHarness.wait(() => ord(h, 1).PRICE == 12000);
                Assert.Equal("콜을 수정하시겠습니까 ?", asked);
                // Only the time and the price were changed. TO and ADDRSEQ 0 must stay as pushed,
                // which shows that the address picked before show(h, 1) did not carry over.
                Assert.Equal(new object[] { "30분", "역삼동 823-1", 0 }, new object[] { ord(h, 1).CNT, ord(h, 1).TO, ord(h, 1).ADDRSEQ });
                // a store that forbids cook-time edits keeps the time boxes locked in an edit
                h.exec("cfg st1 calledit_item to,price");
                // The cfg command reaches the client asynchronously, so the test waits for
                // Global.StoreCfg to reflect it before showing the order again.
                StmHarness.wait(() => !Global.StoreCfg.EditItem.Cooktime);
                show(h, 1);
                Assert.False(c<CheckBox>(b, "chkTime1").Enabled || c<CheckBox>(b, "chkTime6").Enabled);
                // cancel from the bar
                show(h, 1);
                Assert.True(c<Button>(b, "btnCancel").Visible);
                click(b, "btnCancel_Click");
                // Cancelling marks the order DEL while its row is still found, and the server
                // receives an snCancelOrder.
                StmHarness.wait(() => ord(h, 1).DEL);
                Assert.True(h.got("<snCancelOrder"));
            }
        }

        [Fact]
        public void WaitingCallsAreDroppedOrRegisteredAndNoAddressIsRefused()
        {
            using (StmHarness h = new StmHarness()) {
                h.login();
                ucDlInfo b = bar;
                // no address: the bar's own check, nothing sent
                string said = null;
                answer(DialogResult.OK, s => said = s);
                click(b, "btnReg_Click");
                Assert.Equal("주소를 선택하지 않았습니다.", said);
                // Messages are pumped for 300 ms to give any stray send time to appear in the log
                // before the test asserts that no snNew was sent.
                StmHarness.pump(() => false, 300);
                Assert.False(h.got("<snNew"));
                // an external order text becomes a waiting call; dropping it sends nothing
                h.exec("mh st1 - A1;010-5555-6666;서울시 강남구 역삼동 823-1;15000;카드;");
                StmHarness.wait(() => h.row(0) != null);
                show(h, 0);
                Assert.Equal("등록", c<Button>(b, "btnReg").Text);
                click(b, "btnCancel_Click");
                Assert.Null(h.row(0));
                // Dropping a waiting call only removes its row; no snCancelOrder goes to the
                // server.
                Assert.False(h.got("<snCancelOrder"));
                // "등록" in the note registers it at once through the bar
                h.exec("mh st1 - A2;010-5555-7777;서울시 강남구 논현동 12;9000;선결제;등록");
                StmHarness.wait(() => h.row(1) != null);
                // TO keeps only the part after the city and district: "서울시 강남구 논현동 12" becomes
                // "논현동 12". The payment field sets mOnPay.
                Assert.Equal(new object[] { "논현동 12", "010-5555-7777", true }, new object[] { ord(h, 1).TO, ord(h, 1).TOTEL, ord(h, 1).mOnPay });
            }
        }

        [Fact]
        public void OfficeStateLabelAndCookTimeBoxesFollowTheServer()
        {
            using (StmHarness h = new StmHarness()) {
                h.login();
                ucDlInfo b = bar;
                Label l = c<Label>(b, "lbOfficeState"), gl = c<Label>(gps, "lbOfficeState");
                h.exec("office delay");
                // The same state text must appear in both the bar's label and the panel's label.
                StmHarness.wait(() => l.Text == "지연 강남사무실");
                Assert.Equal("지연 강남사무실", gl.Text);
                h.exec("office overflow");
                StmHarness.wait(() => l.Text == "폭주 강남사무실");
                // srv.txt: cooktime_limit 35,40
                Assert.False(c<CheckBox>(b, "chkTime7").Visible || c<CheckBox>(b, "chkTime8").Visible);
                Assert.True(c<CheckBox>(b, "chkTime6").Visible);
                // Lowering the limit to 0,5 hides the bar's hurry box and first time box, and
                // disables the panel's hurry box.
                h.exec("cfg st1 cooktime_limit 0,5");
                StmHarness.wait(() => !c<CheckBox>(b, "chkHurry").Visible);
                Assert.False(c<CheckBox>(b, "chkTime1").Visible);
                Assert.False(c<CheckBox>(gps, "chkHurry").Enabled);
                // after_gsarrive: times shorter than the drivers' delay are off
                h.exec("cfg st1 after_gsarrive Y");
                h.exec("office smooth 12");
                StmHarness.wait(() => l.Text == "기사 12분 후 도착");
                // With a 12-minute driver delay, the second time box is disabled and the third
                // enabled. This holds in the bar and in the panel's mChkTimes at indexes 1 and 2.
                Assert.Equal(new[] { false, true }, new[] { c<CheckBox>(b, "chkTime2").Enabled, c<CheckBox>(b, "chkTime3").Enabled });
                Assert.Equal(new[] { false, true }, new[] { c<CheckBox[]>(gps, "mChkTimes")[1].Enabled, c<CheckBox[]>(gps, "mChkTimes")[2].Enabled });
            }
        }

        // ---- distance pay (ucGpsReg) ----

        static string gpsData()
        {
            try {
                stubs.web.webStub.start(AppDomain.CurrentDomain.BaseDirectory);
            } catch (System.Net.Sockets.SocketException) {
                // port 80 already served by a running web stand-in (mono stubs/web/bin/Debug/web.exe)
            }
            // Writes a tab-separated data file for the harness, overwritten on each call. It holds
            // a store with dist_pay on, its area, the gps region lists and two distpay rows. The
            // test below expects a distance of about 600 m to get 3500, the second row's value.
            string p = Path.Combine(Path.GetTempPath(), "entrybar_srv.txt");
            File.WriteAllText(p, string.Join("\n",
                "store\tst1\t1234\t피자나라 둔산점\t대전사무실\tY\tY\tN\tline\t-1\t0",
                "cfg\tst1\tdist_pay\tY",
                "area\tst1\t대전광역시 서구 둔산동 1420\t1층",
                "gps\tst1\t대전광역시\t서구\t둔산동",
                "distpay\tst1\t300\t3000",
                "distpay\tst1\t1000\t3500"), System.Text.Encoding.UTF8);
            return p;
        }

        static StmHarness gpsLogin()
        {
            StmHarness h = new StmHarness(dataFile: gpsData());
            h.login();
            // The panel's combo lists load asynchronously after login, so the wait lasts until the
            // panel is visible and cbDong has items.
            StmHarness.wait(() => gps.Visible && c<ComboBox>(gps, "cbDong").Items.Count > 0);
            return h;
        }

        static void address(string sido, string gugun, string dong, string bunji)
        {
            // Sets the combo text directly rather than SelectedIndex, so the values need not come
            // from the lists.
            c<ComboBox>(gps, "cbSido").Text = sido;
            c<ComboBox>(gps, "cbGuGun").Text = gugun;
            c<ComboBox>(gps, "cbDong").Text = dong;
            c<TextBox>(gps, "txtBunji").Text = bunji;
        }

        [Fact]
        public void GpsPanelRegistersWithPositionDistanceAndFeeAndShowsTheOrder()
        {
            using (StmHarness h = gpsLogin()) {
                // DistPay comes from the data file's cfg line and is what makes fOrdList show the
                // panel.
                Assert.True(Global.StoreCfg.DistPay);
                address("대전광역시", "서구", "둔산동", "920");
                c<TextBox>(gps, "txtDetail").Text = "102동";
                c<TextBox>(gps, "txtTel").Text = "010-1111-2222";
                c<TextBox>(gps, "txtPrice").Text = "21000";
                c<CheckBox[]>(gps, "mChkTimes")[3].Checked = true;
                c<Button>(gps, "btnReg").PerformClick();
                StmHarness.wait(() => h.row(1) != null);
                ordInf o = ord(h, 1);
                // The position comes from the address lookup, and TO is built from dong, bunji and
                // detail. mChkTimes[3] yields "20분" in CNT.
                Assert.Equal(new object[] { "대전광역시", "서구", "둔산동", "920", "102동", "둔산동 920 102동", "20분", 21000, 36.35527, 127.38812, 3500 },
                    new object[] { o.mGpsSido, o.mGpsGuGun, o.mGpsDong, o.mGpsBunji, o.mGpsDetail, o.TO, o.CNT, o.PRICE, o.mGstLat, o.mGstLon, o.PAY });
                // The distance depends on the store's position and the looked-up position, so only
                // a range is checked. The fee 3500 is the second distpay row's value.
                Assert.InRange(o.mDist, 560, 680);
                // The panel clears itself after registering, so the test waits for that before
                // picking from the lists again.
                StmHarness.wait(() => c<ComboBox>(gps, "cbDong").Text == "");
                // the next order is picked from the same lists again
                foreach (string cb in new[] { "cbSido", "cbGuGun", "cbDong" })
                    c<ComboBox>(gps, cb).SelectedIndex = 0;
                c<TextBox>(gps, "txtBunji").Text = "1420";
                c<Button>(gps, "btnReg").PerformClick();
                StmHarness.wait(() => h.row(2) != null);
                Assert.Equal("둔산동 1420", ord(h, 2).TO);
                // a click on the list shows the order in the panel, not for registering again
                show(h, 1);
                Assert.Equal("920", c<TextBox>(gps, "txtBunji").Text);
                Assert.True(c<CheckBox[]>(gps, "mChkTimes")[3].Checked);
                Assert.Equal("거리 " + o.mDist + "m, 배달료 3,500원", c<Label>(gps, "lbDist").Text);
                // btnReg is disabled while an existing order is shown, so the same order cannot be
                // registered a second time.
                Assert.False(c<Button>(gps, "btnReg").Enabled);
            }
        }

        [Fact]
        public void GpsPanelRefusesOutsideTheAreaUnlessAnOverAreaCoversIt()
        {
            using (StmHarness h = gpsLogin()) {
                address("부산광역시", "연제구", "연산동", "1000");
                c<Button>(gps, "btnReg").PerformClick();
                // An address outside the store's gps region is refused at once through the label,
                // and nothing is sent.
                Assert.Equal("배달지역이 아닙니다.", c<Label>(gps, "lbDist").Text);
                StmHarness.pump(() => false, 300);
                Assert.False(h.got("<snNew"));
                // the over-area table (pushed by the server) takes it, with its pay added to the last row's
                srOverArea oa = new srOverArea();
                oa.add(new overArea("부산광역시", "연제구", null, "연산동", null, null, null, 2000, false));
                // handle is called directly on the main form, taking the place of a server push.
                // The over-area fee 2000 is added to the last distpay fee 3500, which gives 5500.
                StmHarness.call(h.Main, "handle", oa);
                c<Button>(gps, "btnReg").PerformClick();
                StmHarness.wait(() => h.row(1) != null);
                Assert.Equal(5500, ord(h, 1).PAY);
            }
        }

        [Fact]
        public void ExternalOrderTextBecomesAWaitingCallThePanelRegisters()
        {
            using (StmHarness h = gpsLogin()) {
                // The second mh field becomes mB2B. The address splits into dong, bunji and the
                // rest as detail.
                h.exec("mh st1 b2bco M7;010-3333-4444;대전광역시 서구 둔산동 920 가람아파트;12000;카드;");
                StmHarness.wait(() => h.row(0) != null);
                ordInf w = ord(h, 0);
                Assert.Equal(new object[] { "둔산동", "920", "가람아파트", "010-3333-4444", true }, new object[] { w.mGpsDong, w.mGpsBunji, w.mGpsDetail, w.TOTEL, w.CARD });
                show(h, 0);
                Assert.True(c<Button>(gps, "btnReg").Enabled);
                c<Button>(gps, "btnReg").PerformClick();
                StmHarness.wait(() => h.row(1) != null);
                // Registering from the panel removes waiting row 0 and adds the order as row 1.
                Assert.Null(h.row(0));
                Assert.Equal("b2bco", ord(h, 1).mB2B);
            }
        }

        [Fact]
        public void BarButtonSwitchesToThePanelAndBack()
        {
            using (StmHarness h = new StmHarness()) {
                h.login();
                // The bar's button turns distance pay on and swaps which control is visible; the
                // panel's btnArea turns it off again.
                click(bar, "btnDistPayPanel_Click");
                Assert.True(Global.StoreCfg.DistPay && gps.Visible && !bar.Visible);
                c<Button>(gps, "btnArea").PerformClick();
                Assert.False(Global.StoreCfg.DistPay || gps.Visible);
            }
        }
    }
}
