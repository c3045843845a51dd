using System;
using System.Net.Sockets;
using alrimex.util;
using alrimex.com;
using System.Xml.Serialization;

namespace bn.srv {
//#region 통신 첫 메시지
	/// <summary>
	/// 처음 접속하는 방법을 설명 (서버로 보냄)
	/// </summary>
	[Serializable]
	public class bnLogin : bnData { 
		/// <summary>
		/// ID and PW are explicit XML elements, and mKey serializes as an element by default.
		/// </summary>
		[XmlElement]
		public string mID;
		[XmlElement]
		public string mPW;
		public string mKey;

		public bnLogin() : base() {
			this.dataType = bnType.LOGIN;
		}
		/// <summary>
		/// cliKey is stored in mKey.
		/// </summary>
		public bnLogin(string ID, string PW, string cliKey) : base() {
			this.dataType = bnType.LOGIN;
			this.mID = ID;
			this.mPW = PW;
			this.mKey = cliKey;
		}
	}
//#endregion
}
