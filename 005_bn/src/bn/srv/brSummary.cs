using alrimex.util;

namespace bn.srv
{
	/// <summary>
	/// Summary of ordInf's state.
	/// </summary>
	public class brSummary : brData
	{
		/// <summary>
		/// order request.
		/// </summary>
		public int mReg;
		/// <summary>
		/// assigned to Carrier
		/// </summary>
		public int mAssign;
		/// <summary>
		/// trading is completed.
		/// </summary>
		public int mComplete;
		/// <summary>
		/// canceled by store
		/// </summary>
		public int mCancel;
		/// <summary>
		/// payed by card.
		/// </summary>
		public int mCard;

		public int mTotal;
		public int mRemain;

		public searchInf mSk;

		/// <summary>
		/// Copies each count unchanged and keeps the searchInf as given, so mSk is null when the
		/// caller passes null.
		/// </summary>
		public brSummary(int reg, int assign, int complete, int cancel, int card, int total, int remain,
						  searchInf sk)
		{
			dataType = bnType.SUMMARY;
			mSk = sk;
			mReg = reg;
			mAssign = assign;
			mComplete = complete;
			mCancel = cancel;
			mCard = card;
			mTotal = total;
			mRemain = remain;
		}
        public brSummary() { dataType = bnType.SUMMARY; }
	}
}
