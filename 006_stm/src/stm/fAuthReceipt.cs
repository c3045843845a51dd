/*
 * Shows the card-sales service's receipt page for one approval in an embedded browser. AuthNo and
 * AuthDate must be set before the form loads, since Load builds the address from them and from the
 * store query.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace stm
{
	/// <summary>
	/// The card receipt of one approval, shown from the card-sales service's receipt page.
	/// </summary>
	public class fAuthReceipt : Form {
		String mReceiptUrl = "http://api.cardsales.example/receipt";
		public string mUrl;
		private WebBrowser wbReceipt;

		public string AuthNo { get; set; }
		public string AuthDate { get; set; }

		public fAuthReceipt() {
			InitializeComponent();
		}

		private void InitializeComponent() {
			this.wbReceipt = new WebBrowser();
			this.SuspendLayout();
			this.wbReceipt.Dock = DockStyle.Fill;
			this.wbReceipt.MinimumSize = new Size(20, 20);
			this.wbReceipt.Name = "wbReceipt";
			this.ClientSize = new Size(360, 520);
			this.Controls.Add(this.wbReceipt);
			this.Name = "fAuthReceipt";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "카드 영수증";
			this.Load += new EventHandler(this.fAuthReceipt_Load);
			this.ResumeLayout(false);
		}

		private void fAuthReceipt_Load(object sender, EventArgs e) {
			DesignHelper.loadHeaderDesign(this, Text);
			mUrl = mReceiptUrl + "?authno=" + Uri.EscapeDataString(AuthNo) + "&date=" + AuthDate + "&" + Global.Login.getQueryString2("store");
			wbReceipt.Navigate(mUrl);
		}
	}
}
