/*
 * Four string values written as XML attributes when serialized; the empty constructor lets
 * XmlSerializer create it, and the other fills all four in order.
 */
using System;
using System.Xml.Serialization;

namespace alrimex.com {
	[Serializable]
	public class ieCnt {
		[XmlAttribute]
		public string Store;
		[XmlAttribute]
		public string Gs;
		[XmlAttribute]
		public string Reg;
		[XmlAttribute]
		public string Cnt;

		public ieCnt() {
		}

		public ieCnt(string store, string gs, string reg, string cnt) {
			this.Store = store;
			this.Gs = gs;
			this.Reg = reg;
			this.Cnt = cnt;
		}
	}
}
