/*
 * Checks the store/server protocol at three levels: request and reply types round-tripping through
 * XML, the length-prefixed framing the clients use over TCP, and turning a free-text message into
 * an order limited to a delivery area. back and sent model the two directions: replies are retyped
 * by srData.desr, and requests are read by the class their dataType names. frame builds a wire
 * frame from a 4-byte big-endian length and the UTF-8 XML. take and readAll wait on the client's
 * callbacks and socket with limits, so a stuck client fails the test instead of hanging it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using alrimex.cli;
using alrimex.com;
using sn.srv;
using Xunit;

namespace stm.tests
{
    public class SnProtocolTests
    {
        // A server message as the store receives it: written out as XML, typed again by srData.desr.
        static T back<T>(srData msg) where T : srData
        {
            // Assert.IsType both checks and casts, so a reply that desr types wrongly, or returns
            // as null, fails here.
            return Assert.IsType<T>(srData.desr(msg.ToString()));
        }

        // A store request as a server reads it: the class comes from the root's dataType.
        static T sent<T>(snData req, int type) where T : snData
        {
            string xml = req.ToString();
            // findAttrInt reads dataType from the root and gives 0 when it is missing, and the XML
            // is then deserialized straight into the expected class.
            Assert.Equal(type, xmlProto.findAttrInt(xml, null, "dataType", 0));
            return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
        }

        static ordInf order(int seq)
        {
            ordInf o = new ordInf();
            // A full order with card payment, a delay state and an external destination. Its two
            // messages let lastCrMsg be checked for returning the last one added.
            o.SEQ = seq; o.TO = "역삼동 1-2"; o.TOTEL = "010-1"; o.CNT = "2"; o.PRICE = 12000; o.REG = "2024-01-01 10:00:00";
            o.CHARGE = payState.card; o.PICKUP = changeState.storeDelay1; o.mExtDest = alrimex.com.cli.externalDest.bon;
            o.mCrMsg = new List<crMsg> { new crMsg(1, "t1", "first", crMsgType.cr2st), new crMsg(2, "t2", "last", crMsgType.st2cr) };
            return o;
        }

        [Fact]
        public void StoreRequestsGoOutWithTheirCodeAndFields()
        {
            snLogin l = sent<snLogin>(new snLogin("store1", "pw", "key"), snType.LOGIN);
            Assert.Equal("store1", l.mID); Assert.Equal("pw", l.mPW); Assert.Equal("key", l.mKey);

            // snNew takes its values by position, and the asserts below pin which bool lands in
            // mCard, mPPay, mOnPay and mPack, so a change to the argument order shows up here.
            snNew n = new snNew(7, "역삼동 1-2", "2", "010-1", true, "memo", false, 12000, true,
                null, null, null, null, null, null, 0, 0, 0, 0, true, "b2b");
            // mSellNo is not a constructor argument, and setting it afterwards checks that such
            // fields serialize too.
            n.mSellNo = 3;
            n = sent<snNew>(n, snType.NEW);
            Assert.Equal(7, n.mAddrSeq); Assert.Equal("역삼동 1-2", n.mTo); Assert.True(n.mCard && n.mPPay && n.mOnPay && !n.mPack);
            Assert.Equal(12000, n.mPrice); Assert.Equal("b2b", n.mB2B); Assert.Equal(3, n.mSellNo);

            // The type codes 9, 10, 7, 29 and 37 are what the XML carries, so changing one in the
            // code breaks these asserts.
            Assert.Equal(changeState.cardOff, sent<snOrdState>(new snOrdState(42, changeState.cardOff), 9).mState);
            Assert.Equal(addrType.DIST, sent<snSelAddr>(new snSelAddr { mType = addrType.DIST }, 10).mType);
            // srStateInfo is a reply, so only its dataType number is checked.
            Assert.Equal(31, new srStateInfo().dataType);
            sent<snOrdList>(new snOrdList(), 7);
            Assert.Equal("hi", sent<snCrMsg>(new snCrMsg(5, 9, "hi"), 29).mMsg);
            Assert.Equal(8, sent<snEditReq>(new snEditReq(order(8)), 37).mNew.SEQ);
        }

        [Fact]
        public void LoginAndOrderRepliesComeBackTyped()
        {
            srLogin lg = new srLogin(true, "tok", "가게", "2024-01-01 10:00:00", true, false, true, "line");
            // Seq is not set by the constructor, yet it must round-trip.
            lg.Seq = "12";
            lg = back<srLogin>(lg);
            Assert.True(lg.Result && lg.MobilePay && lg.PrePay && !lg.CardPay);
            Assert.Equal("12", lg.Seq); Assert.Equal("가게", lg.Name); Assert.Equal("line", lg.HowDist);

            // A successful srNew carries the order, and its enums, external destination and
            // message list must all come back.
            srNew nw = back<srNew>(new srNew(true, order(5), null, 12000, 3));
            Assert.True(nw.Result); Assert.Equal(3, nw.mRemainCall);
            Assert.Equal(5, nw.Order.SEQ); Assert.Equal(payState.card, nw.Order.CHARGE); Assert.Equal(changeState.storeDelay1, nw.Order.PICKUP);
            Assert.Equal(alrimex.com.cli.externalDest.bon, nw.Order.mExtDest);
            Assert.True(nw.Order.hasCrMsg()); Assert.Equal("last", nw.Order.lastCrMsg().mMsg);
            // A failed reply carries no order, only the message text.
            Assert.Equal("no", back<srNew>(new srNew(false, null, "no", 0, -1)).Msg);

            srOrdList ol = new srOrdList();
            ol.mOrd = new List<ordInf> { order(1), order(2) };
            // Each order is written as its own ordInf element. After the round trip, next walks
            // them in order and gives null past the end.
            Assert.Contains("<ordInf>", ol.ToString());
            ol = back<srOrdList>(ol);
            Assert.Equal(1, ol.next().SEQ); Assert.Equal(2, ol.next().SEQ); Assert.Null(ol.next());

            // srAssign and srDone share this one order object. DONETIME is set after the srAssign
            // round trip, and only srDone is checked for it.
            ordInf a = order(9); a.ASSEQ = 4; a.CRNAME = "기사"; a.CRHP = "010-9"; a.ASTIME = "10:05";
            srAssign sa = back<srAssign>(new srAssign(a));
            Assert.Equal(4, sa.mOrder.ASSEQ); Assert.Equal("기사", sa.mOrder.CRNAME);
            a.DONETIME = "10:30";
            Assert.Equal("10:30", back<srDone>(new srDone(a)).mOrder.DONETIME);

            srOrdState os = back<srOrdState>(new srOrdState(42, changeState.deliveryDelay2, true, "10:40"));
            Assert.Equal(42, os.mOrder); Assert.Equal(changeState.deliveryDelay2, os.mState); Assert.True(os.mOnOff);
            // srOrdState's TYPE constant must equal the dataType it writes.
            Assert.Equal(srOrdState.TYPE, os.dataType);
        }

        [Fact]
        public void AddressConfigChatAndCashRepliesComeBackTyped()
        {
            srAddr ad = new srAddr("역삼");
            // Items go in through add and come back through next, in the order added.
            ad.add(new addrInf { mSeq = 3, mAddr = "역삼동 1" });
            ad = back<srAddr>(ad);
            Assert.Equal("역삼", ad.mSearch); Assert.Equal("역삼동 1", ad.next().mAddr);

            srSelAddr sel = new srSelAddr();
            sel.mAddr.Add(new storeAddr { mSeq = 4, mName = "A아파트" });
            Assert.Equal("A아파트", back<srSelAddr>(sel).mAddr[0].mName);

            srStoreArea ar = new srStoreArea("주소1", "주소2");
            ar.add(new gpsAddr("서울특별시", "강남구", "역삼동"));
            Assert.Contains("<gpsAddr>", ar.ToString());
            Assert.Equal("강남구", back<srStoreArea>(ar).mItems[0].mGugun);

            srCfg cf = new srCfg();
            cf.add(new cfgItem("dist_pay", "Y"));
            Assert.Equal("Y", back<srCfg>(cf).next().Val);

            srCrMsg cm = back<srCrMsg>(new srCrMsg(7, new crMsg(3, "t", "hi", crMsgType.cr2st)));
            Assert.Equal(7, cm.mOrder); Assert.Equal(crMsgType.cr2st, cm.mMsg.mType); Assert.Equal("hi", cm.mMsg.mMsg);

            // mTo holds '<', '>' and '&', which must be escaped in the XML and restored when read.
            srCashProc cp = back<srCashProc>(new srCashProc(6, 5000, -5000, true, null, "기사", "a<b>&c", 1));
            Assert.Equal("a<b>&c", cp.mTo); Assert.Equal(-5000, cp.mStoreCash);
            Assert.Equal(500, back<srCashProcAnswer>(new srCashProcAnswer(6, 500, true, true, 0, null)).mMuch);
            Assert.Equal("src", back<srCashProcAsk>(new srCashProcAsk(6, "T", 500, 2, "src")).mSource);
            // CashState is derived from the two amounts: with mStoreCash -5000 it is
            // fromStoreToGs, and with mGsCash -1 and mStoreCash 1 it is fromGsToStore.
            ordInf o = new ordInf { mGsCash = cp.mGsCash, mStoreCash = cp.mStoreCash };
            Assert.Equal(cashState.fromStoreToGs, o.CashState);
            o.mGsCash = -1; o.mStoreCash = 1;
            Assert.Equal(cashState.fromGsToStore, o.CashState);

            // desr gives null both for an unknown dataType and for a root without one.
            Assert.Null(srData.desr("<srAlive dataType=\"99\"><cliData>0</cliData></srAlive>"));
            Assert.Null(srData.desr("<srAlive><cliData>0</cliData></srAlive>"));
        }

        [Fact]
        public void ColOrderWritesAClosedSection()
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                // The caller opens the outer element, and toXml must write its named section,
                // close it, and leave the writer where sibling elements can follow.
                w.WriteStartElement("q");
                new colOrder("REG", "desc").toXml(new nuXml(w), "ord");
                w.WriteElementString("after", "1");
                w.WriteEndElement();
            }
            Assert.Equal("<q><ord><col>REG</col><dir>desc</dir></ord><after>1</after></q>", sb.ToString());
        }

        static byte[] frame(string xml)
        {
            // UTF8Encoding(false) writes no byte-order mark, so the length counts only the XML
            // bytes.
            byte[] body = new UTF8Encoding(false).GetBytes(xml);
            // HostToNetworkOrder makes the length big-endian before GetBytes lays it out. For
            // example, a 300-byte body gives the header 00 00 01 2C.
            byte[] len = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(body.Length));
            byte[] all = new byte[4 + body.Length];
            len.CopyTo(all, 0); body.CopyTo(all, 4);
            return all;
        }

        [Fact]
        public void SnClientSendsAndReceivesFramesOverTcp()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            BlockingCollection<srData> got = new BlockingCollection<srData>();
            BlockingCollection<cliCloseType> closed = new BlockingCollection<cliCloseType>();
            ManualResetEvent conn = new ManualResetEvent(false);
            snClient c = new snClient(null);
            // As used here, the first callback gets the connect result, the second each received
            // reply, and the fourth the close reason.
            c.setEvent(ok => { if (ok) conn.Set(); }, d => got.Add(d), null, t => closed.Add(t), null);
            try
            {
                // connect returns before the server accepts, and the connect callback is awaited
                // only after AcceptTcpClient.
                Assert.True(c.connect("127.0.0.1", ((IPEndPoint)l.LocalEndpoint).Port));
                using (TcpClient srv = l.AcceptTcpClient())
                {
                    NetworkStream ns = srv.GetStream();
                    Assert.True(conn.WaitOne(5000));

                    // a frame sent: length in network order, then the XML
                    Assert.True(c.send(new snLogin("id", "pw", "k")));
                    byte[] head = new byte[4];
                    readAll(ns, head);
                    // The body size is read from the header and converted back to host order.
                    byte[] body = new byte[IPAddress.NetworkToHostOrder(BitConverter.ToInt32(head, 0))];
                    readAll(ns, body);
                    Assert.StartsWith("<snLogin dataType=\"1\">", Encoding.UTF8.GetString(body));

                    // two frames in one write
                    byte[] a = frame(new srPickup(1, "10:00").ToString()), b = frame(new srOrdState(2, changeState.cardOn, true, null).ToString());
                    byte[] two = new byte[a.Length + b.Length];
                    a.CopyTo(two, 0); b.CopyTo(two, a.Length);
                    ns.Write(two, 0, two.Length);
                    // Both frames can arrive in one read, and the client must split them and
                    // deliver them in order.
                    Assert.Equal(1, Assert.IsType<srPickup>(take(got)).mOrd);
                    Assert.Equal(changeState.cardOn, Assert.IsType<srOrdState>(take(got)).mState);

                    // one frame split across reads (through the header too)
                    byte[] f = frame(new srCrMsg(3, new crMsg(1, "t", "나눠진 메시지", crMsgType.cr2st)).ToString());
                    // The parts are bytes 0–1, 2–21 and 22 onward, so the first write ends inside
                    // the 4-byte header and the second inside the body. The sleeps make separate
                    // reads on the client side likely.
                    foreach (int[] part in new[] { new[] { 0, 2 }, new[] { 2, 20 }, new[] { 22, f.Length - 22 } })
                    {
                        ns.Write(f, part[0], part[1]);
                        ns.Flush();
                        Thread.Sleep(100);
                    }
                    Assert.Equal("나눠진 메시지", Assert.IsType<srCrMsg>(take(got)).mMsg.mMsg);
                }
                // the server closing is reported
                Assert.True(closed.TryTake(out cliCloseType ct, 5000));
                Assert.Equal(cliCloseType.serverClosed, ct);
                // Once the connection is closed, writeUTF8 returns false.
                Assert.False(c.writeUTF8("<x/>"));
            }
            finally
            {
                c.close();
                l.Stop();
            }
        }

        [Fact]
        public void SnClientxxConnectsSynchronouslyAndStopsWhenTheServerCloses()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            // a uses the connect overload without a callback and b the one with one, and only b
            // gets a receive callback.
            snClientxx a = new snClientxx(null), b = new snClientxx(null);
            ManualResetEvent conn = new ManualResetEvent(false);
            BlockingCollection<srData> got = new BlockingCollection<srData>();
            b.setOnRecv(d => got.Add(d));
            try
            {
                Assert.True(a.connect("127.0.0.1", port));
                // a's connect has already returned true before the server accepts and closes, so a
                // connection exists when connect returns.
                l.AcceptTcpClient().Close();

                Assert.True(b.connect("127.0.0.1", port, ok => conn.Set()));
                using (TcpClient srv = l.AcceptTcpClient())
                {
                    Assert.True(conn.WaitOne(5000));
                    byte[] f = frame(new srPickup(1, "10:00").ToString());
                    srv.GetStream().Write(f, 0, f.Length);
                    Assert.IsType<srPickup>(take(got));
                }
                // "mThread" must match snClientxx's private field that holds the receive thread.
                Thread loop = (Thread)typeof(snClientxx).GetField("mThread", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(b);
                Assert.True(loop.Join(5000));   // the server closed: the receive loop ends
            }
            finally
            {
                a.close();
                b.close();
                l.Stop();
            }
        }

        static srData take(BlockingCollection<srData> q)
        {
            Assert.True(q.TryTake(out srData d, 5000));
            return d;
        }

        static void readAll(Stream s, byte[] buf)
        {
            // Loops because Read may return fewer bytes than asked. A zero return means the peer
            // closed early and fails the test.
            for (int n = 0; n < buf.Length; )
            {
                int r = s.Read(buf, n, buf.Length - n);
                Assert.True(r > 0);
                n += r;
            }
        }

        [Fact]
        public void MhMsgBecomesAnOrderOnlyInsideTheDeliveryArea()
        {
            // Fields are split by ';' with stray spaces around the phone. The address is expected
            // to break into province, district, dong, lot number and a remaining detail.
            string text = "A1; 010-1234-5678 ;서울 강남구 역삼동 123-4 A빌딩 3층;12000;카드;";
            List<gpsAddr> area = new List<gpsAddr> { new gpsAddr("부산광역시", "해운대구", "우동"), new gpsAddr("서울특별시", "강남구", "역삼동") };
            mhTranslate tr;
            // parseOrder checks the address against the areas in list order and reports the result
            // through tr.
            ordInf o = new srMhMsg(text, alrimex.com.cli.externalDest.bon, "b2b").parseOrder(area, out tr);
            Assert.Equal(mhTranslate.success, tr);
            // A parsed message becomes a new order, so SEQ stays 0, and TO leaves out the province
            // and district.
            Assert.Equal(0, o.SEQ);
            Assert.Equal("서울특별시", o.mGpsSido); Assert.Equal("역삼동", o.mGpsDong);
            Assert.Equal("123-4", o.mGpsBunji); Assert.Equal("A빌딩 3층", o.mGpsDetail);
            Assert.Equal("역삼동 123-4 A빌딩 3층", o.TO); Assert.Equal("010-1234-5678", o.TOTEL);
            Assert.Equal(12000, o.PRICE); Assert.True(o.CARD); Assert.False(o.mOnPay);
            Assert.Equal("b2b", o.mB2B); Assert.Equal(alrimex.com.cli.externalDest.bon, o.mExtDest);

            // With only the first area, which does not cover the address, parseOrder returns null
            // and reports noarea.
            Assert.Null(new srMhMsg(text, alrimex.com.cli.externalDest.NONE, null).parseOrder(area.GetRange(0, 1), out tr));
            Assert.Equal(mhTranslate.noarea, tr);

            // an area with no district is passed over
            area.Insert(0, new gpsAddr("서울특별시", null, "역삼동"));
            // The inserted first entry matches province and dong but has no district. It is
            // skipped, and the full entry supplies "강남구".
            Assert.Equal("강남구", new srMhMsg(text, alrimex.com.cli.externalDest.NONE, null).parseOrder(area, out tr).mGpsGuGun);
        }
    }
}
