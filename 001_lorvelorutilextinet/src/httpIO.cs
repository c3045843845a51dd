/*
 * Sends HTTP requests and returns the response body as a string, or null when any step throws. get
 * appends a NameValueCollection as a query string, optionally encodes each value, and decodes the
 * reply with the instance encoding. postWithFile writes the collection and one file as a
 * multipart/form-data body, with parts separated by the instance boundary. The encoding, timeout
 * in seconds and referer come from the constructors, and only get applies the timeout and referer.
 */
using System;
using System.Net;
using System.Text;
using System.IO;
using System.Collections.Specialized;

namespace lorvelor.util.extinet {

	public enum httpEncoding
	{
		none = 0,
		base64,
		urlencode
	}
	public class httpIO {
		/// <summary>
		/// This sets the size of the chunk buffer that postWithFile uses when copying the file into
		/// the request, and the value is not checked.
		/// </summary>
		private int mLocalBufferSize = 2048;
		/// <summary>
		/// The value is in seconds. get multiplies it by 1000 because HttpWebRequest.Timeout is in
		/// milliseconds, so the default 30 becomes 30000.
		/// </summary>
		private int mTimeOut = 30;
		private Encoding mEncoding;
		private String mBoundary;
		private String mReferer = null;

		public int LocalBufferSize {
			get { return mLocalBufferSize; }
			set { mLocalBufferSize = value; }
		}

		public Encoding Encoding {
			get { return mEncoding; }
			set { mEncoding = value; }
		}

		public string Boundary {
			get { return mBoundary; }
			set { mBoundary = value; }
		}

		public httpIO()
		{
			mLocalBufferSize = 2048;
			mEncoding = Encoding.UTF8;
			// The boundary comes from the current tick count in hex, so it differs per instance;
			// every constructor sets it, and Boundary can replace it.
			mBoundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
		}
		public httpIO(Encoding encoding)
		{
			mLocalBufferSize = 2048;
			mEncoding = encoding;
			mBoundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
		}
		public httpIO(Encoding encoding,int timeOut)
		{
			mLocalBufferSize = 2048;
			mEncoding = encoding;
			mTimeOut = timeOut;
			mBoundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
		}
		public httpIO(Encoding encoding, int timeOut,string referer)
		{
			mLocalBufferSize = 2048;
			mEncoding = encoding;
			mTimeOut = timeOut;
			mReferer = referer;
			mBoundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
		}

		public string postWithFile(string url, string path,string fileName,string paramName,string contentType,NameValueCollection nvc)
		{
			try
			{
				System.Diagnostics.Trace.Write(String.Format("Uploading {0} to {1}", path, url));
				// Each part opens with CRLF, "--" and the boundary. The trailer below adds "--"
				// after the boundary to close the body, as multipart/form-data requires.
				byte[] boundarybytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + mBoundary + "\r\n");

				System.Net.HttpWebRequest wr = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
				wr.ContentType = "multipart/form-data; boundary=" + mBoundary;
				wr.Method = "POST";
				wr.KeepAlive = true;
				wr.Credentials = System.Net.CredentialCache.DefaultCredentials;

				Stream rs = wr.GetRequestStream();

				string formdataTemplate = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";
				// A null nvc throws here, and the outer catch then returns null. Each field is
				// written as its own part, and the boundary bytes written after the last field
				// open the file part.
				foreach (string key in nvc.Keys)
				{
					rs.Write(boundarybytes, 0, boundarybytes.Length);
					string formitem = string.Format(formdataTemplate, key, nvc[key]);
					byte[] formitembytes = mEncoding.GetBytes(formitem);
					if (formitembytes != null)
					{
						rs.Write(formitembytes, 0, formitembytes.Length);
					}
				}
				rs.Write(boundarybytes, 0, boundarybytes.Length);

				string headerTemplate = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";
				// Field text and this header are encoded with the instance encoding, while the
				// boundaries and the trailer are always ASCII.
				string header = string.Format(headerTemplate, paramName, fileName, contentType);
				byte[] headerbytes = mEncoding.GetBytes(header);
				rs.Write(headerbytes, 0, headerbytes.Length);

				FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
                byte[] buffer = new byte[mLocalBufferSize];
                int bytesRead = 0;
				while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) > 0)
				{
					rs.Write(buffer, 0, bytesRead);
				}
				fileStream.Close();

