using System;
using System.Net.Sockets;
using alrimex.util;
using System.Xml.Serialization;
using System.Collections.Generic;
using alrimex.com;

namespace sn.srv {
//#region 주소검색 (도)
	/// <summary>
	/// 주소검색 - 도,시,도로,동,구   
	/// 도로명 주소 리스트
	/// </summary>
	[Serializable]
	public class srNddrLook : srData {

		/// <summary>
		/// Stays null until the server fills it, so readers must allow for a missing list.
		/// </summary>
		public List<newAddrItem> mItems;
		 

		public srNddrLook() : base() {
			this.dataType = snType.NEWADDRLOOK;
		}
	}
//#endregion

}
