using System;
using alrimex.com;

namespace sn.srv
{
	/// <summary>
	/// A driver was assigned to an order (code 3, pushed).
	/// </summary>
	[Serializable]
	public class srAssign : srData
	{
		public const int TYPE = 3;
		public ordInf mOrder;

		public srAssign()
		{
			dataType = TYPE;
		}
		public srAssign(ordInf order)
		{
			dataType = TYPE;
			mOrder = order;
		}
	}
}
