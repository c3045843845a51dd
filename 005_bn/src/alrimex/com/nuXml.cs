using System.Xml;

namespace alrimex.com
{
	/// <summary>
	/// Element writer used by the toXml methods: sE opens an element, wE writes a text element,
	/// eE closes the last open element.
	/// </summary>
	public class nuXml
	{
		XmlWriter mWriter;

		public nuXml(XmlWriter writer)
		{
			mWriter = writer;
		}

		public void sE(string name)
		{
			mWriter.WriteStartElement(name);
		}

		public void wE(string name, string text)
		{
			mWriter.WriteElementString(name, text);
		}

		public void eE()
		{
			mWriter.WriteEndElement();
		}
	}
}
