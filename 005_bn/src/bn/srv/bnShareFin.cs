/*
 * SHAREFIN request with a sender id and name, a list of recipient ids and one recipient name. The
 * constructor puts a non-null to into a new list and otherwise leaves the list null. addTo creates
 * the list on demand and accepts duplicates.
 */
using System;
using System.Collections.Generic;
using alrimex.com;

namespace bn.srv
{
	[Serializable]
	public class bnShareFin : bnData
	{
		public string mFrom;
		public string mFromName;
		public List<string> mTo;
		public string mToName;

		public bnShareFin ()
		{
			dataType = bnType.SHAREFIN;
		}

		public bnShareFin(string from, string fromName, string to, string toName)
		{
			dataType = bnType.SHAREFIN;
			mFrom = from;
			mFromName = fromName;
			if(to != null)
			{
				mTo = new List<string>();
				mTo.Add(to);
			}
			mToName = toName;
		}

		public void addTo(string to)
		{
			if(mTo == null)
			{
				mTo = new List<string>();
			}
			mTo.Add(to);
		}
	}
}
