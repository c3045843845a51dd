/*
 * A request with no fields of its own; only its code is set.
 */
using System;
using alrimex.com;

namespace sn.srv {
  [Serializable]
  public class snStoreArea : snData {

    public snStoreArea() {
      dataType = snType.STOREAREA;
    }
  }
}
