/*
 * Message of type SETBIZ pairing a store id with a business id; the parameterless constructor
 * leaves both null.
 */
using alrimex.util;

namespace bn.srv
{
	public class bnSetBizInfo:bnData
	{
		public string mStore;
		public string mBizId;

        public bnSetBizInfo() : base() { dataType = bnType.SETBIZ; }
		public bnSetBizInfo(string storeId, string bizId) : base()
		{
			dataType = bnType.SETBIZ;
			mStore = storeId;
			mBizId = bizId;
		}
	}
}
