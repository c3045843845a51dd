using System;

namespace bn.srv
{
	/// <summary>
	/// mType is "GS" or "STORE" and tells which of mGs or mStore applies.
	/// </summary>
	[Serializable]
	public class bnEstmOrdlist : bnData                    // GS나 STORE의 금일/금주/금월 정산건
	{
		public string mType;						// GS or STORE
		/// <summary>
		/// The app sends the same day as both start and end; other callers may send a range.
		/// </summary>
		public string mStart;						// centry에서 YYYYMMDD 시작하여 
		public string mEnd;							// 끝을 잡을 수 있도록 수정(실제 앱에서는 시작과 끝값이 동일)
		public int mGs;
		public string mStore;

		public bnEstmOrdlist() { dataType = bnType.ESTMORDLIST; }
		public bnEstmOrdlist(string start, string end, int gs)
		{
			dataType = bnType.ESTMORDLIST;
			mType = "GS";
			mStart = start;
			mEnd = end;
			mGs = gs;
			mStore = null;
		}

		public bnEstmOrdlist(string start, string end, string store)
		{
			dataType = bnType.ESTMORDLIST;
			mType = "STORE";
			mStart = start;
			mEnd = end;
			mGs = 0;
			mStore = store;
		}
	}
}
