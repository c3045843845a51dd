/*
 * Keyword area search request; the keyword is stored exactly as given, null included.
 */
using System;

namespace bn.srv
{
	//리스트에서 지역검색
	[Serializable]
	public class bnZipSearch2 : bnData
	{
		public string						mKwd;

		public bnZipSearch2() { dataType = bnType.ZIPSEARCH2; }
		public bnZipSearch2(string keyword) { dataType = bnType.ZIPSEARCH2; mKwd = keyword; }
	}
}
