/*
 * A sequence, name and integer count serialized as XML attributes; the second constructor stores
 * its store argument in Seq.
 */
using System;
using System.Xml.Serialization;

namespace alrimex.com {
	[Serializable]
	public class ieStore {
		[XmlAttribute]
		public string Seq;
		[XmlAttribute]
		public string Name;
		[XmlAttribute]
				public int Count;
				
		 

		public ieStore() {
		}

		public ieStore(string store, string storeName, int count) {
			this.Seq = store;
			this.Name = storeName;
			this.Count = count;
		}
	}
}
