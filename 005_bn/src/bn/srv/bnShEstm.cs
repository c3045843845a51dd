/*
 * SHAREESTM request carrying start and end strings. The empty constructor leaves both null.
 */
using System;
using alrimex.com;

namespace bn.srv
{
	[Serializable]
	public class bnShEstm : bnData
	{
		public bnShEstm ()
		{
			dataType = bnType.SHAREESTM;
		}

		public bnShEstm (string start, string end)
		{
			dataType = bnType.SHAREESTM;
			mStart = start;
			mEnd = end;
		}

		public string mStart;
		public string mEnd;
	}
}
