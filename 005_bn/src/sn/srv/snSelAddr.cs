using System;
using System.Net.Sockets;
using alrimex.util;
using System.Xml.Serialization;
using alrimex.com;

namespace sn.srv {
//#region 주소검색 - addrType
	/// <summary>
	/// 주소검색 - addrType 
	/// </summary>
	[Serializable]
	public class snSelAddr : snData {

		/// <summary>
		/// The address level to search for.
		/// </summary>
		public addrType mType;

		public snSelAddr() : base() {
			this.dataType = snType.SELADDR;
		}
	}
//#endregion
}
