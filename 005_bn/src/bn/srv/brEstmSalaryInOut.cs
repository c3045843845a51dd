//
using System;
using System.Xml.Serialization;

//
namespace bn.srv {
  /// <summary>
  /// A reply with a success flag and a message. It derives from brData and has both constructors
  /// set bnType.ESTMSALARYINOUT.
  /// </summary>
  [Serializable]
  public class brEstmSalaryInOut:brData {

    //
    public bool mSuc;
    //
    public String mMsg;
    //
    public brEstmSalaryInOut() {
      dataType = bnType.ESTMSALARYINOUT;
    }
    //
    public brEstmSalaryInOut(bool suc,String msg) {
      dataType = bnType.ESTMSALARYINOUT;
      mSuc = suc;
      mMsg = msg;
    }
  }
}
