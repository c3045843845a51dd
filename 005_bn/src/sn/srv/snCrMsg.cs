/*
 * CRMSG message with order and mCr numbers and text; the constructor takes order before cr, the
 * reverse of the field order.
 */
using System;
using System.Xml.Serialization;

namespace sn.srv {
/// <summary>
/// 캐리어에게 메시지 보내기(알림톡)
/// </summary>
	[Serializable]
	public class snCrMsg : snData {
		public int mCr;
		public int mOrder;
		public string mMsg;

		public snCrMsg() : base() {
			this.dataType = snType.CRMSG;
		}
		public snCrMsg(int order, int cr, string msg) : base() {
			this.dataType = snType.CRMSG;
			this.mOrder = order;
			this.mCr = cr;
			this.mMsg = msg;
		}
	}
}
