using alrimex.com;
using alrimex.util;
using System;
using System.Xml.Serialization;

namespace sn.srv {
	//#region 주문 상태 보고
	/// <summary>
	/// 상점에서 주문 상태를 변경했을때
	/// 사업소에서 누른 상태
	/// </summary>
	[Serializable]
	public class srOrdState : srData {
		public const int TYPE = 9;

		public int mOrder;
		public changeState mState;
		public bool mOnOff;
		public string mTime; //change time


		/// <summary>
		/// mTime is carried as text, so the sender's format reaches the receiver unchanged.
		/// </summary>
		public srOrdState(int order, changeState state, bool onoff, string time) : base() {
			this.dataType = snType.ORDSTATE;
			this.mOrder = order;
			this.mState = state;
			this.mOnOff = onoff;
			this.mTime = time;
		}
		/// <summary>
		/// Kept for deserialization; the type code is set even when no fields are filled.
		/// </summary>
		public srOrdState() : base() {
			this.dataType = snType.ORDSTATE;
		}
	}
	//#endregion
}
