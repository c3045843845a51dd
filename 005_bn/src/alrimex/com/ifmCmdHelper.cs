/*
 * Converts ifmCmd values to the four-letter codes stored in the database and back again.
 */
namespace alrimex.com
{
	public class ifmCmdHelper
	{
		public static string toDb(ifmCmd type)
		{
			switch(type)
			{
			case ifmCmd.callDisable: return "CLDS";
			case ifmCmd.callEnable: return "CLEN";
			}
			// Any other value gives "NA", which fromDb reads back as none.
			return "NA";
		}

		public static ifmCmd fromDb(string v)
		{
			// Null, "NA" and every unknown code map to none; the comparison is case-sensitive.
			if (v == null)
				return ifmCmd.none;
			else if ("CLDS".Equals(v))
				return ifmCmd.callDisable;
			else if ("CLEN".Equals(v))
				return ifmCmd.callEnable;

			return ifmCmd.none;
		}
	}
}
