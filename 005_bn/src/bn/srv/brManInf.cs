/*
 * Message of type MANINFO carrying three lists (agents, stores and gsInf entries), filled through
 * add overloads chosen by argument type.
 */
using System;
using System.Collections.Generic;
using alrimex.util;
using alrimex.com;

namespace bn.srv
{
	/// <summary>
    /// 메시지 브로커에게서 데이터 관리에 필요한 정보(Agent, Store, Carrier)의 리스트를 요청하고 응답받습니다.
	/// </summary>
	[Serializable]
	public class brManInf:brData
	{
        public List<agentInf> mAgent = new List<agentInf>();
        public List<storeInf> mStore = new List<storeInf>();
        public List<gsInf> mGs = new List<gsInf>();

		public string mBrId;
		public string mAgId;

		public brManInf(string brid, string agid) : base()
		{
			dataType = bnType.MANINFO;
			mBrId = brid;
			mAgId = agid;
		}
        public void add(agentInf a) { mAgent.Add(a); }
        public void add(storeInf a) { mStore.Add(a); }
        public void add(gsInf a)    { mGs.Add(a); }

        private int mAgentIdx = 0;
        private int mStoreIdx = 0;
        private int mGsIdx = 0;
        /// <summary>
        /// Each list has its own cursor, so reading agents does not move the store or gsInf
        /// cursors; each next method returns null past the end of its list.
        /// </summary>
        public agentInf nextAgent() { return mAgent.Count > mAgentIdx ? mAgent[mAgentIdx++] : null; }
        public storeInf nextStore() { return mStore.Count > mStoreIdx ? mStore[mStoreIdx++] : null; }
        public gsInf nextGs()       { return mGs.Count > mGsIdx ? mGs[mGsIdx++] : null; }

        /// <summary>
        /// Resets all three cursors at once.
        /// </summary>
        public void rewind() { mAgentIdx=mStoreIdx=mGsIdx=0; }
        public brManInf() { dataType = bnType.MANINFO; }
	}
}
