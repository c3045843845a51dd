using System.Net.Sockets;
using System.Xml.Serialization;

namespace bn.srv {
	/// <summary>
	/// 배정취소 결과	
	/// </summary>
	public class bnGsAssignCancel: bnData {

		/// <summary>
		/// 주문번호
		/// </summary>
		public int mSeq;
		/// <summary>
		/// 이전배정된 캐리어
		/// </summary>
		public int mCarrier;
		/// <summary>
		/// 캐리어 이름
		/// </summary>
		public string mCrName;

	 
		/// <summary>
		/// The parameterless constructor lets the XML serializer rebuild the message, and it still
		/// stamps the type code so the receiver can route it.
		/// </summary>
		public bnGsAssignCancel() {
			this.dataType = bnType.GSASSIGNCANCEL;
		}
		/// <summary>
		/// The carrier values describe the carrier the order was taken away from.
		/// </summary>
		public bnGsAssignCancel(int ordSeq, int gs, string gsName) {
			this.dataType = bnType.GSASSIGNCANCEL;
			this.mSeq = ordSeq;
			this.mCarrier = gs;
			this.mCrName = gsName;
		}

	}
}
