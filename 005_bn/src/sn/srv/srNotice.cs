/*
 * A reply holding noticeItem entries with a page number, a total and an alarm flag. add creates
 * the list on the first call, and next walks it with a private cursor, returning null past the
 * end. XmlSerializer skips the private mIdx, so a deserialized reply starts reading at the first
 * item.
 */
using System;
using System.Collections.Generic;
//
using alrimex.com;
//
namespace sn.srv {

  [Serializable]
  public class srNotice:srData {
    public List <noticeItem> mList;
    //
    public int mPage = 1;
    //
    public int mTotal = 0;

    //
    private int mIdx = 0;
    //
    public bool mAlarm = false;

    //
    public srNotice(int page) {
      dataType = snType.NOTICE;
      mPage = page;
    }
    //
    public srNotice(bool alarm) {
      dataType = snType.NOTICE;
      mAlarm = alarm;
    }
    //
    public void add(noticeItem n) {
      if (mList == null) {
        mList = new List<noticeItem>();
      }
      this.mList.Add(n);
    }
    //
    public noticeItem next() {
      if (this.mList != null && mIdx < this.mList.Count) {
        return this.mList[mIdx++];
      }
      else
        return null;
    }
    //
    public srNotice() {
      dataType = snType.NOTICE;
    }
  }
}
