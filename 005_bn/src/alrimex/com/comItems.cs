using System;
using System.IO;
using System.Xml;

namespace alrimex.com
{
	/// <summary>
	/// One known address returned by srAddr.
	/// </summary>
	[Serializable]
	public class addrInf
	{
		public int mSeq;
		public string mAddr;
	}

	/// <summary>
	/// One settlement row in srEstmPay.
	/// </summary>
	[Serializable]
	public class estmPay
	{
	}

	/// <summary>
	/// One row in srEstmBenefit.
	/// </summary>
	[Serializable]
	public class benefitItem
	{
	}

	public class xmlProto
	{
		/// <summary>
		/// Reads an int attribute of the first element named element (null: the root) without a
		/// full parse. Gives def when the element or attribute is missing or not a number; bad XML
		/// throws.
		/// </summary>
		public static int findAttrInt(string xml, string element, string attr, int def)
		{
			using (XmlReader r = XmlReader.Create(new StringReader(xml)))
			{
				while (r.Read())
				{
					if (r.NodeType == XmlNodeType.Element && (element == null || r.Name == element))
					{
						int v;
						return int.TryParse(r.GetAttribute(attr), out v) ? v : def;
					}
				}
			}
			return def;
		}
	}
}
