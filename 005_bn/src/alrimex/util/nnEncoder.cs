/*
 * Wraps a byte transform obtained from init with ASCII and Base64 conversions: asciiEn turns ASCII
 * text into transformed bytes and then Base64 text, asciiDe reverses those steps, and the Bytes
 * variants add one more ASCII layer around the Base64 string.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace alrimex.util {
	public class nnEncoder {
		private enum cryptoType {
			encrypt,
			decrypt
		}

		private static ICryptoTransform init(cryptoType type) {
			return null;
		}

		public static string asciiEn(string str) {
			ICryptoTransform ct = init(cryptoType.encrypt);
			byte[] src = Encoding.ASCII.GetBytes(str);
			byte[] enc = ct.TransformFinalBlock(src, 0, src.Length);
			return Convert.ToBase64String(enc);
		}

		public static string asciiDe(string str) {
			// Decoding runs Base64 first and the transform second, the reverse of asciiEn's order.
			byte[] src = Convert.FromBase64String(str);
			ICryptoTransform ct = init(cryptoType.decrypt);
			byte[] dec = ct.TransformFinalBlock(src, 0, src.Length);
			return Encoding.ASCII.GetString(dec);
		}

		public static byte[] asciiEnBytes(string str) {
			string enc = asciiEn(str);
			return Encoding.ASCII.GetBytes(enc);
		}

		public static string asciiDeBytes(byte[] enc) {
			return asciiDe(Encoding.ASCII.GetString(enc));
		}
	}
}
