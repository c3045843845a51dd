/*
 * Shows a store web page for the date range chosen in its period bar, with the range and the login
 * passed as query parameters. Load registers load as the bar's change handler and calls it once,
 * so the page appears at once and reloads for each new range. mInf and mType must be set before
 * the form loads. On closing, the form tells webData which page type closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using futil;

namespace stm.Web {
    /// <summary>
    /// A store web page shown for a period: the period bar on top, the page below. Reloads the
    /// page when the period changes; tells webData when it closes.
    /// </summary>
    public class wPeriod : Form {
        public webInf mInf;
        public webType mType;
        public ucSellBar mPeriod;
        public string mUrl;
        private WebBrowser wbPage;

        public wPeriod() {
            InitializeComponent();
        }

        private void InitializeComponent() {
            this.mPeriod = new ucSellBar();
            this.wbPage = new WebBrowser();
            this.SuspendLayout();
            this.mPeriod.Dock = DockStyle.Top;
            this.mPeriod.Name = "mPeriod";
            this.wbPage.Dock = DockStyle.Fill;
            this.wbPage.MinimumSize = new Size(20, 20);
            this.wbPage.Name = "wbPage";
            this.ClientSize = new Size(780, 500);
            this.Controls.Add(this.wbPage);
            this.Controls.Add(this.mPeriod);
            this.Name = "wPeriod";
            this.Load += new EventHandler(this.wPeriod_Load);
            this.FormClosed += new FormClosedEventHandler(this.wPeriod_FormClosed);
            this.ResumeLayout(false);
        }

        private void wPeriod_Load(object sender, EventArgs e) {
            DesignHelper.loadHeaderDesign(this, mInf.mName);
            mPeriod.SetChangeHandler(load);
            load();
        }

        private void load() {
            // The address has the form base?start=yyyy-MM-dd&end=yyyy-MM-dd& followed by the id
            // and pw query.
            mUrl = mInf.mUrl + "?start=" + DateUtil.ShortDate(mPeriod.mStart) + "&end=" + DateUtil.ShortDate(mPeriod.mEnd)
                + "&" + Global.Login.getQueryString2("id", "pw");
            wbPage.Navigate(mUrl);
        }

        private void wPeriod_FormClosed(object sender, FormClosedEventArgs e) {
            webData.webClosed(mType);
        }
    }
}
