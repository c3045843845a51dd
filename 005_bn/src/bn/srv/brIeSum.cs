/*
 * IESUMMARY reply holding lists of ieGs and ieStore entries for a range. When serialized with
 * XmlSerializer, Start and End are written as XML attributes rather than elements.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using alrimex.com;

namespace bn.srv
{
	[Serializable]
	public class brIeSum : brData
	{
		public brIeSum ()
		{
			dataType = bnType.IESUMMARY;
		}

		[XmlAttribute]
		public string Start;
		[XmlAttribute]
		public string End;

		public List<ieGs> mGs = new List<ieGs> ();
		public List<ieStore> mStore = new List<ieStore> ();
	}
}
