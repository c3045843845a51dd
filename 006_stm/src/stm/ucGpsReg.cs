/*
 * A WinForms panel for entering a delivery by its address parts and registering it with the
 * server. handleRequest takes in the server's messages. The store areas fill the address combo
 * boxes, and the pay rows are sorted for quoting. The config hides limited cook times, and the
 * over-area messages replace mOverAreas and mOverAreas2. quote locates the typed address, checks
 * that it is deliverable, and picks the fee. regOrder sends the result as snNew and sets mSent, so
 * that a successful srNew clears the form for the next order. The static INST lets doHandle and
 * fStoreMap reach the panel.
 */
namespace stm {
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using alrimex.cli;
using alrimex.com;
using gps;
using gps.bradelin;
using gps.google;
using sn.srv;
using OrderInfo = alrimex.com.ordInf;

/// <summary>
/// 거리 요금 배달 등록: an order entered by its GPS address parts. The guest's position comes from
/// the address index (aiService), the store's from its GPS address (googleService); the fee is the
/// store's distance pay row for the distance (metres), and an address outside the store's areas is
/// taken only where an over-area item covers it (its pay added, or the fee itself when fixed).
/// </summary>
public class ucGpsReg : UserControl {
    /// <summary>
    /// The live panel (fOrdList makes one); doHandle reaches it.
    /// </summary>
    public static ucGpsReg INST;

    private ComboBox cbSido = new ComboBox(), cbGuGun = new ComboBox(), cbDong = new ComboBox();
    private TextBox txtBunji = new TextBox(), txtDetail = new TextBox(), txtTel = new TextBox();
    private TextBox txtPrice = new TextBox(), txtMsg = new TextBox();
    private CheckBox chkCard = new CheckBox(), chkHurry = new CheckBox();
    /// <summary>
    /// Index i stands for (i + 1) * 5 minutes, so the eight boxes cover 5 to 40 minutes. The
    /// constructor, the cooktime_limit handling, showInfo and applyAfterGsArrive all rely on this
    /// mapping.
    /// </summary>
    private CheckBox[] mChkTimes = new CheckBox[8];
    /// <summary>
    /// Boxes hidden by the cooktime_limit config. applyAfterGsArrive keeps them disabled whatever
    /// the delay or edit mode.
    /// </summary>
    private List<CheckBox> mLimited = new List<CheckBox>();
    private Label lbDist = new Label(), lbOfficeState = new Label();
    private Button btnCalc = new Button(), btnNew = new Button(), btnReg = new Button(), btnArea = new Button();

    internal List<gpsAddr> mAreas = new List<gpsAddr>();
    internal List<distPay> mPays = new List<distPay>();
    internal List<overArea> mOverAreas = new List<overArea>();
    internal List<overArea> mOverAreas2 = new List<overArea>();
    internal string mStoreAddr;
    /// <summary>
    /// 0,0 means the store's position is not yet known. Each store area message resets it, and
    /// quote fills it by geocoding mStoreAddr.
    /// </summary>
    internal double mStoreLat, mStoreLon;

    /// <summary>
    /// Set by showInfo and cleared by prepareRegNewOrd. regOrder copies its mOnPay and mB2B into
    /// the new order.
    /// </summary>
    private OrderInfo mSelOrd;
    /// <summary>
    /// Set by regOrder when it sends. handleRequest clears the form only on a successful srNew
    /// while this is set, and then resets it. A failed srNew leaves it set.
    /// </summary>
    private bool mSent;

