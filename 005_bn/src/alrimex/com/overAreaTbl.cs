/*
 * A named, numbered group of overArea entries; the parameterless constructor leaves mPayList null,
 * so add creates the list on first use.
 */
using System;
using System.Collections.Generic;

namespace alrimex.com {
	[Serializable]
	public class overAreaTbl {
		public int mSeq;
		public string mName;
		public List<overArea> mPayList;

		public overAreaTbl() {
		}

		public overAreaTbl(int seq, string name) {
			this.mSeq = seq;
			this.mName = name;
			this.mPayList = new List<overArea>();
		}

		public void add(overArea item) {
			if (mPayList == null) {
				mPayList = new List<overArea>();
			}
			mPayList.Add(item);
		}
	}
}
