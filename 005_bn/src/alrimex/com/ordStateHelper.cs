/*
 * Converts ordState values to and from text: enum names for parsing, and display labels for
 * selection lists and order descriptions.
 */
namespace alrimex.com {
	public class ordStateHelper {
		public static string ToString(ordState state) {
			return state.ToString();
		}

		/// <summary>
		/// Accepted names match the enum names, but cancelLocal and cancelStore are not listed, so
		/// their ToString text reads back as none, as does any unknown string.
		/// </summary>
		public static ordState from(string state) {
			if (state == null) return ordState.none;

			switch (state) {
				case "register": return ordState.register;
				case "delivery": return ordState.delivery;
				case "complete": return ordState.complete;
				case "card": return ordState.card;
				case "cancel": return ordState.cancel;
				case "assignCancel": return ordState.assignCancel;
				case "none": return ordState.none;
				default: return ordState.none;
			}
		}

		/// <summary>
		/// Index i of this array is the label for the state that to(i) returns; index 0 falls to
		/// the default case and gives none.
		/// </summary>
		public static string[] toArray() {
			return new string[] { "전체", "등록", "배정", "완료", "카드", "취소" };
		}

		public static ordState to(int i) {
			switch (i) {
				case 1: return ordState.register;
				case 2: return ordState.delivery;
				case 3: return ordState.complete;
				case 4: return ordState.card;
				case 5: return ordState.cancel;
				default: return ordState.none;
			}
		}

		public static string desc(ordState state) {
			switch (state) {
				case ordState.register: return "등록";
				case ordState.delivery: return "배정";
				case ordState.complete: return "완료";
				case ordState.cancel: return "지사취소";
				case ordState.cancelLocal: return "지점취소";
				case ordState.cancelStore: return "상점취소";
				case ordState.card: return "카드";
				case ordState.assignCancel: return "배정취소";
				default: return "";
			}
		}

		public static string desc(ordInf o) {
			string pre = "";
			// A card or authCancel charge prefixes the state label, so a card-charged order in
			// complete state reads "카드 완료".
			if (o.CHARGE == payState.card) {
				pre = "카드 ";
			} else if (o.CHARGE == payState.authCancel) {
				pre = "승인취소 ";
			}
			return pre + desc(o.STATE);
		}
	}
}
