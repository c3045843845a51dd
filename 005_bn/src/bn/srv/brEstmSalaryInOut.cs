//
using System;
using System.Xml.Serialization;

//
namespace bn.srv {
  [Serializable]
  public class brEstmSalaryInOut:brData {

    //
    public bool mSuc;
    //
    public String mMsg;
    //
    public brEstmSalaryInOut() {
      // Reply code 1092 carries only a success flag and a message.
      dataType = 1092;
    }
    //
    public brEstmSalaryInOut(bool suc,String msg) {
      dataType = 1092;
      mSuc = suc;
      mMsg = msg;
    }
  }
}
