/*
 * NEWADDRLOOK request carrying one search string. The empty constructor leaves it null.
 */
using System;
using alrimex.com;

namespace sn.srv
{
	[Serializable]
	public class snNddrLook : snData
	{
		public string mSearch;

		public snNddrLook()
		{
			dataType = snType.NEWADDRLOOK;
		}

		public snNddrLook (string search)
		{
			dataType = snType.NEWADDRLOOK;
			mSearch = search;
		}
	}
}
