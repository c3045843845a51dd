using System;
using alrimex.com;

namespace bn.srv
{
	/// <summary>
	/// Response carrying the order that was assigned.
	/// </summary>
	[Serializable]
	public class brAssign : brData
	{
		public brAssign (ordInf doneOrder)
		{
			dataType = 1002;
			mOrder = doneOrder;
		}
		public brAssign()
		{
			dataType = 1002;
		}

		public ordInf mOrder;

	}
}
