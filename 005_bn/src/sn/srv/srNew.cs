using System;
using alrimex.com;

namespace sn.srv
{
	/// <summary>
	/// Result of a new order (code 2). mRemainCall -1 means no count is known.
	/// </summary>
	[Serializable]
	public class srNew : srData
	{
		public const int TYPE = 2;
		public bool Result;
		public ordInf Order;
		public string Msg;
		public int mRemainCall = -1;

		public srNew()
		{
			dataType = TYPE;
		}
		// price is carried by the order itself.
		public srNew(bool result, ordInf order, string msg, int price, int remainCall)
		{
			dataType = TYPE;
			Result = result;
			Order = order;
			Msg = msg;
			mRemainCall = remainCall;
		}
	}
}