    public ucGpsReg() {
        // The newest panel replaces INST, and doHandle and fStoreMap only ever see that one.
        INST = this;
        int x = 8;
        // Lays out the five address fields on one row. Each field takes a 42 px label slot plus
        // its width, and the next one starts 46 px further on. For example, cbSido at 8 (box at
        // 50, 110 wide) puts cbGuGun at 164.
        foreach (Control c in new Control[] { cbSido, cbGuGun, cbDong, txtBunji, txtDetail }) {
            int w = c == txtDetail ? 140 : c == txtBunji ? 70 : 110;
            add(c == cbSido ? "시도" : c == cbGuGun ? "구군" : c == cbDong ? "동" : c == txtBunji ? "번지" : "상세", x, 10, c, w);
            x += w + 46;
        }
        add("연락처", 8, 46, txtTel, 130);
        add("금액", 190, 46, txtPrice, 90);
        add("특이", 334, 46, txtMsg, 300);
        place(chkCard, 690, 46, 70, "카드");
        place(chkHurry, 8, 82, 60, "(즉)");
        // The boxes read 5분 to 40분. Their CheckedChanged handler and chkHurry's make all nine
        // boxes act as a single choice.
        for (int i = 0; i < mChkTimes.Length; i++) {
            mChkTimes[i] = new CheckBox();
            place(mChkTimes[i], 72 + i * 62, 82, 60, ((i + 1) * 5) + "분");
            mChkTimes[i].CheckedChanged += new EventHandler(chkTime_CheckedChanged);
        }
        chkHurry.CheckedChanged += new EventHandler(chkTime_CheckedChanged);
        place(lbDist, 8, 120, 420, "");
        place(btnCalc, 436, 114, 80, "요금조회");
        place(btnNew, 520, 114, 80, "신규");
        place(btnReg, 604, 114, 80, "등록");
        place(btnArea, 688, 114, 88, "지역요금");
        place(lbOfficeState, 8, 160, 768, "원활");
        lbOfficeState.Font = new Font(Font.FontFamily, 18F, FontStyle.Bold);
        lbOfficeState.Height = 44;
        lbOfficeState.TextAlign = ContentAlignment.MiddleCenter;
        // quote shows its result or its reason in lbDist, and the out values are thrown away here.
        btnCalc.Click += delegate { double la, lo; int d, p; quote(out la, out lo, out d, out p); };
        btnNew.Click += delegate { prepareRegNewOrd(); };
        btnReg.Click += delegate { regOrder(); };
        btnArea.Click += delegate { fOrdList.setUiMode(Data.uiMode.area); };
    }

    /// <summary>
    /// The label sits 3 px lower than its control so that their text lines up, and the control
    /// starts 42 px to the right of the label.
    /// </summary>
    private void add(string label, int x, int y, Control c, int w) {
        place(new Label(), x, y + 3, 40, label);
        place(c, x + 42, y, w, null);
    }

    /// <summary>
    /// Labels are forced to 24 px high, while other controls keep their own height. A null text
    /// leaves the control's text unchanged.
    /// </summary>
    private void place(Control c, int x, int y, int w, string text) {
        c.SetBounds(x, y, w, c is Label ? 24 : c.Height);
        if (text != null)
            c.Text = text;
        Controls.Add(c);
    }

    /// <summary>
    /// Server data that arrives before any panel exists is dropped.
    /// </summary>
    public static void doHandle(srData data) {
        if (INST != null)
            INST.handleRequest(data);
    }

