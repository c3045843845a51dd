/*
 * AGENTDEL request carrying one seq string. Both constructors set the type tag.
 */
using System;
using alrimex.com;

namespace bn.srv
{
	[Serializable]
	public class bnAgentDel : bnData
	{
		public string mSeq;

		public bnAgentDel ()
		{
			dataType = bnType.AGENTDEL;
		}

		public bnAgentDel(string seq)
		{
			dataType = bnType.AGENTDEL;
			mSeq = seq;
		}
	}
}
