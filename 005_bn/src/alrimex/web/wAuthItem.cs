/*
 * Card authorization record whose public fields XmlSerializer maps to elements; from rebuilds one
 * from XML text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;

namespace alrimex.web {
	[Serializable]
	public class wAuthItem {
		public string mDate;
		public string mAcName;
		public string mIsName;
		public int mTotal;
		public string mCmt;
		public string mAorC;
		public string mCr;
		public string mAuthNo;
		public string mCardNo;

		public wAuthItem() {
		}

		/// <summary>
		/// Arguments are stored by meaning rather than position: time goes to mDate and to goes to
		/// mCmt.
		/// </summary>
		public wAuthItem(string time, string to, string cr, string AorC, string authNo, string isName, string acName, string cardNo, int total) {
			this.mDate = time;
			this.mCmt = to;
			this.mCr = cr;
			this.mAorC = AorC;
			this.mAuthNo = authNo;
			this.mIsName = isName;
			this.mAcName = acName;
			this.mTotal = total;
			this.mCardNo = cardNo;
		}

		public static wAuthItem from(string data) {
			XmlSerializer xs = null;
			StringReader sr = null;
			wAuthItem item;
			try {
				xs = new XmlSerializer(typeof(wAuthItem));
				sr = new StringReader(data);
				item = (wAuthItem)xs.Deserialize(sr);
			} catch (Exception e) {
				Debug.WriteLine(e);
				item = null;
			}
			return item;
		}
	}
}
