/*
 * A request with a start and end range, an integer mGs and an office sequence string. The ofcSeq
 * argument goes into mOfc, and both constructors set bnType.SHARELIST.
 */
using System;

namespace bn.srv {
  //
  //
  [Serializable]
  public class bnShareList:bnData {
    //
    public String mStart;
    public String mEnd;
    //
    public int mGs;
    //
    public String mOfc;

    //
    //
    public bnShareList () {
      dataType = bnType.SHARELIST;
    }

    //
    public bnShareList (String start,String end,int gs, String ofcSeq) {
      dataType = bnType.SHARELIST;
      mStart = start;
      mEnd = end;
      mGs = gs;
      mOfc = ofcSeq;
    }

  }
}
