/*
 * Reads and writes INI-style settings in one file through the Windows kernel32 private-profile
 * calls. set writes a key under a section. get returns the stored value, or def when the key is
 * absent.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace alrimex.util
{
	public class nnConfig
	{
		[DllImport ("kernel32.dll")]
		private static extern int GetPrivateProfileString (string section, string key, string def, StringBuilder retVal, int size, string path);

		[DllImport ("kernel32.dll")]
		private static extern long WritePrivateProfileString (string section, string key, string val, string path);

		string mPath = null;

		public nnConfig (string path)
		{
			this.mPath = path;
		}

		public void set (string section, string key, string value)
		{
			WritePrivateProfileString (section, key, value, mPath);
		}

		public string get (string section, string key, string def = "")
		{
			// GetPrivateProfileString cuts longer values to fit this buffer, so the capacity here
			// and the size passed on the next line must stay equal.
			StringBuilder retVal = new StringBuilder (1024);
			GetPrivateProfileString (section, key, def, retVal, 1024, mPath);
			return retVal.ToString ();
		}
	}
}
