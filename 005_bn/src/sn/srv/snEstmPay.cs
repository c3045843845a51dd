/*
 * Settlement query typed snType.ESTMPAY. The page number and the count per page are written as XML
 * attributes. The start, end and type filters are written as elements.
 */
using System;
using System.Xml.Serialization;

namespace sn.srv
{
	//--- 정산조회
	[Serializable]
	public class snEstmPay : snData
	{
		[XmlAttribute] public int			mPage;
		[XmlAttribute] public int			mCpp;
		public string						mStart;
		public string						mEnd;
		public string						mType;		// WAIT, DONE, ALL

		public snEstmPay() {
			dataType = snType.ESTMPAY;
		}

		public snEstmPay(int page, int cpp, string start, string end, string type) {
			dataType = snType.ESTMPAY;
			mPage = page;
			mCpp = cpp;
			mStart = start;
			mEnd = end;
			mType = type;
		}
	}
}
