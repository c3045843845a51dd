/*
 * Sends blocking GET and form-encoded POST requests with HttpWebRequest and returns the response
 * body decoded as UTF-8. If anything throws, it writes the URL and the exception to Trace and
 * returns null. The static HttpWait and Referer are shared by every call: HttpWait gives the
 * timeout for the one-argument GET, and Referer is set on every request. For POST, the list
 * overload converts to arrays, getQuery URL-encodes the pairs into one string, and getQueryBytes
 * turns that string into the body bytes.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Diagnostics;

namespace alrimex.web
{
	public class webPair
	{
		/// <summary>
		/// One key/value pair, used both for extra request headers and for form fields in the POST
		/// body.
		/// </summary>
		public string mKey;
		public string mVal;

		public webPair( string k, string v ) { mKey = k; mVal = v; }
	}

	public class webUtil
	{
		/// <summary>
		/// Seconds; multiplied by 1000 into HttpWebRequest.Timeout, so 50 gives 50000 ms.
		/// </summary>
		static public int HttpWait = 50;	// 50초
		static public string Referer = "http://www.sample-portal.example";

		// 웹 요청 대기 시간
		static public void setHttpWait( int sec ) { HttpWait = sec; }

		// 웹 요청시 스포프할 referer
		static public void	setReferer( string refer ) { Referer = refer; }

		// http 요청
		static public string httpRequest( string url, int waitSec )
		{
			try {
				if ( true ) {
					HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create( url );
					httpReq.Timeout = waitSec * 1000;
					httpReq.Method = "GET";
					// A null proxy sends the request directly instead of through the system
					// default proxy.
					httpReq.Proxy = null;
					httpReq.Referer = Referer;
					
					// Any failure from here on, such as a timeout or an error status raised as
					// WebException, lands in the catch and yields null.
					HttpWebResponse httpRes = (HttpWebResponse)httpReq.GetResponse();
					Stream dataStream = httpRes.GetResponseStream();
					StreamReader ioReader = new StreamReader( dataStream, System.Text.Encoding.UTF8 );
					string strDoc = ioReader.ReadToEnd();
					httpRes.Close();

					httpReq = null;
					return strDoc;
				}
			} catch ( System.Exception exp ) {
				Trace.WriteLine( url );
				Trace.WriteLine( exp );
			}

			return null;
		}

		// http 요청
		static public string httpRequest( string url )
		{
			return httpRequest( url, HttpWait );
		}

		// http 포스트 요청
		static public string httpPost( string url, List<webPair> header, List<webPair> request, int waitSec )
		{
			// A null or empty list becomes null, so the array overload skips headers and body
			// alike.
			webPair[] hArr = (header != null && header.Count > 0) ? header.ToArray() : null;
			if ( request != null && request.Count > 0 ) {
				webPair[] rArr = request.ToArray();
				return httpPost( url, hArr, rArr, waitSec );
			} else {
				return httpPost( url, hArr, null, waitSec );
			}
		}

		// http 포스트 요청
		static public string httpPost( string url, webPair[] header, webPair[] request, int waitSec )
		{
			try {
				byte[] queryBuf = getQueryBytes( request );

				if ( true ) {
					HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create( url );
					httpReq.Timeout = waitSec * 1000;
					httpReq.Method = "POST";
					httpReq.Proxy = null;
					httpReq.Referer = Referer;
					httpReq.ContentType = "application/x-www-form-urlencoded";
					// With no fields, ContentLength is 0 and the request stream is never opened,
					// giving a POST with an empty body.
					httpReq.ContentLength = queryBuf != null ? queryBuf.Length : 0;

					if ( header != null && header.Length > 0 ) {
						// A header the collection rejects throws, which ends in the catch and
						// returns null.
						foreach ( webPair pair in header )
							httpReq.Headers.Add( pair.mKey, pair.mVal );
					}

					if ( queryBuf != null && queryBuf.Length > 0 ) {
						// The body must be written before GetResponse, which is the call that
						// sends the request.
						Stream s = httpReq.GetRequestStream();
						s.Write( queryBuf, 0, queryBuf.Length );
						s.Close();
					}

					HttpWebResponse httpRes = (HttpWebResponse)httpReq.GetResponse();
					Stream dataStream = httpRes.GetResponseStream();
					StreamReader ioReader = new StreamReader( dataStream, System.Text.Encoding.UTF8 );
					string strDoc = ioReader.ReadToEnd();

					httpReq = null;
					ioReader.Close();
					httpRes.Close();

					return strDoc;
				}
			} catch ( System.Exception exp ) {
				Trace.WriteLine( url );
				Trace.WriteLine( exp );
			}

			return null;
		}

		// get 스트링 합치기
		static string getQuery( webPair[] pairs )
		{
			if ( pairs != null && pairs.Length > 0 ) {
				// Keys and values are URL-encoded and joined; e.g. pairs (a,1),(b,x y) give
				// "a=1&b=x+y".
				string s = WebUtility.UrlEncode( pairs[ 0 ].mKey ) + "=" + WebUtility.UrlEncode( pairs[ 0 ].mVal );
				for ( int i = 1; i < pairs.Length; ++i ) {
					s = s + "&" + WebUtility.UrlEncode( pairs[ i ].mKey ) + "=" + WebUtility.UrlEncode( pairs[ i ].mVal );
				}

				Debug.WriteLine( s );
				return s;
			}
			// This returns null rather than an empty string, so getQueryBytes and ContentLength
			// treat no pairs as no body.
			return null;
		}

		static byte[] getQueryBytes( webPair[] pairs )
		{
			string s = getQuery( pairs );
			if ( s != null && s.Length > 0 )
				return System.Text.Encoding.UTF8.GetBytes( s );
			else
				return null;
		}

	}
}
