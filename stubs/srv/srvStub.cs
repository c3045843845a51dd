// Stand-in for the store order server (outside this project; it dispatches orders to drivers): one TCP
// listener on 127.0.0.1 speaking the store protocol of part 005 (4-byte big-endian length, then UTF-8 XML of
// the sn/sr classes, root = class name). Stores, their config, address tables and store areas come from a
// data file (srv.txt); orders live in memory. Lines given to exec (the console's stdin lines) play the
// drivers and the office. Every message received and sent is printed to mLog.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using alrimex.cli;
using alrimex.com;
using sn.srv;

namespace stubs.srv
{
    public class srvStub
    {
        const string TIME = "yyyy-MM-dd HH:mm:ss";
        // the destination is the one required field of an order
        const string NO_TO = "배달지를 입력하세요.";

        /// <summary>
        /// One store of the data file, with its orders.
        /// </summary>
        class store
        {
            public string mId, mPw, mName, mOffice, mHowDist;
            public bool mMobilePay, mCardPay, mPrePay;
            public int mRemain, mCash;
            public srCfg mCfg = new srCfg();
            public List<addrInf> mAddr = new List<addrInf>();
            public Dictionary<string, srSelAddr> mSel = new Dictionary<string, srSelAddr>();
            public srStoreArea mArea = new srStoreArea();
            public List<ordInf> mOrds = new List<ordInf>();
        }

        /// <summary>
        /// One store connection; mStore is set by a good login.
        /// </summary>
        class conn
        {
            public TcpClient mCli;
            public store mStore;
        }

        public TextWriter mLog = TextWriter.Synchronized(Console.Out);
        readonly object mLock = new object();
        readonly Dictionary<string, store> mStores = new Dictionary<string, store>();
        readonly List<conn> mConns = new List<conn>();
        readonly List<ofcStateItem> mStateInfo = new List<ofcStateItem>();
        officeState mOfcState = officeState.smooth;
        int mOfcDelay, mNextOrd = 1, mNextAssign = 1, mNextMsg = 1;
        TcpListener mListener;

