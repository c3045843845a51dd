using System;
namespace sn.srv{
	//use to let 'order' be completed(canceled or done).
	[Serializable]public class snCancelOrder:snData{
		public int mOrder;
		public snCancelOrder(){
			dataType = snType.CANCELORDER;
		}
		public snCancelOrder(int order){
			dataType = snType.CANCELORDER;
			mOrder = order;
		}
	}
}
