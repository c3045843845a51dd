/*
 * The base class for request objects. Each subclass sets dataType to its request code, and the
 * object is turned into XML by one of three serializers. genXml serializes the runtime type with
 * indentation and no declaration or namespaces, and ToString wraps it so that errors give null.
 * genXmlDec and genMmXml serialize as a caller-given type with fewer settings. getType goes the
 * other way, mapping a received code to the class a body should be read into.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Diagnostics;
//
using alrimex.com;
//
namespace bn.srv {
  	//
  	[Serializable]
  	public class bnData {
    		//
    		[XmlAttribute]
    		public int dataType = 0;
    		//
    		public int cliData = 0;
    		//
    		public colOrder mColOrd = new colOrder();
            //
            public static String SEP = "```";
    		//
    		public override string ToString() {
      		// ToString gives the object's XML, so concatenating or logging a request shows its
      		// serialized form. Any failure is swallowed and null is returned.
      		try {
        		return this.genXml();
      		}
      		catch (Exception ) {
      		}
      		return null;
    		}
    		
    		//
    		[NonSerialized]
    		public static int LISTCPP = 30;
    		//
    		public string genXml() {
				        //
				        XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
				        // Mapping the empty prefix to the empty namespace keeps the xsi and xsd
				        // declarations off the root element.
				        ns.Add("","");
				    
				        // GetType() serializes the runtime subclass. A bnDistPay therefore writes
				        // its own fields plus the inherited dataType attribute, cliData and
				        // mColOrd.
				        XmlSerializer ser = new XmlSerializer(this.GetType());
				        //
				        MemoryStream mem = new MemoryStream();
				        //
				        XmlWriterSettings settings = new XmlWriterSettings();
				        // The BOM-less encoding keeps the decoded string from starting with a
				        // U+FEFF character.
				        settings.Indent = true;
				        settings.OmitXmlDeclaration = true;
				        settings.Encoding = new UTF8Encoding(false);
				        XmlWriter writer = XmlWriter.Create(mem, settings);
				        //
				        ser.Serialize(writer, this, ns);
				        // The bytes are decoded with UTF-8, matching the writer's encoding.
				        return Encoding.UTF8.GetString( mem.ToArray()) ;
    		}
    		//
    		public string genXmlDec(Type type) {
				        //
				        MemoryStream mem = new MemoryStream();
				        // Here the caller chooses the serialization type, and there is no try
				        // block, so errors reach the caller.
				        XmlSerializer ser = new XmlSerializer(type);
				        // There is no indentation and no namespace list, so the output is
				        // unindented and the root keeps the default xsi and xsd declarations; only
				        // the XML declaration is dropped.
				        XmlWriter writer = XmlWriter.Create(mem, new XmlWriterSettings { OmitXmlDeclaration = true, Encoding = new UTF8Encoding(false) });
				        ser.Serialize(writer, this);
				        //
				        return Encoding.UTF8.GetString( mem.ToArray()) ;
    		}
    //
    public string genMmXml(Type type) {
      try {
        // This path writes with XmlSerializer defaults, so the output keeps an XML declaration and
        // the default namespaces. Errors go to debug output and give null.
        XmlSerializer xs = new XmlSerializer(type);
        MemoryStream os = new MemoryStream();
        xs.Serialize(os,this);
        // ToArray returns only the written bytes, not the buffer's unused capacity.
        return System.Text.Encoding.UTF8.GetString(os.ToArray());
      } catch (Exception ex) {
        Debug.WriteLine(ex.ToString());
      }
      return null;
    }
    
    // /////
    public static Type getType(int dataType) {
    // Maps a request code to the class used to deserialize it. Null means no body type is
    // registered for that code, and unknown codes also give null.
    switch (dataType) {
      // A case that returns null is still a listed code, and its result cannot be told apart from
      // an unknown code's.
      case 1000:  //DtReqLogin
        return typeof(bnLogin); 
      case 1001:  //DtReqLogout
        return null; 
      case 1002:  //DtReqPasswd
        return null; 
      case 1003:  //DtReqStore
        return null; 
      case 1004:  //DtReqCancel
        return typeof(bnCancel); 
      case 1005:  //DrReqOrder
        return null; 
      case 1006:  //DtReqOrdList
        return typeof(bnOrdList); 
      case 1007:  //DtReqStoreReg
        return typeof(bnStoreReg); 
      case 1008:  //DtReqStoreList
        return typeof(bnStoreList); 
      case 1009:  //DtReqGsReg
        return typeof(bnGsReg); 
      case 1010:  //DtReqGsList
        return typeof(bnGsList); 
      case 1011:  //DtReqGsCharge
        return typeof(bnGsCharge); 
      case 1012:  //DtReqAgentReg
        return typeof(bnAgentReg); 
      case 1013:  //DtReqAgentList
        return typeof(bnAgentList); 
      case 1014:  //DtReqAgentCharge
        return typeof(bnAgentCharge); 
      case 1015:  //DtReqAddrReg
        return typeof(bnAddrReg); 
      case 1016:  //DtReqAddrList
        return typeof(bnAddrList); 
      case 1017:  //DtReqManInf
        return typeof(bnManInf); 
      case 1018:  //DtReqSummary
        return typeof(bnSummary); 
      case 1019:
        return typeof(bnSu); 
      case 1020:
        return typeof(bnNotice); 
      case 1021:  //DtReqWriteNotice
        return typeof(bnWriteNotice); 
      case 1022:
        return typeof(bnGsChange); 
      case 1023:  //DtReqGsAssign
        return typeof(bnGsAssign); 
      case 1024:
        return typeof(bnOrdState); 
      case 1025:  //DtReqRegOrder
        return typeof(bnRegOrder); 
      case 1026:  //DtReqStoreCharge
        return typeof(bnStoreCharge); 
      case 1027:  //DtReqPolicy
        return typeof(bnPolicy); 
      case 1028:  //DtReqStoreDetl
        return null; 
      case 1029:  //DtReqGsDetl
        return null; 
      case 1030:
        return typeof(bnAddrDel); 
      case 1031:
        return typeof(bnAskShare); 
      case 1032:
        return typeof(bnAllowShare); 
      case 1033:
        return typeof(bnShareFin); 
      case 1034:
        return typeof(bnEstm); 
      case 1035:
        return typeof(bnStoreAddr); 
      case 1036:  //DtReqPassword
        return null; 
      case 1037:  //DtReqSimpleOrdList
        return null; 
      case 1038:  //DtReqGsId
        return null; 
      case 1039:
        return typeof(bnStoreAddrDel); 
      case 1040:
        return typeof(bnAgentDel); 
      case 1041:  //DtReqStoreLogin
        return null; 
      case 1042:  //DtReqStoreDel
        return typeof(bnStoreDel); 
      case 1043:  //DtReqNoticeList
        return typeof(bnNoticeList); 
      case 1044:  //DtReqPolicyDetl
        return null; 
      case 1045:  //DtReqCalc
        return null; 
      case 1046:  //DtReqIeSum
        return typeof(bnIeSum); 
      case 1047:
        // 1047 and 1048 share bnIe, which takes its dataType from a constructor argument, so one
        // class serves both codes.
        return typeof(bnIe); 
      case 1048:
        return typeof(bnIe); 
      case 1049:
        return typeof(bnPw); 
      case 1050:  //DtReqExpend
        return null; 
      case 1051:  //DtReqCarryOver
        return null; 
      case 1052:
        return typeof(bnAlive); 
      case 1053:  //DtReqSetPpay
        return typeof(bnSetPpay); 
      case 1054:  //DtReqGetPpay
        return typeof(bnGetPpay); 
      case 1055:  //DtReqSetBizInfo
        return typeof(bnSetBizInfo); 
      case 1056:  //DtReqtStateGs
        return typeof(bnGsState); 
      case 1057:  //DtReqStConState
        return null; 
      case 1058:  //DtReqAgentCarrier
        return typeof(bnStoreCarrier); 
      case 1059:  //DtReqOrder
        return null; 
      case 1060:  //DtReqOfcState
        return typeof(bnOfcState); 
      case 1061:
        return typeof(bnCfg); 
      case 1062:  //DtReqCrCfg
        return typeof(bnCrCfg); 
      case 1063:  //DtReqAddPpay
        return typeof(bnAddPay); 
      case 1064:  //DtReqTaPrepayList
        return typeof(bnPrepayList); 
      case 1065:  //DtReqDistPay
        return typeof(bnDistPay); 
      case 1066:  //DtReqZipSearch
        return typeof(bnZipSearch); 
      case 1067:  //DtReqStoreArea
        return typeof(bnStoreArea); 
      case 1068:  //DtReqShare
        return null; 
      case 1069:
        return typeof(bnCrLocReq); 
      case 1070:
        return typeof(bnGsAssignCancel); 
      case 1071:
        return typeof(bnZipSearch2); 
      case 1072:  //DtReqCheckShare
        return null; 
      case 1073:
        return typeof(bnDistPayGroup); 
      case 1074:
        return typeof(bnDistPayTblDel); 
      case 1075:  //DtReqOStoreList
        return null; 
      case 1076:  //DtReqHelper
        return typeof(bnHelper); 
      case 1077:  //DtReqShEstm
        return typeof(bnShEstm); 
      // From here the list skips 1078, 1079, 1081, 1085, 1087, 1096 and 1097, which all reach the
      // final null.
      case 1080: return typeof(bnShareList);
      case 1082: return typeof(bnEditCall);
      case 1083: return typeof(bnOverArea);
      case 1084: return typeof(bnOverAreaGroup);
      case 1086: return typeof(bnZipSearchEx);
      case 1088: return typeof(bnEditReq);
      // 1089 and 1090 both read into bnEstmPrepay, as 1034 and 1093 both read into bnEstm. For
      // these, the class alone does not show which code was sent.
      case 1089: return typeof(bnEstmPrepay);
      case 1090: return typeof(bnEstmPrepay);
      case 1091: return typeof(bnEstmOrdlist);
      case 1092: return typeof(bnEstmSalaryInOut);
      case 1093: return typeof(bnEstm);
      case 1094: return typeof(bnOverArea2);
      case 1095: return typeof(bnOverAreaGroup2);
      case 1098: return typeof(bnCallStop);
      case 1099:
        // 1099 is the highest code in the table.
        return typeof(bnEstm3); 
    }
    // Any code not listed above falls through to null.
    return null;
  }
}
//
}
