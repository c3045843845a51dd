using nn.core;
using alrimex.util;

namespace alrimex.office {
	public class headerTypeHelper {
		/// <summary>
		/// Surrounding whitespace and newlines in the file are trimmed before matching.
		/// </summary>
		public static headerType fromFile(string path) {
			string t = IoHelper.readFile(path);
			if (t != null) t = t.Trim();

			switch (t) {
				case "HT": return headerType.bradelin;
				case "BD": return headerType.pelvilio;
				case "WN": return headerType.lorrezo;
				case "CC": return headerType.cytalin;
				case "BB": return headerType.teltatia;
				case "BC": return headerType.normefen;
				case "BG": return headerType.tallazo;
				case "BV": return headerType.alvilio;
				// An unknown code, an empty file, or a null read all fall back to the first header
				// type.
				default: return headerType.bradelin;
			}
		}
	}
}
