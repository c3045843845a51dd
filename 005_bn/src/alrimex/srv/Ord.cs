/*
 * A plain order record whose ToString joins FROM and TO with " - ", so FROM "A" with TO null gives
 * "A - ".
 */
namespace alrimex.srv {
	public class Ord {
		public int nSEQ;
		public string SEQ;
		public string FROM;
		public string TO;
		public int ADDRSEQ;
		public string FROMTEL;
		public string FROMHP;
		public string FROMADDR;
		public string TOTEL;
		public string CNT;
		public string REG;
		public string DONETIME;
		public string CRNAME;
		public string CRHP;
		public int WAIT = 0;

		public Ord() {
		}

		public override string ToString() {
			return FROM + " - " + TO;
		}
	}
}
