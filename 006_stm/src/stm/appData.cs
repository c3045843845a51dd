/*
 * Holds program data, currently RcptProjUrl, as an XML-serializable class and reads it from a
 * stream.
 */
using System;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace stm {

    //======================================================================
    /// <summary>
    /// appData 프로그램 Data
    /// </summary>
    [Serializable]
    public class appData {

        //----------------------------------------------------------------------
        string mRcptProjUrl;
        public string RcptProjUrl {
            get {
                return mRcptProjUrl;
            }

            set {
                mRcptProjUrl = value;
            }
        }

        //----------------------------------------------------------------------
        public appData() {
        }

        //----------------------------------------------------------------------
        public static appData Load(Stream s) {
            try {
                XmlSerializer SER = new XmlSerializer(typeof(appData));
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                // DTDs are refused and no external resources are fetched; the stream stays the
                // caller's to close.
                return (appData)SER.Deserialize(XmlReader.Create(s, settings));
            }
            catch(Exception e) {
                Trace.WriteLine(e);
            }

            // Any read or format failure is logged and yields null, so callers must check the
            // result before use.
            return null;
        }

    }  // of appData

}  //  end of stm namespace
