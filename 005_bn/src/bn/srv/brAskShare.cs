/*
 * ASKSHARE message carrying a shareType, from and to ids with their names, and a list of
 * officeItem members. The constructor stores the given list reference as it is, so later changes
 * to the caller's list show up here.
 */
using System;
using System.Collections.Generic;
using alrimex.com;

namespace bn.srv
{
	[Serializable]
	public class brAskShare : brData
	{
		public shareType mType;
		public string mFrom;
		public string mFromName;
		public string mTo;
		public string mToName;
		public List<officeItem> mMember;

		public brAskShare ()
		{
			dataType = bnType.ASKSHARE;
		}

		public brAskShare(shareType type, string from, string fromName, string to, string toName, List<officeItem> member)
		{
			dataType = bnType.ASKSHARE;
			mType = type;
			mFrom = from;
			mFromName = fromName;
			mTo = to;
			mToName = toName;
			mMember = member;
		}
	}
}
