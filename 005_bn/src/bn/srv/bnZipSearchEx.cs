/*
 * ZIPSEARCHEX request with a keyword and an isDoro flag. The constructors that do not take the
 * flag set it to false, so only the two-argument constructor can turn it on.
 */
using System;
using alrimex.com;

namespace bn.srv
{
	[Serializable]
	public class bnZipSearchEx : bnData
	{
		public bnZipSearchEx ()
		{
			dataType = bnType.ZIPSEARCHEX;
			mIsDoro = false;
		}

		public bnZipSearchEx(string keyword)
		{
			dataType = bnType.ZIPSEARCHEX;
			mKwd = keyword;
			mIsDoro = false;
		}

		public bnZipSearchEx(string keyword, bool isDoro)
		{
			dataType = bnType.ZIPSEARCHEX;
			mKwd = keyword;
			mIsDoro = isDoro;
		}

		public string mKwd;
		public bool mIsDoro;
	}
}
