/*
 * A request with start, end and type strings. Both constructors set bnType.ESTM3, and getType maps
 * code 1099 back to this class.
 */
using System;
using System.Xml.Serialization;

namespace bn.srv {
	[Serializable]
	public class bnEstm3:bnData
	{
		//
		public String mStart;
		//
		public String mEnd;
		//
		public String mType;
		//
		//
		public bnEstm3() {
			dataType = bnType.ESTM3;
		}
		//
		public bnEstm3(String start,String end,String type) {	
			dataType = bnType.ESTM3;
			mStart = start;
			mEnd = end;
			mType = type;
		}
	}
}
