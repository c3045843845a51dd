/*
 * Message typed snType.USAGEAGREE carrying one agreement flag, which stays false unless it is
 * passed in.
 */
using System;

namespace sn.srv
{
	[Serializable]
	public class srUsageAgree : srData
	{
		public bool mIsAgree;

		public srUsageAgree() { dataType = snType.USAGEAGREE; }
		public srUsageAgree(bool isAgree) { dataType = snType.USAGEAGREE; mIsAgree = isAgree; }
	}
}
