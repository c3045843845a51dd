/*
 * Shows the store's delivery orders in a list, with a parallel column of carrier messages, keeps
 * both in step with messages from the server, and sends the operator's menu actions back to the
 * server. Server data reaches doHandle, which runs handleRequest on the form's thread. Its switch
 * updates the OrderInfo kept in each row's Tag and redraws cells through printListItem and
 * setColor. Rows in lOrdList and lCarrierMsg pair up by index, so every insert or removal on one
 * list must be matched on the other, or the message column rebuilt with redrawMsg. A row Tag's SEQ
 * is 0 for a waiting call that exists only in this list and -1 for an office-state row built here.
 * A timer tick added on load and removed on close refreshes wait times and sends keep-alive
 * messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using futil;
using alrimex.com;
using alrimex.util;
using sn.srv;
using System.IO;
using System.Diagnostics;
using stm.Data;
using OrderInfo = alrimex.com.ordInf;


namespace stm {
    /// <summary>
    /// The constructor stores each new instance in INST, and the static setUiMode works on
    /// whichever instance was built last.
    /// </summary>
    public class fOrdList : Form, itOrdList {
        /// <summary>
        /// Filler text put into every cell of an office-state row except the destination cell, so
        /// those rows read as placeholders rather than orders.
        /// </summary>
        private const string STATE_BLANK = "-";
        private System.ComponentModel.IContainer components;
        private ListView lOrdList;
        private ColumnHeader colWait;
        private ColumnHeader colCnt;
        private ColumnHeader colAddr;
        private ColumnHeader colReg;
        private ColumnHeader colDoneTime;
        private ColumnHeader colCr;
        private ColumnHeader colAssignReg;
        private ContextMenuStrip olMenu;
        private ToolStripMenuItem cmiStoreDelay1;
        private ToolStripMenuItem cmiStoreDelay2;
        private ColumnHeader colCrTel;
        private ucDlInfo ucDlInfoBar;
        private Splitter splitter1;
        private ColorDialog colorDialog1;
        private ToolStripMenuItem cmiCancel;
        private ToolStripMenuItem cmiCancelCard;
        private ToolStripMenuItem cmiSetCard;
        private ColumnHeader colState;
        private ColumnHeader colCharge;
        private ColumnHeader colPrice;
        private ToolStripMenuItem cmiGsPpay;

        /// <summary>
        /// Handle returned by Global.Util.Timer.addTick in fOrdList_Load; FormClosed passes it back
        /// to removeTick so the tick callback stops reaching this form once it is gone.
        /// </summary>
        private int mTimerId;
        private ucGpsReg ucGpsPn;
        private Panel pnOrdList;
        private Splitter splitter2;
        private ListView lCarrierMsg;
        private ColumnHeader columnHeader1;
        private ImageList mDummyImage;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem cmiOrdInfo;
        private ToolStripMenuItem cmiSendChat;
        private ToolStripSeparator toolStripMenuItem2;
        private Panel panel1;
        private Button btnExcelSave;
        /// <summary>
        /// Set by the constructor to the newest instance; setUiMode dereferences it, so that method
        /// must not run before a form has been constructed.
        /// </summary>
        public static fOrdList INST;
        /// <summary>
        /// 소리 플레이어
        /// </summary>
        private SoundPlayer mSndPlayer;
        private ColumnHeader colPay;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem cmiGsCash;
        private ColumnHeader colCashProc;
        /// <summary>
        /// 마지막 keepAlive 시간으로부터 경과된시간
        /// </summary>
        private int mKeepAliveElapsed;
        
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lOrdList = new System.Windows.Forms.ListView();
            this.colWait = new System.Windows.Forms.ColumnHeader();
            this.colReg = new System.Windows.Forms.ColumnHeader();
            this.colAddr = new System.Windows.Forms.ColumnHeader();
            this.colCnt = new System.Windows.Forms.ColumnHeader();
            this.colAssignReg = new System.Windows.Forms.ColumnHeader();
            this.colDoneTime = new System.Windows.Forms.ColumnHeader();
            this.colCr = new System.Windows.Forms.ColumnHeader();
            this.colCrTel = new System.Windows.Forms.ColumnHeader();
            this.colState = new System.Windows.Forms.ColumnHeader();
            this.colCharge = new System.Windows.Forms.ColumnHeader();
            this.colPrice = new System.Windows.Forms.ColumnHeader();
            this.colPay = new System.Windows.Forms.ColumnHeader();
            this.colCashProc = new System.Windows.Forms.ColumnHeader();
            this.olMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmiStoreDelay1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiStoreDelay2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiCancelCard = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiSetCard = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiGsPpay = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmiSendChat = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmiOrdInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.cmiGsCash = new System.Windows.Forms.ToolStripMenuItem();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.pnOrdList = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.lCarrierMsg = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExcelSave = new System.Windows.Forms.Button();
            this.ucGpsPn = new stm.ucGpsReg();
            this.ucDlInfoBar = new stm.ucDlInfo();
            this.olMenu.SuspendLayout();
            this.pnOrdList.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lOrdList
            // 
            this.lOrdList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colWait,
            this.colReg,
            this.colAddr,
            this.colCnt,
            this.colAssignReg,
            this.colDoneTime,
            this.colCr,
            this.colCrTel,
            this.colState,
            this.colCharge,
            this.colPrice,
            this.colPay,
            this.colCashProc});
            this.lOrdList.ContextMenuStrip = this.olMenu;
            this.lOrdList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lOrdList.Font = new System.Drawing.Font("굴림", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lOrdList.FullRowSelect = true;
            this.lOrdList.HideSelection = false;
            this.lOrdList.Location = new System.Drawing.Point(0, 0);
            this.lOrdList.Name = "lOrdList";
            this.lOrdList.ShowItemToolTips = true;
            this.lOrdList.Size = new System.Drawing.Size(660, 288);
            this.lOrdList.TabIndex = 0;
            this.lOrdList.UseCompatibleStateImageBehavior = false;
            this.lOrdList.View = System.Windows.Forms.View.Details;
            this.lOrdList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lOrdList_ItemSelectionChanged);
            this.lOrdList.Click += new System.EventHandler(this.lOrdList_Click);
            this.lOrdList.DoubleClick += new System.EventHandler(this.lOrdList_DoubleClick);
            // 
            // colWait
            // 
            this.colWait.Text = "시간";
            this.colWait.Width = 50;
            // 
            // colReg
            // 
            this.colReg.Text = "접수 시간";
            this.colReg.Width = 140;
            // 
            // colAddr
            // 
            this.colAddr.Text = "목적지";
            this.colAddr.Width = 170;
            // 
            // colCnt
            // 
            this.colCnt.Text = "주문 내용";
            this.colCnt.Width = 100;
            // 
            // colAssignReg
            // 
            this.colAssignReg.Text = "배정시간";
            this.colAssignReg.Width = 140;
            // 
            // colDoneTime
            // 
            this.colDoneTime.Text = "완료 시간";
            this.colDoneTime.Width = 140;
            // 
            // colCr
            // 
            this.colCr.Text = "담당 기사";
            this.colCr.Width = 110;
            // 
            // colCrTel
            // 
            this.colCrTel.Text = "기사 연락처";
            this.colCrTel.Width = 160;
            // 
            // colState
            // 
            this.colState.Text = "구분";
            this.colState.Width = 50;
            // 
            // colCharge
            // 
            this.colCharge.Text = "결재구분";
            // 
            // colPrice
            // 
            this.colPrice.Text = "금액";
            this.colPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // colPay
            // 
            this.colPay.Text = "배달료";
            this.colPay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // colCashProc
            // 
            this.colCashProc.Text = "캐쉬입출금";
            // 
            // olMenu
            // 
            this.olMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiStoreDelay1,
            this.cmiStoreDelay2,
            this.cmiCancel,
            this.cmiCancelCard,
            this.cmiSetCard,
            this.cmiGsPpay,
            this.toolStripMenuItem1,
            this.cmiSendChat,
            this.toolStripMenuItem2,
            this.cmiOrdInfo,
            this.toolStripMenuItem3,
            this.cmiGsCash});
            this.olMenu.Name = "olMenu";
            this.olMenu.Size = new System.Drawing.Size(191, 220);
            this.olMenu.Opening += new System.ComponentModel.CancelEventHandler(this.olMenu_Opening);
            // 
            // cmiStoreDelay1
            // 
            this.cmiStoreDelay1.Name = "cmiStoreDelay1";
            this.cmiStoreDelay1.Size = new System.Drawing.Size(190, 22);
            this.cmiStoreDelay1.Text = "5분 지연";
            this.cmiStoreDelay1.Visible = false;
            this.cmiStoreDelay1.Click += new System.EventHandler(this.cmiStoreDelay1_Click);
            // 
            // cmiStoreDelay2
            // 
            this.cmiStoreDelay2.Name = "cmiStoreDelay2";
            this.cmiStoreDelay2.Size = new System.Drawing.Size(190, 22);
            this.cmiStoreDelay2.Text = "10분 지연";
            this.cmiStoreDelay2.Visible = false;
            this.cmiStoreDelay2.Click += new System.EventHandler(this.cmiStoreDelay2_Click);
            // 
            // cmiCancel
            // 
            this.cmiCancel.Name = "cmiCancel";
            this.cmiCancel.Size = new System.Drawing.Size(190, 22);
            this.cmiCancel.Text = "배달 취소";
            this.cmiCancel.Click += new System.EventHandler(this.cmiCancel_Click);
            // 
            // cmiCancelCard
            // 
            this.cmiCancelCard.Name = "cmiCancelCard";
            this.cmiCancelCard.Size = new System.Drawing.Size(190, 22);
            this.cmiCancelCard.Text = "카드 취소";
            this.cmiCancelCard.Click += new System.EventHandler(this.cmiCancelCard_Click);
            // 
            // cmiSetCard
            // 
            this.cmiSetCard.Name = "cmiSetCard";
            this.cmiSetCard.Size = new System.Drawing.Size(190, 22);
            this.cmiSetCard.Text = "카드 설정";
            this.cmiSetCard.Click += new System.EventHandler(this.cmiSetCard_Click);
            // 
            // cmiGsPpay
            // 
            this.cmiGsPpay.Name = "cmiGsPpay";
            this.cmiGsPpay.Size = new System.Drawing.Size(190, 22);
            this.cmiGsPpay.Text = "기사 모바일결재";
            this.cmiGsPpay.Visible = false;
            this.cmiGsPpay.Click += new System.EventHandler(this.cmiGsPpay_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(187, 6);
            // 
            // cmiSendChat
            // 
            this.cmiSendChat.Name = "cmiSendChat";
            this.cmiSendChat.Size = new System.Drawing.Size(190, 22);
            this.cmiSendChat.Text = "기사메시지 보내기";
            this.cmiSendChat.Click += new System.EventHandler(this.cmiSendChat_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(187, 6);
            // 
            // cmiOrdInfo
            // 
            this.cmiOrdInfo.Name = "cmiOrdInfo";
            this.cmiOrdInfo.Size = new System.Drawing.Size(190, 22);
            this.cmiOrdInfo.Text = "오더 정보";
            this.cmiOrdInfo.Click += new System.EventHandler(this.cmiOrdInfo_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(187, 6);
            // 
            // cmiGsCash
            // 
            this.cmiGsCash.Name = "cmiGsCash";
            this.cmiGsCash.Size = new System.Drawing.Size(190, 22);
            this.cmiGsCash.Text = "기사에게 예치금 입금";
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 618);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(784, 3);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // pnOrdList
            // 
            this.pnOrdList.Controls.Add(this.lOrdList);
            this.pnOrdList.Controls.Add(this.splitter2);
            this.pnOrdList.Controls.Add(this.lCarrierMsg);
            this.pnOrdList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnOrdList.Location = new System.Drawing.Point(0, 621);
            this.pnOrdList.Name = "pnOrdList";
            this.pnOrdList.Size = new System.Drawing.Size(784, 288);
            this.pnOrdList.TabIndex = 5;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter2.Location = new System.Drawing.Point(660, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 288);
            this.splitter2.TabIndex = 2;
            this.splitter2.TabStop = false;
            // 
            // lCarrierMsg
            // 
            this.lCarrierMsg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lCarrierMsg.Dock = System.Windows.Forms.DockStyle.Right;
            this.lCarrierMsg.Font = new System.Drawing.Font("굴림", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lCarrierMsg.FullRowSelect = true;
            this.lCarrierMsg.GridLines = true;
            this.lCarrierMsg.Location = new System.Drawing.Point(663, 0);
            this.lCarrierMsg.Name = "lCarrierMsg";
            this.lCarrierMsg.ShowItemToolTips = true;
            this.lCarrierMsg.Size = new System.Drawing.Size(121, 288);
            this.lCarrierMsg.TabIndex = 1;
            this.lCarrierMsg.UseCompatibleStateImageBehavior = false;
            this.lCarrierMsg.View = System.Windows.Forms.View.Details;
            this.lCarrierMsg.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lCarrierMsg_ItemSelectionChanged);
            this.lCarrierMsg.Click += new System.EventHandler(this.lCarrierMsg_Click);
            this.lCarrierMsg.Resize += new System.EventHandler(this.lCarrierMsg_Resize);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "기사 메시지";
            this.columnHeader1.Width = 110;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExcelSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 909);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 31);
            this.panel1.TabIndex = 7;
            // 
            // btnExcelSave
            // 
            this.btnExcelSave.Location = new System.Drawing.Point(6, 5);
            this.btnExcelSave.Name = "btnExcelSave";
            this.btnExcelSave.Size = new System.Drawing.Size(75, 23);
            this.btnExcelSave.TabIndex = 0;
            this.btnExcelSave.Text = "액셀저장";
            this.btnExcelSave.UseVisualStyleBackColor = true;
            this.btnExcelSave.Click += new System.EventHandler(this.btnExcelSave_Click);
            // 
            // ucGpsPn
            // 
            this.ucGpsPn.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucGpsPn.Location = new System.Drawing.Point(0, 283);
            this.ucGpsPn.Name = "ucGpsPn";
            this.ucGpsPn.Size = new System.Drawing.Size(784, 335);
            this.ucGpsPn.TabIndex = 3;
            this.ucGpsPn.Visible = false;
            // 
            // ucDlInfoBar
            // 
            this.ucDlInfoBar.BackColor = System.Drawing.SystemColors.Control;
            this.ucDlInfoBar.Card = false;
            this.ucDlInfoBar.Comment = "";
            this.ucDlInfoBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDlInfoBar.GetSellNo = null;
            this.ucDlInfoBar.Location = new System.Drawing.Point(0, 0);
            this.ucDlInfoBar.Name = "ucDlInfoBar";
            this.ucDlInfoBar.Pack = false;
            this.ucDlInfoBar.Size = new System.Drawing.Size(784, 283);
            this.ucDlInfoBar.TabIndex = 1;
            // 
            // fOrdList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 940);
            this.Controls.Add(this.pnOrdList);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.ucGpsPn);
            this.Controls.Add(this.ucDlInfoBar);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Name = "fOrdList";
            this.Text = "배달 내역";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.fOrdList_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fOrdList_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fOrdList_FormClosed);
            this.Load += new System.EventHandler(this.fOrdList_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fOrdList_KeyUp);
            this.olMenu.ResumeLayout(false);
            this.pnOrdList.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Seconds added up since the WAIT column was last redrawn. It starts at 20, the redraw
        /// threshold in processTime, so the first tick redraws at once instead of twenty seconds
        /// later.
        /// </summary>
        private int mElapseTick = 20;

        public fOrdList() {
            InitializeComponent();
            // INST is set only after InitializeComponent returns, so the panels that setUiMode
            // touches already exist by the time the instance can be reached through it.
            INST = this;
        }

        /// <summary>
        /// Order of steps: columns are relabelled and fonts and row height set before the list is
        /// requested, the tick starts after the request, and the user's saved list settings are
        /// applied near the end, after the configured labels.
        /// </summary>
        private void fOrdList_Load(object sender, EventArgs e) {
            DesignHelper.loadHeaderDesign(this);

            mSndPlayer = new SoundPlayer();
            mSndPlayer.init();
            // Per-column overrides from config: a column gets a new label only when mOrdColNames
            // has an entry at its index, and a new alignment only when mOrdColAlign has one at
            // that index too. Example: with three names and one alignment, columns 0 to 2 are
            // relabelled, column 0 takes the configured alignment, columns 1 and 2 keep their
            // designer alignment, and columns 3 to 12 keep their designer text.
            for (int i = 0; i < lOrdList.Columns.Count; i++) {
                ColumnHeader ch = lOrdList.Columns[i];
                if (config.Prog.mOrdColNames != null) {
                    if (config.Prog.mOrdColNames.Length > i) {
                        ch.Text = config.Prog.mOrdColNames[i];
                        if (config.Prog.mOrdColAlign != null) {
                            if (config.Prog.mOrdColAlign.Length > i) {
                                switch(config.Prog.mOrdColAlign[i]) { 
                                    case "Left":
                                        ch.TextAlign = HorizontalAlignment.Left;
                                        break;
                                    case "Center":
                                        ch.TextAlign = HorizontalAlignment.Center;
                                        break;
                                    case "Right":
                                        ch.TextAlign = HorizontalAlignment.Right;
                                        break;
                                    // Any other value, including the same words in a different
                                    // letter case, falls back to left alignment.
                                    default:
                                        ch.TextAlign = HorizontalAlignment.Left;
                                        break;
                                }
                            }
                        }
                    }
                }
            }

            // Done before any rows exist, so the first rows already get the configured font and
            // height.
            adjustList();

            // The reply is handled by the srOrdList case in handleRequest, which clears and
            // refills both lists.
            request();

            // onTimerElapsed receives the seconds elapsed for each tick; the returned id is kept
            // for removeTick in FormClosed.
            mTimerId = Global.Util.Timer.addTick(onTimerElapsed);

            lOrdList.GridLines = config.Prv.Grid;

            // Key 1 names this list's saved settings; FormClosed saves under the same key, so the
            // two calls must keep matching.
            config.User.mList.applyList(1, lOrdList);

            ListViewHelper.EnableDoubleBuffer(lOrdList);

            // The address panel starts shown and the GPS panel hidden; an srCfg reply with
            // dist_pay set to Y, or setUiMode, swaps them later.
            ucDlInfoBar.Visible = true;
            ucGpsPn.Visible = false;
            ucDlInfoBar.setMobilePay(Global.Login.MobilePay);
            ucGpsPn.init();
        }

        /// <summary>
        /// Applies the user's font size and row height to both lists; it is public so it can be run
        /// again after those settings change.
        /// </summary>
        public void adjustList() {
            Font fn = new Font(lOrdList.Font.FontFamily, config.Prv.mFontSize);
            lOrdList.Font = fn;

            // A ListView sizes its rows to fit its SmallImageList images, so a 1-pixel-wide blank
            // image mRowHeight pixels tall sets the row height without showing an icon. Both lists
            // get the same font and image list so their rows have equal height and line up side by
            // side.
            mDummyImage = new ImageList();
            mDummyImage.ImageSize = new Size(1, config.Prv.mRowHeight);
            lOrdList.SmallImageList = mDummyImage;

            lCarrierMsg.Font = fn;
            lCarrierMsg.SmallImageList = mDummyImage;
        }

        private void onTimerElapsed(int elapsedSec) {
            // Invoke runs processTime on the thread that owns the form and waits for it, so the
            // list items are touched only on that thread whichever thread the tick comes from.
            Invoke(new Global.Util.FuncProto.voidInt(processTime), elapsedSec);
        }

        /// <summary>
        /// timer. Update elapsed time of each order.
        /// </summary>
        /// <param name="elapsedSec"></param>
        private void processTime(int elapsedSec) {
            // WAIT is recomputed for every order on each tick, but the cells are redrawn only once
            // at least 20 seconds have been added up.
            mElapseTick += elapsedSec;
            for (int i = 0; i < lOrdList.Items.Count; i++) {
                ListViewItem li = lOrdList.Items[i];
                OrderInfo o = (OrderInfo)(li.Tag);
                if (isOrder(o)) {
                    o.WAIT = DateUtil.timeDiff(o.REG, Global.Login.TimeDiff);
                }
            }

            // Example: with 5-second ticks the counter goes 5, 10, 15, 20, so the column is
            // redrawn every fourth tick; a single 25-second tick redraws once and resets the
            // counter to 0, not 5.
            if (mElapseTick >= 20) {
                mElapseTick = 0;
                for (int i = 0; i < lOrdList.Items.Count; i++) {
                    ListViewItem li = lOrdList.Items[i];
                    OrderInfo o = (OrderInfo)(li.Tag);
                    // An order whose WAIT is under 60 (WAIT / 60 is 0 in integer division) keeps
                    // its current cell text; a waiting call with SEQ 0 shows the waiting label
                    // instead. This text puts a space before the payment mark, unlike
                    // printListItem.
                    if (isOrder(o) && o.WAIT / 60 > 0 && o.SEQ > 0) {
                        li.SubItems[config.Prog.mOrdCols.WAIT].Text = DateUtil.toMin(o.WAIT) + " " + payStateHelper.mark(o);
                    } else if (o.SEQ == 0) {
                        li.SubItems[config.Prog.mOrdCols.WAIT].Text = "대기";
                    }
                }
            }

            // Only when the user turned keep-alive on: seconds add up until they reach
            // config.Prog.AliveTime, then one snAlive is written and the count restarts at 0.
            // Example: AliveTime 60 with 1-second ticks sends one message every 60 ticks; any
            // overshoot past the limit is dropped by the reset.
            if (config.User.mKeepAlive) {
                mKeepAliveElapsed += elapsedSec;
                if (mKeepAliveElapsed >= config.Prog.AliveTime) {
                    snAlive a = new snAlive();
                    Global.Client.writeUTF8(a.ToString());
                    mKeepAliveElapsed = 0;
                    Trace.WriteLine(DateTime.Now + " Keep alive request...");
                }
            }
        }

        /// <summary>
        /// Asks the server for the full order list; refresh calls this as well.
        /// </summary>
        private void request() {
            snOrdList srq = new snOrdList();
            Global.Client.writeUTF8(srq.ToString());
        }

        public void doHandle(srData data) {
            // Entry point for server data: handleRequest runs through Invoke on the form's thread
            // and this call returns only when it has finished. The srMhMsg case also calls
            // doHandle from the form's own thread to feed a synthesized srNew back through the
            // same switch.
            Invoke(new onRequest(handleRequest), data);
        }

        private delegate void onRequest(srData data);

        /// <summary>
        /// create new empty one row item for listview.
        /// </summary>
        /// <returns></returns>
        private ListViewItem createListItem() {
            // The 13 blank cells follow the item's own text cell, giving a cell for each column,
            // so printListItem and addStateInfo can write to any column index from
            // config.Prog.mOrdCols.
            ListViewItem li = new ListViewItem();
            for (int i = 0; i < 13; i++) li.SubItems.Add("");
            return li;
        }
        
        /// <summary>
        /// Linear scan that returns the first row whose Tag has the given SEQ, or null. With SEQ 0
        /// it finds the top-most waiting call, and with -1 the top-most office-state row.
        /// </summary>
        private ListViewItem getRow(int orderSeq) {
            for (int i = 0; i < lOrdList.Items.Count; i++) {
                OrderInfo rinf = (OrderInfo)(lOrdList.Items[i].Tag);
                if(rinf.SEQ == orderSeq) return lOrdList.Items[i];
            }
            return null;
        }

        /// <summary>
        /// Picks the row background in priority order: completed, then cancelled, then picked up,
        /// then in delivery, then registered. Example: a cancelled order that also has a DONETIME
        /// is painted with the completed color. A null row, or a Tag that fails isOrder, is left
        /// unchanged.
        /// </summary>
        private void setColor(ListViewItem li, OrderInfo o) {
            if(li != null)
                if(isOrder(o)) { 
                    // Picked up needs both an assignment and a pickup time; with pre-assignment
                    // on, a carrier name on a row that is not cancelled is enough for the delivery
                    // color even before ASSEQ is set.
                    if(o.DONETIME != null && o.DONETIME.Length > 0) 
                        li.BackColor = config.Prv.mColor.mComplete;
                    else if(o.DEL) 
                        li.BackColor = config.Prv.mColor.mCancel;
                    else if(o.ASSEQ > 0 && o.PICKUPTIME != null  && o.PICKUPTIME.Length > 0) 
                        li.BackColor = config.Prv.mColor.mPickup;
                    else if(o.ASSEQ > 0 || (Global.StoreCfg.PreAssign && o.CRNAME != null && o.CRNAME.Length > 0 && !o.DEL)) 
                        li.BackColor = config.Prv.mColor.mDelivery;
                    else
                        li.BackColor = config.Prv.mColor.mReg;
                }
        }

        /// <summary>
        /// Writes every column from the order, so it can run again on the same row after any change
        /// to its fields.
        /// </summary>
        private void printListItem(ListViewItem li, OrderInfo o) {
            // A waiting call shows the waiting label in place of a wait time.
            if(o.SEQ == 0) {
                li.SubItems[config.Prog.mOrdCols.WAIT].Text = "대기";
            } else {
                li.SubItems[config.Prog.mOrdCols.WAIT].Text = DateUtil.toMin(o.WAIT) + payStateHelper.mark(o);
            }
            li.SubItems[config.Prog.mOrdCols.CNT].Text = o.CNT + (o.CARD ? "(카드)" : "") + (o.mOnPay ? "(선결제)" : "");
            li.SubItems[config.Prog.mOrdCols.TO].Text = o.TO + (o.PACK ? "(묶음)" : "");
            li.SubItems[config.Prog.mOrdCols.REG].Text = DateUtil.ListDate(o.REG);
            li.SubItems[config.Prog.mOrdCols.DONE].Text = DateUtil.ListDate(o.DONETIME);
            // The carrier name cell is written only when the order is assigned or pre-assignment
            // is on; otherwise whatever text the cell already held stays.
            if (o.ASSEQ > 0 || Global.StoreCfg.PreAssign)
                li.SubItems[config.Prog.mOrdCols.CRNAME].Text = o.CRNAME != null ? o.CRNAME : "";
            li.SubItems[config.Prog.mOrdCols.ASREG].Text = DateUtil.ListDate(o.ASTIME);
            li.SubItems[config.Prog.mOrdCols.DLPAY].Text = STR.toMoney(o.PAY);
            // While the order is not done, the DONE cell shows the pickup delay in place of the
            // empty completion time. The delivery-delay check below runs afterwards, so when both
            // are set the delivery delay is shown.
            if (o.DONETIME == null || o.DONETIME.Length == 0)
            {
                if (o.PICKUP != changeState.none) {
                    li.SubItems[config.Prog.mOrdCols.DONE].Text = Global.Util.fromDelayState(o.PICKUP);
                }
            }
            if (o.DONETIME == null || o.DONETIME.Length == 0) {
                if (o.DELIVERY == changeState.deliveryDelay1 || o.DELIVERY == changeState.deliveryDelay2) {
                    li.SubItems[config.Prog.mOrdCols.DONE].Text = Global.Util.fromDelayState(o.DELIVERY);
                }
            }
            li.SubItems[config.Prog.mOrdCols.CRTEL].Text = o.CRHP != null ? o.CRHP : "";
            li.SubItems[config.Prog.mOrdCols.STATE].Text = o.DEL ? "취소" : "";
            string payDesc = payStateHelper.desc(o.CHARGE) + (o.mOnPay ? "(선결제)" : "");
            li.SubItems[config.Prog.mOrdCols.PAYSTATE].Text = payDesc != null ? payDesc : "";
            // A price of 0 or less leaves the cell blank, while the delivery fee above is always
            // written.
            li.SubItems[config.Prog.mOrdCols.PRICE].Text = o.PRICE > 0 ? STR.toMoney(o.PRICE) : "";
            li.SubItems[config.Prog.mOrdCols.CASHSTATE].Text = cashProcStateDesc(o);
        }

        /// <summary>
        /// Copies the fields a call edit can change onto the row's existing OrderInfo instead of
        /// replacing the Tag, so carrier, time, charge and cash fields, which are not read from
        /// newOrd, stay as they were; then the row is reprinted. Nothing happens if no row has that
        /// SEQ.
        /// </summary>
        private void updateOrdInfo(OrderInfo newOrd) {
            ListViewItem li = getRow(newOrd.SEQ);
            if (li != null) {
                OrderInfo curOrd = (OrderInfo)(li.Tag);
                curOrd.CNT = newOrd.CNT;
                curOrd.CARD = newOrd.CARD;
                curOrd.mOnPay = newOrd.mOnPay;
                curOrd.TO = newOrd.TO;
                curOrd.PACK = newOrd.PACK;
                curOrd.PAY = newOrd.PAY;
                curOrd.PRICE = newOrd.PRICE;
                curOrd.MSG = newOrd.MSG;
                curOrd.PACK = newOrd.PACK;
                curOrd.mGpsBunji = newOrd.mGpsBunji;
                curOrd.mGpsDetail = newOrd.mGpsDetail; 
                curOrd.mGpsDong = newOrd.mGpsDong;
                curOrd.mGpsGuGun = newOrd.mGpsGuGun;
                curOrd.mGpsSido = newOrd.mGpsSido;
                curOrd.mGstLat = newOrd.mGstLat;
                curOrd.mGstLon = newOrd.mGstLon;
                curOrd.mDist = newOrd.mDist;
                curOrd.mNewAddr = newOrd.mNewAddr;
                curOrd.TOTEL = newOrd.TOTEL;
                printListItem(li, curOrd);
            }
        }

        private void updateOrdInfoxx(OrderInfo newOrd) {
            ListViewItem li2 = getRow(newOrd.SEQ);
            if (li2 != null) {
                OrderInfo curOrd = (OrderInfo)(li2.Tag);

                curOrd.CNT = newOrd.CNT;
                curOrd.CARD = newOrd.CARD;
                curOrd.mOnPay = newOrd.mOnPay;
                li2.SubItems[config.Prog.mOrdCols.CNT].Text = curOrd.CNT + (curOrd.CARD ? "(카드)" : "") + (curOrd.mOnPay ? "(선결제)" : "");

                curOrd.TO = newOrd.TO;
                curOrd.PACK = newOrd.PACK;
                li2.SubItems[config.Prog.mOrdCols.TO].Text = curOrd.TO + (curOrd.PACK ? "(묶음)" : "");
                curOrd.PAY = newOrd.PAY;
                li2.SubItems[config.Prog.mOrdCols.DLPAY].Text = STR.toMoney(curOrd.PAY);
                string payDesc = payStateHelper.desc(curOrd.CHARGE) + (curOrd.mOnPay ? "(선결제)" : "");
                li2.SubItems[config.Prog.mOrdCols.PAYSTATE].Text = payDesc;

                curOrd.PRICE = newOrd.PRICE;
                if (curOrd.PRICE > 0)
                    li2.SubItems[config.Prog.mOrdCols.PRICE].Text = STR.toMoney(curOrd.PRICE);
                li2.SubItems[config.Prog.mOrdCols.CASHSTATE].Text = cashProcStateDesc(curOrd);
                curOrd.MSG = newOrd.MSG;
                curOrd.PACK = newOrd.PACK;
                curOrd.mGpsBunji = newOrd.mGpsBunji;
                curOrd.mGpsDetail = newOrd.mGpsDetail;
                curOrd.mGpsDong = newOrd.mGpsDong;
                curOrd.mGpsGuGun = newOrd.mGpsGuGun;
                curOrd.mGpsSido = newOrd.mGpsSido;
                curOrd.mGstLat = newOrd.mGstLat;
                curOrd.mGstLon = newOrd.mGstLon;
                curOrd.mDist = newOrd.mDist;
                curOrd.mNewAddr = newOrd.mNewAddr;
                curOrd.TOTEL = newOrd.TOTEL;
            }
        }

        /// <summary>
        /// json data handler
        /// </summary>
        /// <param name="data"></param>
        public void handleRequest(srData data) {
            // Dispatches on the data type: each case casts data to the matching reply class and
            // updates rows in place. It must run on the form's thread, which doHandle provides.
            // Types without a case are ignored.
            switch(data.dataType) {
                #region 오더 내역 조회
                case srOrdList.TYPE: {
                    srOrdList srol = (srOrdList)data;
                    // Full reload: both lists are cleared together so their indices start out
                    // paired again.
                    lOrdList.Items.Clear();
                    lCarrierMsg.Items.Clear();

                    OrderInfo ord;
                    // srol.next yields orders until it returns null. addOrder places each row by
                    // registration time, and a message row goes in at the same index, so the two
                    // lists stay the same length and aligned. The message text is the last carrier
                    // message, else the pickup estimate, else blank.
                    while((ord = srol.next()) != null) {
                        ListViewItem li = createListItem();
                        printListItem(li, ord);
                        li.Tag = ord;
                        setColor(li, ord);
                        string pickuptimeMsg = Global.Util.pickupEstmTime(ord);
                        int addpos = addOrder(ord, li);
                        if (ord.hasCrMsg()) {
                            ListViewItem li2 = lCarrierMsg.Items.Insert(addpos, ord.lastCrMsg().mMsg);
                            li2.Tag = ord.mCrMsg;
                        } else if (pickuptimeMsg != null && pickuptimeMsg.Length > 0) {
                            ListViewItem li2 = lCarrierMsg.Items.Insert(addpos, pickuptimeMsg);
                            li2.Tag = ord.mCrMsg;
                        } else {
                            lCarrierMsg.Items.Insert(addpos, "");
                        }
                        li.ForeColor = textColor(ord);
                    }
                    // Office-state rows are added only after every order is in, so they can be
                    // placed between orders by time.
                    updateStateInfo();
                    break;
                }
                #endregion

                #region 오더 등록
                case srNew.TYPE: {
                    // Any waiting call matching the new order is dropped first. The new row goes
                    // at the top with no paired message row, which is why redrawMsg rebuilds the
                    // message column at the end of this case.
                    srNew snew = (srNew)data;
                    if (snew.Result) {
                        removeWaitingCall(snew.Order);

                        ListViewItem li = createListItem();
                        printListItem(li, snew.Order);
                        li.Tag = snew.Order;
                        lOrdList.Items.Insert(0, li);
                        setColor(li, snew.Order);
                        // The registration sound plays only for orders numbered by the server; SEQ
                        // 0 marks a waiting call.
                        if (snew.Order.SEQ > 0)  {
                            mSndPlayer.play(soundType.regdone);
                        }

                        // Warns when 0 to 10 calls remain; a value of -1 or less skips the
                        // warning. Example: 7 shows the message and 11 does not.
                        if (snew.mRemainCall <= 10 && snew.mRemainCall > -1) {
                            fMsg.show("현재 잔여콜이 " + snew.mRemainCall + "개입니다.", config.Prog.Name, false);
                        }
                    } else {
                        fMsg.show(snew.Msg != null ?  snew.Msg : "오더등록을 실패했습니다", config.Prog.Name, false);
                    }
                    // The GPS panel is told about every numbered order in the reply, whether or
                    // not registration succeeded.
                    if (snew.Order != null) {
                        if (snew.Order.SEQ > 0) {
                            ucGpsReg.doHandle(data);
                        }
                    }
                    redrawMsg();
                    break;
                }
                #endregion 

                #region 기사 배정
                case srAssign.TYPE: {
                    // Ignored unless pre-assignment is on or the order carries an assignment
                    // number. The carrier fields go to the first matching order and that row is
                    // reprinted and recolored; the assign sound plays even when no row matched.
                    srAssign sasi = (srAssign)data;
                    if (Global.StoreCfg.PreAssign || sasi.mOrder.ASSEQ > 0) {
                        for (int i = 0; i < lOrdList.Items.Count; i++) {
                            ListViewItem li = lOrdList.Items[i];
                            // A row that throws is skipped and the scan goes on to the next row.
                            try {
                                OrderInfo o = (OrderInfo)(li.Tag);
                                if (isOrder(o) && o.SEQ == sasi.mOrder.SEQ) {
                                    o.CRHP = sasi.mOrder.CRHP;
                                    o.CRNAME = sasi.mOrder.CRNAME;
                                    o.CRNO = sasi.mOrder.CRNO;
                                    o.ASTIME = sasi.mOrder.ASTIME;
                                    o.ASSEQ = sasi.mOrder.ASSEQ;
                                    printListItem(li, o);
                                    setColor(li, o);
                                    break;
                                }
                            } catch (Exception) {

                            }
                        }

                        mSndPlayer.play(soundType.assign);
                    }
                    break;
                }
                #endregion

                #region 배달 완료
                case srDone.TYPE: {
                    // Copies completion time, carrier, charge and price to the matching order,
                    // then redraws its cells, background and text color; the completion sound
                    // plays whether or not a row matched.
                    srDone sd = (srDone)data;
                    for (int i = 0; i < lOrdList.Items.Count; i++) {
                        ListViewItem li = lOrdList.Items[i];
                        try {
                            OrderInfo o = (OrderInfo)(li.Tag);
                            if (isOrder(o) && o.SEQ == sd.mOrder.SEQ) {
                                o.DONETIME = sd.mOrder.DONETIME;
                                o.CRNAME = sd.mOrder.CRNAME;
                                o.CRHP = sd.mOrder.CRHP;
                                o.CHARGE = sd.mOrder.CHARGE;
                                o.PRICE = sd.mOrder.PRICE;
                                printListItem(li, o);
                                setColor(li, o);
                                // The text color depends on the charge, which may have just
                                // changed.
                                li.ForeColor = textColor(o);
                                break;
                            }
                        } catch(Exception) {
                        }
                    }

                    mSndPlayer.play(soundType.complete);
                    break;
                }
                #endregion

                #region 배달 상태 변경
                case srOrdState.TYPE: {
                    // Handled in two passes: the first switch updates the row for ss.mOrder, the
                    // second picks the sound.
                    srOrdState ss = (srOrdState)data;
                    ListViewItem li;
                    OrderInfo o;
                    switch (ss.mState) {
                        case changeState.cancelOrder: // cancel order
                        case changeState.cancelAssign: { // cancel assign
                            // A cancelled order and a cancelled assignment both mark the row
                            // deleted. ASTIME now holds the cancel time, so printListItem shows it
                            // in the assigned-time column.
                            li = getRow(ss.mOrder);
                            if(li != null) {
                                o = (OrderInfo)(li.Tag);
                                StmMain.INST.showStatus(0, "오더" + (o.TO != null ? ("(" + o.TO + ")") : "" ) + "가 취소되었습니다");
                                o.DEL = true;
                                o.ASTIME = ss.mTime; // set the cancel time instead of the assigned time.
                                setColor(li, o);
                                printListItem(li, o);
                            }
                            mSndPlayer.play(soundType.cancel);
                            break;
                        }

                        // mOnOff turns the delay on or off: on stores this state in PICKUP, off
                        // resets PICKUP to none, which shows as that state's text in the DONE
                        // cell.
                        case changeState.storeDelay1: 
                        case changeState.storeDelay2: 
                        case changeState.delayMore5: 
                        case changeState.delayMore10:
                        case changeState.delayMore15:
                        case changeState.delayMore20:
                        case changeState.delayMore25:
                        case changeState.delayMore30: {
                            li = getRow(ss.mOrder);
                            if (li != null) {
                                o = (OrderInfo)(li.Tag);
                                o.PICKUP = ss.mOnOff ? ss.mState : changeState.none;
                                o.mPickupEstm = ss.mTime;
                                li.SubItems[config.Prog.mOrdCols.DONE].Text = Global.Util.fromDelayState(o.PICKUP);

                                string pickupEstmTime = Global.Util.pickupEstmTime(o);
                                // The pickup estimate goes into the message row only when the
                                // order is assigned and has no carrier message, so a carrier
                                // message is never overwritten here.
                                if (o.ASTIME != null && o.ASTIME.Length > 0
                                        && pickupEstmTime != null && pickupEstmTime.Length > 0
                                        && !o.hasCrMsg()) {
                                    // findMsgItem pads lCarrierMsg with blank rows when it is
                                    // shorter than the order's index.
                                    ListViewItem li1 = findMsgItem(o.SEQ);
                                    if (li1 != null) {
                                        li1.Text = pickupEstmTime;
                                    }
                                }
                            }
                            break;
                        }

                        case changeState.deliveryDelay1:
                        case changeState.deliveryDelay2: {
                            li = getRow(ss.mOrder);
                            if (li != null) {
                                o = (OrderInfo)(li.Tag);
                                // Same on/off rule as the pickup delays, but stored in DELIVERY;
                                // only the DONE cell is redrawn.
                                o.DELIVERY = ss.mOnOff ? ss.mState : changeState.none;
                                li.SubItems[config.Prog.mOrdCols.DONE].Text = Global.Util.fromDelayState(o.DELIVERY);
                            }
                            break;
                        }

                        case changeState.cardOff:
                        case changeState.cardOn: {
                            li = getRow(ss.mOrder);
                            if(li != null) {
                                o = (OrderInfo)(li.Tag);
                                // cardOff clears the flag, and the CNT cell is rebuilt with or
                                // without the card suffix.
                                o.CARD = ss.mState == changeState.cardOn;
                                li.SubItems[config.Prog.mOrdCols.CNT].Text = o.CNT + (o.CARD ? "(카드)" : "") + (o.mOnPay ? "(선결제)" : "");
                            }
                            break;
                        }
                        
                        #region 재배정
                        case changeState.reAssign: {
                            // Clears the carrier and assignment and stores the reassignment time
                            // in ASTIME; setColor then falls back to the registered color unless
                            // the order is done or cancelled.
                            li = getRow(ss.mOrder);
                            if (li != null) {
                                o = (OrderInfo)(li.Tag);
                                o.CRNO = 0;
                                o.CRNAME = null;
                                o.ASSEQ = 0;
                                o.ASTIME = ss.mTime;
                                printListItem(li, o);
                                setColor(li, o);
                            }
                            break;
                        }
                        #endregion

                        #region 배달 완료(기사앱)
                        case changeState.normalDone:
                        // Only the completion time, the DONE cell and the color change; the rest
                        // of the row is not reprinted.
                        case changeState.cardDone: {
                            li = getRow(ss.mOrder);
                            if (li != null) {
                                o = (OrderInfo)(li.Tag);
                                o.DONETIME = ss.mTime;
                                li.SubItems[config.Prog.mOrdCols.DONE].Text = DateUtil.ListDate(o.DONETIME);
                                setColor(li, o);
                            }
                            break;
                        }
                        #endregion

                        #region 완료 복구(기사앱)
                        case changeState.cancelDone: { 
                            // Clearing DONETIME lets setColor drop the completed color; the sound
                            // for this state plays here, and only when a row matched.
                            li = getRow(ss.mOrder);
                            if(li != null) {
                                o = (OrderInfo)(li.Tag);
                                o.DONETIME = null;
                                li.SubItems[config.Prog.mOrdCols.DONE].Text = "";
                                setColor(li, o);
                                mSndPlayer.play(soundType.cancelDone);
                            }
                            break;
                        }
                        #endregion
                    }

                    // Sounds are chosen separately from the row update. Cancel and cancelDone
                    // have already played theirs in the switch above, so they stay silent here.
                    switch (ss.mState) {
                        case changeState.cancelOrder:
                        case changeState.cancelAssign:
                        case changeState.cancelDone:
                            break;

                        // Delay sounds play only when the delay is switched on; switching it off
                        // is silent.
                        case changeState.storeDelay1:
                            if (ss.mOnOff) {
                                mSndPlayer.play(soundType.pickup1);
                            }
                            break;

                        case changeState.storeDelay2:
                            if (ss.mOnOff) {
                                mSndPlayer.play(soundType.pickup2);
                            }
                            break;

                        case changeState.deliveryDelay1:
                            if (ss.mOnOff) {
                                mSndPlayer.play(soundType.dlDelay1);
                            }
                            break;

                        case changeState.deliveryDelay2:
                            if (ss.mOnOff) {
                                mSndPlayer.play(soundType.dlDelay2);
                            }
                            break;

                        case changeState.cardOn:
                        case changeState.cardOff:
                            mSndPlayer.play(soundType.def);
                            break;

                        case changeState.normalDone:
                        case changeState.cardDone:
                            mSndPlayer.play(soundType.complete);
                            break;

                        // Every other state, such as reAssign and delayMore5 to delayMore30, plays
                        // the default sound.
                        default:
                            mSndPlayer.play(soundType.def);
                            break;
                    }
                    break;

                } // end case srOrdState.TYPE
                #endregion

                case snType.ADDR:
                case snType.SELADDR: {
                    // Address lookups go to both panels; each one handles the reply itself.
                    ucDlInfoBar.handleRequest(data);
                    ucGpsReg.doHandle(data);
                    break;
                }

                #region pay
                case srGstPay.TYPE: {
                    // Records the new payment state; a Price of 0 or less keeps the old price. The
                    // sound follows the new CHARGE, and the WAIT cell and text color are redrawn
                    // because both depend on it.
                    srGstPay sp = (srGstPay)data;
                    ListViewItem li = getRow(sp.Ord);
                    if (li != null) {
                        OrderInfo o = (OrderInfo)li.Tag;
                        if (o != null) {
                      
                            o.CHARGE = sp.Stat;
                            if (sp.Price > 0) {
                                o.PRICE = sp.Price;
                            }
                            li.SubItems[config.Prog.mOrdCols.PAYSTATE].Text = payStateHelper.desc(o.CHARGE);
                            li.SubItems[config.Prog.mOrdCols.PRICE].Text = STR.toMoney(o.PRICE);
                            switch (o.CHARGE) {
                                case payState.card:
                                    mSndPlayer.play(soundType.payCard);
                                    break;

                                case payState.phone:
                                    mSndPlayer.play(soundType.payPhone);
                                    break;

                                case payState.authCancel:
                                    mSndPlayer.play(soundType.authCancel);
                                    break;

                                default:
                                    mSndPlayer.play(soundType.def);
                                    break;
                            }

                            li.SubItems[config.Prog.mOrdCols.WAIT].Text = DateUtil.toMin(o.WAIT) + " " + payStateHelper.mark(o);
                            li.ForeColor = textColor(o);
                        }
                    }
                    break;
                }
                #endregion //pay

                #region 서버 설정 내역
                case srCfg.TYPE: {
                    // dist_pay set to Y shows the GPS panel and hides the address panel, any other
                    // value does the reverse; the full settings then go to both panels. A reply
                    // with null Items changes nothing.
                    srCfg sc = (srCfg)data;
                    if (sc.Items != null) {
                        foreach (cfgItem it in sc.Items) {
                            switch (it.Key) {
                                case "dist_pay":
                                    if (it.Val == "Y") {
                                        ucGpsPn.Visible = true;
                                        ucDlInfoBar.Visible = false;
                                    } else {
                                        ucGpsPn.Visible = false;
                                        ucDlInfoBar.Visible = true;
                                    }
                                    break;
                            }
                        }
                        ucGpsReg.doHandle(data);

                        ucDlInfoBar.handleRequest(data);
                    }
                    break;
                }
                #endregion

                #region 기사 채팅 메시지 
                case srCrMsg.TYPE: {
                    // The message text replaces the order's message row, padding lCarrierMsg if
                    // needed, and the row's Tag becomes the order's message list. addCrMsg returns
                    // null when the row is not a numbered order, so that message row's Tag becomes
                    // null; the chat sound plays either way.
                    srCrMsg m = (srCrMsg)data;
                    ListViewItem oi = findOrderItem(m.mOrder);
                    ListViewItem mi = findMsgItem(m.mOrder);
                    if (mi != null && m != null && m.mMsg != null) {
                        mi.Text = m.mMsg.mMsg;
                        mi.Tag = addCrMsg(oi, mi, m.mMsg);

                        mSndPlayer.play(soundType.crchat);
                    }
                    break;
                }
                #endregion

                #region 운행 상황 정보
                case srStateInfo.TYPE: {
                    // The office state is stored globally first, because updateStateInfo reads it
                    // from there to rebuild the state rows.
                    srStateInfo ssi = (srStateInfo)data;
                    Global.Office.StateInfo = ssi.mState;
                    updateStateInfo();
                    break;
                }
                #endregion

                #region 기사 픽업완료 시간 수신
                case srPickup.TYPE: {
                    // Only the color changes: for an assigned order a pickup time moves the row to
                    // the picked-up color.
                    srPickup sp = (srPickup)data;
                    ListViewItem li = findOrderItem(sp.mOrd);
                    if (li != null) {
                        OrderInfo o = (OrderInfo)li.Tag;
                        if (o != null) {
                            o.PICKUPTIME = sp.mPickupTime;
                            setColor(li, o);
                        }
                    }
                    break;
                }
                #endregion

                #region 콜정보 상세 수정 
                case srEditCall.TYPE: {
                    srEditCall esc = (srEditCall)data;
                    if (esc.mItems != null) {
                        // Each item names an order and which value changed; items for orders not
                        // in the list are skipped.
                        foreach (editItem ei in esc.mItems) {
                            switch (ei.mWhich) {
                                case editConstant.editDlpay: {
                                        ListViewItem li = getRow(ei.mOrdSeq);

                                        if (li != null) {
                                            OrderInfo o = (OrderInfo)li.Tag;
                                            if (o != null) {
                                                // The delivery fee is the sum of both values, e.g.
                                                // 3000 and 500 give 3500.
                                                o.PAY = ei.mIntVal1 + ei.mIntVal2;
                                                li.SubItems[config.Prog.mOrdCols.DLPAY].Text = STR.toMoney(o.PAY);
                                            }
                                        }
                                        break;
                                    }
                                case editConstant.editPrice: {
                                        ListViewItem li = getRow(ei.mOrdSeq);

                                        if (li != null) {
                                            OrderInfo o = (OrderInfo)li.Tag;
                                            if (o != null) {
                                                // The price takes the first value alone.
                                                o.PRICE = ei.mIntVal1;
                                                li.SubItems[config.Prog.mOrdCols.PRICE].Text = STR.toMoney(o.PRICE);
                                            }
                                        }
                                        break;
                                    }
                            }
                        }
                    }
                    break;
                }
                #endregion

                case snType.STOREAREA:
                case snType.OVERAREA:
                case snType.OVERAREA2: {
                    // Delivery-area replies concern only the GPS panel.
                    ucGpsReg.doHandle(data);
                    break;
                }

                #region 콜정보 상세 수정
                case srEditReq.TYPE: {
                    srEditReq  e = (srEditReq)data;
                    // When the edited order is the selected row, the info panel is refreshed from
                    // the new data before the row's stored copy is updated.
                    if (e.mSuc) {
                        ListViewItem li = getRow(e.mOrdSeq);

                        if (li != null && lOrdList.SelectedItems.Count > 0 && li.Equals(lOrdList.SelectedItems[0])) {
                            showInfo(e.mNew);
                        }
                        updateOrdInfo(e.mNew);
                        fMsg.show("콜정보를 수정했습니다.", config.Prog.Name, false);
                    } else {
                        fMsg.show(e.mMsg != null ? e.mMsg : "*콜 수정을 실패했습니다*", config.Prog.Name, false);
                    }
                    break;
                }
                #endregion

                #region 메타플랜 메시지 수신
                case srMhMsg.TYPE: {
                    // Turns an external call into an order: in distance-pay mode through the GPS
                    // panel, otherwise from the message's own address. Unless the message asks for
                    // immediate registration, a synthesized successful srNew goes through
                    // doHandle, which runs the srNew case above: the row is inserted at the top
                    // and any matching waiting call removed.
                    srMhMsg mh = (srMhMsg)data;
                    if (Global.StoreCfg.DistPay) {
                        mhTranslate tr = mhTranslate.none;
                        OrderInfo o = ucGpsPn.mhMsgToOrd(mh, out tr);
                        if (tr == mhTranslate.success) {
                            if (!mh.isRegisterNow()) {
                                srNew srn = new sn.srv.srNew(true, o, null, o.PRICE, -1);
                                doHandle(srn);

                                mSndPlayer.play(soundType.externalcallreg);
                            }
                        } else if (tr == mhTranslate.noarea) {
                            MessageBox.Show("전달된 목적지는 배달지역이 아닙니다.", "대기콜처리");
                        } else {
                            MessageBox.Show("전달된 목적지를 인식하는데 실패했습니다.", "대기콜처리");
                        }
                    } else { // 지역요금
                        // If the address cannot be parsed, the message is dropped without any
                        // notice.
                        if (mh.parseEtcAddr()) {
                            OrderInfo o = mh.toAreaOrdInf();
                            if (mh.isRegisterNow()) {
                                ucDlInfoBar.registerExternalCall(o);
                            } else {
                                srNew srn = new sn.srv.srNew(true, o, null, o.PRICE, -1);
                                doHandle(srn);

                                mSndPlayer.play(soundType.externalcallreg);
                            }
                        }
                    }
                    break;
                }
                #endregion

                #region 예치금 사용(정산)
                case srCashProcAnswer.TYPE: {
                    // found and o are the same object, since both come from the first row with
                    // that SEQ. On success the carrier amount gets mMuch and the store amount its
                    // negative, e.g. 5000 gives 5000 and -5000. Only the cash column is redrawn,
                    // and a failure shows the server's message.
                    srCashProcAnswer sp = (srCashProcAnswer)data;
                    ListViewItem li = findOrderItem(sp.mOrd);
                    if (li != null) {
                        OrderInfo o = (OrderInfo)li.Tag;
                        if (o != null) {
                            OrderInfo found = findOrder(sp.mOrd);
                            if (found != null && o.SEQ > 0) {
                                if (sp.mSuc) {
                                    found.mGsCash = sp.mMuch;
                                    found.mStoreCash = -sp.mMuch;
                                }
                                li.SubItems[config.Prog.mOrdCols.CASHSTATE].Text = cashProcStateDesc((OrderInfo)li.Tag);
                                if (!sp.mSuc) {
                                    MessageBox.Show(sp.mMsg, config.Strings.CashProcTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                    break;
                }
                #endregion

                #region 예치금 사용(정산) - 콜리스트, 콜상태 처리
                case srCashProc.TYPE: {
                    // Both cash amounts come straight from the server and the whole row is
                    // reprinted.
                    srCashProc sp = (srCashProc)data;
                    ListViewItem li = findOrderItem(sp.mOrd);
                    if (li != null) {
                        OrderInfo o = (OrderInfo)li.Tag;
                        if (o != null) {
                            OrderInfo found = findOrder(sp.mOrd);
                            if (found != null && o.SEQ > 0) {
                                found.mGsCash = sp.mGsCash;
                                found.mStoreCash = sp.mStoreCash;
                                printListItem(li, found);
                            }
                        }
                    }
                    break;
                }
                #endregion
            }        }

        private void addStateInfo() {
        }

        /// <summary>
        /// Keeps the list newest first: the row goes before the first row registered at the same
        /// time or earlier, else at the end, and the index is returned so the caller can insert the
        /// message row at the same place. Example: rows at 10:05 and 10:00 and a new one at 10:02;
        /// 10:02 is earlier than 10:05 and not earlier than 10:00, so it lands at index 1.
        /// </summary>
        private int addOrder(OrderInfo o, ListViewItem li) {
            System.DateTime ordReg = Global.Util.toTime(o.REG);

            for (int i = 0; i < lOrdList.Items.Count; i++) {
                OrderInfo oi = (OrderInfo)(lOrdList.Items[i].Tag);
                System.DateTime itReg = Global.Util.toTime(oi.REG);
                if(System.DateTime.Compare(ordReg, itReg) >= 0) {
                    lOrdList.Items.Insert(i, li);
                    return i;
                }
            }
            lOrdList.Items.Add(li);
            return lOrdList.Items.Count - 1;
        }

        /// <summary>
        /// Builds a placeholder row with SEQ -1 and inserts it before the first row registered
        /// strictly earlier, so it sits below rows with the same time. It returns -1 without
        /// inserting when the row just above that spot, or the last row when appending, is already
        /// a state row, so consecutive states do not pile up there. Example: orders at 10:05 and
        /// 10:00 and a state at 10:03 go to index 1.
        /// </summary>
        private int addStateInfo(ofcStateItem si) {
            System.DateTime siTime = Global.Util.toTime(si.mReg);

            OrderInfo pseudoOrd = new OrderInfo();
            pseudoOrd.SEQ = -1;
            pseudoOrd.REG = si.mReg;

            // Arrival minutes when positive, else the office state description; e.g. mGsArrive 15
            // gives the arrival label followed by 15 and the minute unit.
            string msg = "기사도착 " + (si.mGsArrive > 0 ? si.mGsArrive + "분" : officeStateHelper.desc(si.mState));
            ListViewItem li = createListItem();
            for(int i = 0; i < li.SubItems.Count; i++) {
                if(i != config.Prog.mOrdCols.TO)
                    li.SubItems[i].Text = STATE_BLANK;
            }
            li.SubItems[config.Prog.mOrdCols.TO].Text = msg;
            li.Tag = pseudoOrd;

            for (int i = 0; i < lOrdList.Items.Count; i++) {
                OrderInfo oi = (OrderInfo)(lOrdList.Items[i].Tag);
                System.DateTime itReg = Global.Util.toTime(oi.REG);
                if (System.DateTime.Compare(siTime, itReg) > 0) {
                    if (i > 0) {
                        OrderInfo prev = (OrderInfo)(lOrdList.Items[i - 1].Tag);
                        if (prev.SEQ < 0) {
                            return -1;
                        }
                    }
                    lOrdList.Items.Insert(i, li);
                    return i;
                }
            }

            if (lOrdList.Items.Count > 0) {
                OrderInfo last = (OrderInfo)(lOrdList.Items[lOrdList.Items.Count - 1].Tag);
                if (last.SEQ < 0) {
                    return -1; // same state with last item
                }
            }
            lOrdList.Items.Add(li);

            return lOrdList.Items.Count - 1;
        }

        /// <summary>
        /// Rebuilds every state row from Global.Office.StateInfo; nothing changes when showing
        /// office state is off or no state has been received.
        /// </summary>
        private void updateStateInfo() {
            if (Global.StoreCfg.ShowOfcState) {
                // remove all onflic info items
                if (Global.Office.StateInfo != null) {
                    if (lOrdList.Items.Count > 0) {
                        // Walks backwards so removing a row does not shift the rows still to be
                        // checked; removeRow also drops the paired message row.
                        for (int i = lOrdList.Items.Count - 1; i >= 0; i--) {
                            OrderInfo o = (OrderInfo)(lOrdList.Items[i].Tag);
                            if (o.SEQ < 0) {
                                removeRow(i);
                            }
                        }
                    }

                    // add front info items
                    for (int i = 0; i < Global.Office.StateInfo.Count; i++) {
                        // A result of -1 means the state was skipped, and then no message row is
                        // added.
                        int addpos = addStateInfo(Global.Office.StateInfo[i]);
                        if (addpos > -1) {
                            // A blank message row goes in at addpos beside the state row. When
                            // lCarrierMsg is shorter, appendMsgRow pads it with blank rows up to addpos.
                            ListViewItem li = addpos < lCarrierMsg.Items.Count ? lCarrierMsg.Items.Insert(addpos, "") : appendMsgRow(addpos);
                            if (li != null) {
                                li.SubItems.Add("");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends msg to the order's message list, creating the list on first use, unless a
        /// message with the same mSeq is already there; either way it returns the list. It returns
        /// null when any argument is null or the row is not a numbered order. mi is only checked,
        /// never changed.
        /// </summary>
        private List<crMsg> addCrMsg(ListViewItem oi, ListViewItem mi, alrimex.com.crMsg msg) {
            if (oi != null) {
                if (mi != null) {
                    if (msg != null) {
                        OrderInfo o = (OrderInfo)oi.Tag;
                        if (isOrder(o) && o.SEQ > 0) {
                            if (o.mCrMsg == null) {
                                o.mCrMsg = new List<alrimex.com.crMsg>();
                            }
                            foreach (crMsg it in o.mCrMsg) {
                                if (it.mSeq == msg.mSeq) {
                                    return o.mCrMsg;
                                }
                            }
                            o.mCrMsg.Add(msg);
                            return o.mCrMsg;
                        }
                    }
                }
            }
            return null;
        }

        private void fOrdList_FormClosed(object sender, FormClosedEventArgs e) {
            // Reached only when the MDI parent closes, since FormClosing cancels every other
            // close: the tick stops, the main window is told, and the list settings are saved
            // under key 1.
            Global.Util.Timer.removeTick(mTimerId);
            StmMain.INST.childClosed(formType.ordList);

            config.User.mList.save(1, lOrdList);
        }

        private void lOrdList_DoubleClick(object sender, EventArgs e) {
            // Only real orders open a dialog; popupOrdInfo checks the row kind.
            if (lOrdList.SelectedItems.Count > 0) {
                popupOrdInfo();
            }
        }

        /// <summary>
        /// 5분 지연
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmiStoreDelay1_Click(object sender, EventArgs e) {
            // Only the request is sent; the row changes when the srOrdState reply comes back.
            if (lOrdList.SelectedItems.Count > 0) {
                OrderInfo o = (OrderInfo)lOrdList.SelectedItems[0].Tag;
                if(isOrder(o)) {
                    snOrdState ss = new snOrdState(o.SEQ, changeState.storeDelay1);
                    Global.Client.writeUTF8(ss.ToString());
                }
            }
        }

        /// <summary>
        /// 10분 지연
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmiStoreDelay2_Click(object sender, EventArgs e) {
            // Same as the 5-minute delay but with the second delay state.
            if (lOrdList.SelectedItems.Count > 0) {
                OrderInfo o = (OrderInfo)lOrdList.SelectedItems[0].Tag;
                if (isOrder(o)) {
                    snOrdState ss = new snOrdState(o.SEQ, changeState.storeDelay2);
                    Global.Client.writeUTF8(ss.ToString());
                }
            }
        }


        private void cmiOrdInfo_Click(object sender, EventArgs e) {
            // popupOrdInfo checks for a selection itself, so this handler needs no guard.
            popupOrdInfo();
        }

        /// <summary>
        /// Applies the saved grid setting to both lists so they look alike; getGrid reports the
        /// current state from lOrdList.
        /// </summary>
        public void updateGrid() {
            lOrdList.GridLines = config.Prv.Grid;
            lCarrierMsg.GridLines = config.Prv.Grid;
        }

        public bool getGrid() {
            return lOrdList.GridLines;
        }

        /// <summary>
        /// Reloads the whole list from the server; the srOrdList reply clears and refills both
        /// lists.
        /// </summary>
        public void refresh() {
            request();
        }

        private void fOrdList_FormClosing(object sender, FormClosingEventArgs e) {
            // Every close except one caused by the MDI parent closing is cancelled, so the user
            // cannot close this form on its own and FormClosed runs only when the parent closes.
            if (e.CloseReason != CloseReason.MdiFormClosing) {
                e.Cancel = true;
            }
        }

        private void lOrdList_Click(object sender, EventArgs e) {
            // The first selected row is shown in the active panel; showInfo decides what to do for
            // waiting calls and state rows.
            if(lOrdList.SelectedItems.Count > 0) {
                OrderInfo o = (OrderInfo)lOrdList.SelectedItems[0].Tag;
                showInfo(o);
            }
        }

        private void olMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            // State rows (SEQ below 0) get no menu at all. For an unfinished order only one of the
            // two card items is enabled, depending on whether it is already a card order; a
            // finished order gets neither. Cancelling is disabled once done, follows the store
            // setting when assigned, and is otherwise allowed. Example: an assigned unfinished
            // cash order has set-card enabled and cancel only if CancelAssign is on.
            if(lOrdList.SelectedItems.Count > 0) {
                OrderInfo o = (OrderInfo)lOrdList.SelectedItems[0].Tag;
                if(o.SEQ < 0) {
                    e.Cancel = true;
                    return;
                }
                if (o.DONETIME == null || o.DONETIME.Length <= 0) {
                    if (o.CARD) {
                        cmiSetCard.Enabled = false;
                        cmiCancelCard.Enabled = true;
                    } else {
                        cmiSetCard.Enabled = true;
                        cmiCancelCard.Enabled = false;
                    }
                } else {
                    cmiSetCard.Enabled = false;
                    cmiCancelCard.Enabled = false;
                }

                if (o.DONETIME != null && o.DONETIME.Length > 0) {
                    cmiCancel.Enabled = false;
                } else if (o.ASSEQ > 0) {
                    cmiCancel.Enabled = Global.StoreCfg.CancelAssign;
                } else {
                    cmiCancel.Enabled = true;
                }

                // Mobile payment needs both the PPAY flag and an assignment; the designer keeps
                // this item hidden.
                cmiGsPpay.Enabled = o.PPAY && o.ASSEQ > 0;
            }
        }

        private void cmiCancel_Click(object sender, EventArgs e) {
            if(lOrdList.SelectedItems.Count > 0) {
                OrderInfo o = (OrderInfo)lOrdList.SelectedItems[0].Tag;

                // A waiting call only exists in this list, so it is removed locally, with its
                // message row, and no request is sent.
                if (o.SEQ == 0) {
                    removeRow(lOrdList.SelectedItems[0].Index);
                    return;
                }

                // Unassigned orders can always be cancelled and assigned ones only when the store
                // allows it, matching the menu state set in olMenu_Opening. The row changes only
                // when the srOrdState reply comes back.
                if ((isOrder(o) && o.ASSEQ <= 0) || (o.ASSEQ > 0 && Global.StoreCfg.CancelAssign)) {
                    snCancelOrder srq = new snCancelOrder(o.SEQ);
                    Global.Client.writeUTF8(srq.ToString());
                }
            }
        }

        /// <summary>
        /// 카드 취소
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmiCancelCard_Click(object sender, EventArgs e) {
            // Sends cardOff; the CNT cell loses its card suffix when the reply comes back.
            // olMenu_Opening enables this only for unfinished card orders.
            if (lOrdList.SelectedItems.Count > 0) {
                OrderInfo o = (OrderInfo)lOrdList.SelectedItems[0].Tag;
                snOrdState ss = new snOrdState(o.SEQ, changeState.cardOff);
                Global.Client.writeUTF8(ss.ToString());
            }
        }

        /// <summary>
        /// 카드 설정
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmiSetCard_Click(object sender, EventArgs e) {
            // Sends cardOn; olMenu_Opening enables this only for unfinished orders that are not
            // card orders yet.
            if (lOrdList.SelectedItems.Count > 0) {
                OrderInfo o = (OrderInfo)lOrdList.SelectedItems[0].Tag;
                snOrdState ss = new snOrdState(o.SEQ, changeState.cardOn);
                Global.Client.writeUTF8(ss.ToString());
            }
        }

        private void fOrdList_Activated(object sender, EventArgs e) {
            // Activating this window clears its highlight in the main window's task bar.
            StmMain.INST.clearTbnHighlight(formType.ordList);
        }

        /// <summary>
        /// 기사 모바일계산
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmiGsPpay_Click(object sender, EventArgs e) {
            // The request is sent only when a carrier phone is known; it carries the order number,
            // that phone and the price.
            if (lOrdList.SelectedItems.Count > 0) {
                OrderInfo o = (OrderInfo)lOrdList.SelectedItems[0].Tag;
                if (o.CRHP != null) {
                    snPpayReq sp = new snPpayReq(o.SEQ, o.CRHP, o.PRICE);
                    Global.Client.writeUTF8(sp.ToString());
                }
            }
        }

        public ucDlInfo getDlInfo() {
            return ucDlInfoBar;
        }

        /// <summary>
        /// Both panels get the same refresh whether shown or hidden, so either one is current when
        /// setUiMode switches between them.
        /// </summary>
        public void updateOfficeState() {
            ucDlInfoBar.updateOfficeState();
            ucDlInfoBar.applyAfterGsArrive(true, false);

            ucGpsPn.updateOfficeState();
            ucGpsPn.applyAfterGsArrive(true, false);
        }

        private void fOrdList_KeyUp(object sender, KeyEventArgs e) {
            // KeyPreview is on, so Return pressed in any child control reaches this handler and is
            // forwarded to the address panel.
            if (e.KeyCode == Keys.Return) {
                ucDlInfoBar.keyPress(e.KeyCode);
            }
        }

        /// <summary>
        /// Only rows that pass isOrder count. A cancelled order adds only to mCancel and mTotal.
        /// Otherwise a completed order adds to mDone, an unfinished unassigned one to mNew, an
        /// unfinished assigned one to mDelivery, and a card charge adds to mCard whether or not
        /// finished. Example: a completed card order adds 1 to mDone, mCard and mTotal.
        /// </summary>
        public ordSummary getSummary() {
            ordSummary os = new ordSummary(0,0,0,0,0,0);
            foreach (ListViewItem li in lOrdList.Items) {
                OrderInfo o = (OrderInfo)li.Tag;
                if (isOrder(o)) {
                    os.mDone += o.DEL ? 0 : ((o.DONETIME != null && o.DONETIME.Length > 0) ? 1 : 0);
                    os.mNew += (o.DEL || (o.DONETIME != null && o.DONETIME.Length > 0) || o.ASSEQ != 0) ? 0 : 1;
                    os.mDelivery += (o.DEL || (o.DONETIME != null && o.DONETIME.Length > 0) || o.ASSEQ <= 0) ? 0 : 1;
                    os.mCard += o.DEL || o.CHARGE != payState.card ? 0 : 1;
                    os.mCancel += o.DEL ? 1 : 0;
                    os.mTotal++;
                }
            }
            return os;
        }

        public static void setUiMode(uiMode mode) {
            // The clicks on the list and the waiting-call matching follow the panel shown.
            Global.StoreCfg.DistPay = mode == uiMode.distpay;
            // Any mode other than distpay falls through to the address-panel layout through the
            // default label.
            switch (mode) {
                case uiMode.area:
                default:
                    INST.ucDlInfoBar.Visible = true;
                    INST.ucGpsPn.Visible = false;
                    break;
                case uiMode.distpay:
                    INST.ucDlInfoBar.Visible = false;
                    INST.ucGpsPn.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Same scan as getRow: the first row with that SEQ, or null.
        /// </summary>
        private ListViewItem findOrderItem(int seq) {
            for (int i = 0; i < lOrdList.Items.Count; i++) {
                ListViewItem li = lOrdList.Items[i];
                OrderInfo o = (OrderInfo)li.Tag;
                if (o.SEQ == seq) {
                    return li;
                }
            }
            return null;
        }

        /// <summary>
        /// Same scan, but returns the row's OrderInfo instead of the row.
        /// </summary>
        private OrderInfo findOrder(int seq) {
            for (int i = 0; i < lOrdList.Items.Count; i++) {
                ListViewItem li = lOrdList.Items[i];
                OrderInfo o = (OrderInfo)li.Tag;
                if (o.SEQ == seq) {
                    return o;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the message row paired by index with the first row having ordSeq, padding
        /// lCarrierMsg with blank rows when it is too short; null only when no row has that SEQ.
        /// Example: an order at index 4 with 2 message rows adds rows 2, 3 and 4 and returns row 4.
        /// </summary>
        private ListViewItem findMsgItem(int ordSeq) {
            for (int i = 0; i < lOrdList.Items.Count; i++) {
                ListViewItem li = lOrdList.Items[i];
                OrderInfo o = (OrderInfo)li.Tag;
                if (o.SEQ == ordSeq) {
                    if (lCarrierMsg.Items.Count < li.Index + 1) {
                        return appendMsgRow(li.Index);
                    }
                    return (lCarrierMsg.Items[li.Index]);
                }
            }
            return null;
        }


        /// <summary>
        /// Adds blank rows until lCarrierMsg holds rowidx + 1 rows and returns the last one added;
        /// when the list is already that long it adds nothing and returns null.
        /// </summary>
        private ListViewItem appendMsgRow(int rowidx) {
            ListViewItem last = null;
            if (lCarrierMsg.Items.Count < rowidx + 1) {
                int cur = lCarrierMsg.Items.Count;
                for (int i = 0; i < ((rowidx + 1) - cur); i++) {
                    last = lCarrierMsg.Items.Add("");
                }
            }
            return last;
        }

        /// <summary>
        /// Removes order row rowidx and the message row beside it, if there is one.
        /// </summary>
        private void removeRow(int rowidx) {
            lOrdList.Items.RemoveAt(rowidx);
            // The message list can be shorter than the order list, so the paired row is removed
            // only when it exists.
            if (rowidx < lCarrierMsg.Items.Count) {
                lCarrierMsg.Items.RemoveAt(rowidx);
            }
        }

        /// <summary>
        /// Rebuilds the message column from scratch to realign it with lOrdList after inserts that
        /// had no paired message row. Only orders with carrier messages get text: rows in between
        /// are padded blank by findMsgItem, rows after the last such order get no message row, and
        /// pickup estimates shown earlier are not written back.
        /// </summary>
        private void redrawMsg() {
            lCarrierMsg.Items.Clear();
            foreach (ListViewItem li in lOrdList.Items) {
                OrderInfo o = (OrderInfo)li.Tag;
                if (isOrder(o) && o.hasCrMsg()) {
                    ListViewItem li2 = findMsgItem(o.SEQ);
                    li2.Text = o.lastCrMsg().mMsg;
                    li2.Tag = o.mCrMsg;
                }
            }
        }

        private void lOrdList_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
            // Mirrors the order selection onto the message row at the same index, when that row
            // exists.
            if (lCarrierMsg.Items.Count > e.ItemIndex) {
                lCarrierMsg.Items[e.ItemIndex].Selected = e.IsSelected;
            }
        }

        private void lCarrierMsg_Click(object sender, EventArgs e) {
            if (lCarrierMsg.SelectedIndices.Count > 0) {
                // Clicking a message row selects the order row at the same index, which through
                // lOrdList_ItemSelectionChanged selects the message row again.
                lOrdList.Items[lCarrierMsg.SelectedIndices[0]].Selected = lCarrierMsg.SelectedItems[0].Selected;
            }
        }

        private void lCarrierMsg_Resize(object sender, EventArgs e) {
            if (lCarrierMsg.Columns.Count > 0) {
                // Keeps the single column 5 pixels narrower than the list so it fills the width.
                lCarrierMsg.Columns[0].Width = lCarrierMsg.Width - 5;
            }
        }

        private void lCarrierMsg_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
            // lCarrierMsg keeps the default HideSelection, so its own selection is not drawn while
            // the focus is on lOrdList; painting the back color keeps the mirrored selection
            // visible.
            if (e.IsSelected) {
                e.Item.BackColor = SystemColors.Highlight;
            } else {
                e.Item.BackColor = SystemColors.Window;
            }
        }

        private void popupOrdInfo() {
            if (lOrdList.SelectedItems.Count > 0) {
                OrderInfo o = (OrderInfo)lOrdList.SelectedItems[0].Tag;
                // Waiting calls and state rows open no dialog; the dialog is modal, so this waits
                // until it is closed.
                if (isOrder(o)) {
                    fOrdView ow = new fOrdView();
                    ow.Order = o;
                    ow.ShowDialog();
                }
            }
        }

        private void cmiSendChat_Click(object sender, EventArgs e) {
            if (lOrdList.SelectedItems.Count > 0) {
                OrderInfo o = (OrderInfo)lOrdList.SelectedItems[0].Tag;
                fSendChat fw = new fSendChat();
                fw.Order = o;
                // On OK the whole list is reloaded from the server.
                if (fw.ShowDialog() == DialogResult.OK) {
                    refresh();
                }
            }
        }

        private void btnExcelSave_Click(object sender, EventArgs e) {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.RestoreDirectory = true;
            fileDialog.Filter = "액셀파일 (*.xls)|*.xls|모든파일 (*.*)|*.*";
            // Writes the list with ListViewExcel and, if the file now exists, opens Explorer with
            // the file selected.
            if (fileDialog.ShowDialog() == DialogResult.OK) {
                string savedFile = fileDialog.FileName;
                ListViewExcel er = new ListViewExcel(savedFile, lOrdList);
                er.save();
                if (File.Exists(savedFile)) {
                    Process.Start("explorer.exe", "/select, \"" + savedFile + "\"");
                }
            }
        }

        public void openChild(Form f) {
            // Makes the form an MDI child of f and shows it maximized.
            this.MdiParent = f;
            this.WindowState = FormWindowState.Maximized;

            Show();
        }

        /// <summary>
        /// MDI자식창을 최상위로 올린다
        /// </summary>
        public void bringToFront() {
            this.BringToFront();
            Show();
        }

        /// <summary>
        /// MDI자식창 닫기
        /// </summary>
        public void close() {
            this.Close();
        }

        public bool isDistPay() {
            return false;
        }

        private bool isOrder(OrderInfo o) {
            return callHelper.isOrder(o);
        }

        private bool isWaitingCall(OrderInfo o) {
            // SEQ 0 marks a waiting call, which exists only in this list and never went to the
            // server.
            return o != null && o.SEQ == 0;
        }

        private Color textColor(OrderInfo o) {
            // The card color wins when an order matches both checks; other orders use the default
            // text color.
            if (payStateHelper.isToCard(o)) {
                return config.Prv.mColor.mToCard;
            } else if (payStateHelper.isToCash(o)) {
                return config.Prv.mColor.mToCash;
            } else {
                return SystemColors.WindowText;
            }
        }

        private void showInfo(OrderInfo o) {
            // Real orders and waiting calls are shown in whichever panel the current mode uses;
            // anything else, such as a state row, clears the address panel or readies the GPS
            // panel for a new order.
            if (isOrder(o)) {
                if (Global.StoreCfg.DistPay) {
                    ucGpsPn.showInfo(o);
                } else {
                    ucDlInfoBar.show(o);
                }
            } else if (isWaitingCall(o)) {
                if (Global.StoreCfg.DistPay) {
                    ucGpsPn.showInfo(o);
                } else {
                    ucDlInfoBar.show(o);
                }
            } else {
                if (Global.StoreCfg.DistPay) {
                    ucGpsPn.prepareRegNewOrd();
                } else {
                    ucDlInfoBar.show((OrderInfo)null);
                } 
            }
        }

        /// <summary>
        /// Removes every waiting call that matches o, each with its message row; walking backwards
        /// keeps the indices of the rows still to be checked valid.
        /// </summary>
        public void removeWaitingCall(OrderInfo o) {
            if (lOrdList.Items.Count > 0) {
                for (int i = lOrdList.Items.Count - 1; i >= 0; i--) {
                    ListViewItem li = lOrdList.Items[i];
                    OrderInfo ord = (OrderInfo)li.Tag;
                    if (ord != null && ord.SEQ == 0) {
                        if (isSameWaitingCall(o, ord)) {
                            removeRow(i);
                        }
                    }
                }
            }
        }

        private bool isSameWaitingCall(OrderInfo o1, OrderInfo o2) {
            // In distance-pay mode two calls match when all four GPS address parts are equal;
            // otherwise when the destination text is equal.
            bool gpsAddrMatch = o1.mGpsSido == o2.mGpsSido && o1.mGpsGuGun == o2.mGpsGuGun && o1.mGpsDong == o2.mGpsDong && o1.mGpsBunji == o2.mGpsBunji;
            bool stmAddrMatch = o1.TO == o2.TO;
            if (Global.StoreCfg.DistPay) {
                return gpsAddrMatch;
            } else {
                return stmAddrMatch;
            }
        }

        public string cashProcStateDesc(OrderInfo o) {
            // Gives the label for the direction of the cash transfer; a null order and the none
            // state both give an empty string.
            if (o == null) {
                return "";
            }
            switch (o.CashState) {
                case cashState.none:
                    return "";
                case cashState.fromGsToStore:
                    return config.Strings.CashProcToStore;
                case cashState.fromStoreToGs:
                    return config.Strings.CashProcToGs;
            }
            return "";
        }
}
}
