using System;
using alrimex.com;

namespace bn.srv
{
	/// <summary>
	/// Postal search request; mIsDoro defaults to false unless the third constructor is used.
	/// </summary>
	[Serializable]
	public class bnZipSearchEx : bnData
	{
		public bnZipSearchEx ()
		{
			dataType = 1086;
			mIsDoro = false;
		}

		public bnZipSearchEx(string keyword)
		{
			dataType = 1086;
			mKwd = keyword;
			mIsDoro = false;
		}

		public bnZipSearchEx(string keyword, bool isDoro)
		{
			dataType = 1086;
			mKwd = keyword;
			mIsDoro = isDoro;
		}

		public string mKwd;
		public bool mIsDoro;
	}
}
