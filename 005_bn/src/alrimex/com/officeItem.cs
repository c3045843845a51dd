/*
 * A serializable office record of name, sequence, address, two phone strings and a share flag. The
 * callShare argument sets mShare, and the empty constructor serves XmlSerializer.
 */
using System;
namespace alrimex.com {
  [Serializable]
  public class officeItem {  
    //
    public String mName;
    public String mSeq;
    public String mAddr;
    public String mTel;
    public String mHp;
    //
    public bool  mShare;
    //
    public officeItem() {
    }
    //
    public officeItem(String name,String seq,String addr,
      String tel,String hp,bool callShare) {
      mName = name;
      mSeq  = seq;
      mAddr  = addr;
      mTel   = tel;
      mHp    = hp;
      mShare = callShare;
    }
  }
}
