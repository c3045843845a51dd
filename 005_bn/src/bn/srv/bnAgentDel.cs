using System;
using alrimex.com;

namespace bn.srv
{
	/// <summary>
	/// Request to delete the agent with sequence mSeq.
	/// </summary>
	[Serializable]
	public class bnAgentDel : bnData
	{
		public string mSeq;

		public bnAgentDel ()
		{
			dataType = 1040;
		}

		public bnAgentDel(string seq)
		{
			dataType = 1040;
			mSeq = seq;
		}
	}
}
