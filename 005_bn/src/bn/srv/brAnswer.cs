/*
 * ANSWER reply carrying a boolean answer, an askType, an order number and a message. Its fields
 * use capitalized names without the m prefix.
 */
using System;
using alrimex.com;

namespace bn.srv
{
	[Serializable]
	public class brAnswer : brData
	{
		public brAnswer()
		{
			dataType = bnType.ANSWER;
		}

		public brAnswer(bool ans, askType type, int order, string msg)
		{
			dataType = bnType.ANSWER;
			Ans = ans;
			Type = type;
			Ord = order;
			Msg = msg;
		}

		public bool Ans;
		public askType Type;
		public int Ord;
		public string Msg;
	}
}
