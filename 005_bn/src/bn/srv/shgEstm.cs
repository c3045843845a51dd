/*
 * Groups per-office shgEstmOfc rows under one mGsSeq together with its name and office name.
 */
using alrimex.com;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace bn.srv {
	/// <summary>
	/// 지역별 GS 센터별 실적
	/// </summary>
	[Serializable]
	public class shgEstm {
		/// <summary>
		/// 배정 캐리어
		/// </summary>
		public int mGsSeq;
		public string mGsName;
		public string mGsOfcName;
		public List<shgEstmOfc> mOfcEstm;

		public shgEstm() { }
		public shgEstm(int gsSeq, string gsName, string ofcName) {
			this.mGsSeq = gsSeq;
			this.mGsName = gsName;
			this.mGsOfcName = ofcName;
  
			this.mOfcEstm = new List<shgEstmOfc>();
		}

		/// <summary>
		/// The parameterless constructor leaves mOfcEstm null, so this returns 0 for a null list as
		/// well as an empty one, and otherwise its Count.
		/// </summary>
		public int getRowCount() {
			if (mOfcEstm != null && mOfcEstm.Count > 0) {
				return mOfcEstm.Count;
			}
			return 0;
		}
	}

}
