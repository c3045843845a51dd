/*
 * Order edit message under bnType.EDITCALL; mItems stays null until the first add, so an empty
 * message carries a null list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using alrimex.com;

namespace bn.srv {
	/// <summary>
	/// 주문 편집 요청
	/// </summary>
	[Serializable]
	public class brEditCall : brData {
		public List<editItem> mItems;

		public brEditCall() : base() {
			this.dataType = bnType.EDITCALL;
		}

		public void add(editItem itm) {
			if (mItems == null) {
				mItems = new List<editItem>();
			}
			mItems.Add(itm);
		}
	}
}
