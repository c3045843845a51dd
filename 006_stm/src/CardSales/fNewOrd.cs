/*
 * Collects a delivery order in a dialog. Each initial-letter button sends its search text to the
 * server through requestAddr, and the reply reaches handleRequest, which refills the address list.
 * The user then either checks one listed address or types one into the address box. These two are
 * kept in step by the list click, key-up and item-checked handlers. The contact, order-text and
 * card inputs complete the form, and OK copies everything into the public fields and closes with
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using alrimex.com;
using alrimex.cli;
using sn.srv;

namespace CardSales
{
	public partial class fNewOrd : Form
	{
		enum addrMode
		{
			select,
			input
		}

		public string Destination;
		public string mCnt;
		public string Phone;
		/// <summary>
		/// Decides which branch btnNext_Click validates: the highlighted list row in select mode,
		/// or the typed text in input mode.
		/// </summary>
		addrMode mAddrMode = addrMode.select;
		alrimex.com.addrInf mSelAddr;
		string mInputAddr;
		/// <summary>
		/// Stays -1 until OK is pressed, then holds the checked address's mSeq, or 0 when no list
		/// item is checked.
		/// </summary>
		public int mAddrSeq = -1;
		public bool mCard;

		private System.Collections.ArrayList mAddrSeqList = new System.Collections.ArrayList();

		public fNewOrd()
		{
			InitializeComponent();
		}

		private void fNewOrd_Load(object sender, EventArgs e)
		{
			pnStep0.Visible = true;
		}

		/// <summary>
		/// Only sends the request; the list changes only when a response is passed to
		/// handleRequest.
		/// </summary>
		void requestAddr(string search)
		{
			snAddr psAddr = new snAddr(search);
			Global.Client.writeUTF8(psAddr.ToString());
		}

		private void txtTo_TextChanged(object sender, EventArgs e)
		{
		}

		private delegate void onHandleRequest(sn.srv.srData data);

		/// <summary>
		/// For an ADDR response, replaces the whole list with the returned addresses, storing each
		/// addrInf in its item's Tag so later handlers can read mSeq. Other data types are ignored.
		/// </summary>
		public void handleRequest(sn.srv.srData data)
		{
			sn.srv.srAddr srAddr;
			addrInf addr;
			switch(data.dataType)
			{
				case snType.ADDR:
					srAddr = (sn.srv.srAddr)data;

					lAddrList.Items.Clear();

					while((addr = srAddr.next()) != null)
					{
						var newitem = lAddrList.Items.Add(addr.mAddr);
						newitem.Tag = addr;
					}
					mAddrMode = addrMode.select;
					break;
			}
		}

		public void doHandle(sn.srv.srData data)
		{
			// Invoke runs handleRequest on the thread that owns the form's handle and blocks the
			// caller until it finishes.
			Invoke(new onHandleRequest(handleRequest), data);
		}

		private void cbTo_TextUpdate(object sender, EventArgs e)
		{
		}

		private void btnAddr0_Click(object sender, EventArgs e)
		{
			Button o = (Button)sender;
			requestAddr(o.Text);
		}

		private void btnAddr1_Click(object sender, EventArgs e)
		{
			Button o = (Button)sender;
			requestAddr(o.Text);
		}

		private void btnAddr2_Click(object sender, EventArgs e)
		{
			Button o = (Button)sender;
			requestAddr(o.Text);
		}

		private void btnAddr3_Click(object sender, EventArgs e)
		{
			Button o = (Button)sender;
			requestAddr(o.Text);
		}

		private void btnAddr4_Click(object sender, EventArgs e)
		{
			Button o = (Button)sender;
			requestAddr(o.Text);
		}

		private void btnAddr5_Click(object sender, EventArgs e)
		{
			Button o = (Button)sender;
			requestAddr(o.Text);
		}

		private void btnAddr6_Click(object sender, EventArgs e)
		{
			Button o = (Button)sender;
			requestAddr(o.Text);
		}

		private void btnAddr7_Click(object sender, EventArgs e)
		{
			Button o = (Button)sender;
			requestAddr(o.Text);
		}

		private void btnAddr8_Click(object sender, EventArgs e)
		{
			Button o = (Button)sender;
			requestAddr(o.Text);
		}

		private void btnAddr9_Click(object sender, EventArgs e)
		{
			Button o = (Button)sender;
			requestAddr(o.Text);
		}

		private void btnAddr10_Click(object sender, EventArgs e)
		{
			Button o = (Button)sender;
			requestAddr(o.Text);
		}

		private void btnAddr11_Click(object sender, EventArgs e)
		{
			Button o = (Button)sender;
			requestAddr(o.Text);
		}

		private void btnAddr12_Click(object sender, EventArgs e)
		{
			Button o = (Button)sender;
			requestAddr(o.Text);
		}

		private void btnAddr13_Click(object sender, EventArgs e)
		{
			// Sends the literal range text, which here matches the button caption.
			requestAddr("A~Z");
		}

		private void btnAddr14_Click(object sender, EventArgs e)
		{
			requestAddr("0~9");
		}

		void showInput(bool show)
		{
			if(show)
			{
				lAddrList.Visible = false;

				// Places the text box over the hidden list so it takes the list's place on the
				// panel.
				txtAddrInput.Left = lAddrList.Left;
				txtAddrInput.Top = lAddrList.Top;
				txtAddrInput.Width = lAddrList.Width;
				txtAddrInput.Visible = true;
			}
			else
			{
				lAddrList.Visible = true;
				txtAddrInput.Visible = show;
			}
		}

		private void btnAddr15_Click(object sender, EventArgs e)
		{
			showInput(true);
			pnStep0.Visible = false;
			pnStep2.Visible = false;
			pnStep1.Visible = true;
			mAddrMode = addrMode.input;
		}

		private void btnBefore_Click(object sender, EventArgs e)
		{
			mAddrMode = addrMode.select;
			pnStep1.Visible = false;
			pnStep0.Visible = true;
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			if(mAddrMode == addrMode.select)
			{
				// Uses the highlighted row, not the checked one.
				if(lAddrList.SelectedIndices.Count > 0)
				{
					mSelAddr = (alrimex.com.addrInf)lAddrList.SelectedItems[0].Tag;
					mInputAddr = null;
				}
				else
				{
					MessageBox.Show("주소를 선택하지 않았습니다.", config.Prog.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			else
			{
				if(txtAddrInput.Text.Length > 0)
				{
					mInputAddr = txtAddrInput.Text;
					mSelAddr = null;
				}
				else
				{
					MessageBox.Show("주소를 입력하지 않았습니다.", config.Prog.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				
			}

			pnStep1.Visible = false;
			pnStep2.Visible = true;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// Accepts either a checked list item or any typed text; both may be present at once.
			if(lAddrList.CheckedItems.Count <= 0 && txtAddrInput.Text.Length <= 0)
			{
				MessageBox.Show("주소를 선택하지 않았습니다.", config.Prog.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Destination is always the text box content, which lAddrList_Click fills with the
			// checked address's text.
			mInputAddr = txtAddrInput.Text;
			mSelAddr = lAddrList.CheckedItems.Count > 0 ? (alrimex.com.addrInf)lAddrList.CheckedItems[0].Tag : null;
			mAddrSeq = mSelAddr != null ? mSelAddr.mSeq : 0;
			Destination = mInputAddr;

			Phone = txtTel.Text.Trim();
			mCnt = txtCnt.Text.Trim();
			mCard = chkCard.Checked;
			DialogResult = DialogResult.OK;
		}

		private void lAddrList_Click(object sender, EventArgs e)
		{
			if(lAddrList.CheckedItems.Count > 0)
			{
				// Unchecking an item removes it from CheckedItems, so a forward index would skip
				// items; counting down keeps the remaining indices valid.
				for(int i = lAddrList.CheckedItems.Count - 1; i >= 0; i--)
				{
					lAddrList.CheckedItems[i].Checked = false;
				}
			}
			if(lAddrList.SelectedItems.Count > 0)
			{
				lAddrList.SelectedItems[0].Checked = true;
				// Set after the unchecking above, because each uncheck fires
				// lAddrList_ItemChecked, which empties the text box.
				txtAddrInput.Text = lAddrList.SelectedItems[0].SubItems[0].Text;
			}
		}

		/// <summary>
		/// Rebuilds the order text from scratch on every change, joining parts with single spaces.
		/// For example, choosing "피자" with "급" and the 15-minute box checked gives "피자 급 15분". Only
		/// the first checked time box in 10, 15, 20 order is used, since the boxes do not exclude
		/// each other. The empty first combo entry adds nothing, so index 0 with "급" gives just
		/// "급".
		/// </summary>
		private void selectCntItem()
		{
			string str = "";
			if(cbCnt.SelectedIndex > -1)
			{
				str += (str.Length > 0 ? " " : "") + cbCnt.Text;
			}
			if(chkHurry.Checked)
			{
				str += (str.Length > 0 ? " " : "") + "급";
			}
			if(chkTime1.Checked)
			{
				str += (str.Length > 0 ? " " : "") + "10분";
			}
			else if(chkTime2.Checked)
			{
				str += (str.Length > 0 ? " " : "") + "15분";
			}
			else if(chkTime3.Checked)
			{
				str += (str.Length > 0 ? " " : "") + "20분";
			}
			txtCnt.Text = str;
		}

		private void rd10_CheckedChanged(object sender, EventArgs e)
		{
			selectCntItem();
		}

		private void rd15_CheckedChanged(object sender, EventArgs e)
		{
			selectCntItem();
		}

		private void rd20_CheckedChanged(object sender, EventArgs e)
		{
			selectCntItem();
		}

		private void chkHurry_CheckedChanged(object sender, EventArgs e)
		{
			selectCntItem();
		}

		/// <summary>
		/// The card box adds no text; it only triggers a rebuild.
		/// </summary>
		private void chkCard_CheckedChanged(object sender, EventArgs e)
		{
			selectCntItem();
		}

		private void cbCnt_SelectedIndexChanged(object sender, EventArgs e)
		{
			selectCntItem();
		}

		private void txtAddrInput_KeyUp(object sender, KeyEventArgs e)
		{
			if(lAddrList.CheckedItems.Count > 0)
			{
				// Typing turns the picked address into a typed one. lAddrList_ItemChecked, which
				// clears the text box, is held off meanwhile so the text stays. This runs backwards
				// for the same reason as in lAddrList_Click.
				lAddrList.ItemChecked -= lAddrList_ItemChecked;
				for(int i = lAddrList.CheckedItems.Count - 1; i >= 0; i--)
				{
					lAddrList.CheckedItems[i].Checked = false;
				}
				lAddrList.ItemChecked += lAddrList_ItemChecked;
			}
		}

		private void lAddrList_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			// Any uncheck, including those made by the click and key-up handlers, clears the typed
			// address.
			if(!e.Item.Checked)
			{
				txtAddrInput.Text = "";
			}
		}

		private void chkTime1_CheckedChanged(object sender, EventArgs e)
		{
			selectCntItem();
		}
	}
}
