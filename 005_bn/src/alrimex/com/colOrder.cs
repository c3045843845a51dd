/*
 * Holds one sort column and direction, with accessors that turn null into an empty string and
 * helpers that write the pair to XML or read it back from XML or a string array.
 */
using System;
using alrimex.util;

namespace alrimex.com {
	/// <summary>
	/// 정렬 컬럼과 방향
	/// </summary>
	[Serializable]
	public class colOrder {
		public string mCol;
		public string mDir;

		public colOrder() {
		}

		public colOrder(string col, string dir) {
			this.mCol = col != null ? col : "";
			this.mDir = dir != null ? dir : "";
		}

		public string col() {
			return mCol != null ? mCol : "";
		}

		public string dir() {
			return mDir != null ? mDir : "";
		}

		public bool has() {
			return mCol != null && mCol.Length > 0;
		}

		public void toXml(nuXml xh, string secNodeName) {
			// The wrapper calls before and after col and dir are made only for a non-empty
			// secNodeName, so they always stay paired.
			if (secNodeName != null && secNodeName.Length > 0) {
				xh.sE(secNodeName);
			}
			xh.wE("col", mCol);
			xh.wE("dir", mDir);
			if (secNodeName != null && secNodeName.Length > 0) {
				xh.eE();
			}
		}

		public void fromXml(xmlItems items) {
			if (items != null && items.next()) {
				mCol = items.getText("col");
				mDir = items.getText("dir");
			}
		}

		public void fromXml(xmlParser xpp, string secNodeName) {
			xmlItems items = xpp.findItems(secNodeName);
			fromXml(items);
		}

		public void fromProto(string[] prt, int idx) {
			// Missing slots become null rather than empty; for prt of length 3 and idx 2, mCol is
			// prt[2] and mDir is null, which col() and dir() then report as empty strings.
			mCol = prt.Length > idx ? prt[idx] : null;
			mDir = prt.Length > idx + 1 ? prt[idx + 1] : null;
		}
	}
}
