/*
 * Request with a start and an end string under snType.ESTMBENEFIT, the same code srEstmBenefit
 * uses for its list of benefitItem rows.
 */
using System;
using System.Net.Sockets;
using alrimex.util;
using alrimex.com;
using System.Xml.Serialization;

namespace sn.srv {
	[Serializable]
	public class snEstmBenefit : snData {
		public string mStart;
		public string mEnd;

		public snEstmBenefit() : base() {
			this.dataType = snType.ESTMBENEFIT;
		}

		public snEstmBenefit(string start, string end) : base() {
			this.dataType = snType.ESTMBENEFIT;
			this.mStart = start;
			this.mEnd = end;
		}
		
	}
}