    public void handleRequest(srData data) {
        switch (data.dataType) {
            case srNew.TYPE:
                // The server took the order this panel sent: start the next one.
                if (mSent && ((srNew)data).Result) {
                    mSent = false;
                    prepareRegNewOrd();
                }
                break;
            case snType.STOREAREA: {
                srStoreArea sa = (srStoreArea)data;
                // A missing list becomes an empty one, so fill, quote and fStoreMap can loop over
                // it without null checks.
                mAreas = sa.mItems != null ? sa.mItems : new List<gpsAddr>();
                mPays = sa.mPays != null ? sa.mPays : new List<distPay>();
                // The ascending order lets quote stop at the first row that reaches the distance,
                // and lets fStoreMap scale by the last row.
                mPays.Sort(delegate(distPay a, distPay b) { return a.mDist.CompareTo(b.mDist); });
                mStoreAddr = sa.mStoreAddr1;
                // A new store address drops the cached position, so the next quote geocodes it
                // again.
                mStoreLat = mStoreLon = 0;
                // Each box lists the distinct non-null values of its own part across all areas, in
                // area order. The three boxes are not filtered by one another.
                fill(cbSido, delegate(gpsAddr a) { return a.mSido; });
                fill(cbGuGun, delegate(gpsAddr a) { return a.mGugun; });
                fill(cbDong, delegate(gpsAddr a) { return a.mDong; });
                break;
            }
            case srCfg.TYPE: {
                srCfg cfg = (srCfg)data;
                if (cfg.Items != null) {
                    foreach (cfgItem item in cfg.Items) {
                        // Same as the area bar: the listed minutes (0 = hurry) are hidden.
                        if (item.Key == "cooktime_limit" && item.Val != null) {
                            foreach (string t in item.Val.Split(',')) {
                                int m = futil.STR.toInt(t);
                                // 0 picks chkHurry. A multiple of 5 up to 40 picks box m / 5 - 1,
                                // so 15 picks mChkTimes[2]. Values such as 7 or 45 pick none.
                                CheckBox c = m == 0 ? chkHurry : (m % 5 == 0 && m / 5 <= mChkTimes.Length ? mChkTimes[m / 5 - 1] : null);
                                if (c != null) {
                                    c.Visible = false;
                                    mLimited.Add(c);
                                }
                            }
                        }
                    }
                }
                // The price box is disabled, not hidden, when prices are hidden. regOrder still
                // sends whatever text it holds.
                txtPrice.Enabled = !Global.StoreCfg.HidePrice;
                // Applies the new config to the cook times and unchecks any chosen time.
                applyAfterGsArrive(true, false);
                break;
            }
            case snType.OVERAREA:
                // Replaces the first list wholesale; a message without items empties it.
                mOverAreas = ((srOverArea)data).hasItem() ? ((srOverArea)data).mList : new List<overArea>();
                break;
            case snType.OVERAREA2: {
                srOverArea2 oa = (srOverArea2)data;
                // Rebuilt from scratch each time, flattening the items of every non-empty group
                // into one list.
                mOverAreas2 = new List<overArea>();
                if (oa.hasItem()) {
                    foreach (overAreaGroup g in oa.mGroup) {
                        if (g.hasItem())
                            mOverAreas2.AddRange(g.mList);
                    }
                }
                break;
            }
        }
    }

    private delegate string areaPart(gpsAddr a);

    private void fill(ComboBox cb, areaPart part) {
        cb.Items.Clear();
        foreach (gpsAddr a in mAreas) {
            string v = part(a);
            if (v != null && !cb.Items.Contains(v))
                cb.Items.Add(v);
        }
    }

    /// <summary>
    /// Asks the server for the store's areas and distance pay table (srStoreArea).
    /// </summary>
    public void init() {
        // This only sends the request. The areas arrive later through handleRequest, and until
        // then quote finds no store area.
        Global.Client.writeUTF8("" + new snStoreArea());
        prepareRegNewOrd();
    }

    /// <summary>
    /// Clears every input and enables 등록 again. Unchecking the time boxes fires
    /// chkTime_CheckedChanged, which does nothing on uncheck.
    /// </summary>
    public void prepareRegNewOrd() {
        mSelOrd = null;
        // Both the index and the text are reset, because a combo box can hold typed text that is
        // not in its list.
        cbSido.SelectedIndex = cbGuGun.SelectedIndex = cbDong.SelectedIndex = -1;
        cbSido.Text = cbGuGun.Text = cbDong.Text = "";
        txtBunji.Text = txtDetail.Text = txtTel.Text = txtPrice.Text = txtMsg.Text = "";
        chkCard.Checked = chkHurry.Checked = false;
        foreach (CheckBox c in mChkTimes)
            c.Checked = false;
        lbDist.Text = "";
        btnReg.Enabled = true;
    }

