/*
 * Holds the server address, base port, version and package link given to a client, and decides
 * whether an update is due. newVer picks how to check. When an updater2 updater sits beside the
 * executable, it downloads an index file derived from NewPackageUrl into the temp folder,
 * deserializes it and asks it whether the install directory needs updating. Otherwise it compares
 * Version with the running product version. Any exception on either path is traced and treated as
 * no update.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using lorvelor.util.extinet;
using lorvelor.util.updater;

namespace stm {
    //======================================================================
    public class CliSrvInfo {
        public CliSrvInfo(string addr, int port, string ver, string newPkgUrl, int listenCount) {
            mAddr = addr;
            mPort = port;
            Version = ver;
            NewPackageUrl = newPkgUrl;
            mListenCount = listenCount;
        }

        public string mAddr;
        private int mPort;

        public int Port {
            get {
                // Seeded with the current second, so calls made within the same second get the
                // same offset.
                Random rand = new Random(DateTime.Now.Second);
                // Picks a port in [mPort, mPort + mListenCount - 1]; e.g. 9000 with 3 gives 9000
                // to 9002. A negative count makes Next throw.
                return mPort + rand.Next(0, mListenCount);
            }
        }

        public string Version;
        public string NewPackageUrl;
        public int mListenCount;

        public bool newVer() {
            try {
                if (isNewUpdater()) {
                    return newVerByNewUpdater();
                }
                else {
                    Trace.WriteLine("Update check by ver 1");
                    string thisVer = Application.ProductVersion;
                    // Any difference counts as new, not only a higher version; a server "1.0"
                    // against a running "1.1" still returns true.
                    return Version != thisVer;
                }
            }
            catch (Exception e) {
                Trace.WriteLine(e);
            }

            return false;
        }

        private bool newVerByNewUpdater() {
            try {
                // Swaps the extension for "2.dat", so "pkg/app.zip" becomes "pkg/app2.dat"; a URL
                // without a dot makes Substring throw, which the catch turns into false.
                string indexUrl = NewPackageUrl.Substring(0, NewPackageUrl.LastIndexOf(".")) + "2.dat";

                string tempPath = Path.GetTempPath();

                string indexPath = tempPath + "\\" + indexUrl.Substring(indexUrl.LastIndexOf("/") + 1);

                FileInfo localInfo = new FileInfo(indexPath);
                // A stale copy is removed so only a fresh download can pass the existence check
                // below.
                if (localInfo.Exists) {
                    localInfo.Delete();
                }

                httpDownload hd = new httpDownload(0, new string[] { indexUrl }, tempPath, null);
                hd.startByNoThread();

                Trace.WriteLine("Check update info download. " + indexPath);

                // Refresh is needed because FileInfo keeps the Exists value read before the
                // download.
                localInfo.Refresh();
                if (localInfo.Exists) {
                    Trace.WriteLine("Update info download done.");
                    XmlSerializer xs = new XmlSerializer(typeof(updateIndex));
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // DTDs are refused and no external resources are resolved while reading the
                    // index.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    using (FileStream fs = localInfo.OpenRead())
                    using (XmlReader reader = XmlReader.Create(fs, settings)) {
                        updateIndex update = (updateIndex)xs.Deserialize(reader);
                        if (update != null) {
                            string exeDir = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

                            Trace.WriteLine("Check update state");

                            return update.needUpdate(exeDir);
                        }
                    }
                }
            }
            catch (Exception e) {
                Trace.WriteLine(e);
            }

            // Reached when the download left no file or the index deserialized to null.
            return false;
        }

        private bool isNewUpdater() {
            FileInfo info = new FileInfo(Path.GetDirectoryName(Application.ExecutablePath) + "\\updater2\\updater.exe");
            return info.Exists;
        }
    }
}
