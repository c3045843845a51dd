/**
 * bnStoreDel.cs
 **/
using System;

namespace bn.srv {
	[Serializable]
	public class bnStoreDel:bnData {
		/// <summary>
		/// The store sequence is held as a string; getType reads code 1042 into this class.
		/// </summary>
		public String  mSeq;

		//
		public bnStoreDel() {
			dataType = bnType.STOREDEL;
		}

		//
		public bnStoreDel( String seq) {
			dataType = bnType.STOREDEL;
			mSeq = seq;
		}
	}
}
