/*
 * A reply carrying a list of stConState entries and an all flag. The constructor stores the
 * caller's list reference without copying it.
 */
using System;
using System.Collections.Generic;
//
using alrimex.com;
//
namespace bn.srv {
	//
	[Serializable]
	public class brStConState:brData {
		//
		public List<stConState> mStState;
		//
		public bool mAll = false;
		
		//
		public brStConState() {
			dataType = bnType.STCONSTATE;
		}
		//
		public brStConState(List<stConState> gsState, bool all) { 
			dataType = bnType.STCONSTATE;
			mStState = gsState;
			mAll = all;
		}
	}
}
