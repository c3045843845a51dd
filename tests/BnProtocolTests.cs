/*
 * Checks that the bn request classes and the br reply classes survive a round trip through their
 * XML text, and that the two TCP clients exchange frames made of a 4-byte big-endian length
 * followed by the UTF-8 XML body. Requests are rebuilt the way a receiver rebuilds them: the
 * dataType attribute is read from the XML, bnData.getType maps it to a class, and IoHelper.xml2Obj
 * fills that class. Replies go back through brData.desr, which chooses the class from the text.
 * The socket tests listen on a loopback port and hand results from the client callbacks to the
 * test thread through ManualResetEvents with five-second waits.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using alrimex.cli;
using alrimex.com;
using alrimex.util;
using bn.srv;
using Xunit;

namespace stm.tests
{
    public class BnProtocolTests
    {
        // A request as the receiver reads it: the code picks the class through bnData.getType.
        static T back<T>(bnData req) where T : bnData
        {
            // Both the class check and the parse use only the XML text. A constructor that leaves
            // dataType unset or wrong therefore fails the Assert.Equal below before any field is
            // compared.
            string xml = req.ToString();
            Type t = bnData.getType(xmlProto.findAttrInt(xml, null, "dataType", 0));
            Assert.Equal(typeof(T), t);
            return (T)IoHelper.xml2Obj(xml, t);
        }

        static T reply<T>(brData r) where T : brData
        {
            // Assert.IsType fails both when desr returns null and when it builds a different
            // class. It returns the object already typed as T.
            return Assert.IsType<T>(brData.desr(r.ToString()));
        }

        /// <summary>
        /// Derives TO from the sequence, so ord(2) gives SEQ 2 and TO "dest 2". Later assertions
        /// can then tell the rows apart after a round trip.
        /// </summary>
        static ordInf ord(int seq) { ordInf o = new ordInf(); o.SEQ = seq; o.TO = "dest " + seq; o.STATE = ordState.delivery; return o; }

        [Fact]
        public void office_requests_go_to_xml_and_back_through_getType()
        {
            // Any field left out of the XML shows up as a default value in the rebuilt copy, so
            // each assertion checks that one field is written and read back.
            bnLogin login = back<bnLogin>(new bnLogin("user", "pass", "key"));
            Assert.Equal(new[] { "user", "pass", "key" }, new[] { login.mID, login.mPW, login.mKey });

            // The search conditions come back in the nested mSk object and the sort direction in
            // mColOrd. The checks below therefore cover nested sections, not only top-level
            // fields.
            bnOrdList ol = back<bnOrdList>(new bnOrdList(2, 30, "ag", "20240101", "20240131", "st", true, false, "cr", false, true, ordState.complete, "REG", "desc"));
            Assert.Equal(2, ol.mPage);
            Assert.Equal("st", ol.mSk.mSkStore);
            Assert.Equal(ordState.complete, ol.mSk.mSkState);
            Assert.True(ol.mSk.mIsPtStore && ol.mSk.mIsOurCarrier && !ol.mSk.mIsOurStore);
            Assert.Equal("desc", ol.mColOrd.mDir);

            // bnRegOrder is built with no arguments, so only its dataType is compared, but getType
            // must still map it back to the same class.
            Assert.Equal(bnType.REGORDER, back<bnRegOrder>(new bnRegOrder()).dataType);

            bnGsAssign asg = back<bnGsAssign>(new bnGsAssign(77, 5, "rider"));
            Assert.Equal(77, asg.mSeq);
            Assert.Equal("rider", asg.mCrName);

            // This constructor takes dozens of positional values. The checks pick a string, a
            // bool, a double, an enum and the last int, so a shifted argument shows up as a
            // mismatch.
            bnStoreReg sr = back<bnStoreReg>(new bnStoreReg("id", "pw", "Store", "02", "010", "addr", "cat", "R1", "O", true, false, true, false, true, 15,
                "g1", "g2", 127.5, 37.25, 9, false, 3000, "memo", 2, officeState.delay, 10, 1, 2, 3, true, 4, 5, 6, 7, "payer", 8, 9, 10, 11, "dist", "fail", 12));
            Assert.Equal("Store", sr.mName);
            Assert.True(sr.mModify);
            Assert.Equal(37.25, sr.mLat);
            Assert.Equal(officeState.delay, sr.mDelayState);
            Assert.Equal(12, sr.mFailPay);

            bnNotice nt = back<bnNotice>(new bnNotice(3, 20));
            Assert.Equal(3, nt.mPage);
            Assert.Equal(20, nt.mCpp);

            bnShareFin fin = back<bnShareFin>(new bnShareFin("o1", "one", "o2", "two"));
            // mTo[0] is expected to hold the third argument, "o2", not the first.
            Assert.Equal("o2", fin.mTo[0]);
            // bnGsCharge skips back<T> and is parsed straight through getType(bnType.GSCHARGE).
            // This only checks that the code maps to that class.
            Assert.IsType<bnGsCharge>(IoHelper.xml2Obj(new bnGsCharge("gs", 1000).ToString(), bnData.getType(bnType.GSCHARGE)));
        }

        [Fact]
        public void getType_maps_each_code_to_the_class_that_sends_it()
        {
            // Scans codes 1000 to 1099. Codes with no class give null and are skipped. For every
            // other code, the parameterless constructor must set dataType to that same code, so a
            // class registered under the wrong code fails here.
            for (int code = 1000; code < 1100; code++)
            {
                Type t = bnData.getType(code);
                if (t == null || t == typeof(bnIe) || code == bnType.ESTM2 || code == bnType.ESTMSALARY)
                    continue; // these classes take their code from the caller or from another constructor
                Assert.Equal(code, ((bnData)Activator.CreateInstance(t)).dataType);
            }
            // bnType.NEW has no request class, so getType must give null for it.
            Assert.Null(bnData.getType(bnType.NEW));
            // ESTMSALARY is one of the codes the loop skips. Here it must come from
            // bnEstmPrepay(true) and map back to bnEstmPrepay.
            Assert.Equal(bnType.ESTMSALARY, back<bnEstmPrepay>(new bnEstmPrepay(true)).dataType);
        }

        [Fact]
        public void replies_come_back_through_desr_with_their_fields()
        {
            brLogin lg = reply<brLogin>(new brLogin(true, "name", entType.branch, "12", "tok", "20240101"));
            Assert.True(lg.Result);
            Assert.Equal(entType.branch, lg.Type);
            Assert.Equal("tok", lg.Token);

            // Items go in through add and come out through next, which works as a cursor. The two
            // orders return in insertion order, and a third call to next gives null.
            brOrdList ol = new brOrdList(2, 41, new searchInf("ag", "s", "e", "st", false, false, "cr", false, false, ordState.cancel));
            ol.add(ord(1));
            ol.add(ord(2));
            ol = reply<brOrdList>(ol);
            Assert.Equal(41, ol.mTotal);
            Assert.Equal(ordState.cancel, ol.mSk.mSkState);
            Assert.Equal(1, ol.next().SEQ);
            Assert.Equal("dest 2", ol.next().TO);
            Assert.Null(ol.next());

            brNew nw = reply<brNew>(new brNew(ord(9)));
            Assert.Equal(9, nw.mOrder.SEQ);
            Assert.Equal(ordState.delivery, nw.mOrder.STATE);

            brGsAssign ga = reply<brGsAssign>(new brGsAssign(true, 9, 5, "ok", "o1", "office"));
            Assert.True(ga.mResult);
            Assert.Equal(5, ga.mCarrier);
            Assert.Equal("office", ga.mOfcName);

            brStoreReg st = reply<brStoreReg>(new brStoreReg(true, "R1", "done", true));
            Assert.Equal("R1", st.mRegNo);
            Assert.True(st.mModify && st.mResult);

            brNotice no = new brNotice(3);
            no.add(new noticeItem());
            no = reply<brNotice>(no);
            Assert.Equal(3, no.mPage);
            Assert.NotNull(no.next());

            // The seven counters are compared in constructor order: the sixth argument must land
            // in mTotal and the seventh in mRemain. An empty searchInf must still round-trip.
            brSummary sm = reply<brSummary>(new brSummary(1, 2, 3, 4, 5, 15, 6, new searchInf()));
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 15, 6 }, new[] { sm.mReg, sm.mAssign, sm.mComplete, sm.mCancel, sm.mCard, sm.mTotal, sm.mRemain });

            brGsList gl = new brGsList(1, 1);
            gl.add(new gsInf());
            Assert.NotNull(reply<brGsList>(gl).next());
            // brManInf keeps agents apart from the rest. After one agentInf and one gsInf are
            // added, nextAgent yields an item but nextStore yields none.
            brManInf mi = new brManInf("br", "ag");
            mi.add(new agentInf());
            mi.add(new gsInf());
            mi = reply<brManInf>(mi);
            Assert.Equal("ag", mi.mAgId);
            Assert.NotNull(mi.nextAgent());
            Assert.Null(mi.nextStore());

            Assert.Equal(bnType.AGENTCHARGE, reply<brAgentCharge>(new brAgentCharge()).dataType);
            // An empty brAgentList gives null from next both before and after the round trip, so
            // an empty list must serialize without producing an item.
            Assert.Null(new brAgentList(1, 0).next());
            Assert.Null(reply<brAgentList>(new brAgentList(1, 0)).next());
        }

        [Fact]
        public void desr_gives_null_for_unknown_code_wrong_root_and_bad_xml()
        {
            // Each malformed input must give null rather than throw. The first uses code 1005
            // under a brOfMsg root. The second swaps a real brOfMsg's code 1044 for 1000, so the
            // code and the root element disagree. The third is an unclosed element.
            Assert.Null(brData.desr("<brOfMsg dataType=\"1005\"><cliData>0</cliData></brOfMsg>"));
            Assert.Null(brData.desr(new brOfMsg("hi").ToString().Replace("dataType=\"1044\"", "dataType=\"1000\"")));
            Assert.Null(brData.desr("<brLogin dataType=\"1000\">"));
        }

        [Fact]
        public void searchInf_xml_section_and_genXmlDec()
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb))
            {
                w.WriteStartElement("req");
                // searchInf writes its fields under a child element named by the second argument,
                // and fromXml reads from that same name, so "sk" has to match on both sides.
                new searchInf("ag", "s", "e", "st", false, false, "cr", false, false, ordState.assignCancel).toXml(new nuXml(w), "sk");
                w.WriteEndElement();
            }
            searchInf back = new searchInf();
            back.fromXml(new xmlParser(sb.ToString()), "sk");
            Assert.Equal("s", back.mSkStartDate);
            Assert.Equal("cr", back.mSkCarrier);
            Assert.True(back.hasCondition());

            bnPw pw = new bnPw("a", "b");
            // genXmlDec must produce text rooted at the class name that xml2Obj can parse back.
            // genMmXml's output must hold no NUL characters.
            string xml = pw.genXmlDec(typeof(bnPw));
            Assert.StartsWith("<bnPw", xml);
            Assert.Equal("b", ((bnPw)IoHelper.xml2Obj(xml, typeof(bnPw))).ChrPw);
            Assert.DoesNotContain('\0', pw.genMmXml(typeof(bnPw)));
        }

        [Fact]
        public void brClientxx_connects_reconnects_after_close_and_stops_when_the_server_closes()
        {
            // Port 0 lets the OS choose a free port, which is then read back from LocalEndpoint.
            TcpListener srv = new TcpListener(IPAddress.Loopback, 0);
            srv.Start();
            int port = ((IPEndPoint)srv.LocalEndpoint).Port;
            ManualResetEvent conn = new ManualResetEvent(false), recv = new ManualResetEvent(false);
            brClientxx cli = new brClientxx(d => { if (d is brOfMsg) recv.Set(); });
            try
            {
                Assert.True(cli.connect("127.0.0.1", port));
                using (TcpClient s = srv.AcceptTcpClient())
                {
                    // close must end the TCP connection. On the server side, a Read that returns 0
                    // bytes marks end of stream, and the 5 s ReceiveTimeout turns a hang into a
                    // failure.
                    cli.close();
                    s.ReceiveTimeout = 5000;
                    Assert.Equal(0, s.GetStream().Read(new byte[1], 0, 1));   // the socket is closed
                }

                // The same client object must connect again after close. This overload reports
                // through its callback, which sets conn.
                Assert.True(cli.connect("127.0.0.1", port, ok => conn.Set()));
                using (TcpClient s = srv.AcceptTcpClient())
                {
                    Assert.True(conn.WaitOne(5000));
                    Thread.Sleep(2500);   // past the receive loop's first pass
                    byte[] body = Encoding.UTF8.GetBytes(new brOfMsg("hi").ToString());
                    // HostToNetworkOrder puts the length into big-endian order, so a 300-byte body
                    // is preceded by the bytes 00 00 01 2C.
                    byte[] pre = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(body.Length));
                    s.GetStream().Write(pre, 0, 4);
                    s.GetStream().Write(body, 0, body.Length);
                    Assert.True(recv.WaitOne(5000));
                }
                // The receive thread is private, so reflection reads the mThread field. Once the
                // using block has closed the server's socket, that thread must exit within 5 s.
                Thread loop = (Thread)typeof(brClientxx).GetField("mThread", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(cli);
                Assert.True(loop.Join(5000));   // the server closed: the receive loop ends
            }
            finally
            {
                // close runs here even after the loop has ended, so a second close on the same
                // client must not throw.
                cli.close();
                srv.Stop();
            }
        }

        [Fact]
        public void brClient_sends_a_request_and_receives_the_reply()
        {
            TcpListener srv = new TcpListener(IPAddress.Loopback, 0);
            srv.Start();
            string got = null;
            Thread t = new Thread(() =>
            {
                using (TcpClient c = srv.AcceptTcpClient())
                {
                    NetworkStream s = c.GetStream();
                    BinaryReader rd = new BinaryReader(s);
                    byte[] len = rd.ReadBytes(4);
                    // Array.Reverse turns the big-endian prefix into the order BitConverter reads,
                    // which holds on a little-endian host.
                    Array.Reverse(len);
                    got = Encoding.UTF8.GetString(rd.ReadBytes(BitConverter.ToInt32(len, 0)));
                    bnLogin req = (bnLogin)IoHelper.xml2Obj(got, bnData.getType(bnType.LOGIN));
                    // The reply's result is true only when the parsed password equals "pass", and
                    // its name echoes the request's ID. The final assertions thereby prove that
                    // the request fields reached the server.
                    byte[] body = Encoding.UTF8.GetBytes(new brLogin(req.mPW == "pass", req.mID, entType.branch, "7", "tok", "now").ToString());
                    byte[] pre = BitConverter.GetBytes(body.Length);
                    Array.Reverse(pre);
                    s.Write(pre, 0, 4);
                    s.Write(body, 0, body.Length);
                    Thread.Sleep(500);
                }
            });
            t.Start();

            ManualResetEvent conn = new ManualResetEvent(false), recv = new ManualResetEvent(false);
            brData res = null;
            brClient cli = new brClient(null);
            // The connect callback comes first and the reply callback second; the other three
            // handlers are left null.
            cli.setEvent(ok => conn.Set(), d => { res = d; recv.Set(); }, null, null, null);
            Assert.True(cli.connect("127.0.0.1", ((IPEndPoint)srv.LocalEndpoint).Port));
            Assert.True(conn.WaitOne(5000));
            // The reply arrives later on the client's receive thread. It is handed to the test
            // thread through res and recv.
            Assert.True(cli.send(new bnLogin("user", "pass", "k")));
            Assert.True(recv.WaitOne(5000));
            cli.close();
            t.Join(5000);
            srv.Stop();

            Assert.Contains("<mID>user</mID>", got);
            brLogin lg = Assert.IsType<brLogin>(res);
            Assert.True(lg.Result);
            Assert.Equal("user", lg.Name);
        }
    }
}
