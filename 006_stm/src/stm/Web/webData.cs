/*
 * Keeps a static registry of web pages by webType and opens at most one window per type.
 * Initialize registers the two period pages through Add, and url looks up an address. open either
 * brings the existing window forward or builds a wPeriod for the page. webClosed drops the entry
 * so the next open creates a new window.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System;

namespace stm.Web {

    //======================================================================
    /// <summary>
    /// webData 웹 페이지 정보
    /// </summary>
    public class webInf {

        /// <summary>
        /// form selects which window kind open builds for this page.
        /// </summary>
        public webInf(string name, webForm form, string url) {
            mName = name;
            mUrl = url;
            mForm = form;
        }

        public string mName;
        public string mUrl;
        public webForm mForm;

    }  // of webInf

    //======================================================================
    /// <summary>
    /// webData
    /// </summary>
    public class webData {
	
		/// <summary>
		/// mData holds the registered pages; mOpen holds the windows currently shown and is cleared
		/// only through webClosed.
		/// </summary>
		private static SortedList<webType, webInf> mData = new SortedList<webType, webInf>();
        private static SortedList<webType, Form> mOpen = new SortedList<webType, Form>();

        public static void Initialize() {
            Add(webType.ordlist, new webInf("배달 내역", webForm.period, "http://www.shop-portal.example/store/delivery/"));
            Add(webType.charge, new webInf("충전 내역", webForm.period, "http://www.shop-portal.example/store/charge/"));
        }

        public static void Add(webType type, webInf inf) {
            // SortedList.Add throws on a duplicate key, so calling Initialize twice fails.
            mData.Add(type, inf);
        }

        public static string url(webType type) {
            // Throws KeyNotFoundException for a type that was never registered.
            return mData[type].mUrl;
        }

        public static void open(Form parent, webType type) {
            try {
                if(mOpen.ContainsKey(type)) {
                    mOpen[type].BringToFront();
                    mOpen[type].Show();
                }
                else if(mData.ContainsKey(type)) {
                    webInf inf = mData[type];
                    wPeriod F;
                    switch(inf.mForm) {
                        case webForm.period: {
                            F = new wPeriod();
                            F.mInf = inf;
                            F.mType = type;
                            // Formatting to a date and parsing back drops the time: 14:30 today
                            // becomes today at 00:00, so the default range is a single day.
                            F.mPeriod.mStart = DateTime.Parse(String.Format("{0:yyyy-MM-dd}", DateTime.Now));
                            F.mPeriod.mEnd = DateTime.Parse(String.Format("{0:yyyy-MM-dd}", DateTime.Now));
                            F.Show();
                            F.MdiParent = parent;
                            mOpen[type] = F;
                        } break;
                        // Other form kinds open nothing and leave mOpen unchanged.
                        default: break;
                    }
                }
            }
            catch(Exception e) {
                Trace.WriteLine(e);
            }
        }

        public static void webClosed(webType type) {
            if(mOpen.ContainsKey(type)) {
                mOpen.Remove(type);
            }

        }
    }  // of webData
}  //  end of stm.Web namespace
