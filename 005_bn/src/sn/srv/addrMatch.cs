namespace sn.srv
{
	/// <summary>
	/// A province's long name and one short form of it.
	/// </summary>
	public class addrMatch
	{
		public string longAddr;
		public string shortAddr;

		public addrMatch(string longName, string shortName)
		{
			longAddr = longName;
			shortAddr = shortName;
		}

		public bool match(string addr)
		{
			return addr == longAddr || addr == shortAddr;
		}
	}
}