    /// <summary>
    /// An order or a waiting call of the list; only a waiting call (SEQ 0) can be registered.
    /// </summary>
    public void showInfo(OrderInfo o) {
        // Starts from a cleared form so that fields the order lacks do not keep old values.
        prepareRegNewOrd();
        mSelOrd = o;
        cbSido.Text = o.mGpsSido;
        cbGuGun.Text = o.mGpsGuGun;
        cbDong.Text = o.mGpsDong;
        txtBunji.Text = o.mGpsBunji;
        txtDetail.Text = o.mGpsDetail;
        txtTel.Text = o.TOTEL;
        // A price of 0 or less shows as an empty box.
        txtPrice.Text = o.PRICE > 0 ? o.PRICE.ToString() : "";
        txtMsg.Text = o.MSG;
        chkCard.Checked = o.CARD;
        // CNT is matched by substring. Checking a time box below also fires
        // chkTime_CheckedChanged, which unchecks chkHurry, so a CNT holding both marks ends with
        // only the time checked.
        chkHurry.Checked = o.CNT != null && o.CNT.IndexOf("즉") > -1;
        // Backwards, as "5분" is part of "15분".
        for (int i = mChkTimes.Length - 1; i >= 0 && o.CNT != null; i--) {
            if (o.CNT.IndexOf(mChkTimes[i].Text) > -1) {
                mChkTimes[i].Checked = true;
                break;
            }
        }
        // Only a registered order (SEQ above 0) shows its stored distance and fee. A waiting call
        // is quoted again when 등록 is pressed.
        lbDist.Text = o.SEQ > 0 ? "거리 " + o.mDist + "m, 배달료 " + futil.STR.toMoney(o.PAY) + "원" : "";
        btnReg.Enabled = o.SEQ == 0;
    }

    /// <summary>
    /// An external order text as a waiting call, its address parsed against the store's areas.
    /// </summary>
    public OrderInfo mhMsgToOrd(srMhMsg mh, out mhTranslate translate) {
        // Parsing is left to srMhMsg. This panel supplies only the current mAreas, which are empty
        // until the store area message arrives.
        return mh.parseOrder(mAreas, out translate);
    }

    /// <summary>
    /// Makes chkHurry and the time boxes act like radio buttons that may all be off. Checking one
    /// unchecks the rest, and unchecking does nothing. The unchecks it causes re-enter this handler
    /// with Checked false and return at once.
    /// </summary>
    private void chkTime_CheckedChanged(object sender, EventArgs e) {
        CheckBox cb = (CheckBox)sender;
        if (cb.Checked) {
            if (cb != chkHurry)
                chkHurry.Checked = false;
            foreach (CheckBox c in mChkTimes) {
                if (c != cb)
                    c.Checked = false;
            }
        }
    }

    /// <summary>
    /// Hurry wins, and otherwise the first checked time box gives its label. An empty string means
    /// no time was chosen.
    /// </summary>
    private string getCnt() {
        if (chkHurry.Checked)
            return "(즉)";
        foreach (CheckBox c in mChkTimes) {
            if (c.Checked)
                return c.Text;
        }
        return "";
    }

    /// <summary>
    /// A null or empty part in an over-area item matches any typed value.
    /// </summary>
    private static bool same(string part, string v) {
        return part == null || part.Length == 0 || part == v;
    }

    /// <summary>
    /// Tests v against the span of the four corner values, so a cornered area acts as its enclosing
    /// rectangle. For example, longitudes 127.0, 127.1, 127.05 and 127.02 accept anything from
    /// 127.0 to 127.1.
    /// </summary>
    private static bool within(double v, double a, double b, double c, double d) {
        return v >= Math.Min(Math.Min(a, b), Math.Min(c, d)) && v <= Math.Max(Math.Max(a, b), Math.Max(c, d));
    }

