/*
 * Message typed snType.STATEINFO carrying an office state list, which the constructor leaves null.
 */
using System;
using System.Collections.Generic;
using alrimex.com;

namespace sn.srv
{
	[Serializable]
	public class srStateInfo : srData
	{
		public const int TYPE = 31;
		public List<ofcStateItem>			mState;

		public srStateInfo()
		{
			dataType = snType.STATEINFO;
		}
	}
}
