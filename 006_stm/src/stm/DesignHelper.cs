/*
 * Applies the program's icon to a form, reading the file name from config.Prog. One overload also
 * sets the window text; the other changes only the icon.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

namespace stm {
    public class DesignHelper {
        /**
		 * @param  f [in] The form who want to show headline image on its titlebar
		 */
        public static void loadHeaderDesign(Form f, string title) {
            try {
                // A null title falls back to the program name, while an empty string is kept as
                // given.
                f.Text = title != null ? title : config.Prog.Name;
                
                string path = Global.ExecDir + "\\" + config.Prog.Icon;
                FileInfo info = new FileInfo(path);

                // A missing icon file only logs and leaves the form's current icon; an unreadable
                // one throws inside Icon and is caught below.
                if(info.Exists) {
                    f.Icon = new System.Drawing.Icon(path);
                }
                else {
                    Trace.WriteLine("Icon " + path + " doesn't exit.");
                }
            }
            catch (Exception e) {
                Trace.WriteLine(e);
            }
        }  //  end of loadHeaderDesign () method

        public static void loadHeaderDesign(Form f) {
            try {
                string path = Global.ExecDir + "\\" + config.Prog.Icon;
                FileInfo info = new FileInfo(path);

                if(info.Exists) {
                    f.Icon = new System.Drawing.Icon(path);
                }
                else {
                    Trace.WriteLine("Icon " + path + " doesn't exit.");
                }
            }
            catch (Exception e) {
                Trace.WriteLine(e);
            }
        }  //  end of loadHeaderDesign () method
    }
}
