/*
 * Order cancel message; both constructors set dataType to bnType.CANCEL, and the second also
 * stores the order sequence in mSeq.
 */
using System;
using System.Net.Sockets;
using alrimex.util;
using alrimex.com;
using System.Xml.Serialization;

namespace bn.srv {
//#region 주문 취소
	/// <summary>
	/// 주문 취소하기 
	/// </summary>
	[Serializable]
	public class bnCancel : bnData { 
		public int mSeq;
		

		public bnCancel() : base() {
			this.dataType = bnType.CANCEL;
		}
		 
		public bnCancel(int ordSeq) : base() {
			this.dataType = bnType.CANCEL;
			this.mSeq = ordSeq;
		}
	}
//#endregion
}
