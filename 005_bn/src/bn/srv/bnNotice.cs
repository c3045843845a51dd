/*
 * Notice page request whose page number and mCpp count are written as XML elements; both
 * constructors set bnType.NOTICE.
 */
using System;
using System.Xml.Serialization;

namespace bn.srv {
	/// <summary>
	/// 공지사항 페이지 요청
	/// </summary>
	[Serializable]
	public class bnNotice : bnData {
		[XmlElement]
		public int mPage;
		[XmlElement]
		public int mCpp;

		public bnNotice() : base() {
			this.dataType = bnType.NOTICE;
		}
		public bnNotice(int page, int cpp) : base() {
			this.dataType = bnType.NOTICE;
			this.mPage = page;
			this.mCpp = cpp;
		}
	}
}
