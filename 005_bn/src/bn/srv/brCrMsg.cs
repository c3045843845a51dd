using System;
using alrimex.com;

namespace bn.srv
{
	/// <summary>
	/// Carries one message tied to the order number given in mOrder.
	/// </summary>
	[Serializable]
	public class brCrMsg : brData
	{
		public int mOrder;
		public crMsg mMsg;

		public brCrMsg ()
		{
			dataType = 1072;
		}

		public brCrMsg (int order, crMsg msg)
		{
			dataType = 1072;
			mOrder = order;
			mMsg = msg;
		}
	}
}
