/*
 * Drives the program end to end against the stub server. Each test builds a StmHarness, which
 * starts the server and the main window, waits for login, then sends store messages or runs server
 * command lines. It then pumps window messages until the order list (fOrdList) shows the result.
 * Checks read rows by order SEQ and column selector, the status-bar panels, and the static state
 * in Global and config. Some tests call fOrdList.doHandle with replies or call private menu
 * handlers by reflection, covering cases without a server round trip. The "stm" collection keeps
 * these tests from running alongside the others that share those statics.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using alrimex.cli;
using alrimex.com;
using sn.srv;
using Xunit;

namespace stm.tests
{
    /// <summary>
    /// The program's start (StmMain: connect, login, routing) and its order list (fOrdList) against the
    /// store-server stand-in.
    /// </summary>
    [Collection("stm")]
    public class StmStartTests
    {
        /// <summary>
        /// Builds the new-order message the tests send, where only the destination varies. The
        /// 20000 among the fixed arguments is what later shows as "20,000" in the PRICE column. An
        /// empty destination makes the order be refused.
        /// </summary>
        static snNew newOrd(string to)
        {
            return new snNew(0, to, "15분 피자", "010-1111-2222", false, null, false, 20000, false,
                null, null, null, null, null, null, 0, 0, 0, 0, false, null);
        }

        /// <summary>
        /// Logs in and registers orders 1..n (order 1 oldest).
        /// </summary>
        static fOrdList withOrders(StmHarness h, int n)
        {
            fOrdList f = h.login();
            for (int i = 1; i <= n; i++) {
                h.send(newOrd("주소 " + i));
                // Waiting for row i before the next send keeps SEQ numbers in step with the loop,
                // so SEQ n, the newest, ends on top. The lambda reads i, and wait returns before i
                // changes.
                StmHarness.wait(() => h.row(i) != null);
            }
            return f;
        }

        [Fact]
        public void login_opens_order_list_and_fills_login_and_store_config()
        {
            using (StmHarness h = new StmHarness()) {
                fOrdList f = h.login();
                Assert.True(f.Visible);
                // The list opens as an MDI child of the main window, and status panel 0 carries
                // the login result.
                Assert.Same(h.Main, f.MdiParent);
                Assert.Equal("로그인 되었습니다", h.status(0));
                Assert.Equal("st1", Global.Login.Store);
                // MobilePay and the office name come from the server's data for store st1.
                // TimeDiff is the offset from the server's clock, near zero because both run on
                // this machine.
                Assert.True(Global.Login.MobilePay);
                Assert.True(Math.Abs(Global.Login.TimeDiff.TotalSeconds) < 5);
                Assert.Equal("강남사무실", Global.Office.Name);
                // getQueryString2 joins the named login fields as name=value pairs with '&', here
                // the harness's default id and password.
                Assert.Equal("id=st1&pw=1234", Global.Login.getQueryString2("id", "pw"));
                // srCfg reaches Global.StoreCfg before the list (and later pushes change it)
                Assert.False(Global.StoreCfg.CancelAssign);
                // Config pushes arrive asynchronously, so each one is waited for on the field it
                // changes rather than asserted at once.
                h.exec("cfg st1 store_cancelassign Y");
                StmHarness.wait(() => Global.StoreCfg.CancelAssign);
                h.exec("cfg st1 calledit_item to,price");
                // Card turning false shows the second push arrived. After it, the items named in
                // "to,price" are on and the others are off.
                StmHarness.wait(() => !Global.StoreCfg.EditItem.Card);
                Assert.True(Global.StoreCfg.EditItem.To && Global.StoreCfg.EditItem.Price && !Global.StoreCfg.EditItem.Msg);

                // closing the main window closes the list, which keeps its column layout in config.User
                h.Main.Close();
                // Closing runs through the message loop, so the list is waited on until disposed.
                // Only then is its column layout in config.User, found here by mId 1.
                StmHarness.wait(() => f.IsDisposed);
                Assert.NotNull(config.User.mList.mItems.Find(x => x.mId == 1));
            }
        }

        [Fact]
        public void failed_login_or_connection_is_shown_and_no_order_list_opens()
        {
            using (StmHarness h = new StmHarness("st1", "wrong")) {
                // A wrong password still connects, so the failure shows on panel 0. The 300 ms
                // pump gives a late order list time to appear before asserting none did.
                StmHarness.wait(() => h.status(0) == "로그인에 실패했습니다");
                StmHarness.pump(() => false, 300);
                Assert.Null(fOrdList.INST);
            }
            // Port 1 overrides the server's real port, so the connection itself fails and the
            // error shows on panel 1 instead of panel 0.
            using (StmHarness h = new StmHarness(port: 1)) {
                StmHarness.wait(() => h.status(1) == "서버에 연결할 수 없습니다");
                Assert.Null(fOrdList.INST);
            }
        }

        [Fact]
        public void closed_connection_is_shown_on_the_status_bar()
        {
            using (StmHarness h = new StmHarness()) {
                h.login();
                // Stopping the server drops the connection from its side, and the program reports
                // the loss on panel 1.
                h.Srv.stop();
                StmHarness.wait(() => h.status(1) == "서버 연결이 끊어졌습니다");
            }
        }

        [Fact]
        public void new_orders_go_on_top_and_a_reload_keeps_messages_beside_their_orders()
        {
            using (StmHarness h = new StmHarness()) {
                fOrdList f = withOrders(h, 2);
                // The newest order, SEQ 2, is inserted at index 0.
                Assert.Equal(2, ((ordInf)h.orders.Items[0].Tag).SEQ);
                Assert.Equal("주소 1", h.cell(1, c => c.TO));
                Assert.Equal("20,000", h.cell(1, c => c.PRICE));
                // Messages live in a separate ListView kept row for row with the orders, so msg(1)
                // reads the message row at order 1's index.
                h.exec("chat 1 곧 도착합니다");
                StmHarness.wait(() => h.msg(1) == "곧 도착합니다");

                // the full reload lists the older order (with its message) below the newer one
                ListViewItem old = h.row(1);
                f.refresh();
                // The wait ends only once SEQ 1 has a different ListViewItem, which shows the
                // reload rebuilt the rows.
                StmHarness.wait(() => h.row(1) != old);
                Assert.Equal(1, h.row(1).Index);
                Assert.Equal("곧 도착합니다", h.msg(1));
                // An order without a message still has an empty message row, which keeps the two
                // lists aligned.
                Assert.Equal("", h.msg(2));

                // a refused order is told in a message window, and nothing is added
                h.send(newOrd(""));
                // The message window appears asynchronously, so it is waited for before its text
                // is read.
                StmHarness.wait(() => StmHarness.form<futil.fMsg>() != null);
                Assert.Equal("배달지를 입력하세요.", StmHarness.form<futil.fMsg>().mText.Text);
                Assert.Equal(2, h.orders.Items.Count);

                // an edit answer for an order no longer listed, while a row is selected, only tells the result
                StmHarness.form<futil.fMsg>().Close();
                // doHandle runs synchronously on this thread, so the result window is already open
                // when the next line looks for it. An edit answer for SEQ 99, which has no row,
                // only shows the result.
                h.select(1);
                f.doHandle(new srEditReq(true, null, new ordInf { SEQ = 99 }, 99));
                Assert.Equal("콜정보를 수정했습니다.", StmHarness.form<futil.fMsg>().mText.Text);
            }
        }

        [Fact]
        public void assign_pickup_and_done_update_the_row_and_its_colour()
        {
            // A different colour per state lets each BackColor check name the state. They are set
            // before the harness so the list starts with them.
            config.Prv.mColor = new ColorInfo { mReg = Color.White, mDelivery = Color.Yellow, mPickup = Color.Orange, mComplete = Color.Gray, mCancel = Color.Red };
            using (StmHarness h = new StmHarness()) {
                withOrders(h, 1);
                Assert.Equal(Color.White, h.row(1).BackColor);
                // The assign line names order 1 and a driver's phone and name. These fill CRTEL
                // and CRNAME, and the row takes the delivery colour.
                h.exec("assign 1 7 010-1234-5678 김기사");
                StmHarness.wait(() => h.cell(1, c => c.CRNAME) == "김기사");
                Assert.Equal("010-1234-5678", h.cell(1, c => c.CRTEL));
                Assert.Equal(Color.Yellow, h.row(1).BackColor);
                h.exec("pickup 1");
                StmHarness.wait(() => h.row(1).BackColor == Color.Orange);
                h.exec("done 1 card");
                // DONE fills when the order completes, so a non-empty DONE shows the push was
                // applied before colour and payment are checked.
                StmHarness.wait(() => h.cell(1, c => c.DONE) != "");
                Assert.Equal(Color.Gray, h.row(1).BackColor);
                Assert.Equal("카드결재", h.cell(1, c => c.PAYSTATE));
            }
        }

        [Fact]
        public void state_pushes_delay_card_reassign_done_undone_and_cancel()
        {
            using (StmHarness h = new StmHarness()) {
                withOrders(h, 2);
                // Each state push is waited for on its own visible effect before the next is sent,
                // so every check reads the row after that push and not a stale one.
                h.exec("assign 1 7 010-1234-5678 김기사");
                StmHarness.wait(() => h.cell(1, c => c.CRNAME) == "김기사");
                h.exec("state 1 storeDelay1");
                StmHarness.wait(() => h.cell(1, c => c.DONE) == "5분 지연");
                h.exec("state 1 deliveryDelay2");
                StmHarness.wait(() => h.cell(1, c => c.DONE) == "배송지연");
                h.exec("state 1 cardOn");
                StmHarness.wait(() => h.cell(1, c => c.CNT) == "15분 피자(카드)");
                h.exec("state 1 cardOff");
                StmHarness.wait(() => h.cell(1, c => c.CNT) == "15분 피자");
                h.exec("state 1 reAssign");
                // reAssign changes no column checked here, so its effect, ASSEQ back to 0, is read
                // from the ordInf in the row's Tag.
                StmHarness.wait(() => ((ordInf)h.row(1).Tag).ASSEQ == 0);
                h.exec("state 1 normalDone");
                // normalDone writes a completion time into DONE, recognised by its ':'. cancelDone
                // at the next step empties DONE again.
                StmHarness.wait(() => h.cell(1, c => c.DONE).Length > 0 && h.cell(1, c => c.DONE).Contains(":"));
                h.exec("state 1 cancelDone");
                StmHarness.wait(() => h.cell(1, c => c.DONE) == "");
                h.exec("state 2 cancelOrder");
                StmHarness.wait(() => h.cell(2, c => c.STATE) == "취소");
                // The cancel is also reported on status panel 0, naming the order by its
                // destination.
                Assert.Equal("오더(주소 2)가 취소되었습니다", h.status(0));
            }
        }

        [Fact]
        public void fee_price_payment_chat_cash_and_office_pushes()
        {
            using (StmHarness h = new StmHarness()) {
                fOrdList f = withOrders(h, 2);
                h.exec("assign 1 7 010-1234-5678 김기사");
                h.exec("fee 1 3000 500");
                // DLPAY shows the two fee amounts added, 3000 + 500 = 3,500, with a thousands
                // separator.
                StmHarness.wait(() => h.cell(1, c => c.DLPAY) == "3,500");
                h.exec("price 1 25000");
                StmHarness.wait(() => h.cell(1, c => c.PRICE) == "25,000");
                h.exec("pay 1 phone");
                StmHarness.wait(() => h.cell(1, c => c.PAYSTATE) == "폰결재");
                h.exec("chat 2 문앞입니다");
                StmHarness.wait(() => h.msg(2) == "문앞입니다");
                h.exec("cash 1 5000 -5000");
                StmHarness.wait(() => h.cell(1, c => c.CASHSTATE) == "캐쉬출금");
                // the store's answer to a driver's cash request comes back as srCashProcAnswer
                h.send(new snCashProcAnswer(2, null, 3000, 0, true, null));
                // Order 2 was never assigned, yet the store's own answer to a cash request sets
                // its CASHSTATE to the same withdrawal text.
                StmHarness.wait(() => h.cell(2, c => c.CASHSTATE) == "캐쉬출금");

                // office-state rows show only with show_ofcstate
                h.exec("cfg st1 show_ofcstate Y");
                // State rows show only while show_ofcstate is on, so the flag is waited for before
                // the state push.
                StmHarness.wait(() => Global.StoreCfg.ShowOfcState);
                h.exec("stateinfo delay 15");
                // Office-state rows use SEQ -1, which row() finds like any order. The 15-minute
                // delay shows in the TO column.
                StmHarness.wait(() => h.row(-1) != null);
                Assert.Equal("기사도착 15분", h.cell(-1, c => c.TO));
                // a state row put above the orders, and its removal, keep the messages beside their orders
                f.doHandle(new srStateInfo { mState = new List<ofcStateItem> { new ofcStateItem("2099-01-01 00:00:00", 10, officeState.delay) } });
                // The state row is put at index 0 above the orders, and the message list shifts
                // with it, so order 2's message stays beside order 2.
                Assert.Equal(0, h.row(-1).Index);
                Assert.Equal("문앞입니다", h.msg(2));
                // An empty state list removes the row, and the messages shift back so they stay
                // aligned.
                f.doHandle(new srStateInfo { mState = new List<ofcStateItem>() });
                Assert.Null(h.row(-1));
                Assert.Equal("문앞입니다", h.msg(2));

                // srOfficeState: Global.Office, then the entry bar's label
                h.exec("office overflow 20");
                // Both Global.Office fields are waited for together before the entry bar's label
                // is read, which then shows the 20-minute delay.
                StmHarness.wait(() => Global.Office.State == officeState.overflow && Global.Office.OfcDelay == 20);
                Assert.Equal("기사 20분 후 도착", StmHarness.field<Label>(f.getDlInfo(), "lbOfficeState").Text);
            }
        }

        [Fact]
        public void context_menu_cancels_sets_card_and_requests_mobile_pay()
        {
            using (StmHarness h = new StmHarness()) {
                fOrdList f = withOrders(h, 2);
                h.exec("assign 2 7 010-1234-5678 김기사");
                StmHarness.wait(() => h.cell(2, c => c.CRNAME) == "김기사");

                // Order 1 is unassigned. The card menu items add the card suffix to CNT and remove
                // it again, each confirmed through the server.
                h.select(1);
                StmHarness.call(f, "cmiSetCard_Click", null, EventArgs.Empty);
                StmHarness.wait(() => h.cell(1, c => c.CNT) == "15분 피자(카드)");
                StmHarness.call(f, "cmiCancelCard_Click", null, EventArgs.Empty);
                StmHarness.wait(() => h.cell(1, c => c.CNT) == "15분 피자");

                // an assigned order is not cancelled unless the store may cancel assigned orders
                h.select(2);
                // CancelAssign is off by default (see the login test), so cancelling assigned
                // order 2 sends nothing. The 300 ms pump gives any cancel time to reach the server
                // log, where "<" marks a received message.
                StmHarness.call(f, "cmiCancel_Click", null, EventArgs.Empty);
                StmHarness.pump(() => false, 300);
                Assert.False(h.got("<snCancelOrder"));
                h.select(1);
                StmHarness.call(f, "cmiCancel_Click", null, EventArgs.Empty);
                // The unassigned order 1 cancels normally and its STATE turns to the cancelled
                // text.
                StmHarness.wait(() => h.cell(1, c => c.STATE) == "취소");

                // the driver mobile-pay request for the assigned order
                h.select(2);
                // The mobile-pay request goes to the driver, hence the assigned order 2, and
                // PAYSTATE shows the request.
                StmHarness.call(f, "cmiGsPpay_Click", null, EventArgs.Empty);
                StmHarness.wait(() => h.cell(2, c => c.PAYSTATE) == "결재요청");

                // a waiting call (SEQ 0) is only in this list and is removed here, from the menu or the bar,
                // and the messages of the orders below stay beside them
                h.exec("chat 2 곧 갑니다");
                StmHarness.wait(() => h.msg(2) == "곧 갑니다");
                // A waiting call with SEQ 0 is handed in directly and marked in WAIT. Its removal
                // is handled locally, so the asserts that follow need no wait.
                f.doHandle(new srNew(true, new ordInf { SEQ = 0, TO = "대기 주소" }, null, 0, -1));
                Assert.Equal("대기", h.cell(0, c => c.WAIT));
                h.select(0);
                StmHarness.call(f, "cmiCancel_Click", null, EventArgs.Empty);
                Assert.Null(h.row(0));
                Assert.Equal("곧 갑니다", h.msg(2));
                f.doHandle(new srNew(true, new ordInf { SEQ = 0, TO = "대기 주소" }, null, 0, -1));
                h.select(0);
                // Clicking the row loads it into the entry bar (getDlInfo), whose cancel button
                // removes it the same way as the menu.
                StmHarness.call(f, "lOrdList_Click", null, EventArgs.Empty);
                StmHarness.call(f.getDlInfo(), "btnCancel_Click", null, EventArgs.Empty);
                Assert.Null(h.row(0));
                Assert.Equal("곧 갑니다", h.msg(2));
            }
        }

        [Fact]
        public void keep_alive_goes_out_when_set()
        {
            // AliveTime is static config, so it is restored in finally even when the wait times
            // out.
            int alive = config.Prog.AliveTime;
            config.Prog.AliveTime = 1;
            try {
                using (StmHarness h = new StmHarness()) {
                    h.login();
                    // "<snAlive" in the server log means a keep-alive was received. With AliveTime
                    // 1 it comes soon after login.
                    StmHarness.wait(() => h.got("<snAlive"));
                }
            } finally {
                config.Prog.AliveTime = alive;
            }
        }

        [Fact]
        public void menu_new_order_dialog_sends_the_chosen_address_as_a_new_order()
        {
            using (StmHarness h = new StmHarness()) {
                h.login();
                // The dialog is driven from a timer started before newOrder, which checks for it
                // every 100 ms.
                System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
                bool asked = false;
                t.Tick += delegate {
                    CardSales.fNewOrd d = StmHarness.form<CardSales.fNewOrd>();
                    if (d == null) return;
                    ListView l = StmHarness.field<ListView>(d, "lAddrList");
                    // The first tick that finds the dialog starts an address search for "가". Later
                    // ticks wait for results, then check the first address, copy it to the text
                    // box and press OK, stopping the timer first so this runs once.
                    if (!asked) {
                        asked = true;
                        StmHarness.call(d, "requestAddr", "가");
                    } else if (l.Items.Count > 0) {
                        t.Stop();
                        l.Items[0].Checked = true;
                        StmHarness.field<TextBox>(d, "txtAddrInput").Text = l.Items[0].Text;
                        StmHarness.call(d, "btnOk_Click", null, EventArgs.Empty);
                    }
                };
                t.Start();
                StmHarness.call(h.Main, "newOrder");
                StmHarness.wait(() => h.row(1) != null);
                // The chosen address and its seq 1 from the server's address data reach the new
                // order as TO and ADDRSEQ.
                Assert.Equal("개나리아파트 101동", h.cell(1, c => c.TO));
                Assert.Equal(1, ((ordInf)h.row(1).Tag).ADDRSEQ);
            }
        }

        [Fact]
        public void new_order_dialog_keeps_a_picked_address_edited_in_the_text_box()
        {
            // The dialog is tested alone, with handleRequest feeding it an address reply directly
            // and no server.
            using (CardSales.fNewOrd d = new CardSales.fNewOrd()) {
                d.Show();
                srAddr a = new srAddr("가");
                a.add(new addrInf { mSeq = 1, mAddr = "개나리아파트 101동" });
                d.handleRequest(a);
                ListView l = StmHarness.field<ListView>(d, "lAddrList");
                TextBox t = StmHarness.field<TextBox>(d, "txtAddrInput");
                l.Items[0].Selected = true;
                // Clicking the selected row copies its address into the text box.
                StmHarness.call(d, "lAddrList_Click", null, EventArgs.Empty);
                Assert.Equal("개나리아파트 101동", t.Text);
                t.Text += " 2호";
                // The key-up after editing keeps the typed text rather than resetting it to the
                // picked address.
                StmHarness.call(d, "txtAddrInput_KeyUp", t, new KeyEventArgs(Keys.D2));
                Assert.Equal("개나리아파트 101동 2호", t.Text);
                StmHarness.call(d, "btnOk_Click", null, EventArgs.Empty);
                // The edited text becomes the destination and mAddrSeq is 0, so an edited pick no
                // longer carries the address's seq 1.
                Assert.Equal(new object[] { "개나리아파트 101동 2호", 0 }, new object[] { d.Destination, d.mAddrSeq });
            }
        }
    }
}
