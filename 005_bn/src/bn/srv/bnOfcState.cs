/*
 * A request carrying an officeState value, an integer delay and a store string. Both constructors
 * set bnType.OFCSTATE, and getType maps code 1060 to this class.
 */
using System;
namespace bn.srv {
		[Serializable]
		public class bnOfcState:bnData
		{
				public alrimex.com.officeState  mState;
				public int  mOfcDelay;
				public String  mStore;
				
				public bnOfcState()
				{
						dataType = bnType.OFCSTATE; 
				}
				//
				public bnOfcState(alrimex.com.officeState state,int ofcDelay,String  store)
				{
						mOfcDelay = ofcDelay;
						mState = state;
						mStore = store;
						dataType = bnType.OFCSTATE;
				}
		}
}