    /// <summary>
    /// Checks mOverAreas first, then mOverAreas2, and returns the first match. An item with a first
    /// corner set matches by position only. An item without corners matches by name only if it has
    /// no polygon and has a sido. Any other item never matches.
    /// </summary>
    private overArea findOverArea(string sido, string gugun, string dong, double lon, double lat) {
        List<overArea> all = new List<overArea>(mOverAreas);
        all.AddRange(mOverAreas2);
        foreach (overArea a in all) {
            if (a.mLon1 != 0 || a.mLat1 != 0) {
                // Four corners of the area.
                if (within(lon, a.mLon1, a.mLon2, a.mLon3, a.mLon4) && within(lat, a.mLat1, a.mLat2, a.mLat3, a.mLat4))
                    return a;
            } else if (a.mPolygon == null && a.mSido != null && same(a.mSido, sido) && same(a.mGugun, gugun)
                && same(a.mUbmeon, dong) && same(a.mDong, dong)) {
                // In a name match the typed dong is compared with both mUbmeon and mDong. An item
                // that fills both must have them equal to match.
                return a;
            }
        }
        return null;
    }

    /// <summary>
    /// All three parts must equal one store area exactly. Unlike findOverArea, empty parts are not
    /// wildcards.
    /// </summary>
    private bool inArea(string sido, string gugun, string dong) {
        foreach (gpsAddr a in mAreas) {
            if (a.mSido == sido && a.mGugun == gugun && a.mDong == dong)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Position, distance and fee of the typed address, shown in lbDist; false (with the reason
    /// shown) when it cannot be delivered.
    /// </summary>
    private bool quote(out double lat, out double lon, out int dist, out int pay) {
        lat = lon = 0;
        dist = pay = 0;
        // Red is set first, so every early return shows its message as an error. Only success
        // turns the label black.
        lbDist.ForeColor = Color.Red;
        string sido = cbSido.Text.Trim(), gugun = cbGuGun.Text.Trim(), dong = cbDong.Text.Trim();
        // The detail is optional, while sido, gugun, dong and the number are required.
        if (sido.Length == 0 || gugun.Length == 0 || dong.Length == 0 || txtBunji.Text.Trim().Length == 0) {
            lbDist.Text = "주소를 입력하지 않았습니다.";
            return false;
        }
        // The address lookup runs inside this call, and only its first result is used.
        aiResult r = new aiService().jfindWithStore(sido, gugun, dong, txtBunji.Text.Trim(), Global.Login.Store);
        if (r == null || r.mResult == null || r.mResult.Count == 0) {
            lbDist.Text = "주소의 위치를 찾지 못했습니다.";
            return false;
        }
        lat = r.mResult[0].mLat;
        lon = r.mResult[0].mLon;
        // The over-area is looked up even for a store area, so its pay also applies there. An
        // address is refused only when it is neither a store area nor covered by an item.
        overArea oa = findOverArea(sido, gugun, dong, lon, lat);
        if (!inArea(sido, gugun, dong) && oa == null) {
            lbDist.Text = "배달지역이 아닙니다.";
            return false;
        }
        // A failed geocode leaves 0,0, so the next quote tries again.
        if (mStoreLat == 0 && mStoreLon == 0 && mStoreAddr != null) {
            GeocodeResponse g = new googleService().getAddrLonLat(mStoreAddr);
            if (g != null && g.results != null && g.results.Count > 0) {
                mStoreLat = g.results[0].geometry.location.lat;
                mStoreLon = g.results[0].geometry.location.lng;
            }
        }
        if (mStoreLat == 0 && mStoreLon == 0) {
            lbDist.Text = "가맹점 위치를 찾지 못했습니다.";
            return false;
        }
        // The result times 1000 is truncated to whole metres, the unit of the rows' mDist.
        dist = (int)(Geo.DistanceBetweenPlaces(mStoreLon, mStoreLat, lon, lat) * 1000);
        // The first row reaching the distance; past the table, its last row.
        foreach (distPay p in mPays) {
            // With rows 1000 m/3000원 and 2000 m/4000원, 1500 m stops at the second row. 2500 m runs
            // past the end and keeps 4000. An empty table leaves pay at 0.
            pay = (int)p.mPay;
            if (p.mDist >= dist)
                break;
        }
        // A fixed item replaces the distance fee. Otherwise its pay is added, so 4000 + 1000 gives
        // 5000.
        if (oa != null)
            pay = oa.mFix ? (int)oa.mPay : pay + (int)oa.mPay;
        lbDist.ForeColor = Color.Black;
        lbDist.Text = "거리 " + dist + "m, 배달료 " + futil.STR.toMoney(pay) + "원" + (oa != null ? " (" + oa.toDongRiAddr() + ")" : "");
        return true;
    }

    /// <summary>
    /// Quotes again rather than trusting lbDist, so the position, distance and fee that are sent
    /// match the form as it stands.
    /// </summary>
    private void regOrder() {
        double lat, lon;
        int dist, pay;
        if (!quote(out lat, out lon, out dist, out pay))
            return;
        string tel = txtTel.Text.Trim();
        // The destination text is the dong, the number and any detail, joined by spaces. Sido and
        // gugun travel only in the separate GPS fields.
        string to = cbDong.Text.Trim() + " " + txtBunji.Text.Trim() + (txtDetail.Text.Trim().Length > 0 ? " " + txtDetail.Text.Trim() : "");
        // An empty phone is sent as null. mOnPay and mB2B come from the call chosen with showInfo,
        // and are false and null without one.
        snNew s = new snNew(0, to, getCnt(), tel.Length > 0 ? tel : null, chkCard.Checked, txtMsg.Text, false,
            futil.STR.toInt(txtPrice.Text), false, cbSido.Text.Trim(), cbGuGun.Text.Trim(), cbDong.Text.Trim(),
            txtBunji.Text.Trim(), txtDetail.Text.Trim(), null, lat, lon, dist, pay,
            mSelOrd != null && mSelOrd.mOnPay, mSelOrd != null ? mSelOrd.mB2B : null);
        // Set before writing so that the srNew answer, handled in handleRequest, clears the form.
        mSent = true;
        Global.Client.writeUTF8("" + s);
    }

    /// <summary>
    /// A positive OfcDelay wins: the text shows the minutes and the colour stays the default.
    /// Otherwise the text is the state's description, or 원활 when it has none, plus the office name.
    /// The colour is red for overflow and highlight for delay.
    /// </summary>
    public void updateOfficeState() {
        if (Global.Office.OfcDelay > 0) {
            lbOfficeState.Text = "기사 " + Global.Office.OfcDelay + "분 후 도착";
        } else {
            string s = officeStateHelper.desc(Global.Office.State);
            lbOfficeState.Text = (s.Length > 0 ? s : "원활") + " " + Global.Office.Name;
        }
        lbOfficeState.BackColor = Global.Office.OfcDelay <= 0 && Global.Office.State == officeState.overflow ? Color.Red
            : Global.Office.OfcDelay <= 0 && Global.Office.State == officeState.delay ? SystemColors.Highlight : SystemColors.Control;
    }

    /// <summary>
    /// As the area bar: with AfterGsArriv and an office delay, cook times shorter than the delay
    /// are disabled.
    /// </summary>
    public void applyAfterGsArrive(bool initCheck, bool editMode) {
        // initCheck unchecks only the time boxes, not chkHurry. Boxes disabled below stay checked
        // when initCheck is false.
        if (initCheck) {
            foreach (CheckBox c in mChkTimes)
                c.Checked = false;
        }
        // In edit mode the boxes follow EditItem.Cooktime. Outside it they are enabled unless the
        // rules below rule them out.
        bool enable = !editMode || Global.StoreCfg.EditItem.Cooktime;
        // Without AfterGsArriv the delay counts as 0, so only limited boxes are disabled.
        int delay = Global.StoreCfg.AfterGsArriv ? Global.Office.OfcDelay : 0;
        chkHurry.Enabled = delay > 0 || mLimited.Contains(chkHurry) ? false : enable;
        // A box is disabled when its minutes are below the delay. A 12-minute delay disables 5 and
        // 10 but keeps 15, and any positive delay disables hurry.
        for (int i = 0; i < mChkTimes.Length; i++)
            mChkTimes[i].Enabled = delay > (i + 1) * 5 || mLimited.Contains(mChkTimes[i]) ? false : enable;
    }
}
}
