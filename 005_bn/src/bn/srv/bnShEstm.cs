using System;
using alrimex.com;

namespace bn.srv
{
	/// <summary>
	/// Request for a sharing settlement between mStart and mEnd.
	/// </summary>
	[Serializable]
	public class bnShEstm : bnData
	{
		public bnShEstm ()
		{
			dataType = 1077;
		}

		public bnShEstm (string start, string end)
		{
			dataType = 1077;
			mStart = start;
			mEnd = end;
		}

		public string mStart;
		public string mEnd;
	}
}
