/*
 * Shows card and cash payment records for a date range in a list, with totals, Excel export,
 * receipt view and copying of the approval number. Both showing the form and the search button run
 * request, which fetches the records over HTTP and hands the response to handleRequest to fill the
 * list. Each row keeps its wAuthItem in Tag, and the receipt menu and Ctrl+C read it from there.
 * The column layout is loaded from slot 9 of the user list settings on Load and saved back to it
 * on close.
 */
using System;
using System.Windows.Forms;

using alrimex.web;
using futil;
using alrimex.util;

namespace stm 
{
	public partial class fAuthList : Form {
		String mReqUrl = "http://api.cardsales.example/store/lookupxml2";
		String mAdUrl = "http://api.cardsales.example/ad";
		public fAuthList() {
			InitializeComponent();
		}

		private void fAuthList_Load(object sender, EventArgs e) {
			config.User.mList.applyList(9, lAuth);

			updateGrid();

			// Load runs once per form, so the store query is appended to the ad URL only once.
			mAdUrl = mAdUrl + "?" + Global.Login.getQueryString2("store");
			wbAd.Navigate(mAdUrl);
		}
		private void fAuthList_FormClosed(object sender, FormClosedEventArgs e) {
			StmMain.INST.childClosed(formType.authList);

			config.User.mList.save(9, lAuth);
		}

		private void fAuthList_Activated(object sender, EventArgs e) {
			StmMain.INST.clearTbnHighlight(formType.authList);
		}
		private void fAuthList_Shown(object sender, EventArgs e) {
			request();
		}
		private void btnSearch_Click(object sender, EventArgs e) {
			request();
		}

		private void request() {
			// Round-tripping through the yyyy-MM-dd format drops the time of day, so only the
			// picked calendar dates are sent.
			DateTime l_start = DateTime.Parse(string.Format("{0:yyyy-MM-dd}", dtStart.Value));
			DateTime l_end = DateTime.Parse(string.Format("{0:yyyy-MM-dd}", dtEnd.Value));
			string l_sstart = string.Format("{0:yyyy-MM-dd}", l_start);
			string l_send = string.Format("{0:yyyy-MM-dd}", l_end);
			
			string l_reqParam;
			string l_resp;
			
			l_reqParam = mReqUrl + "?" + "start=" + l_sstart + "&end=" + l_send + "&" + Global.Login.getQueryString2("id","pw");
			l_resp = webUtil.httpRequest(l_reqParam);

			// A null or empty response leaves the current rows and totals as they are.
			if (l_resp != null && l_resp.Length > 0)
			{
				handleRequest(l_resp);
			}
		}

		private void handleRequest(string data) {
			alrimex.web.wAuthList w = wAuthList.from(data);
			// If parsing fails, the old list is kept rather than cleared.
			if (w != null && w.mList != null) {
				lAuth.Items.Clear();;
				int total = 0;
				int cardTotal = 0;
				int cashTotal = 0;

				ListViewItem l_lvi;
				foreach (wAuthItem item in w.mList) {
					l_lvi = createRow();
					l_lvi.SubItems[5].Text = item.mAcName;
					l_lvi.SubItems[2].Text = item.mAorC;
					l_lvi.SubItems[3].Text = item.mAuthNo;
					l_lvi.SubItems[6].Text = item.mCardNo;
					l_lvi.SubItems[7].Text = item.mCr;
					l_lvi.SubItems[0].Text = DateUtil.ListDate(item.mDate);
					l_lvi.SubItems[4].Text = item.mIsName;
					l_lvi.SubItems[1].Text = item.mCmt;
					l_lvi.SubItems[8].Text = STR.toMoney(item.mTotal);
					l_lvi.Tag = item;
					lAuth.Items.Add(l_lvi);

					// Rows marked "취소" subtract their amount. For example, a 10000 card approval
					// plus a 3000 cancellation of "현금결제" gives total 7000, card 10000 and cash
					// -3000.
					if (item.mAorC == "취소") {
						total -= item.mTotal;
					} else {
						total += item.mTotal;
					}

					if (item.mIsName == "현금결제" || item.mIsName == "현금결제취소") {
						if (item.mAorC == "취소") {
							cashTotal -= item.mTotal;
						} else {
							cashTotal += item.mTotal;
						}
					} else {
						if (item.mAorC == "취소") {
							cardTotal -= item.mTotal;
						} else {
							cardTotal += item.mTotal;
						}
					}
				}

				txtTotal.Text = STR.toMoney(total);
				txtCard.Text = STR.toMoney(cardTotal);
				txtCash.Text = STR.toMoney(cashTotal);
				// The count includes cancelled rows as well as approvals.
				txtCount.Text = w.mList.Count.ToString();

			}
		}

		/// <summary>
		/// A new ListViewItem already holds one subitem, so adding nine more leaves indexes 0
		/// through 8 free for the nine columns filled in handleRequest.
		/// </summary>
		private ListViewItem createRow() {
			int l_colCount = 9;
			ListViewItem lvi = new ListViewItem();
			for (int i = 0; i < l_colCount; i++) {
				lvi.SubItems.Add("");
			}

			return lvi;
		}

		#region widget event
		public void updateGrid() {
			lAuth.GridLines = config.Prv.Grid;
		}
		#endregion

		private void btnExcelSave_Click(object sender, EventArgs e) {
			SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			saveFileDialog1.RestoreDirectory = true;
			saveFileDialog1.Filter = "액셀파일 (*.xls)|*.xls|모든파일 (*.*)|*.*";
			if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
				String fName = saveFileDialog1.FileName;

				ListViewExcel le = new ListViewExcel(fName, lAuth);
				le.save();
				// Explorer is opened with the new file selected, but only if the save actually
				// created it.
				if (System.IO.File.Exists(fName)) {
					System.Diagnostics.Process.Start("explorer.exe", "/select, \"" + fName + "\"");
				}
			}
		}

		private void cmiViewReceipt_Click(object sender, EventArgs e) {
			if (lAuth.SelectedItems.Count > 0) {
				ListViewItem lvi = lAuth.SelectedItems[0];
				wAuthItem item = (wAuthItem)lvi.Tag;
				if (item != null) {
					fAuthReceipt f = new fAuthReceipt();
					f.AuthNo = item.mAuthNo;
					// The receipt takes the first ten characters of the record date, or today's
					// date when the record has none.
					f.AuthDate = item.mDate != null ? item.mDate.Substring(0, 10) : DateUtil.ShortDate(DateTime.Now);
					f.ShowDialog();
				}
			}
		}

		private void lAuth_KeyUp(object sender, KeyEventArgs e) {
			// Ctrl+C copies the approval number of the first selected row, not the text of the
			// row.
			if (e.KeyCode == Keys.C  && e.Control) {
				if (lAuth.SelectedItems.Count > 0) {
					wAuthItem item = (wAuthItem)lAuth.SelectedItems[0].Tag;
					if (item != null) {
						Clipboard.SetText(item.mAuthNo);
					}
				}
			}
		}


	}
}
