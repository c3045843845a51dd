/*
 * CRLOC message with a name, a seq number, longitude and latitude as doubles, and an on-off flag.
 * The constructor takes lon before lat.
 */
using System;
using alrimex.com;

namespace bn.srv
{
	[Serializable]
	public class brCrLoc : brData
	{
		public string mName;
		public int mSeq;
		public double mLon;
		public double mLat;
		public bool mOnOff;

		public brCrLoc ()
		{
			dataType = bnType.CRLOC;
		}

		public brCrLoc (string name, int seq, double lon, double lat, bool onoff)
		{
			dataType = bnType.CRLOC;
			mLon = lon;
			mLat = lat;
			mName = name;
			mSeq = seq;
			mOnOff = onoff;
		}
	}
}
