/*
 * Serializable srData typed snType.CRMSG that pairs an order number with a crMsg payload.
 */
using System;
using alrimex.com;

namespace sn.srv
{
	[Serializable]
	public class srCrMsg : srData
	{
		public const int TYPE = 29;
		public int							mOrder;
		public crMsg						mMsg;

		public srCrMsg() {
			dataType = snType.CRMSG;
		}
		public srCrMsg(int order, crMsg msg) {
			dataType = snType.CRMSG;
			mOrder = order;
			mMsg = msg;
		}
	}
}
