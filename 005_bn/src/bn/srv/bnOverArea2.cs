/*
 * OVERAREA2 message that can carry a type string, an update flag and a list of overArea items,
 * each constructor setting at most one option.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;
using alrimex.util;
using alrimex.com;

namespace bn.srv {
	[Serializable]
	public class bnOverArea2 : bnData {
		public int mSeq;
		public string mName;
		public string mType = null;
		public bool mUpdate = false;
		/// <summary>
		/// Initialized here, so add never meets a null list whichever constructor ran.
		/// </summary>
		public List<overArea> mItems = new List<overArea>();
		public bnOverArea2() : base() {
			this.dataType = bnType.OVERAREA2;
		}

		public bnOverArea2(string type) : base() {
			this.dataType = bnType.OVERAREA2;
			this.mType = type;
		}

		public bnOverArea2(bool update) : base() {
			this.dataType = bnType.OVERAREA2;
			this.mUpdate = update;
		}

		public void add(overArea item) {
			this.mItems.Add(item);
		}
	}
}
