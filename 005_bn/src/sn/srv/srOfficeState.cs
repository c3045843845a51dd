/*
 * OFFICESTATE message pairing an officeState with an office delay number that defaults to 0.
 */
using System;
using alrimex.com;

namespace sn.srv
{
	[Serializable]
	public class srOfficeState : srData
	{
		public officeState mState;
		public int mOfcDelay = 0;

		public srOfficeState ()
		{
			dataType = snType.OFFICESTATE;
		}

		public srOfficeState (officeState state, int ofcDelay)
		{
			dataType = snType.OFFICESTATE;
			mState = state;
			mOfcDelay = ofcDelay;
		}
	}
}