        static void Main(string[] args)
        {
            if (args.Length < 1) {
                Console.WriteLine("usage: srv.exe <port> [data file]");
                return;
            }
            srvStub s = new srvStub();
            int port = s.start(int.Parse(args[0]), args.Length > 1 ? args[1] : null);
            s.log("listening on 127.0.0.1:" + port);
            string line;
            while ((line = Console.ReadLine()) != null) {
                if (line.Trim().Length > 0 && !s.exec(line))
                    s.log("not done: " + line);
            }
            // no more input (e.g. started in the background): keep serving
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Loads the data file (null: srv.txt beside srv.exe) and listens on 127.0.0.1; port 0 takes a free
        /// port. Returns the port.
        /// </summary>
        public int start(int port, string dataFile)
        {
            load(dataFile ?? Path.Combine(Path.GetDirectoryName(typeof(srvStub).Assembly.Location), "srv.txt"));
            mListener = new TcpListener(IPAddress.Loopback, port);
            mListener.Start();
            new Thread(accept) { IsBackground = true }.Start();
            return ((IPEndPoint)mListener.LocalEndpoint).Port;
        }

        public void stop()
        {
            mListener.Stop();
            lock (mLock) {
                foreach (conn c in mConns)
                    c.mCli.Close();
            }
        }

        void load(string file)
        {
            foreach (string raw in File.ReadAllLines(file, Encoding.UTF8)) {
                if (raw.Trim().Length == 0 || raw.StartsWith("#"))
                    continue;
                string[] f = raw.Split('\t');
                if (f[0] == "office") {
                    mOfcState = (officeState)Enum.Parse(typeof(officeState), f[1]);
                    mOfcDelay = int.Parse(f[2]);
                } else if (f[0] == "store") {
                    mStores[f[1]] = new store { mId = f[1], mPw = f[2], mName = f[3], mOffice = f[4], mMobilePay = f[5] == "Y", mCardPay = f[6] == "Y",
                        mPrePay = f[7] == "Y", mHowDist = f[8], mRemain = int.Parse(f[9]), mCash = int.Parse(f[10]) };
                } else {
                    store s = mStores[f[1]];
                    switch (f[0]) {
                        case "cfg": s.mCfg.add(new cfgItem(f[2], f[3])); break;
                        case "addr": s.mAddr.Add(new addrInf { mSeq = int.Parse(f[2]), mAddr = f[3] }); break;
                        case "sel":
                            if (!s.mSel.ContainsKey(f[2]))
                                s.mSel[f[2]] = new srSelAddr();
                            s.mSel[f[2]].mAddr.Add(new storeAddr { mSeq = int.Parse(f[3]), mName = f[4] });
                            break;
                        case "area": s.mArea.mStoreAddr1 = f[2]; s.mArea.mStoreAddr2 = f[3]; break;
                        case "gps": s.mArea.add(new gpsAddr(f[2], f[3], f[4])); break;
                        case "distpay": s.mArea.addPay(new distPay(int.Parse(f[2]), long.Parse(f[3]))); break;
                    }
                }
            }
        }

        void accept()
        {
            try {
                while (true) {
                    conn c = new conn { mCli = mListener.AcceptTcpClient() };
                    lock (mLock) mConns.Add(c);
                    log("connected " + c.mCli.Client.RemoteEndPoint);
                    new Thread(() => recv(c)) { IsBackground = true }.Start();
                }
            } catch (Exception) {
                // the listener was stopped
            }
        }

        /// <summary>
        /// Reads frames with part 005's own cliBuff until the store closes.
        /// </summary>
        void recv(conn c)
        {
            cliBuff buff = new cliBuff();
            byte[] buf = new byte[4096];
            try {
                NetworkStream ns = c.mCli.GetStream();
                int n;
                while ((n = ns.Read(buf, 0, buf.Length)) > 0) {
                    if (buff.recv(buf, n)) {
                        do {
                            string s = buff.getStr();
                            if (s != null)
                                handle(c, s);
                        } while (buff.parse());
                    }
                }
            } catch (Exception e) {
                log("connection error: " + e.Message);
            }
            lock (mLock) mConns.Remove(c);
            c.mCli.Close();
            log("closed " + who(c));
        }

        void send(conn c, srData d)
        {
            string s = d.ToString();
            byte[] b = new UTF8Encoding(false).GetBytes(s);
            byte[] len = BitConverter.GetBytes(b.Length);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(len);
            log(">> " + who(c) + "\n" + s);
            lock (c) {
                try {
                    NetworkStream ns = c.mCli.GetStream();
                    ns.Write(len, 0, len.Length);
                    ns.Write(b, 0, b.Length);
                } catch (Exception e) {
                    log("send failed: " + e.Message);
                }
            }
        }

        /// <summary>
        /// Sends to every connection logged in as the store (null: every logged-in connection).
        /// </summary>
        void push(store s, srData d)
        {
            List<conn> to = mConns.FindAll(c => c.mStore != null && (s == null || c.mStore == s));
            if (to.Count == 0)
                log("(no store connected for " + d.GetType().Name + ")");
            foreach (conn c in to)
                send(c, d);
        }

        void handle(conn c, string xml)
        {
            log("<< " + who(c) + "\n" + xml);
            snData d = null;
            try {
                XmlReader r = XmlReader.Create(new StringReader(xml));
                r.MoveToContent();
                Type t = typeof(snData).Assembly.GetType("sn.srv." + r.LocalName);
                if (t != null && t.IsSubclassOf(typeof(snData)))
                    d = (snData)new XmlSerializer(t).Deserialize(new StringReader(xml));
            } catch (Exception e) {
                log("unreadable: " + e.Message);
            }
            lock (mLock) {
                if (d is snLogin) {
                    login(c, (snLogin)d);
                    return;
                }
                store s = c.mStore;
                ordInf o;
                if (s == null) {
                    log("not logged in: not answered");
                    return;
                }
                switch (d) {
                    case snOrdList q:
                        send(c, new srOrdList { mOrd = new List<ordInf>(s.mOrds) });
                        break;
                    case snNew q: {
                        if (string.IsNullOrEmpty(q.mTo)) {
                            send(c, new srNew(false, null, NO_TO, q.mPrice, s.mRemain));
                            break;
                        }
                        o = new ordInf(mNextOrd++, s.mName, q.mTo, 0, q.mAddrSeq, null, null, null, q.mTel,
                            null, null, null, null, null, null, 0, 0, 0, null, q.mOnPay, null, null, null, null, null, 0, 0, null);
                        o.REG = now();
                        o.CNT = q.mCnt;
                        o.CARD = q.mCard;
                        o.MSG = q.mMsg;
                        o.PACK = q.mPack;
                        o.PRICE = q.mPrice;
                        o.PPAY = q.mPPay;
                        o.mB2B = q.mB2B;
                        o.STATE = ordState.register;
                        o.mGpsSido = q.mGpsSido;
                        o.mGpsGuGun = q.mGpsGuGun;
                        o.mGpsDong = q.mGpsDong;
                        o.mGpsBunji = q.mGpsBunji;
                        o.mGpsDetail = q.mGpsDetail;
                        o.mNewAddr = q.mNewAddr;
                        o.mGstLat = q.mGstLat;
                        o.mGstLon = q.mGstLon;
                        o.mDist = q.mDist;
                        o.PAY = q.mDistPay;
                        s.mOrds.Add(o);
                        if (s.mRemain > 0)
                            s.mRemain--;
                        send(c, new srNew(true, o, null, o.PRICE, s.mRemain));
                        break;
                    }
                    case snEditReq q: {
                        o = q.mNew != null ? find(s, q.mNew.SEQ) : null;
                        string msg = o == null ? "없는 오더입니다." : string.IsNullOrEmpty(q.mNew.TO) ? NO_TO : null;
                        if (msg != null) {
                            send(c, new srEditReq(false, msg, null, q.mNew != null ? q.mNew.SEQ : 0));
                            break;
                        }
                        o.TO = q.mNew.TO;
                        o.ADDRSEQ = q.mNew.ADDRSEQ;
                        o.TOTEL = q.mNew.TOTEL;
                        o.CNT = q.mNew.CNT;
                        o.MSG = q.mNew.MSG;
                        o.PRICE = q.mNew.PRICE;
                        o.CARD = q.mNew.CARD;
                        o.PACK = q.mNew.PACK;
                        o.PPAY = q.mNew.PPAY;
                        o.mOnPay = q.mNew.mOnPay;
                        send(c, new srEditReq(true, null, o, o.SEQ));
                        break;
                    }
                    case snCancelOrder q:
                        if ((o = find(s, q.mOrder)) != null)
                            send(c, state(o, changeState.cancelOrder, true));
                        break;
                    case snOrdState q:
                        if ((o = find(s, q.mOrder)) != null) {
                            // the store's delay buttons switch a delay on, or off when it is already set
                            bool on = delayMin(q.mState) >= 0 ? o.PICKUP != q.mState
                                : (q.mState == changeState.deliveryDelay1 || q.mState == changeState.deliveryDelay2) ? o.DELIVERY != q.mState
                                : q.mState != changeState.cardOff;
                            send(c, state(o, q.mState, on));
                        }
                        break;
                    case snAddr q: {
                        srAddr a = new srAddr(q.mSearch);
                        foreach (addrInf i in s.mAddr) {
                            if (match(q.mSearch, i.mAddr))
                                a.add(i);
                        }
                        send(c, a);
                        break;
                    }
                    case snSelAddr q: {
                        srSelAddr a;
                        send(c, s.mSel.TryGetValue(q.mType.ToString(), out a) ? a : new srSelAddr());
                        break;
                    }
                    case snCrMsg q:
                        if ((o = find(s, q.mOrder)) != null)
                            send(c, new srCrMsg(o.SEQ, addMsg(o, q.mMsg, crMsgType.st2cr)));
                        break;
                    case snPpayReq q: {
                        o = find(s, q.Ord);
                        bool ok = o != null && o.ASSEQ > 0 && s.mMobilePay;
                        if (ok)
                            o.CHARGE = payState.req;
                        send(c, new srGstPay(ok ? payState.req : payState.reqFail, q.Ord, q.Tel, q.Price));
                        break;
                    }
                    case snCashProcAnswer q: {
                        o = find(s, q.mOrd);
                        string msg = o == null ? "없는 오더입니다." : !q.mAllow ? "이체를 거절했습니다." : s.mCash < q.mMuch ? "예치금이 부족합니다." : null;
                        if (msg == null) {
                            s.mCash -= q.mMuch;
                            o.mGsCash = q.mMuch;
                            o.mStoreCash = -q.mMuch;
                        }
                        send(c, new srCashProcAnswer(q.mOrd, q.mMuch, q.mAllow, msg == null, s.mCash, msg));
                        break;
                    }
                    case snStoreArea q:
                        send(c, s.mArea);
                        break;
                    case snAlive q:
                        send(c, new srAlive());
                        break;
                    default:
                        log("unknown request: not answered");
                        break;
                }
            }
        }

        /// <summary>
        /// Good id and password: srLogin, then the store's config and the office state. Else Result false only.
        /// </summary>
        void login(conn c, snLogin q)
        {
            store s;
            if (q.mID == null || !mStores.TryGetValue(q.mID, out s) || s.mPw != q.mPW) {
                send(c, new srLogin());
                return;
            }
            c.mStore = s;
            srLogin l = new srLogin(true, Guid.NewGuid().ToString("N"), s.mName, now(), s.mMobilePay, s.mCardPay, s.mPrePay, s.mHowDist);
            l.Seq = s.mId;
            l.OfficeName = s.mOffice;
            send(c, l);
            send(c, s.mCfg);
            send(c, new srOfficeState(mOfcState, mOfcDelay));
            send(c, new srStateInfo { mState = mStateInfo });
        }

        /// <summary>
        /// Runs one driver/office line (see the README); false when it does not apply.
        /// </summary>
        public bool exec(string line)
        {
            string[] a = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (a.Length == 0)
                return false;
            try {
                lock (mLock) {
                    switch (a[0]) {
                        case "office":
                            mOfcState = parse<officeState>(a[1]);
                            mOfcDelay = a.Length > 2 ? int.Parse(a[2]) : 0;
                            push(null, new srOfficeState(mOfcState, mOfcDelay));
                            return true;
                        case "stateinfo":
                            if (a[1] == "clear")
                                mStateInfo.Clear();
                            else
                                mStateInfo.Add(new ofcStateItem(now(), a.Length > 2 ? int.Parse(a[2]) : 0, parse<officeState>(a[1])));
                            push(null, new srStateInfo { mState = mStateInfo });
                            return true;
                        case "cfg": {
                            store s = mStores[a[1]];
                            cfgItem it = s.mCfg.Items.Find(i => i.Key == a[2]);
                            if (it == null)
                                s.mCfg.add(it = new cfgItem(a[2], null));
                            it.Val = rest(a, 3);
                            push(s, s.mCfg);
                            return true;
                        }
                        case "mh":
                            push(mStores[a[1]], new srMhMsg(rest(a, 3), alrimex.com.cli.externalDest.NONE, a[2] == "-" ? null : a[2]));
                            return true;
                        case "orders":
                            foreach (store s in mStores.Values) {
                                foreach (ordInf x in s.mOrds)
                                    log(s.mId + " #" + x.SEQ + " " + x.TO + " " + x.CNT + " " + x.PRICE + (x.DEL ? " cancelled" : "")
                                        + (x.ASSEQ > 0 ? " driver " + x.CRNAME : "") + (x.DONETIME != null ? " done " + x.DONETIME : ""));
                            }
                            return true;
                    }
                    // the rest act on one order: <command> <order number> ...
                    store st = mStores.Values.FirstOrDefault(x => find(x, int.Parse(a[1])) != null);
                    if (st == null) {
                        log("no order " + a[1]);
                        return false;
                    }
                    ordInf o = find(st, int.Parse(a[1]));
                    string t = now();
                    switch (a[0]) {
                        case "assign":
                            o.ASSEQ = mNextAssign++;
                            o.CRNO = int.Parse(a[2]);
                            o.CRHP = a[3];
                            o.CRNAME = rest(a, 4);
                            o.ASTIME = t;
                            o.STATE = ordState.delivery;
                            push(st, new srAssign(o));
                            break;
                        case "pickup":
                            o.PICKUPTIME = t;
                            push(st, new srPickup(o.SEQ, t));
                            break;
                        case "done":
                            o.DONETIME = t;
                            o.STATE = ordState.complete;
                            if (a.Length > 2)
                                o.CHARGE = parse<payState>(a[2]);
                            push(st, new srDone(o));
                            break;
                        case "state":
                            push(st, state(o, parse<changeState>(a[2]), a.Length < 4 || a[3] != "off"));
                            break;
                        case "fee": {
                            int extra = a.Length > 3 ? int.Parse(a[3]) : 0;
                            o.PAY = int.Parse(a[2]) + extra;
                            push(st, new srEditCall(new List<editItem> { new editItem(o.SEQ, editItemDef.DLPAY, int.Parse(a[2]), extra, null, null) }));
                            break;
                        }
                        case "price":
                            o.PRICE = int.Parse(a[2]);
                            push(st, new srEditCall(new List<editItem> { new editItem(o.SEQ, editItemDef.PRICE, o.PRICE, 0, null, null) }));
                            break;
                        case "pay":
                            o.CHARGE = parse<payState>(a[2]);
                            if (a.Length > 3)
                                o.PRICE = int.Parse(a[3]);
                            push(st, new srGstPay(o.CHARGE, o.SEQ, o.CRHP, o.PRICE));
                            break;
                        case "chat":
                            push(st, new srCrMsg(o.SEQ, addMsg(o, rest(a, 2), crMsgType.cr2st)));
                            break;
                        case "cash":
                            o.mGsCash = int.Parse(a[2]);
                            o.mStoreCash = int.Parse(a[3]);
                            push(st, new srCashProc(o.SEQ, o.mGsCash, o.mStoreCash, true, rest(a, 4), o.CRNAME, o.TO, st.mCash));
                            break;
                        case "cashask":
                            push(st, new srCashProcAsk(o.SEQ, a.Length > 3 ? a[3] : null, int.Parse(a[2]), o.ASSEQ > 0 ? o.CRNO : 0, a.Length > 4 ? rest(a, 4) : null));
                            break;
                        default:
                            return false;
                    }
                    return true;
                }
            } catch (Exception e) {
                log("bad line: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Applies a state change to the order and gives the srOrdState the store handles. Pickup delays
        /// carry the pickup estimate as the time, everything else the time of the change.
        /// </summary>
        srOrdState state(ordInf o, changeState st, bool on)
        {
            string t = now();
            switch (st) {
                case changeState.cancelOrder:
                case changeState.cancelAssign:
                    o.DEL = true;
                    o.STATE = ordState.cancel;
                    o.ASTIME = t;
                    break;
                case changeState.reAssign:
                    o.CRNO = 0;
                    o.CRNAME = null;
                    o.ASSEQ = 0;
                    o.ASTIME = t;
                    o.STATE = ordState.register;
                    break;
                case changeState.deliveryDelay1:
                case changeState.deliveryDelay2:
                    o.DELIVERY = on ? st : changeState.none;
                    break;
                case changeState.cardOn:
                case changeState.cardOff:
                    o.CARD = st == changeState.cardOn;
                    break;
                case changeState.normalDone:
                case changeState.cardDone:
                    o.DONETIME = t;
                    o.STATE = ordState.complete;
                    break;
                case changeState.cancelDone:
                    o.DONETIME = null;
                    o.STATE = ordState.delivery;
                    break;
                default:
                    if (delayMin(st) >= 0) {
                        o.PICKUP = on ? st : changeState.none;
                        o.mPickupEstm = t = on ? DateTime.Now.AddMinutes(delayMin(st)).ToString(TIME) : null;
                    }
                    break;
            }
            return new srOrdState(o.SEQ, st, on, t);
        }

        /// <summary>
        /// Minutes of a pickup delay, -1 for other states.
        /// </summary>
        static int delayMin(changeState st)
        {
            switch (st) {
                case changeState.storeDelay1: case changeState.delayMore5: return 5;
                case changeState.storeDelay2: case changeState.delayMore10: return 10;
                case changeState.delayMore15: return 15;
                case changeState.delayMore20: return 20;
                case changeState.delayMore25: return 25;
                case changeState.delayMore30: return 30;
            }
            return -1;
        }

        /// <summary>
        /// A search of one group key (가..하 = that initial consonant, A or A~Z = Latin letters, 0 or 0~9 =
        /// digits) matches by the first letter; any other text matches anywhere.
        /// </summary>
        static bool match(string search, string text)
        {
            if (string.IsNullOrEmpty(search))
                return true;
            char k = search[0];
            bool grp = (search.Length == 1 || search.Contains("~")) && (k == 'A' || k == '0' || (k >= 0xAC00 && k <= 0xD7A3 && (k - 0xAC00) % 588 == 0));
            return grp ? text.Length > 0 && group(text[0]) == group(k) : text.Contains(search);
        }

        static char group(char c)
        {
            if (c >= 0xAC00 && c <= 0xD7A3)
                return "ㄱㄱㄴㄷㄷㄹㅁㅂㅂㅅㅅㅇㅈㅈㅊㅋㅌㅍㅎ"[(c - 0xAC00) / 588];
            return char.IsDigit(c) ? '0' : (c < 128 && char.IsLetter(c)) ? 'A' : c;
        }

        crMsg addMsg(ordInf o, string text, crMsgType type)
        {
            crMsg m = new crMsg(mNextMsg++, now(), text, type);
            if (o.mCrMsg == null)
                o.mCrMsg = new List<crMsg>();
            o.mCrMsg.Add(m);
            return m;
        }

        static ordInf find(store s, int seq)
        {
            return s.mOrds.Find(x => x.SEQ == seq);
        }

        static T parse<T>(string s)
        {
            return (T)Enum.Parse(typeof(T), s);
        }

        static string rest(string[] a, int from)
        {
            return string.Join(" ", a.Skip(from));
        }

        static string now()
        {
            return DateTime.Now.ToString(TIME);
        }

        static string who(conn c)
        {
            return c.mStore != null ? c.mStore.mId : "-";
        }

        void log(string s)
        {
            mLog.WriteLine(s);
        }
    }
}
