/*
 * A reply listing address strings. mItems starts empty, so add works at once and a reply with no
 * results still has a list.
 */
using System;
using System.Collections.Generic;
//
using alrimex.com;
//
namespace bn.srv {
	//
	[Serializable]
	public class brZipSearch:brData {
		public List<String> mItems = new List<String>();
		//
		public brZipSearch() {
			dataType = bnType.ZIPSEARCH;
		}
		//
		public void add(String address) {
			mItems.Add(address);
		}
	}
}
