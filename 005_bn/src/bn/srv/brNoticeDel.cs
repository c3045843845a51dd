/*
 * A reply with a success flag, a message, a type string and a list of item strings. add turns each
 * int into its decimal string and creates the list on the first call, so with no items mItems
 * stays null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
//
using alrimex.com;
//
namespace bn.srv {
  [Serializable]
  public class brNoticeDel:brData {
    //
    public String mType;
    //
    public List<String> mItems;
    //
    public bool mSuc;
    //
    public String mMsg;
    //
    public brNoticeDel() {
      dataType = bnType.NOTICEDEL;
    }
    //
    public brNoticeDel(bool suc,String msg) {
      dataType = bnType.NOTICEDEL;
      mSuc = suc;
      mMsg = msg;
    }
    public void add(int i) {
      if (mItems == null) {
        mItems = new List<String>();
      }
      this.mItems.Add(i.ToString());
    }
  }
}
