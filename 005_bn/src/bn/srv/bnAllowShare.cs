/*
 * ALLOWSHARE request carrying a shareType, the from and to identifiers with their names, and an
 * allow flag. Both constructors set the type tag, so a default-built instance still reports
 * ALLOWSHARE.
 */
using System;
using alrimex.com;

namespace bn.srv
{
	[Serializable]
	public class bnAllowShare : bnData
	{
		public shareType mType;
		public string mFrom;
		public string mFromName;
		public string mTo;
		public string mToName;
		public bool mAllow;

		public bnAllowShare ()
		{
			dataType = bnType.ALLOWSHARE;
		}

		public bnAllowShare(shareType type, string from, string fromName, string to, string toName, bool allow)
		{
			dataType = bnType.ALLOWSHARE;
			mType = type;
			mFrom = from;
			mFromName = fromName;
			mTo = to;
			mToName = toName;
			mAllow = allow;
		}
	}
}
