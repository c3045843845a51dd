/*
 * cfgFile maps each settings class to a file by reflection. load parses the document. For each
 * public static field, it looks for a child element with the field's name and deserializes it with
 * the field's type. save writes every such field under a root element named after the class. Until
 * loadAll runs, each field keeps its initializer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using stm;

// The program's settings: each static class is kept as an XML file of its public static fields
// in the program folder (prog.xml, prv.xml, user.xml, strings.xml). A missing file or field keeps
// the default written here.
namespace config {
    public static class cfgFile {
        public static void load(Type t) {
            // The file name is the type name lower-cased plus .xml, so renaming a class changes
            // which file it uses.
            string path = Path.Combine(Global.ExecDir, t.Name.ToLower() + ".xml");
            if (!File.Exists(path)) return;
            try {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Static)) {
                    // The indexer returns the first child element with the field's name, or null.
                    XmlElement n = doc.DocumentElement[f.Name];
                    if (n != null) {
                        // The root name must equal the field name, matching the
                        // XmlRootAttribute(f.Name) that save writes with.
                        XmlSerializer xs = new XmlSerializer(f.FieldType, new XmlRootAttribute(f.Name));
                        // A null target is passed because the fields are static.
                        f.SetValue(null, xs.Deserialize(new XmlNodeReader(n)));
                    }
                }
            } catch (Exception e) {
                // An error aborts the loop. Fields set before the error keep their loaded values,
                // and later fields keep their initializers.
                Trace.WriteLine(e);
            }
        }

        public static void save(Type t) {
            try {
                XmlWriterSettings ws = new XmlWriterSettings();
                ws.Indent = true;
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // Mapping the empty prefix stops XmlSerializer from adding xsi and xsd namespace
                // declarations to each field element.
                ns.Add("", "");
                using (XmlWriter w = XmlWriter.Create(Path.Combine(Global.ExecDir, t.Name.ToLower() + ".xml"), ws)) {
                    w.WriteStartElement(t.Name);
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Static)) {
                        // Each field becomes a child element named after it; a field that fails to
                        // serialize throws into the catch, and later fields are not written.
                        new XmlSerializer(f.FieldType, new XmlRootAttribute(f.Name)).Serialize(w, f.GetValue(null), ns);
                    }
                    w.WriteEndElement();
                }
            } catch (Exception e) {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Each load catches its own errors, so one bad file does not stop the loads that follow.
        /// </summary>
        public static void loadAll() {
            load(typeof(Prog));
            load(typeof(Prv));
            load(typeof(User));
            load(typeof(Strings));
        }
    }

    /// <summary>
    /// Column index of each order-list field (the designer's column order).
    /// </summary>
    public class ordCols {
        /// <summary>
        /// Defaults run 0 to 12 in sequence; since Prog.mOrdCols is a public static field, an
        /// mOrdCols element in prog.xml replaces them.
        /// </summary>
        public int WAIT = 0, REG = 1, TO = 2, CNT = 3, ASREG = 4, DONE = 5, CRNAME = 6, CRTEL = 7, STATE = 8,
            PAYSTATE = 9, PRICE = 10, DLPAY = 11, CASHSTATE = 12;
    }

    public static class Prog {
        public static string Name = "배달 접수";
        public static string Icon = "stm.ico";
        /// <summary>
        /// mOrdColNames and mOrdColAlign have no initializer and stay null unless prog.xml supplies
        /// them.
        /// </summary>
        public static string[] mOrdColNames;
        public static string[] mOrdColAlign;
        public static ordCols mOrdCols = new ordCols();
        public static int AliveTime = 60;
        // the store server (CliSrvInfo)
        public static string mSrvAddr = "127.0.0.1";
        public static int mSrvPort = 9000;
        public static int mListenCount = 1;
        /// <summary>
        /// Starts as the running application's ProductVersion, but an mVersion element in prog.xml
        /// replaces it on load.
        /// </summary>
        public static string mVersion = Application.ProductVersion;
        public static string mNewPkgUrl = "";
    }

    public static class Prv {
        public static bool Grid = true;
        public static float mFontSize = 9f;
        public static int mRowHeight = 20;
        public static ColorInfo mColor = new ColorInfo();
        public static bool mDisableSound = false;
        public static SoundInfo mSound = new SoundInfo();

        /// <summary>
        /// Prv is the only class here given a save shortcut.
        /// </summary>
        public static void save() {
            cfgFile.save(typeof(Prv));
        }
    }

    public static class User {
        /// <summary>
        /// The store's login id and password.
        /// </summary>
        public static string mId = "";
        public static string mPw = "";
        public static bool mKeepAlive = true;
        public static bool mUseLastCookTime = false;
        public static listCfg mList = new listCfg();
    }

    public static class Strings {
        /// <summary>
        /// The properties below are not fields, so cfgFile neither writes nor reads them; they read
        /// through mData, which is loaded from strings.xml.
        /// </summary>
        public static stm.Strings mData = new stm.Strings();
        public static string CashProcToGs { get { return mData.CashProcToGs; } }
        public static string CashProcToStore { get { return mData.CashProcToStore; } }
        public static string CashProcTitle { get { return mData.CashProcTitle; } }
    }

    /// <summary>
    /// The column widths of each list, by list id (1 order list, 9 card approvals).
    /// </summary>
    public class listCfg {
        public List<ListCfgItem> mItems = new List<ListCfgItem>();

        public void applyList(int id, ListView lv) {
            // Find returns null when no entry has this id, and the widths are then left unchanged.
            ListCfgItem it = mItems.Find(x => x.mId == id);
            if (it == null) return;
            // The loop is bounded by both counts. For example, five saved widths on a three-column
            // list set columns 0 to 2 only.
            for (int i = 0; i < it.mColumn.Count && i < lv.Columns.Count; i++) {
                lv.Columns[i].Width = it.mColumn[i];
            }
        }

        public void save(int id, ListView lv) {
            ListCfgItem it = mItems.Find(x => x.mId == id);
            // The entry is created on the first save of an id; Find takes the first match, so any
            // later duplicates are ignored.
            if (it == null) mItems.Add(it = new ListCfgItem(id));
            // The width list is replaced whole, in column order. This changes only memory; writing
            // it to disk needs cfgFile.save.
            it.mColumn.Clear();
            foreach (ColumnHeader ch in lv.Columns) it.mColumn.Add(ch.Width);
        }
    }
}
