/*
 * Paged order settlement reply typed snType.ESTMORD, with page fields as XML attributes, a total,
 * a pay sum starting at 0, and orders.
 */
using System;
using System.Collections.Generic;
using alrimex.com;
using System.Xml.Serialization;

namespace sn.srv
{
	//
	//   server->client
	//
	[Serializable]
	public class srEstmOrd : srData
	{
		[XmlAttribute] public int			mPage;
		[XmlAttribute] public int			mCpp;
		public int							mTotal;
		public int							mPaySum = 0;
		public List<ordInf>					mItem = new List<ordInf>();

		public srEstmOrd() {
			dataType = snType.ESTMORD;
		}
	}
}
