/*
 * Store detail message typed snType.STOREINF holding tel, hp, address and home texts, all set by
 * the four-argument constructor.
 */
using System;

namespace sn.srv
{
	//
	//   server->client
	//
	[Serializable]
	public class srStoreInf : srData
	{
		public string						mTel;
		public string						mHp;
		public string						mAddr;
		public string						mHome;

		public srStoreInf() { dataType = snType.STOREINF; }

		public srStoreInf(string tel, string hp, string addr, string home) {
			dataType = snType.STOREINF;
			mTel = tel;
			mHp = hp;
			mAddr = addr;
			mHome = home;
		}
	}
}
