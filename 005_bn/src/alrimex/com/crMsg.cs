/*
 * Serializable record pairing a sequence number, time text and message text with a crMsgType.
 */
using System;

namespace alrimex.com
{
	[Serializable]
	public class crMsg
	{
		public crMsg()
		{
		}

		public crMsg(int seq, string time, string msg, crMsgType type)
		{
			mSeq = seq;
			mTime = time;
			mMsg = msg;
			mType = type;
		}

		public int mSeq;
		public string mTime;
		public string mMsg;
		public crMsgType mType;
	}
}
