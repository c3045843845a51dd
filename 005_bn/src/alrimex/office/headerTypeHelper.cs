/*
 * Reads a code from a file and maps it to a headerType, falling back to bradelin for any code not
 * listed.
 */
using alrimex.util;

namespace alrimex.office {
	public class headerTypeHelper {
		public static headerType fromFile(string path) {
			string t = IoHelper.readFile(path);
			if (t != null) t = t.Trim();

			// A null result from readFile matches no case and also reaches the default bradelin.
			switch (t) {
				case "HT": return headerType.bradelin;
				case "BD": return headerType.bedalo;
				case "WN": return headerType.wncall;
				case "CC": return headerType.cacall;
				case "BB": return headerType.bab114;
				case "BC": return headerType.bestcall;
				case "BG": return headerType.burego;
				case "BV": return headerType.bsvc;
				default: return headerType.bradelin;
			}
		}
	}
}
