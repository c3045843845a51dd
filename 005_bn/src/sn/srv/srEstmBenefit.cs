/*
 * Carries benefitItem rows under snType.ESTMBENEFIT; mItem is null until assigned, since the
 * constructor only sets dataType.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using alrimex.util;
using alrimex.com;
using System.Xml.Serialization;

namespace sn.srv {
	[Serializable]
	public class srEstmBenefit : srData {
		public List<benefitItem> mItem;
		 
		public srEstmBenefit() : base() {
			this.dataType = snType.ESTMBENEFIT;
		}
	}
}