				byte[] trailer = System.Text.Encoding.ASCII.GetBytes("\r\n--" + mBoundary + "--\r\n");
				rs.Write(trailer, 0, trailer.Length);
				rs.Close();

				WebResponse wresp = null;
				try
				{
					// A failure to get or read the response is traced and closes the response, and
					// the method then falls through to return null.
					wresp = wr.GetResponse();
					if (wresp != null)
					{
						Stream stream2 = wresp.GetResponseStream();
						if (stream2 != null)
						{
							StreamReader reader2 = new StreamReader(stream2);

							string resp = reader2.ReadToEnd();
							wresp.Close();
							System.Diagnostics.Trace.WriteLine(String.Format("File uploaded, server response is: {0}", resp));

							return (resp);	
							
						}
					}
				}
				catch (Exception ex)
				{
					System.Diagnostics.Trace.WriteLine("Error uploading file");
					System.Diagnostics.Trace.WriteLine(ex);
					if (wresp != null)
					{
						wresp.Close();
						wresp = null;
					}
				}
				finally
				{
					wr = null;
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return (null);
		}

		public string get(string url,string contentType,NameValueCollection nvc,httpEncoding encoding)
		{
			try{
				if (nvc != null)
				{
					if (nvc.Count > 0)
					{
						// Keys with no value or with more than one value are skipped, and a
						// trailing '&' is left. For a=1 and b="x y" with urlencode, the URL
						// becomes url?a=1&b=x+y&.
						url = url + "?";
						for (int i = 0; i < nvc.Count; i++)
						{
							string[] sArray = nvc.GetValues(nvc.Keys[i]);
							if (sArray != null && sArray.Length == 1)
							{
								url = url + nvc.Keys[i] + "=" + encode(sArray[0], encoding) + "&";
							}
						}
					}
				}

				System.Net.HttpWebRequest wr = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);

				wr.Timeout = mTimeOut*1000;
				wr.Method = "GET";
				// Setting Proxy to null sends the request straight to the host with no proxy.
				wr.Proxy = null;
				if (mReferer!=null) wr.Referer = mReferer;

				System.Net.HttpWebResponse resp = (System.Net.HttpWebResponse)wr.GetResponse();
				Stream stream2 = resp.GetResponseStream();
				StreamReader reader2 = new StreamReader(stream2, mEncoding);

				string rstr = reader2.ReadToEnd();
				resp.Close();
				wr = null;
		
				return (rstr);
				
			}catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return (null);
		}

		/// <summary>
		/// Turns v into bytes with the instance encoding, then base64 (URL-encoded for the query) or
		/// URL encoding. With none, or on an exception, v is returned unchanged.
		/// </summary>
		private string encode(string v,httpEncoding encoding)
		{
			try{
			if(encoding==httpEncoding.base64)
			{
				byte[] binary = mEncoding.GetBytes(v);
				string base64 = Convert.ToBase64String(binary);
				// The value is decoded back only to write the round trip to the trace. The
				// returned text is the URL-encoded base64, so '+', '/' and '=' become %2b, %2f and
				// %3d.
				byte[] bt2 = System.Convert.FromBase64String(base64);
				if(bt2!=null)
				{
					string s2 = mEncoding.GetString(bt2);
					System.Diagnostics.Trace.WriteLine(encoding+" encode. src:"+v+" , enc: "+base64+" , reverse:"+s2);
				}
				return(System.Web.HttpUtility.UrlEncode(base64));
			}
			else if(encoding==httpEncoding.urlencode)
			{
				byte[] bt = mEncoding.GetBytes(v);
				return(System.Web.HttpUtility.UrlEncode(bt));
			}
			}catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLine(e);
			}
			return(v);
		}
	}
}
