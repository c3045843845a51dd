using System;

namespace sn.srv
{
	/// <summary>
	/// Remaining call count notice (code 23, pushed).
	/// </summary>
	[Serializable]
	public class srRemain : srData
	{
		public srRemain()
		{
			dataType = snType.REMAIN;
		}
	}
}
