using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;

namespace futil {
    /// <summary>
    /// One sound file of the sound folder: its shown name and its path (the value kept in the
    /// settings).
    /// </summary>
    [XmlType("sound")]
    public class soundItem {
        [XmlAttribute("name")]
        public string mName;
        [XmlAttribute("file")]
        public string mPath;

        public override string ToString() {
            return mName;
        }
    }

    /// <summary>
    /// The sound catalogue: every .wav file of the sound folder, named by sound.xml
    /// (&lt;sounds&gt;&lt;sound name="..." file="x.wav"/&gt;...&lt;/sounds&gt;) or by its file name.
    /// </summary>
    public class SoundFactory {
        public List<soundItem> mList = new List<soundItem>();

        public SoundFactory(string dir, string catalog) {
            dir = dir.Replace('\\', Path.DirectorySeparatorChar);
            catalog = catalog.Replace('\\', Path.DirectorySeparatorChar);
            List<soundItem> names = new List<soundItem>();
            try {
                if (File.Exists(catalog)) {
                    using (FileStream fs = File.OpenRead(catalog)) {
                        names = (List<soundItem>)new XmlSerializer(typeof(List<soundItem>), new XmlRootAttribute("sounds")).Deserialize(fs);
                    }
                }
                if (Directory.Exists(dir)) {
                    string[] files = Directory.GetFiles(dir, "*.wav");
                    Array.Sort(files);
                    foreach (string f in files) {
                        soundItem item = new soundItem();
                        item.mPath = f;
                        item.mName = Path.GetFileNameWithoutExtension(f);
                        foreach (soundItem n in names) {
                            if (string.Equals(n.mPath, Path.GetFileName(f), StringComparison.OrdinalIgnoreCase)) {
                                item.mName = n.mName;
                            }
                        }
                        mList.Add(item);
                    }
                }
            }
            catch (Exception e) {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// The item of a stored path, or null when the path is empty or not in the folder.
        /// </summary>
        public soundItem get(string path) {
            if (path == null) {
                return null;
            }
            foreach (soundItem item in mList) {
                if (string.Equals(item.mPath, path, StringComparison.OrdinalIgnoreCase)) {
                    return item;
                }
            }
            return null;
        }
    }
}
