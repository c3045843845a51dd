/*
 * A serializable message holding a type, a command, a delete flag and a text body. The body is
 * stored as a plain string but exposed to XmlSerializer as a CDATA section, so markup inside it is
 * not escaped.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace alrimex.com 
{
	//
	[Serializable]
	public class ifmMsg
	{
		
		//
		public ifmMsgType mMsgType;
		
		//
		private string mMsgValue;
		
		//
		public ifmCmd mCmd;
		
		//
		public bool mDel;
		
	public System.Xml.XmlCDataSection mMsg {
		get {
			XmlDocument doc = new XmlDocument();
			// A throwaway XmlDocument is built on each read only to create the node.
			return doc.CreateCDataSection(this.mMsgValue);
		    }
		    //
		    set {
			// A null section stores null instead of throwing.
			this.mMsgValue = (value!=null)?value.Data:null;
		    }
		}

		//
		public ifmMsg() {
		}
		//
		public ifmMsg(ifmMsgType msgType, string msg,ifmCmd cmd, bool del ) {
		       this.mMsgType = msgType;
		       this.mMsgValue = msg;
		       this.mCmd = cmd;
		       this.mDel = del;
		}

	}
}
