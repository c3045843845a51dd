/*
 * Serializable snData message that pairs an order sequence number with a changeState; both
 * constructors tag it as snType.ORDSTATE.
 */
using System;
using System.Xml.Serialization;
namespace sn.srv{
	[Serializable]public class snOrdState:snData{
		public int mOrder;
		public alrimex.com.changeState mState;
		
		public snOrdState(){
			dataType = snType.ORDSTATE;
		}
		public snOrdState(int orderSeq,alrimex.com.changeState state){
			dataType = snType.ORDSTATE;
			mOrder = orderSeq;
			mState = state;
		}
	}

}
