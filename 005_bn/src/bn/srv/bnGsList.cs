/*
 * A paged list request with page, search text and column, a count per page and a share flag. The
 * full constructor also writes the sort column and direction into the inherited mColOrd, which
 * bnData creates at construction, so it is not null here.
 */
using System;
using System.Web;
using System.Xml.Serialization;
namespace bn.srv {
  //
  //
  public class bnGsList:bnData {
    //
    public int mPage;
    //
    public string mSearch;
    public string mSearchCol;
    //
    public int mCpp;
    //
    public bool mShareGs;
    //
    public bnGsList() {
      dataType = bnType.GSLIST;
      mShareGs = false;
    }

    public bnGsList(int page, String search,String searchCol,
      int cpp, String ordCol, String ordDir, bool includeShareGs
    ) {
      dataType = bnType.GSLIST;
      mPage = page;
      mSearch = search;
      mSearchCol = searchCol;
      mCpp = cpp;
      mColOrd.mCol = ordCol;
      mColOrd.mDir = ordDir;
      mShareGs = includeShareGs;
    }
  }
}
