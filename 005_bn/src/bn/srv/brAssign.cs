/*
 * ASSIGN message wrapping one ordInf, which is passed in as doneOrder.
 */
using System;
using alrimex.com;

namespace bn.srv
{
	[Serializable]
	public class brAssign : brData
	{
		public brAssign (ordInf doneOrder)
		{
			dataType = bnType.ASSIGN;
			mOrder = doneOrder;
		}
		public brAssign()
		{
			dataType = bnType.ASSIGN;
		}

		public ordInf mOrder;

	}
}
