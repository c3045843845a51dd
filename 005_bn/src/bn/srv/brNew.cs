using alrimex.com;

namespace bn.srv {
//#region 신규 주문 받기
	/// <summary>
	/// 주문 입력 후에 서버와 통신할때 다음 형태로 통신한다.
	/// 상점 배정 번호가 -1 이면 사업소에 보내야 한다.
	/// </summary>
	public class brNew : brData { 
		/// <summary>
		/// The summary comment says an order whose store assignment number is -1 has to be sent to
		/// the agency.
		/// </summary>
		public ordInf mOrder;
		 
		public brNew(ordInf newOrd) : base() {
			this.dataType = bnType.NEW;
			this.mOrder = newOrd;
		}
		public brNew() : base() {
			this.dataType = bnType.NEW;
		}
	}
//#endregion
}
