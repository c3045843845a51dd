/*
 * IEREG reply with start and end strings and a list of ieCnt entries that is created at
 * construction.
 */
using System;
using System.Collections.Generic;
using alrimex.com;

namespace sn.srv
{
	[Serializable]	
	public class srIe : srData
	{
		public string Start;
		public string End;
		public List<ieCnt> mCnt = new List<ieCnt>();

		public srIe()
		{
			dataType = snType.IEREG;
		}
	}
}
