using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using alrimex.cli;
using alrimex.com;
using sn.srv;
using OrderInfo = alrimex.com.ordInf;

/// <summary>
/// The program's shared state: the server connection, the login, the store's config from the
/// server, the office state and small helpers. In the global namespace, as CardSales uses it too.
/// </summary>
public static class Global {
    public static snClient Client;
    public static loginInf Login = new loginInf();
    public static storeCfg StoreCfg = new storeCfg();
    public static officeInf Office = new officeInf();
    /// <summary>
    /// The program folder (no trailing separator).
    /// </summary>
    public static string ExecDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');

    public class loginInf {
        public string Id;
        public string Pw;
        /// <summary>
        /// The store's number from srLogin.Seq.
        /// </summary>
        public string Store;
        public string Name;
        public bool MobilePay;
        /// <summary>
        /// Server clock minus local clock, from srLogin.Time.
        /// </summary>
        public TimeSpan TimeDiff = TimeSpan.Zero;

        public void set(srLogin l) {
            Store = l.Seq;
            Name = l.Name;
            MobilePay = l.MobilePay;
            DateTime t = Util.toTime(l.Time);
            TimeDiff = t != DateTime.MinValue ? t - DateTime.Now : TimeSpan.Zero;
        }

        /// <summary>
        /// "k=v&amp;k=v" for the keys id, pw and store.
        /// </summary>
        public string getQueryString2(params string[] keys) {
            List<string> q = new List<string>();
            foreach (string k in keys) {
                string v = k == "id" ? Id : k == "pw" ? Pw : k == "store" ? Store : null;
                q.Add(k + "=" + Uri.EscapeDataString(v != null ? v : ""));
            }
            return string.Join("&", q.ToArray());
        }
    }

    public class editItemCfg {
        public bool To = true, Cooktime = true, Msg = true, Price = true, Pack = true, Card = true;
    }

    /// <summary>
    /// The store's config keys of srCfg (cfgDefine.Store / Pay / Gs).
    /// </summary>
    public class storeCfg {
        public bool PreAssign, DistPay, CancelAssign, ShowOfcState, HidePrice, AfterGsArriv, EditDisable;
        public editItemCfg EditItem = new editItemCfg();

        public void set(srCfg c) {
            if (c.Items == null) return;
            foreach (cfgItem it in c.Items) {
                bool y = it.Val == "Y";
                switch (it.Key) {
                    case "preassign": PreAssign = y; break;
                    case "dist_pay": DistPay = y; break;
                    case "store_cancelassign": CancelAssign = y; break;
                    case "show_ofcstate": ShowOfcState = y; break;
                    case "hide_price": HidePrice = y; break;
                    case "after_gsarrive": AfterGsArriv = y; break;
                    case "enable_calledit": EditDisable = !y; break;
                    case "calledit_item": {
                        // A comma list of the editable items: to,cooktime,msg,price,pack,card.
                        string v = "," + (it.Val != null ? it.Val.Replace(" ", "") : "") + ",";
                        EditItem.To = v.Contains(",to,");
                        EditItem.Cooktime = v.Contains(",cooktime,");
                        EditItem.Msg = v.Contains(",msg,");
                        EditItem.Price = v.Contains(",price,");
                        EditItem.Pack = v.Contains(",pack,");
                        EditItem.Card = v.Contains(",card,");
                        break;
                    }
                }
            }
        }
    }

    public class officeInf {
        public string Name;
        public officeState State;
        public int OfcDelay;
        public List<ofcStateItem> StateInfo;
    }

    public static class Util {
        public static tickTimer Timer = new tickTimer();

        public class FuncProto {
            public delegate void voidInt(int v);
        }

        /// <summary>
        /// Calls every added tick with the seconds since the last one, on a pool thread.
        /// </summary>
        public class tickTimer {
            private System.Threading.Timer mTimer;
            private Dictionary<int, FuncProto.voidInt> mTicks = new Dictionary<int, FuncProto.voidInt>();
            private int mNextId;
            private int mSec;

            public void start(int sec) {
                mSec = sec;
                if (mTimer != null) mTimer.Dispose();
                mTimer = new System.Threading.Timer(onTick, null, sec * 1000, sec * 1000);
            }

            public int addTick(FuncProto.voidInt cb) {
                lock (mTicks) {
                    mTicks[++mNextId] = cb;
                    return mNextId;
                }
            }

            public void removeTick(int id) {
                lock (mTicks) mTicks.Remove(id);
            }

            private void onTick(object state) {
                List<FuncProto.voidInt> cbs;
                lock (mTicks) cbs = new List<FuncProto.voidInt>(mTicks.Values);
                foreach (FuncProto.voidInt cb in cbs) {
                    try {
                        cb(mSec);
                    } catch (Exception e) {
                        Trace.WriteLine(e);
                    }
                }
            }
        }

        public static string fromDelayState(changeState s) {
            switch (s) {
                case changeState.storeDelay1: case changeState.delayMore5: return "5분 지연";
                case changeState.storeDelay2: case changeState.delayMore10: return "10분 지연";
                case changeState.delayMore15: return "15분 지연";
                case changeState.delayMore20: return "20분 지연";
                case changeState.delayMore25: return "25분 지연";
                case changeState.delayMore30: return "30분 지연";
                case changeState.deliveryDelay1: return "완료5분전";
                case changeState.deliveryDelay2: return "배송지연";
            }
            return "";
        }

        /// <summary>
        /// "픽업예정 HH:mm" from the order's pickup estimate, or null when it has none.
        /// </summary>
        public static string pickupEstmTime(OrderInfo o) {
            if (o == null || o.mPickupEstm == null || o.mPickupEstm.Length == 0) return null;
            return "픽업예정 " + futil.DateUtil.ListDate(o.mPickupEstm);
        }

        /// <summary>
        /// The server's time text as a DateTime; MinValue when empty or unreadable.
        /// </summary>
        public static DateTime toTime(string s) {
            DateTime t;
            if (s != null && DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out t)) return t;
            return DateTime.MinValue;
        }
    }
}
