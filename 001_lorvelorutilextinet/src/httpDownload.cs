/*
 * Downloads one or more URLs to files over HTTP, either on a new thread via start or on the
 * caller's thread via startByNoThread, and reports progress through an onDownloadStatus callback.
 * For each URL, download streams the response in 1024-byte chunks to a file, may pass the saved
 * file through encryptFile, and then reports done. stop only sets a volatile flag, which the loop
 * checks between URLs and between chunks. When the flag is set, a cut-short file is deleted and
 * the final callback reports stop instead of finish.
 */
using System;
using System.Net;
using System.IO;

namespace lorvelor.util.extinet {
	public enum httpDownloadStatusType
	{
		none = 0,
		start,
		download,
		done,
		finish,
		stop
	}
	public delegate void onDownloadStatus(int workId,int totalDownload,int received,httpDownloadStatusType type);
	public enum httDownEncType
	{
		none = 0,
		exc
	}

    public class httpDownload {
		string[] mUrl;
		string mPath;
		string mDownloadDir;
		onDownloadStatus mOnStatus;
		volatile bool mStop = false;
		httDownEncType mEncType;
        int mWorkId = 0;

		public httpDownload()
		{
			mStop = false;
		    mWorkId = 0;
		}

		/// <summary>
		/// This single-URL form sets mPath, so the file is always saved to that exact path and
		/// mDownloadDir is unused.
		/// </summary>
		public httpDownload(int workId,string url,string path,onDownloadStatus onStatus)
		{
			mUrl = new string[]{url};
			mPath = path;
			mOnStatus = onStatus;
			mStop = false;
            mWorkId = workId;
		}
		/// <summary>
		/// The multi-URL forms leave mPath null, so each file is named from its URL and placed in
		/// downloadDir.
		/// </summary>
		public httpDownload(int workId,string[] url, string downloadDir, onDownloadStatus onStatus)
		{
			mUrl = url;
			mDownloadDir = downloadDir;
			mOnStatus = onStatus;
			mStop=false;
            mWorkId = workId;
        }

		public httpDownload(int workId,string[] url, string downloadDir, onDownloadStatus onStatus,httDownEncType encType)
		{
			mUrl = url;
			mDownloadDir = downloadDir;
			mOnStatus = onStatus;
			mStop = false;
            mWorkId = workId;
            mEncType = encType;
        }

		public void start()
		{
			// start thread..
			System.Threading.Thread download_thread = new System.Threading.Thread(new System.Threading.ThreadStart(download));
			download_thread.Start();
		}
		public void startByNoThread()
		{
			download();
		}
		private void download()
		{
			// totalDownload is never changed, so every callback receives 0 for it. totalReceived
			// is not reset per URL, so it counts bytes across all files: files of 3000 and 2000
			// bytes report done at 3000 and then at 5000.
			int totalDownload=0;
			int totalReceived = 0;
			FileStream stream = null;
			try
			{
				if(mUrl==null||mUrl.Length==0){
					return;
				}
				for(int i=0;i<mUrl.Length;i++)
				{
					if(mStop){
						break;
					}
					System.Diagnostics.Trace.WriteLine("Try download. "+mUrl[i]);
					WebRequest http_req = WebRequest.Create(mUrl[i]);
					using (HttpWebResponse resp = (HttpWebResponse)http_req.GetResponse())
					{
						String savePath = mPath;
						byte[] data_array = new byte[1024];
						// A single path overwrites mPath each time. Otherwise the file name is the
						// text after the last '/' before any query, saved under mDownloadDir.
						if(mPath!=null){
							FileInfo finfo = new FileInfo(mPath);
							stream = File.Open(mPath,FileMode.Create);
						}else{
							string fileName = mUrl[i].Split('?')[0];
							fileName = fileName.Substring(fileName.LastIndexOf('/')+1);
							savePath = mDownloadDir+"\\"+fileName;
							stream = File.Open(savePath,FileMode.Create);
						}
							
						using (Stream respStream = resp.GetResponseStream())
						{
							if(mOnStatus!=null){
								mOnStatus(mWorkId,totalDownload,0,httpDownloadStatusType.start);
							}
							int size = respStream.Read(data_array,0,data_array.Length);
							while(size>0){
								if(mStop){
									break;
								}
								stream.Write(data_array,0,size);
								totalReceived += size;
								// The next chunk is read before the progress callback fires, but
								// totalReceived counts only the bytes already written.
								size = respStream.Read(data_array,0,data_array.Length);
								if(mOnStatus!=null){
									mOnStatus(mWorkId,totalDownload,totalReceived,httpDownloadStatusType.download);
								}
							}
						}
						stream.Close();
						stream = null;
						// A file cut short by stop() is removed, not processed or reported done.
						if(mStop){
							File.Delete(savePath);
							break;
						}
						if(mEncType!=httDownEncType.none){
							encryptFile(savePath,mEncType);
						}
						if(mOnStatus!=null){
							mOnStatus(mWorkId,totalDownload,totalReceived,httpDownloadStatusType.done);
						}
					}
				}
				// This is reached only if no exception occurred. An exception skips this callback
				// and is only traced, and finally still closes any open file.
				if(mOnStatus!=null){
					mOnStatus(mWorkId,0,0,mStop?httpDownloadStatusType.stop:httpDownloadStatusType.finish);
				}
			}catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}finally{
				if(stream!=null){
					stream.Close();
					stream = null;
				}
			}
		}
		public void stop()
		{
			mStop = true;
		}

		private void encryptFile(string path,httDownEncType type)
		{
			switch(type)
			{
				case httDownEncType.none:
				break;
				
				case httDownEncType.exc:
				{
					// With exc, the file is renamed to path.tmp and its bytes are copied
					// unchanged, in 1024-byte chunks, into a new file at path. The .tmp file is
					// then deleted.
					FileInfo finfo = new FileInfo(path);
					finfo.MoveTo(path+".tmp");
					FileStream fstream_in = finfo.OpenRead();
					FileInfo finfoOut = new FileInfo(path);
					FileStream fstream_out = finfoOut.OpenWrite();
					byte[] buffer = new byte[1024];
					int offset = 0;
					
					if(fstream_in!=null && fstream_out!=null)
					{
						int size = fstream_in.Read(buffer,0,buffer.Length);
						while(size>0){
							fstream_out.Write(buffer,0,size);
							offset+=size;
							size = fstream_in.Read(buffer,0,buffer.Length);
						}
						
						fstream_in.Close();
						fstream_out.Close();
						finfo.Delete();
					}
				}
				break;
			}
		}
	}
}
