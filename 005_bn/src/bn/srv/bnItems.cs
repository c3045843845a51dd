using System;

namespace alrimex.com
{
	// List items of brAgentList/brManInf, brGsList/brStoreCarrier and brStConState.
	[Serializable] public class agentInf { }
	[Serializable] public class gsInf { }
	[Serializable] public class stConState { public stConStateType mState; }
}

namespace bn.srv
{
	// A prepay row (brPrepayList) has the fields of estmPrepayItem.
	[Serializable] public class prepayItem : estmPrepayItem { }
	// An office's share settlement row (brShEstm.mOfcEstm), as shgEstm keeps per office.
	[Serializable] public class sheEstm : shgEstmOfc { }
}
