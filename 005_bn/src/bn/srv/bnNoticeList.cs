//
using System;
using System.Xml.Serialization;
using System.Xml;
//
using alrimex.com;
//
namespace bn.srv {
  [Serializable]
  public class bnNoticeList:bnData {
    //
    [XmlAttribute]
    public int mPage;
    [XmlAttribute]
    public int mCpp;
    //
    public entType mToType;
    //
    public bnNoticeList() {
      // Both constructors set the code 1043, which the type table maps back to this class.
      dataType = bnType.NOTICELIST;
    }
    //
    public bnNoticeList(int page,int cpp,entType type) {
      // Each page holds cpp entries, and mToType picks which entity type the notices are for.
      dataType = bnType.NOTICELIST;
      mPage = page;
      mCpp = cpp;
      mToType = type;
    }
  }
}
