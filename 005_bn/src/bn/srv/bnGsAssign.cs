/*
 * A request pairing an order sequence with a carrier number and name; the gs and gsName arguments
 * fill mCarrier and mCrName.
 */
using System.Web;

namespace bn.srv
{
	//
	public class bnGsAssign:bnData
	{
		//
		public int mSeq;
		//
		public int mCarrier;
		//
		public string mCrName;
		
		//
		public bnGsAssign() {
			dataType = bnType.GSASSIGN;
		}

		//
		public bnGsAssign( int ordSeq,int gs,string gsName) {
			dataType = bnType.GSASSIGN;
			mSeq = ordSeq;
			mCarrier = gs;
			mCrName = gsName;
			
		}
	}
}
