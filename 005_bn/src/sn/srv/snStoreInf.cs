using alrimex.com;
using System;
using System.Xml.Serialization;

namespace sn.srv {
	//#region 상점 정보 받기
	/// <summary>
	/// 받은 메시지 처리
	/// 상점 정보를 결과로 받음 - 상점에서 정보 변경시 서버에서 변경 정보를 보낸다.
	/// </summary>
	[Serializable]
	public class snStoreInf : snData {

		public string mTel;
		public string mHp;
		public string mAddr;
		public string mHome;


		/// <summary>
		/// The server sends this after a store changes its details, so every field carries the
		/// current value.
		/// </summary>
		public snStoreInf(string tel, string hp, string addr, string home) : base() {
			this.dataType = snType.STOREINF;
			this.mTel = tel;
			this.mHp = hp;
			this.mAddr = addr;
			this.mHome = home;
		}

		/// <summary>
		/// Needed by the XML serializer; only the type code is set.
		/// </summary>
		public snStoreInf() : base() {
			this.dataType = snType.STOREINF;
		}

	}
	//#endregion
 
}
