/*
 * Serializable message typed snType.PPAYREQ carrying an order number, a telephone text and a
 * price; the empty constructor sets only the type.
 */
using System;
using System.Collections.Generic;
using alrimex.com;
using System.Xml.Serialization;

namespace sn.srv
{
	[Serializable]
	public class snPpayReq : snData
	{
		public int Ord;
		public string		Tel;
		public int				Price;

		public snPpayReq() { dataType = snType.PPAYREQ; }

		public snPpayReq(int ord, string tel, int price) {
			dataType = snType.PPAYREQ;
			Ord = ord;
			Tel = tel;
			Price = price;
		}
	}
}
