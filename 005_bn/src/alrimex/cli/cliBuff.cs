/*
 * Collects bytes that arrive in pieces and cuts them into frames, each a 4-byte big-endian length
 * followed by that many payload bytes. recv appends at offset mSize and reports whether a whole
 * frame is present. get returns the first frame's payload, moves any leftover bytes to the front
 * and shrinks mSize, and getStr decodes that payload as UTF-8. The writer and reader share one
 * stream position, so each method seeks before use.
 */
using System;
using System.IO;
using System.Text;

namespace alrimex.cli
{
	public class cliBuff
	{
		public static int MINSIZE = 4;
		public static int BUFSIZE = 1024;

		int mSize = 0;
		MemoryStream mBuf = new MemoryStream ();
		BinaryWriter mWrt = null;
		BinaryReader mRed = null;
		UTF8Encoding mEnc = new UTF8Encoding ();

		public cliBuff ()
		{
			mWrt = new BinaryWriter (mBuf);
			mRed = new BinaryReader (mBuf);
		}
		public int dataSize ()
		{
			if (mSize <= MINSIZE) {
				return 0;
			}
			mBuf.Seek (0, SeekOrigin.Begin);

			// The prefix is reversed on little-endian hosts so it is read as big-endian. Example:
			// bytes 00 00 00 05 give 5, so packetSize is 9.
			byte[] len = mRed.ReadBytes (MINSIZE);
			if (BitConverter.IsLittleEndian) {
				Array.Reverse (len);
			}
			int dataSize = BitConverter.ToInt32 (len, 0);
			if (dataSize < 0 || dataSize > int.MaxValue - MINSIZE) {
				throw new InvalidDataException ("invalid packet length: " + dataSize);
			}

			return dataSize;
		}
		public int packetSize ()
		{
			return dataSize () + MINSIZE;
		}
		public bool parse ()
		{
			if (mSize <= MINSIZE) {
				return false;
			}
			return mSize >= packetSize ();
		}
		public bool recv (byte[] buf, int size)
		{
			mBuf.Seek (mSize, SeekOrigin.Begin);
			mWrt.Write (buf, 0, size);
			mSize += size;

			return parse ();
		}
		public byte[] get ()
		{
			if (parse ()) {
				mBuf.Seek (0, SeekOrigin.Begin);
				int len = dataSize ();

				byte[] ret = mRed.ReadBytes (len);
				// Example: with mSize 12 and length 5, rear is the 3 bytes after the frame, they
				// are copied to offset 0, and mSize becomes 3.
				byte[] rear = mRed.ReadBytes (mSize - len - MINSIZE);

				mWrt.Seek (0, SeekOrigin.Begin);
				mWrt.Write (rear);
				mSize -= len + MINSIZE;
				return ret;
			}
			return null;
		}
		public string getStr ()
		{
			byte[] ret = get ();
			if (ret != null) {
				return mEnc.GetString (ret);
			}
			return null;
		}
	}
}
