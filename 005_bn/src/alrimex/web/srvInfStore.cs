/*
 * The XML reply body with root element nrdata, holding a srv element, a suc flag and a msg text.
 * fromString deserializes such text and returns null, after writing the error to debug output,
 * when the text is null or does not fit this shape.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace alrimex.web {
    [Serializable]
    [XmlRoot("nrdata")]
    public class srvInfStore {
    
    [XmlElement("srv")]
    public srvInf mSrvInf;
    //
    [XmlElement("suc")]
    public bool mSuc;    
    //
    [XmlElement("msg")]
    public String mMsg;    

    //
    public srvInfStore() {
   }
   //
   public static srvInfStore fromString (string v) {
     //
     XmlSerializer xs = null;
     try {
         //
         StringReader sr = new StringReader(v);
         xs = new XmlSerializer(typeof(srvInfStore));
         return (srvInfStore)xs.Deserialize(sr);
     }
     catch (Exception ex) {
       System.Diagnostics.Debug.WriteLine(ex.ToString());
     }
     return null;
   }
  }
}
