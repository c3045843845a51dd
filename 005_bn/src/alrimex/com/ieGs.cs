/*
 * Seq, Name and Count serialize as XML attributes; the empty constructor lets XmlSerializer create
 * instances.
 */
namespace alrimex.com{
using System;
using System.Xml.Serialization;

[Serializable]
public class ieGs {
	[XmlAttribute]
	public int Seq;
	[XmlAttribute]
	public String Name;
	[XmlAttribute]
	public int Count;

	public ieGs(){}
	public ieGs(int seq, String name, int count){
		Seq=seq;
		Name=name;
		Count=count;
		}
	}
}
