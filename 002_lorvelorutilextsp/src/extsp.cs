/*
 * Reads text arriving on one or more serial ports, cuts it into receipts at configured end
 * sequences, and pulls delivery fields out of each receipt with configurable text rules.
 * ReceiptReceived keeps a text buffer per port name and, after every read, calls getReceiptPart
 * until no complete receipt remains, passing each one to rcptProject.parse. The project tries its
 * rcptConditionCollection objects in order and returns the first valid receiptInfo. Each
 * collection runs all of its rcptCondition rules and merges the matched values into one result.
 * rcptProject.parse must run before any condition sets Value, because it stores the shared static
 * rcptCondition.PosAppInfo whose command collection the Value setter uses.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace lorvelor.util.extsp
{
    /// <summary>
    /// Base class for one extraction rule: a subclass's parse searches the receipt text, sets Value
    /// and returns true on a match, while this base parse always returns false. The XmlInclude
    /// attributes let XmlSerializer read and write a list of rcptCondition that holds the listed
    /// derived types.
    /// </summary>
    [Serializable()]
	[System.Xml.Serialization.XmlInclude(typeof(rcptConditionSearch))]
	[System.Xml.Serialization.XmlInclude(typeof(rcptBetweenWords))]
	[System.Xml.Serialization.XmlInclude(typeof(rcptConditionSearchRepeat))]
	[System.Xml.Serialization.XmlInclude(typeof(rcptConditionLine))]
	[System.Xml.Serialization.XmlInclude(typeof(rcptConditionInLine))]
    public class rcptCondition
    {
        /// <summary>
        /// Marker text for the line where the receipt begins. rcptConditionCollection.add copies it
        /// from the collection, and subclass parse methods only search from the first line that
        /// contains it.
        /// </summary>
        protected string mReceiptStart;
        protected rcptField mField;
        /// <summary>
        /// Holds the extracted text. The Value setter is the only path that writes it with cleaning
        /// and fixes applied.
        /// </summary>
        private string    mValue;
        protected rcptConditionType mType;
        /// <summary>
        /// Static, so one instance is shared by every condition. rcptProject.parse assigns it
        /// before parsing, so conditions always clean text with the command collection of the
        /// project that ran last.
        /// </summary>
        private static rcptPosappInfo mPosAppInfo = null;
        private rcptDuplicationOp mDupOp;
        /// <summary>
        /// Ordered text fixes that fixByOperation applies to each new Value; each fix works on the
        /// output of the one before it.
        /// </summary>
        private rcptFixPair[] mFix;

        public String ReceiptStart
        {
            get { return mReceiptStart; }
            set { mReceiptStart = value;}
        }

        public rcptField Field
        {
            get { return mField;}
            set{mField = value;}
        }

        public String Value
        {
            get {return mValue;}
            // Non-null input first loses control commands and non-printable characters, then gets
            // the fixes in the FixOp array held at that moment. Assigning FixOp later does not
            // reprocess a Value that is already set. Null is stored as is.
            set {
                if(value != null)
                {
                    mValue = removeCommandAndNotPrintable(value);
                    fixByOperation();
                }
                else
                {
                    mValue = value;
                }
            }
        }

        public rcptConditionType Type
        {
            get {return mType;}
            set {mType = value;}
        }

        public rcptDuplicationOp DuplicationOp
        {
            get {return mDupOp;}
            // Tells rcptConditionCollection.parse how to combine this condition's destination with
            // one that an earlier condition already set.
            set 
            {
                try
                {
                    mDupOp = value;
                }catch(Exception _ex)
                {
                    System.Diagnostics.Trace.WriteLine(_ex);
                }
            }
        }

        public rcptFixPair[] FixOp
        {
            get {return mFix;}
            set{mFix = value;}
        }

        public static rcptPosappInfo PosAppInfo
        {
            get { return mPosAppInfo;}
            set {mPosAppInfo = value;}
        }

        public rcptCondition()
        {
            mType = rcptConditionType.none;
            mDupOp = rcptDuplicationOp.none;
        }
        public rcptCondition(rcptField field)
        {
            mType = rcptConditionType.none;
            mField = field;
            mDupOp = rcptDuplicationOp.none;
        }
        public virtual bool parse(string data)
        {
            return false;
        }

        public virtual String firstSearch()
        {
            return null;
        }

        /// <summary>
        /// Builds a human-readable summary from the first search term; subclasses that return null
        /// from firstSearch produce just the suffix text.
        /// </summary>
        public virtual string description()
        {
            return firstSearch() + "를 찾아서 ...";
        }

        /// <summary>
        /// Runs every command fix from the shared PosAppInfo, when one is set, and then
        /// textUtil.printableString. Null input returns null. If either step throws, the original
        /// input is returned and any partial result is thrown away.
        /// </summary>
        protected String removeCommandAndNotPrintable(String v)
        {
            try
            {
                if(v != null)
                {
                    string _rtn = v;
                    if(mPosAppInfo != null && mPosAppInfo.CommandCollection != null)
                    {
                        _rtn = mPosAppInfo.CommandCollection.fix(_rtn);
                    }
                    _rtn = textUtil.printableString(_rtn);
                    return _rtn;
                }
            }catch(Exception _ex)
            {
                System.Diagnostics.Trace.WriteLine(_ex);
            }
            return v;
        }

        /// <summary>
        /// Applies each fix pair to mValue in array order. A null or whitespace-only value is left
        /// untouched. Example: "Tel 010-12\r\n34" with a single removeNonDigit pair becomes
        /// "0101234".
        /// </summary>
        private void fixByOperation()
        {
            try
            {
                if (mValue != null && mValue.Trim().Length > 0)
                {
                    string _v = mValue;
                    if(mFix != null && mFix.Length > 0)
                    {
                        String _x;
                        int _r;
                        foreach(rcptFixPair _p in mFix)
                        {
                            switch (_p.Type)
                            {
                                // Deletes every occurrence of the pair's text; a pair with empty
                                // text is skipped, because Replace would throw on an empty search
                                // string.
                                case rcptFix.remove:
                                    {
                                        if(_v != null && _v.Length > 0 && _p.Value != null && _p.Value.Length > 0)
                                        {
                                            _v = _v.Replace(_p.Value, "");
                                        }
                                        break;
                                    }
                                // "\r\n" is replaced first so a Windows line break becomes one
                                // blank rather than two.
                                case rcptFix.newLineByBlank:
                                    {
                                        if(_v != null && _v.Length > 0)
                                        { 
                                            _v = _v.Replace("\r\n", " ");
                                            _v = _v.Replace("\n", " ");
                                            _v = _v.Replace("\r", " ");
                                        }
                                        break;
                                    }
                                // Same replacement order as above, so "\r\n" and lone "\r" or "\n"
                                // all disappear without leaving pieces behind.
                                case rcptFix.removeNewLine:
                                    {
                                        if(_v != null && _v.Length > 0)
                                        {
                                            _v = _v.Replace("\r\n", "");
                                            _v = _v.Replace("\n", "");
                                            _v = _v.Replace("\r", "");
                                        }
                                        break;
                                    }
                                case rcptFix.removeNonDigit:
                                    {
                                        if(_v != null && _v.Length > 0)
                                        {
                                            _x = "";
                                            for(_r = 0;_r < _v.Length;_r++)
                                            {
                                                // Char.IsDigit also accepts Unicode decimal digits
                                                // from other scripts, not only 0 to 9.
                                                if(Char.IsDigit(_v[_r]))
                                                {
                                                    _x += _v[_r];
                                                }
                                            }
                                            _v = _x;
                                        }
                                        break;
                                    }
                            }
                        }
                    }
                    // Reached only when no exception occurred; if a fix throws, mValue keeps the
                    // cleaned text it had before any fix ran.
                    mValue = _v;
                }
            }catch(Exception _ex)
            {
                System.Diagnostics.Trace.WriteLine(_ex);
            }
        }
    }

    /// <summary>
    /// Device-level settings shared by a project: the byte sequences that end a receipt and the
    /// commands stripped from extracted text.
    /// </summary>
    [Serializable()]
    public class rcptPosappInfo
    {
        private rcptEndChars[] mEndOfReceipt;
        private rcptControlCollection mCommandCollection;
	    public rcptEndChars[] EndOfReceipt
        {
            get {return mEndOfReceipt;}
            set {mEndOfReceipt = value;}
        }
        public rcptControlCollection CommandCollection
        {
            get {return mCommandCollection;}
            set {mCommandCollection = value;}
        }

        public rcptPosappInfo()
        {
            
        }
        public rcptPosappInfo(rcptEndChars[] endOfReceipt, rcptControlCollection commandCollection)
        {
            mEndOfReceipt = endOfReceipt;
            mCommandCollection = commandCollection;
        }

        public bool hasReceiptEndInformation()
        {
            return mEndOfReceipt != null && mEndOfReceipt.Length > 0;
        }
        /// <summary>
        /// Appends two default two-character end sequences, both beginning with ESC (0x1B). The
        /// existing entries are not cleared, so calling it twice adds duplicates.
        /// </summary>
        public void initEndChars()
        {
            addEndChars(new rcptEndChars(new char[]{(char)0x1B,(char)0x69}));
            addEndChars(new rcptEndChars(new char[]{(char)0x1B,(char)0x6D}));
        }
        public void clearEndChars()
        {
            mEndOfReceipt = null;
        }
        public void addEndChars(int[] charArr)
        {
            if(charArr != null && charArr.Length > 0)
            {
                rcptEndChars _c = new rcptEndChars(charArr);
                addEndChars(_c);
            }
        }
        public void addEndChars(char[] charArr)
        {
            if (charArr != null && charArr.Length > 0)
            {
                rcptEndChars _c = new rcptEndChars(charArr);
                addEndChars(_c);
            }
        }
        /// <summary>
        /// Grows the array by copying it into one that is one slot larger. Array order matters to
        /// getReceiptPart only when two sequences are found at the same position; the earlier one
        /// wins. A null argument is appended as is.
        /// </summary>
        public void addEndChars(rcptEndChars chars)
        {
            if(mEndOfReceipt != null && mEndOfReceipt.Length > 0)
            {
                rcptEndChars[] _newArray = new rcptEndChars[mEndOfReceipt.Length + 1];
                System.Array.Copy(mEndOfReceipt,0,_newArray,0,mEndOfReceipt.Length);
                _newArray[mEndOfReceipt.Length] = chars;
                mEndOfReceipt = _newArray;
            }
            else
            {
                mEndOfReceipt = new rcptEndChars[]{chars};
            }
        }
    }

    /// <summary>
    /// Extracts the text lying between the Search and Search2 strings, which may span several
    /// lines.
    /// </summary>
    [Serializable()]
    public class rcptBetweenWords : rcptCondition
    {
	private String mSearch;
	private String mSearch2;
	public String Search
	{
	    get{return mSearch;}
	    set{mSearch = value;}
	}
	public String Search2
	{
	    get{return mSearch2;}
	    set{mSearch2 = value;}
	}

	public rcptBetweenWords():base()
	{
	  mType = rcptConditionType.betweenWords;
	}
	public rcptBetweenWords(rcptField field) : base(field)
	{
	  mType = rcptConditionType.betweenWords;
	}
	public rcptBetweenWords(rcptField field, String search, String search2):base(field)
	{
          mType = rcptConditionType.betweenWords;
          mSearch = search!= null ? search.Trim() : search;
          mSearch2 = search2 != null ? search2.Trim() : search2;
	}

	public override String firstSearch()
	{
		return mSearch;
	}

	/// <summary>
	/// Splits on '\n' only, so any '\r' stays at the end of each line and ends up in text taken
	/// from whole lines. Returns false if the receipt start line, Search or Search2 is not found.
	/// </summary>
	public override bool parse(string data)
        {
            if (data != null && data.Length > 0)
            {
                string[] _lines = data.Split(new char[] { '\n' });

                int _receiptStart = -1;
                for (int _i = 0; _i < _lines.Length; _i++)
                {
                    if (textUtil.lineContains(mReceiptStart, _lines[_i]) > -1)
                    {
                        _receiptStart = _i;
                        break;
                    }
                }

                if (_receiptStart > -1)
                {
                    int _p1 = -1, _p2 = -1;
                    int _l1 = -1, _l2 = -1;
                    for (int _j = _receiptStart; _j < _lines.Length; _j++)
                    {
                        int _from = 0;
                        // The match position plus the out offset is used as the index in the line
                        // where the extracted text starts.
                        _p1 = textUtil.lineContains(mSearch, _lines[_j], true, out _from);
                        if (_p1 > -1)
                        {
                            _p1 += _from;
                            _l1 = _j;
                            break;
                        }
                    }


                    if (_l1 > -1)
                    {
                        // The second search starts right after the first match, on the same line
                        // or below it.
                        for (int _j = _l1; _j < _lines.Length; _j++)
                        {
                            int _from = 0;
                            // On the first match's line, only the text after _p1 is searched;
                            // adding _p1 back turns the result into an index in the full line. The
                            // out offset is ignored here, so _p2 is where the extracted text
                            // stops.
                            _p2 = textUtil.lineContains(mSearch2, _j == _l1 ? _lines[_j].Substring(_p1) : _lines[_j], true, out _from);
                            if (_p2 > -1)
                            {
                                _p2 += _j == _l1 ? _p1 : 0;
                                _l2 = _j;
                                break;
                            }
                        }

                        if (_l2 > -1)
                        {
                            // On one line this takes characters _p1 to _p2; example _p1 = 6, _p2 =
                            // 10 gives 4 characters. Across lines it takes the rest of the first
                            // line, every whole line in between and the last line up to _p2,
                            // joined with no separator.
                            string _tmp = _lines[_l1].Substring(_p1, (_l1 == _l2 ? _p2 : _lines[_l1].Length) - _p1);
                            for (int _k = _l1 + 1; _k < _l2; _k++)
                            {
                                _tmp += _lines[_k];
                            }
                            _tmp += _l2 > _l1 ? _lines[_l2].Substring(0, _p2) : "";

                            // The text is cleaned here and again inside the Value setter, with
                            // textUtil.fixEmptyChar applied in between.
                            _tmp = removeCommandAndNotPrintable(_tmp);

                            // Returns true once both words are found, even if the cleaned value
                            // turns out empty.
                            Value = textUtil.fixEmptyChar(_tmp);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public override string description()
        {
            return "\"" + (mSearch != null ? mSearch : "") + "\"와 \"" + (mSearch2 != null ? mSearch2 : "") + "\" 사이에 있는 ...";
        }
    }

    /// <summary>
    /// Sets a fixed Result as the value when Search appears on or after the receipt start line.
    /// Flag fields such as card and prepay compare this result with "Y".
    /// </summary>
    [Serializable()]
    public class rcptConditionSearch : rcptCondition
    {
	private String mSearch;
	private String mResult;
	public String Search
	{
	    get{return mSearch;}
	    set{mSearch = value;}
	}
	public String Result
	{
	    get{return mResult;}
	    set{mResult = value;}
	}

	public rcptConditionSearch():base()
	{
                mType = rcptConditionType.search;
	}
        public rcptConditionSearch(rcptField field)
            : base(field)
	{
                mType = rcptConditionType.search;
	}
        public rcptConditionSearch(rcptField field, String search, String result)
            : base(field)
	{
         mType = rcptConditionType.search;
         mSearch = search != null ? search.Trim() : search;
         mResult = result != null ? result.Trim() : result;
	}

	public override String firstSearch()
	{
		return mSearch;
	}

        public override bool parse(string data)
        {
            if (data != null && data.Length > 0)
            {
                string[] _lines = data.Split(new char[] { '\n' });

                int _receiptStart = -1;
                for (int _i = 0; _i < _lines.Length; _i++)
                {
                    if (textUtil.lineContains(mReceiptStart, _lines[_i]) > -1)
                    {
                        _receiptStart = _i;
                        break;
                    }
                }

                if (_receiptStart > -1)
                {
                    int _p1;
                    for (int _j = _receiptStart; _j < _lines.Length; _j++)
                    {
                        _p1 = textUtil.lineContains(mSearch, _lines[_j]);
                        if (_p1 > -1)
                        {
                            // Result goes through the Value setter, so it is also cleaned and
                            // fixed; only the first matching line matters.
                            Value = mResult;
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Produces the same text as the base description.
        /// </summary>
        public virtual string description()
        {
            return firstSearch() + "를 찾아서 ...";
        }
    }

    /// <summary>
    /// Owns the serial ports, keeps incoming text per port, and reports each receipt that the
    /// project parses into a valid receiptInfo.
    /// </summary>
    public class ReceiptReceived
    {
        /// <summary>
        /// Receives the port name, the raw receipt text that was cut from the buffer, and the
        /// parsed result.
        /// </summary>
        public delegate void onReceiptRecv(string port, String data, receiptInfo receipt);
        
        private onReceiptRecv    mRecv;

		private SerialPort[] 		mSerialPort = null;
		/// <summary>
		/// Per-port text buffer keyed by port name. It also serves as the lock that serializes
		/// reads, test input and parsing.
		/// </summary>
		private Dictionary<String, String>	mData = new Dictionary<String, String>();

		private receiptParser		mParser = new receiptParser("foodcafe");
		private rcptProject			mProj;

		/// <summary>
		/// Buffer key used in test mode; sendTestData writes to it directly instead of reading a
		/// port.
		/// </summary>
		private const string TESTPORT = "COM20";
		private bool	mTestMode = false;

        public ReceiptReceived()
        {
        }
		/// <summary>
		/// Single-port setup. In test mode the port name is replaced by TESTPORT and the port is
		/// never opened, so input comes only from sendTestData. Unlike the multi-port constructor,
		/// an exception from Open reaches the caller.
		/// </summary>
		public ReceiptReceived(rcptProject proj, onReceiptRecv recv,
                            string port,int baudRate, Parity parity, StopBits stopBits, int dataBit, Handshake handShake, bool rtsEnable, Encoding enc, bool testMode)
		{
            mTestMode = testMode;
            if(mTestMode)
            {
                port = TESTPORT;
            }
            mProj = proj;
			mRecv = recv;
            mSerialPort = new SerialPort[]{new SerialPort(port)};
            mSerialPort[0].BaudRate = baudRate;
            mSerialPort[0].Parity = parity;
            mSerialPort[0].StopBits = stopBits;
            mSerialPort[0].DataBits = dataBit;
            mSerialPort[0].Handshake = handShake;
            mSerialPort[0].RtsEnable = rtsEnable;
            mSerialPort[0].DataReceived += new SerialDataReceivedEventHandler(DataReceivedHandler);
            mSerialPort[0].Encoding = enc;

			// The buffer entry must exist before data arrives, because the handler reads
			// mData[port] with +=, and reading a missing key throws KeyNotFoundException.
			if(port != null && !mData.ContainsKey(port))
			{
				mData.Add(port,"");
			}

			if (!mTestMode)
            {
			    mSerialPort[0].Open();
            }
		}

        /// <summary>
        /// Multi-port setup from portInfo entries. Port names are kept in test mode and those ports
        /// are not opened. Any exception is only logged, so ports after the one that failed are not
        /// set up.
        /// </summary>
        public ReceiptReceived(rcptProject proj, onReceiptRecv recv, portInfo[] ports, bool testMode)
        {
            try
            {
                mTestMode = testMode;
                mProj = proj;
                mRecv = recv;

                if (ports != null && ports.Length > 0)
                {
                    mSerialPort = new SerialPort[ports.Length];

                    for (int _i = 0; _i < ports.Length; _i++)
                    {
                        mSerialPort[_i] = new SerialPort(ports[_i].Port);
                        mSerialPort[_i].BaudRate = ports[_i].BaudRate;
                        mSerialPort[_i].Parity = ports[_i].Parity;
                        mSerialPort[_i].StopBits = ports[_i].StopBits;
                        mSerialPort[_i].DataBits = ports[_i].DataBit;
                        mSerialPort[_i].Handshake = ports[_i].Handshake;
                        mSerialPort[_i].RtsEnable = ports[_i].RtsEnable;
                        mSerialPort[_i].DataReceived += new SerialDataReceivedEventHandler(DataReceivedHandler);
                        mSerialPort[_i].Encoding = ports[_i].getEncoding();


                        if (ports[_i].Port != null && !mData.ContainsKey(ports[_i].Port))
                        {
                            mData.Add(ports[_i].Port, "");
                        }

                        if (!mTestMode)
                        {
                            mSerialPort[_i].Open();
                            System.Diagnostics.Trace.WriteLine("Serial port open. " + ports[_i].Port);
                        }
                    }
                }
            }catch(Exception _ex)
            {
                System.Diagnostics.Trace.WriteLine(_ex);
            }
        }

		/// <summary>
		/// Ports are closed only outside test mode, because test mode never opened them. The array
		/// is dropped in both modes, but the text buffers are kept.
		/// </summary>
		public void Close()
		{
            try
            {
                if (mSerialPort != null)
                {
                    for (int _i = 0; _i < mSerialPort.Length; _i++)
                    {
                        if (!mTestMode)
                        {
                            mSerialPort[_i].Close();
                        }
                    }
                    mSerialPort = null;
                }
            }catch(Exception _ex)
            {
                System.Diagnostics.Trace.WriteLine(_ex);
            }
		}

        /// <summary>
        /// Replaces the test buffer instead of appending to it, then parses synchronously on the
        /// caller's thread under the same lock the serial handler uses.
        /// </summary>
        public void sendTestData(String data)
        {
            lock (mData)
            {
                mData[TESTPORT] = data;
                handleData(TESTPORT);
            }
        }
		/// <summary>
		/// SerialPort raises DataReceived on a secondary thread, so the callback runs off the UI
		/// thread. Each read is appended to the buffer kept under the sender's port name. The
		/// ports share mData and the project's conditions, so one read at a time is buffered and
		/// parsed.
		/// </summary>
		private void DataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
		{
            try
            {
                SerialPort sp = (SerialPort)sender;
                string outData = sp.ReadExisting();
                lock (mData)
                {
                    // getReceiptPart sets a buffer to null once it is used up; string += treats
                    // null as empty, so new data simply starts a fresh buffer.
                    mData[sp.PortName] += outData;
                    System.Diagnostics.Trace.WriteLine(outData);

                    handleData(sp.PortName);
                }
            }
            catch (Exception _ex)
            {
                System.Diagnostics.Trace.WriteLine(_ex);
            }
		}

		/// <summary>
		/// Keeps cutting and parsing until no complete receipt is left, so one read that holds
		/// several receipts reports all of them. A receipt that parses to null is dropped. An empty
		/// part, meaning an end sequence at position 0, also stops the loop and leaves the rest
		/// buffered until the next read.
		/// </summary>
		private void handleData(String port)
		{
            try
            {
                string _d = getReceiptPart(port);
                while (_d != null && _d.Length > 0)
                {
                    receiptInfo _r = mProj.parse(_d);
                    if (_r != null)
                    {
                        mRecv(port, _d, _r);
                    }
                    _d = getReceiptPart(port);
                }
            }
            catch (Exception _ex)
            {
                System.Diagnostics.Trace.WriteLine(_ex);
            }
		}

		/// <summary>
		/// Cuts one complete receipt off the front of the port's buffer and returns it, or null
		/// when no end sequence is present yet. The receipt ends at whichever end sequence occurs
		/// first in the text. The sequence itself is dropped, and whatever follows it stays in the
		/// buffer for the next call.
		/// </summary>
		private string getReceiptPart(String port)
		{
			System.Diagnostics.Trace.WriteLine("Parse indata");
			// Both the project's PosAppInfo and at least one end sequence are required; otherwise
			// nothing is ever cut and the buffer keeps growing.
			if(mProj != null && mProj.hasReceiptEndInformation())
			{
				rcptEndChars[] _endChars = mProj.PosAppInfo.EndOfReceipt;
				// A buffer set to null by an earlier cut has nothing to search, so the call
				// returns null.
				if(_endChars != null && _endChars.Length > 0 && mData[port] != null)
				{
					for(int _i=0;_i <_endChars.Length;_i++)
					{
						int _pos = _endChars[_i].indexOfEndChars(mData[port], false);
						if(_pos > -1)
						{
							// A later sequence in the array that occurs earlier in the text ends
							// the receipt instead.
							for(int _k=_i+1;_k <_endChars.Length;_k++)
							{
								int _q = _endChars[_k].indexOfEndChars(mData[port], false);
								if(_q > -1 && _q < _pos)
								{
									_pos = _q;
									// Switching _i as well keeps the length of the sequence that
									// was actually chosen, and that length is used when trimming
									// the buffer.
									_i = _k;
								}
							}
							string _result = mData[port].Substring(0,_pos);

							System.Diagnostics.Trace.WriteLine("Found end of receipt.");
							System.Diagnostics.Trace.WriteLine(_result);

							// Example: a buffer holding "ABC", a 2-character end sequence and then
							// "D" gives _pos = 3; since 5 < 6, the buffer becomes "D". When the
							// sequence ends the buffer exactly, the buffer becomes null.
							if(_pos + _endChars[_i].Length < mData[port].Length)
							{
								mData[port] = mData[port].Substring(_pos + _endChars[_i].Length);
							}
							else
							{
								mData[port] = null;
							}
							return _result;
						}
					}
				}
			}
			else
			{
				System.Diagnostics.Trace.WriteLine("No proj or no end importmation");
			}
			return null;
		}
    }

    /// <summary>
    /// Result of parsing one receipt. It counts as valid only when Destination holds non-blank
    /// text.
    /// </summary>
    [Serializable()]
    public class receiptInfo
    {
	private String mDest = null;
	private String mTel = null;
	private bool   mCard = false;
	private bool   mPrePay = false;
	private int    mMoney = 0;

	public String Destination
	{
	    get{return mDest;}
	    set{mDest = value;}
	}
	public String Telephone
	{
	    get{return mTel;}
	    set{mTel = value;}
	}

	public bool Card
	{
	    get{return mCard;}
		set{mCard = value;}
	}

	public bool Prepay
	{
	    get{return mPrePay;}
		set{mPrePay = value;}
	}
	public int Money
	{
	    get{return mMoney;}
		set{mMoney = value;}
	}
	public receiptInfo()
	{

	}
        public receiptInfo(String dest, String tel)
	{
	    mDest = dest;
	    mTel = tel;
	}

	public bool isValid()
	{
		return mDest != null && mDest.Trim().Length > 0;
	}
    }

    /// <summary>
    /// Ordered list of control commands; fix passes text through each command's fix in turn.
    /// </summary>
    [Serializable()]
    public class rcptControlCollection
    {
        private List<rcptControlCommand> mItems;
        /// <summary>
        /// The getter returns a new array, so changing that array does not change the collection.
        /// The setter appends to the existing items rather than replacing them; null or empty input
        /// only makes sure the list exists.
        /// </summary>
        public rcptControlCommand[] Items
        {
            get
                {
                    if (mItems != null)
                    {
                        return mItems.ToArray();
                    }
                    return null;
                }
            set
                {
                    if (mItems == null)
                    {
                        mItems = new List<rcptControlCommand>();
                    }
                    if (value != null && value.Length > 0)
                    {
                        foreach (rcptControlCommand _c in value)
                        {
                            mItems.Add(_c);
                        }
                    }
                }
        }

        public int Count
        {
            get
            {
                if (mItems == null)
                {
                    return 0;
                }
                else
                {
                    return mItems.Count;
                }
            }
        }
        public rcptControlCollection()
        {
        }

        public void add(rcptControlCommand cmd)
        {
            if (mItems == null)
            {
                mItems = new List<rcptControlCommand>();
            }
            mItems.Add(cmd);
        }


        /// <summary>
        /// Each command's output is the next command's input. Empty input or no commands returns
        /// the data unchanged, and so does any exception.
        /// </summary>
        public string fix(String data)
        {
            try
            {
                if (data != null && data.Length > 0 && mItems != null && mItems.Count > 0)
                {
                    string _rtn = data;
                    for (int _i = 0; _i < mItems.Count; _i++)
                    {
                        _rtn = mItems[_i].fix(_rtn);
                    }
                    return _rtn;
                }
            }catch(Exception _ex)
            {
                System.Diagnostics.Trace.WriteLine(_ex);
            }
            return data;
        }


        public bool hasItems()
        {
            return mItems != null && mItems.Count > 0;
        }
    }
    /// <summary>
    /// Finds Search and then takes the value either later on the same line (NEXTCOLUMN) or from the
    /// following line (NEXTLINE). The value ends at EndString (STRING) or at a blank (BLANK). These
    /// mode names are compared exactly and are case-sensitive.
    /// </summary>
    [Serializable()]
    public class rcptConditionInLine : rcptCondition
    {
        private String mSearch;
        private String mNextType;
        private String mEndType;
        private String mEndString;

        public String Search
        {
            get { return mSearch; }
            set { mSearch = value; }
        }
        public String NextType
        {
            get { return mNextType; }
            set { mNextType = value; }
        }
        public String EndType
        {
            get { return mEndType;}
            set { mEndType = value;}
        }
        public String EndString
        {
            get { return mEndString; }
            set { mEndString = value; }
        }

        public rcptConditionInLine()
            : base()
        {
            mType = rcptConditionType.inline;
        }
        public rcptConditionInLine(rcptField field, String search, String nextType, String endType, String endString):base(field)
        {
            mType = rcptConditionType.inline;
            mSearch = search != null ? search.Trim() : search;
            mNextType = nextType != null ? nextType.Trim() : nextType;
            mEndType = endType != null ? endType.Trim() : endType;
            mEndString = endString != null ? endString.Trim() : endString;
        }

        public override String firstSearch()
        {
            return mSearch;
        }

        /// <summary>
        /// Lines are searched from the receipt start onward. A matching line whose mode pair is not
        /// handled, or a NEXTLINE match on the last line, does not end the search, so a later
        /// matching line can still succeed. Once a handled branch runs, its result is final: true
        /// only when the value is non-blank.
        /// </summary>
        public override bool parse(string data)
        {
            if (data != null && data.Length > 0)
            {
                string[] _lines = data.Split(new char[] { '\n' });

                int _receiptStart = -1;
                for (int _i = 0; _i < _lines.Length; _i++)
                {
                    if (textUtil.lineContains(mReceiptStart, _lines[_i]) > -1)
                    {
                        _receiptStart = _i;
                        break;
                    }
                }

                if (_receiptStart > -1)
                {
                    int _from = 0;
                    int _p1;
                    for (int _j = _receiptStart; _j < _lines.Length; _j++)
                    {

                        _p1 = textUtil.lineContains(mSearch, _lines[_j], true, out _from);
                        if (_p1 > -1)
                        {
                            String _remains = "";
                            // The out offset is added only in this branch. NEXTLINE ignores where
                            // the match was and starts at column 0 of the next line.
                            if (mNextType == "NEXTCOLUMN")
                            {
                                //현재줄에서 검색 결과.
                                _p1 += _from;
                                if (mEndType == "STRING" && mEndString != null && mEndString.Trim().Length > 0)
                                {
                                    //endstring 을 만날때까지
                                    _remains = getRemainsByEndString(_lines, _j, _p1);
                                    Value = _remains;
                                    return Value != null && Value.Trim().Length > 0;
                                }
                                else if (mEndType == "BLANK")
                                {
                                    _remains = getWordsByBlank(_lines, _j, _p1);
                                    Value = _remains;
                                    return Value != null && Value.Trim().Length > 0;
                                }
                            }
                            else if (mNextType == "NEXTLINE")
                            {
                                if (_j + 1 < _lines.Length)
                                {
                                    _remains = "";
                                    if (mEndType == "STRING" && mEndString != null && mEndString.Trim().Length > 0)
                                    {
                                        _remains = getRemainsByEndString(_lines, _j + 1, 0);
                                        Value = _remains;
                                        return Value != null && Value.Trim().Length > 0;

                                    }
                                    else if (mEndType == "BLANK")
                                    {
                                        _remains = getWordsByBlank(_lines, _j + 1, 0);
                                        Value = _remains;
                                        return Value != null && Value.Trim().Length > 0;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Takes text from startPos up to EndString on the start line. If EndString is not there,
        /// it takes the rest of that line plus following whole lines, joined with no separator,
        /// until a line containing EndString, whose text before it is added. If no line contains
        /// EndString, everything to the end of the receipt is taken.
        /// </summary>
        private string getRemainsByEndString(String[] lines, int startLine, int startPos)
        {
            String _rtn = "";
            int _endPos = textUtil.searchPos(startPos, mEndString, lines[startLine]);
            if (_endPos > -1)
            {
                _rtn = textUtil.subString(lines[startLine], startPos, _endPos);
                return _rtn;
            }
            else
            {
                _rtn = textUtil.subString(lines[startLine], startPos);
                for (int _l = startLine + 1; _l < lines.Length; _l++)
                {
                    _endPos = textUtil.lineContains(mEndString, lines[_l]);
                    if (_endPos > -1)
                    {
                        _rtn += textUtil.subString(lines[_l], 0, _endPos);

                        break;
                    }
                    else
                    {
                        _rtn += lines[_l];
                    }
                }
            }
            return _rtn;
        }
        /// <summary>
        /// Skips spaces from startPos to the first non-space, then stops at the next space. The
        /// length counts one character past the word, so for "  ab cd" from 0 it returns "ab " with
        /// the blank included. At the end of a line it is clipped: "  ab" returns "ab". A line of
        /// only spaces gives length 0 and returns null. Only ' ' counts as a blank, not tabs.
        /// </summary>
        private string getWordsByBlank(String[] lines, int lineNo, int startPos)
        {
            int _s = startPos;
            for (; _s < lines[lineNo].Length; _s++)
            {
                if (lines[lineNo][_s] != ' ')
                {
                    break;
                }
            }
            int _e = _s + 1;
            for (; _e < lines[lineNo].Length; _e++)
            {
                if (lines[lineNo][_e] == ' ')
                {
                    break;
                }
            }

            int _l = _e - _s + 1;
            if (_s + _l >= lines[lineNo].Length)
                _l = lines[lineNo].Length - _s;

            if (_l > 0)
            {
                return lines[lineNo].Substring(_s, _l);
            }
            return null;
        }
        public virtual string description()
        {
            return firstSearch() + "를 찾아서 ...";
        }
    }
    /// <summary>
    /// Named pattern: conditions that share one receipt start marker and together build one
    /// receiptInfo.
    /// </summary>
    [Serializable()]
    public class rcptConditionCollection
    {
        private List<rcptCondition> mItems;
        private string              mName;
        private string              mReceiptStart;
        private string              mDescription;

        public string ReceiptStart
        {
            get { return mReceiptStart; }
            set { mReceiptStart = value; }
        }
        public string Description
        {
            get { return mDescription;}
            set {mDescription = value;}
        }
        public string Name
        {
            get { return mName;}
            set {mName = value;}
        }
        public List<rcptCondition> Items
        {
            get { return mItems; }
            set { mItems = value; }
        }

        public rcptConditionCollection()
        {

        }
        public rcptConditionCollection(string name, string receiptStart, string description)
        {
            mName = name != null ? name.Trim() : name;
            mReceiptStart = receiptStart != null ? receiptStart.Trim() : receiptStart;
            mDescription = description != null ? description.Trim() : description;
        }

        public int Count
        {
            get
            {
                if (mItems == null)
                {
                    return 0;
                }
                else
                {
                    return mItems.Count;
                }
            }
        }

        /// <summary>
        /// The getter returns null for a key at or past Count, while a negative key still throws
        /// from List. The setter only replaces existing slots and cannot append.
        /// </summary>
        public rcptCondition this[int key]
        {
            get
            {
                if (mItems == null || mItems.Count <= key)
                {
                    return null;
                }
                else
                {
                    return mItems[key];
                }
            }
            set
            {
                if (mItems != null && mItems.Count > key)
                {
                    mItems[key] = value;
                }
                else
                {
                    throw new System.Exception("Out of range in rcptConditionCollection.");
                }
            }
        }

        public void clear()
        {
            if (mItems != null)
            {
                mItems.Clear();
            }
        }

        /// <summary>
        /// Copies this collection's ReceiptStart into the condition. Changing ReceiptStart later
        /// does not update conditions already added, and conditions assigned through Items keep
        /// their own value.
        /// </summary>
        public void add(rcptCondition cond)
        {
            if (mItems == null)
            {
                mItems = new List<rcptCondition>();
            }
            cond.ReceiptStart = mReceiptStart;
            mItems.Add(cond);
        }


        /// <summary>
        /// Runs every condition in list order against the whole text. For telephone, card, money
        /// and prepay, a later match overwrites an earlier one, while destination follows each
        /// condition's DuplicationOp. Returns null when no destination was found or an exception
        /// was thrown.
        /// </summary>
        public receiptInfo parse(string data)
        {
            try
            {
                if (mItems != null && mItems.Count > 0)
                {
                    receiptInfo _rtn = new receiptInfo();
                    foreach (rcptCondition _c in mItems)
                    {
                        if (_c.parse(data))
                        {
                            switch (_c.Field)
                            {
                                case rcptField.dest:
                                    {
                                        // Duplicate removal is applied only to destination values.
                                        string _v = _c.Value != null ? textUtil.removeDuplicatedString(_c.Value) : _c.Value;
                                        switch (_c.DuplicationOp)
                                        {
                                            // Example: with Destination "Apt 3" and a new value
                                            // "B", extend gives "Apt 3B" and extendByBlank gives
                                            // "Apt 3 B".
                                            case rcptDuplicationOp.extend:
                                                {
                                                    if (!string.IsNullOrEmpty(_rtn.Destination))
                                                    {
                                                        _rtn.Destination += _v;
                                                    }
                                                    else
                                                    {
                                                        _rtn.Destination = _v;
                                                    }
                                                    break;
                                                }
                                            case rcptDuplicationOp.extendByBlank:
                                                {
                                                    if (!string.IsNullOrEmpty(_rtn.Destination))
                                                    {
                                                        _rtn.Destination = _rtn.Destination + " " + _v;
                                                    }
                                                    else
                                                    {
                                                        _rtn.Destination = _v;
                                                    }
                                                    break;
                                                }
                                            case rcptDuplicationOp.overwrite:
                                                {
                                                    _rtn.Destination = _v;
                                                    break;
                                                }
                                            // Without an operation, the first non-empty
                                            // destination is kept and later matches are ignored.
                                            default:
                                                {
                                                    if (string.IsNullOrEmpty(_rtn.Destination))
                                                    {
                                                        _rtn.Destination = _v;
                                                    }
                                                    //이미 있으면 덮어쓰지 않는다.
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case rcptField.tel:
                                    {
                                        _rtn.Telephone = _c.Value;
                                        break;
                                    }
                                case rcptField.card:
                                    {
                                        // True only when the value is exactly "Y". A matching
                                        // condition with any other value sets false and overwrites
                                        // an earlier true.
                                        _rtn.Card = _c.Value == "Y";

                                        break;
                                    }
                                case rcptField.money:
                                    {
                                        try
                                        {
                                            // A parse failure is logged and Money keeps its
                                            // earlier value, which starts at 0.
                                            _rtn.Money = textUtil.parseInt(_c.Value);
                                        }
                                        catch (Exception _ex)
                                        {
                                            System.Diagnostics.Trace.WriteLine(_ex);
                                        }
                                        break;
                                    }
                                case rcptField.prepay:
                                    {
                                        _rtn.Prepay = _c.Value == "Y";
                                        break;
                                    }
                            }
                        }
                    }
                    return _rtn.isValid() ? _rtn : null;
                }
            }catch(Exception _ex)
            {
                System.Diagnostics.Trace.WriteLine(_ex);
            }
            return null;
        }
    }

    /// <summary>
    /// Top-level configuration: ordered patterns plus device settings, with descriptive metadata
    /// fields.
    /// </summary>
    [Serializable()]
    public class rcptProject
    {
        private rcptConditionCollection[] mCollections;
        private rcptPosappInfo mPosAppInfo;
        private string          mName;
        private string          mDesc;
        private string          mVer;
        private string          mWriter;

        private string          mGuid;
        private string          mCat1;
        private string          mCat2;
        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        public string Description
        {
            get { return mDesc; }
            set { mDesc = value; }
        }
        public rcptPosappInfo PosAppInfo
        {
            get { return mPosAppInfo; }
            set { mPosAppInfo = value; }
        }
        public String Version
        {
            get {return mVer;}
            set {mVer = value;}
        }
	    public rcptConditionCollection[] Collections
        {
            get {return mCollections;}
            set {mCollections = value;}
        }

        public string Writer
        {
            get { return mWriter; }
            // Assigns only while the current writer is null or blank, so the first non-blank
            // writer is kept and later assignments are ignored.
            set { if (mWriter == null || mWriter.Trim().Length == 0)
                      {
                          mWriter = value;
                      }
            }
        }

        public string GUID
        {
            get { return mGuid; }
            set { mGuid = value;} 
        }
        public string Cat1
        {
            get { return mCat1; }
            set { mCat1 = value;} 
        }
        public string Cat2
        {
            get { return mCat2; }
            set { mCat2 = value;}
        }
        /// <summary>
        /// init installs a PosAppInfo with the default end sequences; assigning PosAppInfo later,
        /// for example during XML deserialization, replaces it.
        /// </summary>
        public rcptProject() 
        {
            init();
        }
        /// <summary>
        /// A null posAppInfo also falls back to the defaults through init.
        /// </summary>
        public rcptProject(rcptConditionCollection[] collections, rcptPosappInfo posAppInfo)
        {
            mCollections = collections;
            mPosAppInfo = posAppInfo;
            init();
        }

        public bool hasConditions()
        {
            return mCollections != null && mCollections.Length > 0;
        }

        public bool hasReceiptEndInformation()
        {
            if(mPosAppInfo == null)
                return false;
            return mPosAppInfo.hasReceiptEndInformation();
        }

        /// <summary>
        /// Accepts null; after that hasReceiptEndInformation is false and getReceiptPart cuts no
        /// receipts.
        /// </summary>
        public void updatePosAppInfo(rcptPosappInfo appInfos)
        {
            mPosAppInfo = appInfos;
        }

        /// <summary>
        /// Appends by copying into a larger array. Order sets priority, because parse returns the
        /// first collection that yields a valid result.
        /// </summary>
        public void addPattern(rcptConditionCollection coll)
        {
            if(mCollections == null)
            {
                mCollections = new rcptConditionCollection[1];
                mCollections[0] = coll;
            }
            else
            {
                rcptConditionCollection[] _newCollections = new rcptConditionCollection[mCollections.Length + 1];
                System.Array.Copy(mCollections, _newCollections, mCollections.Length);
                _newCollections[mCollections.Length] = coll;
                mCollections = _newCollections;
            }
        }

        private void init()
        {
            if (mPosAppInfo == null)
            {
                mPosAppInfo = new rcptPosappInfo();
                mPosAppInfo.initEndChars();
            }
        }

        public receiptInfo parse(String receiptData)
        {
            if(hasConditions())
            {
                // Must be set before any condition parses, because the static value is what each
                // Value setter uses to strip commands.
                rcptCondition.PosAppInfo = mPosAppInfo;
                foreach(rcptConditionCollection _c in Collections)
                {
                    receiptInfo _rtn = _c.parse(receiptData);
                    if (_rtn != null)
                    {
                        return _rtn;
                    }
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Serial settings and text encoding for one port, used by the multi-port ReceiptReceived
    /// constructor.
    /// </summary>
    [Serializable()]
    public class portInfo
    {
        private string mPort;
        private int mBaudRate;
        private Parity mParity;
        private StopBits mStopBits;
        private int mDataBit;
        private Handshake mHandShake;
        private bool mRtsEnable;
        private Encoding mEncoding;

        public string Port
        {
            get { return mPort;}
            set {mPort = value;}
        }
        public int BaudRate
        {
            get { return mBaudRate; }
            set { mBaudRate = value; }
        }
        public Parity Parity
        {
            get { return mParity; }
            set { mParity = value; }
        }
        public StopBits StopBits
        {
            get { return mStopBits; }
            set { mStopBits = value; }
        }
        public int DataBit
        {
            get { return mDataBit; }
            set { mDataBit = value; }
        }
        public Handshake Handshake
        {
            get { return mHandShake; }
            set { mHandShake = value; }
        }
        public bool RtsEnable
        {
            get { return mRtsEnable; }
            set { mRtsEnable = value; }
        }

        /// <summary>
        /// The encoding is exposed through methods rather than a property; XmlSerializer only
        /// handles public properties and fields, so it is stored through EncodingCodePage.
        /// </summary>
        public Encoding getEncoding()
        {
            return mEncoding;
        }

        public void setEncoding(Encoding enc)
        {
            mEncoding = enc;
        }

        /// <summary>
        /// Returns 0 when no encoding is set. The setter always calls Encoding.GetEncoding, so
        /// reading back 0 gives whatever GetEncoding(0) returns instead of null.
        /// </summary>
        public int EncodingCodePage
        {
            get 
            {
                if (mEncoding != null)
                {
                    return mEncoding.CodePage;
                }
                else
                {
                    return 0;
                }
            }
            set { mEncoding = Encoding.GetEncoding(value); }
        }


        public portInfo()
        {

        }

        public portInfo(string port,Encoding encoding)
        {
            mPort = port;
            mEncoding = encoding;
        }
        public portInfo(string port, int baudRate, Parity parity, StopBits stopBits, int dataBit, Handshake handShake, bool rtsEnable, Encoding encoding)
        {
            mPort = port;
            mBaudRate = baudRate;
            mParity = parity;
            mStopBits = stopBits;
            mDataBit = dataBit;
            mHandShake = handShake;
            mRtsEnable = rtsEnable;
            mEncoding = encoding;
        }

        /// <summary>
        /// Formats as port and encoding name, for example "COM3:" followed by the name; missing
        /// parts become empty text.
        /// </summary>
        public override string ToString()
        {
            return (mPort != null ? mPort : "") + ":" + (mEncoding != null ? mEncoding.EncodingName : "");
        }
    }
}
