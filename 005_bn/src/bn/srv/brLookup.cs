/*
 * A reply holding lookup lists chosen by mType, plus a search string. The typed constructors
 * create only the list for "S" (mStoreCharge) or "G" (mGsCharge); any other type, null included,
 * leaves every list null. Each add overload creates its list on first use, so items can be added
 * whatever type was given.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
//
using alrimex.com;
//
namespace bn.srv {
  //
  [Serializable]
  public class brLookup:brData {
    //
    public String mType;
    //
    public List <lkiGsCharge> mGsCharge;
    //
    public List <lkiStoreCharge> mStoreCharge;
    //
    public List <lkiCashProc> mCashProc;

    public String Search;

    public brLookup() {
      dataType = bnType.LOOKUP;
    }
    //
    public brLookup(String type) {
      dataType = bnType.LOOKUP;
      mType = type;
      // Calling Equals on the literal lets a null type fall through without throwing.
      if ( "S".Equals(type) ) {
        this.mStoreCharge = new List <lkiStoreCharge>();
      }
      else if ( "G".Equals(type) ) {
        this.mGsCharge = new List <lkiGsCharge>();
      }
    }

    public brLookup(String type,String search) {
      dataType = bnType.LOOKUP;
      mType = type;
      if ( "S".Equals(type) ) {
        this.mStoreCharge = new List <lkiStoreCharge>();
      }
      else if ( "G".Equals(type) ) {
        this.mGsCharge = new List <lkiGsCharge>();
      }
      Search = search;
    }

    public void add(lkiGsCharge item) {
      if (mGsCharge == null) {
        mGsCharge = new List<lkiGsCharge>();
      }
      this.mGsCharge.Add(item);
    }

    public void add(lkiStoreCharge item) {
      if (mStoreCharge == null) {
        mStoreCharge = new List<lkiStoreCharge>();
      }
      this.mStoreCharge.Add(item);
    }
    /// <summary>
    /// No constructor creates mCashProc; it exists only after this add runs.
    /// </summary>
    public void add(lkiCashProc item) {
      if (mCashProc == null) {
        mCashProc = new List<lkiCashProc>();
      }
      this.mCashProc.Add(item);
    }
  }
}
