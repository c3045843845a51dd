using System;
namespace sn.srv{
	//use to let 'order' be completed(canceled or done).
	[Serializable]public class snCancelOrder:snData{
		public int mOrder;
		public snCancelOrder(){
			dataType = 12;
		}
		public snCancelOrder(int order){
			dataType = 12;
			mOrder = order;
		}
	}
}
