/*
 * Maps only unEarn to and from "UE"; every other type is written as "NA", which reads back as
 * none.
 */
namespace alrimex.com {
	public class ifmMsgTypeHelper {
		public static string toDb(ifmMsgType type) {
			if (type == ifmMsgType.unEarn) return "UE";
			return "NA";
		}

		public static ifmMsgType fromDb(string v) {
			if (v == null) return ifmMsgType.none;
			if ("UE".Equals(v)) return ifmMsgType.unEarn;
			return ifmMsgType.none;
		}
	}
}
