/*
 * Converts ordRegType values to and from text. from maps "normal", "ars" and "phone" to their
 * members, any other text to none, and null to normal. desc gives display text, which is empty for
 * normal and for any unlisted value.
 */
namespace alrimex.com
{
	public class ordRegTypeHelper
	{
		public static string ToString (ordRegType type)
		{
			return type.ToString ();
		}

		public static ordRegType from (string type)
		{
			if (type != null) {
				switch (type) {
				case "normal":
					return ordRegType.normal;
				case "ars":
					return ordRegType.ars;
				case "phone":
					return ordRegType.phone;
				}
				return ordRegType.none;
			} else {
				return ordRegType.normal;
			}
		}

		public static string desc (ordRegType type)
		{
			switch (type) {
			case ordRegType.ars:
				return "ARS";
			case ordRegType.normal:
				return "";
			case ordRegType.phone:
				return "폰";
			}
			return "";
		}
	}
}
