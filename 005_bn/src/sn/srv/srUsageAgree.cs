using System;

namespace sn.srv
{
	[Serializable]
	public class srUsageAgree : srData
	{
		public bool mIsAgree;

		public srUsageAgree() { dataType = snType.USAGE_AGREE; }
		public srUsageAgree(bool isAgree) { dataType = snType.USAGE_AGREE; mIsAgree = isAgree; }
	}
}
