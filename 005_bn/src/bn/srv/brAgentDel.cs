/*
 * AGENTDEL reply carrying a success flag, the seq string it concerns and a message text.
 */
using System;

namespace bn.srv
{
	[Serializable]
	public class brAgentDel : brData
	{
		public bool mSuc;
		public string mSeq;
		public string mMsg;

		public brAgentDel ()
		{
			dataType = bnType.AGENTDEL;
		}

		public brAgentDel (bool suc, string seq, string msg)
		{
			dataType = bnType.AGENTDEL;
			mSuc = suc;
			mSeq = seq;
			mMsg = msg;
		}
	}
}
