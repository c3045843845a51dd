/*
 * Wraps a list of wAuthItem so it can round-trip through XML with XmlSerializer.
 */
namespace alrimex.web {
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

[Serializable]
public class wAuthList{
	public List<wAuthItem> mList=null;

	public wAuthList(){
	}

	/// <summary>
	/// Returns null after logging if the text is not a valid wAuthList document; a null input also
	/// ends here.
	/// </summary>
	public static wAuthList from(String data){
		XmlSerializer s=null;
		try{
			StringReader io=new StringReader(data);
			s=new XmlSerializer(typeof(wAuthList));
			return (wAuthList)s.Deserialize(io);
			}catch(Exception e){
				Debug.WriteLine(e.ToString());
				}
		return null;
		}
	/// <summary>
	/// Produces indented XML with no declaration and no namespace attributes, encoded as UTF-8
	/// without a byte-order mark. Returns null if serialization throws.
	/// </summary>
	public override String ToString(){
		try{
			XmlSerializerNamespaces ns=new XmlSerializerNamespaces();
			ns.Add("","");
			XmlSerializer fs=new XmlSerializer(typeof(alrimex.web.wAuthList));
			MemoryStream mo=new MemoryStream();
			XmlWriterSettings op=new XmlWriterSettings();
			op.Indent=true;
			op.OmitXmlDeclaration=true;
			op.Encoding=new System.Text.UTF8Encoding(false);
			XmlWriter writer=XmlWriter.Create(mo,op);
			fs.Serialize(writer,this,ns);
			return System.Text.Encoding.UTF8.GetString(mo.ToArray());
			}catch(Exception){}
		return null;
		}
	}
}
