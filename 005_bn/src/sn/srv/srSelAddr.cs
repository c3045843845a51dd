/*
 * A reply listing storeAddr entries. The list starts empty, so callers can add to mAddr directly.
 */
using System;
using System.Collections.Generic;
//
using alrimex.com;
//
namespace sn.srv {

  [Serializable]
  public class srSelAddr:srData {
    //
    public List<storeAddr> mAddr = new List<storeAddr>();
    //
    public srSelAddr() {
      dataType = snType.SELADDR;
    }
  }
}
