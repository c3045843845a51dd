/*
 * Starts the program and runs its MDI main window, which connects to the store server, logs in and
 * passes server messages to the open child windows. The window's Load handler opens the
 * connection. Each socket callback moves to the UI thread through ui before it touches any
 * control. A successful login opens the order list. Later messages update the office state, feed
 * an open new-order dialog and reach the order list, whose counts fill the status bar. Closing the
 * window saves the settings and closes the client.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using alrimex.cli;
using alrimex.com;
using CardSales;
using CardSales.option;
using futil;
using sn.srv;
using stm.Data;
using stm.Web;

namespace stm {
    public enum formType {
        ordList,
        authList
    }

    static class Program {
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // These steps run before the main window is built, so the settings and web data are
            // ready when its constructor and Load handler read them.
            config.cfgFile.loadAll();
            webData.Initialize();
            Global.Util.Timer.start(20);
            Application.Run(new StmMain());
        }
    }

    /// <summary>
    /// The MDI main window: connects to the store server, logs in, opens the order list and routes
    /// the server's messages to it on the UI thread.
    /// </summary>
    public class StmMain : Form {
        /// <summary>
        /// Set by the constructor to the window being built.
        /// </summary>
        public static StmMain INST;
        private MenuStrip mMenu = new MenuStrip();
        private StatusStrip mStatus = new StatusStrip();
        /// <summary>
        /// Panel 0 shows the login result, 1 the connection state and 2 the order counts; only
        /// panel 0 stretches.
        /// </summary>
        private ToolStripStatusLabel[] mPanels = new ToolStripStatusLabel[3];
        /// <summary>
        /// Menu buttons kept by window kind, so handle can tint the order-list button and
        /// clearTbnHighlight can reset it.
        /// </summary>
        private Dictionary<formType, ToolStripItem> mTbn = new Dictionary<formType, ToolStripItem>();
        private itOrdList mOrdList;
        private fAuthList mAuthList;
        private fNewOrd mNewOrd;
        private SoundPlayer mSndPlayer = new SoundPlayer();

        public StmMain() {
            INST = this;
            IsMdiContainer = true;
            ClientSize = new Size(1024, 740);
            // This button only brings an existing order list forward; the list itself is created
            // by handle after login.
            mTbn[formType.ordList] = mMenu.Items.Add("배달 내역", null, delegate { if (mOrdList != null) mOrdList.bringToFront(); });
            mTbn[formType.authList] = mMenu.Items.Add("카드결재 조회", null, delegate { openAuthList(); });
            ToolStripMenuItem web = new ToolStripMenuItem("웹 조회");
            web.DropDownItems.Add("배달 내역", null, delegate { webData.open(this, webType.ordlist); });
            web.DropDownItems.Add("충전 내역", null, delegate { webData.open(this, webType.charge); });
            mMenu.Items.Add(web);
            mMenu.Items.Add("배달 등록", null, delegate { newOrder(); });
            mMenu.Items.Add("환경 설정", null, delegate { option(); });
            for (int i = 0; i < mPanels.Length; i++) {
                mPanels[i] = new ToolStripStatusLabel();
                mPanels[i].Spring = i == 0;
                mPanels[i].TextAlign = ContentAlignment.MiddleLeft;
                mStatus.Items.Add(mPanels[i]);
            }
            Controls.Add(mStatus);
            Controls.Add(mMenu);
            MainMenuStrip = mMenu;
            // Connecting in Load means the window handle that ui's BeginInvoke needs already
            // exists when the first socket callback arrives.
            Load += delegate { DesignHelper.loadHeaderDesign(this, null); connect(); };
            FormClosed += delegate {
                config.cfgFile.save(typeof(config.User));
                config.Prv.save();
                if (Global.Client != null) Global.Client.close();
            };
        }

        public void showStatus(int panel, string text) {
            mPanels[panel].Text = text;
        }

        public void childClosed(formType t) {
            if (t == formType.ordList) mOrdList = null;
            else if (t == formType.authList) mAuthList = null;
        }

        /// <summary>
        /// Clears the highlight a child's menu button gets when news arrives while it is behind.
        /// </summary>
        public void clearTbnHighlight(formType t) {
            mTbn[t].ResetBackColor();
        }

        private void connect() {
            mSndPlayer.init();
            // A newer version only brings up a notice; the connection still goes ahead.
            CliSrvInfo info = new CliSrvInfo(config.Prog.mSrvAddr, config.Prog.mSrvPort, config.Prog.mVersion, config.Prog.mNewPkgUrl, config.Prog.mListenCount);
            if (info.newVer()) {
                MessageBox.Show("새 버전이 있습니다. 업데이트 프로그램으로 설치해 주세요.", config.Prog.Name);
            }
            Global.Login.Id = config.User.mId;
            Global.Login.Pw = config.User.mPw;
            Global.Client = new snClient(null);
            // The callbacks are registered before connect, so the first connection result is not
            // missed.
            Global.Client.setEvent(onConn, onRecv, null, onClose, onError);
            showStatus(1, "연결 중");
            Global.Client.connect(info.mAddr, info.Port);
        }

        /// <summary>
        /// Runs a socket callback's work on the UI thread; dropped once the window is gone.
        /// </summary>
        private void ui(MethodInvoker m) {
            // BeginInvoke queues the work and returns at once. The InvalidOperationException it
            // throws when no handle exists is swallowed, so a late callback during shutdown does
            // nothing.
            try {
                if (!IsDisposed) BeginInvoke(m);
            } catch (InvalidOperationException) {
            }
        }

        private void onConn(bool suc) {
            ui(delegate {
                if (suc) {
                    showStatus(1, "연결됨");
                    // Login is sent as soon as the connection succeeds; the reply comes back to
                    // handle as an srLogin.
                    Global.Client.writeUTF8(new snLogin(Global.Login.Id, Global.Login.Pw, null).ToString());
                } else {
                    showStatus(1, "서버에 연결할 수 없습니다");
                }
            });
        }

        private void onClose(cliCloseType close) {
            ui(delegate { showStatus(1, "서버 연결이 끊어졌습니다"); });
        }

        private void onError(cliFailType reason, Exception e) {
            ui(delegate { showStatus(1, "서버 연결 오류 (" + reason + ")"); });
        }

        private void onRecv(srData data) {
            ui(delegate { handle(data); });
        }

        /// <summary>
        /// Login and office-state messages stop here. An srCfg is stored and then falls through to
        /// the children like every other message.
        /// </summary>
        private void handle(srData data) {
            if (data is srLogin) {
                srLogin l = (srLogin)data;
                if (!l.Result) {
                    showStatus(0, "로그인에 실패했습니다");
                    return;
                }
                Global.Login.set(l);
                Global.Office.Name = l.OfficeName;
                showStatus(0, "로그인 되었습니다");
                // A later successful login keeps the order list that is already open.
                if (mOrdList == null) {
                    mOrdList = new fOrdList();
                    mOrdList.openChild(this);
                }
                return;
            }
            if (data is srCfg) {
                Global.StoreCfg.set((srCfg)data);
            }
            if (data is srOfficeState) {
                srOfficeState os = (srOfficeState)data;
                Global.Office.State = os.mState;
                Global.Office.OfcDelay = os.mOfcDelay;
                // An overflow state plays the overflow sound, a delay state plays the delay sound,
                // and any other state plays the smooth sound, on every state message.
                mSndPlayer.play(os.mState == officeState.overflow ? soundType.overflow : os.mState == officeState.delay ? soundType.delay : soundType.smooth);
                if (mOrdList != null) mOrdList.updateOfficeState();
                return;
            }
            // Address replies reach the new-order dialog only while newOrder has it open; they
            // still go to the order list as well.
            if (mNewOrd != null && data.dataType == snType.ADDR) {
                mNewOrd.doHandle(data);
            }
            if (mOrdList != null) {
                mOrdList.doHandle(data);
                // The menu button turns orange when news arrives while another child window is
                // active.
                if (ActiveMdiChild != mOrdList) mTbn[formType.ordList].BackColor = Color.Orange;
                ordSummary s = mOrdList.getSummary();
                showStatus(2, "신규 " + s.mNew + "  배송 " + s.mDelivery + "  완료 " + s.mDone + "  취소 " + s.mCancel + "  카드 " + s.mCard + "  전체 " + s.mTotal);
            }
        }

        /// <summary>
        /// The window is reused while it exists; childClosed drops the reference so the next call
        /// builds a new one.
        /// </summary>
        private void openAuthList() {
            if (mAuthList == null) {
                mAuthList = new fAuthList();
                mAuthList.MdiParent = this;
            }
            mAuthList.Show();
            mAuthList.BringToFront();
        }

        private void option() {
            // The open grids are rebuilt only when the options dialog ends with OK.
            if (new fOption().ShowDialog(this) == DialogResult.OK) {
                if (mOrdList != null) {
                    mOrdList.updateGrid();
                    mOrdList.adjustList();
                }
                if (mAuthList != null) mAuthList.updateGrid();
            }
        }

        /// <summary>
        /// The touch dialog's fields are sent as a new order.
        /// </summary>
        private void newOrder() {
            // mNewOrd is set before the modal ShowDialog so handle can route address replies to it
            // while it is open. It is cleared afterwards whether or not OK was pressed.
            mNewOrd = new fNewOrd();
            if (mNewOrd.ShowDialog(this) == DialogResult.OK) {
                Global.Client.writeUTF8(new snNew(mNewOrd.mAddrSeq, mNewOrd.Destination, mNewOrd.mCnt, mNewOrd.Phone, mNewOrd.mCard, null, false,
                    0, false, null, null, null, null, null, null, 0, 0, 0, 0, false, null).ToString());
            }
            mNewOrd = null;
        }
    }
}
