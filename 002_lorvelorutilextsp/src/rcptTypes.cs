/*
 * Defines the settings used to pull fields out of receipt text: end-of-receipt character sequences
 * and two condition kinds. Both conditions split the text on '\n'. They find the receipt-start
 * line with textUtil.findLines and mReceiptStart, which they inherit, and search only from that
 * line down. On a match they store the text in the inherited Value and return true. rcptEndChars
 * matches its sequence ordinally against the raw string.
 */
using System;

namespace lorvelor.util.extsp
{
    public enum rcptField { none, dest, tel, card, money, prepay }

    /// <summary>
    /// Each condition class stamps its own member into mType in both of its constructors.
    /// </summary>
    public enum rcptConditionType { none, betweenWords, search, inline, searchRepeat, line }

    public enum rcptDuplicationOp { none, extend, extendByBlank, overwrite }

    public enum rcptFix { none, remove, newLineByBlank, removeNewLine, removeNonDigit }

    /// <summary>
    /// One end-of-receipt sequence, e.g. the paper-cut command ESC i.
    /// </summary>
    [Serializable()]
    public class rcptEndChars
    {
        private char[] mChars;
        public char[] Chars
        {
            get { return mChars; }
            set { mChars = value; }
        }
        public int Length
        {
            get { return mChars != null ? mChars.Length : 0; }
        }

        public rcptEndChars()
        {
        }
        public rcptEndChars(char[] chars)
        {
            mChars = chars;
        }
        /// <summary>
        /// Each code is cast to a char, so {27, 105} gives the ESC i sequence; in an unchecked
        /// context a code above 0xFFFF keeps only its low 16 bits.
        /// </summary>
        public rcptEndChars(int[] codes)
        {
            mChars = new char[codes.Length];
            for (int _i = 0; _i < codes.Length; _i++)
            {
                mChars[_i] = (char)codes[_i];
            }
        }

        /// <summary>
        /// Ordinal index of the first (or with fromEnd the last) occurrence in data, or -1.
        /// </summary>
        public int indexOfEndChars(string data, bool fromEnd)
        {
            // Ordinal comparison matches control characters by code value, with no culture rules;
            // fromEnd finds the last copy, for example when the buffer holds two receipts.
            string _s = new string(mChars);
            return fromEnd ? data.LastIndexOf(_s, StringComparison.Ordinal) : data.IndexOf(_s, StringComparison.Ordinal);
        }
    }

    /// <summary>
    /// The text after Search on every line, at or below the receipt-start line, that contains it;
    /// the pieces are joined by '\n'.
    /// </summary>
    [Serializable()]
    public class rcptConditionSearchRepeat : rcptCondition
    {
        private String mSearch;
        public String Search
        {
            get { return mSearch; }
            set { mSearch = value; }
        }

        public rcptConditionSearchRepeat() : base()
        {
            mType = rcptConditionType.searchRepeat;
        }
        public rcptConditionSearchRepeat(rcptField field, String search) : base(field)
        {
            mType = rcptConditionType.searchRepeat;
            // Search text is trimmed so that spaces around the configured value do not affect
            // matching; null stays null.
            mSearch = search != null ? search.Trim() : search;
        }

        public override String firstSearch()
        {
            return mSearch;
        }

        public override bool parse(string data)
        {
            if (data != null && data.Length > 0)
            {
                // Only '\n' splits lines, so with "\r\n" data each line keeps a trailing '\r', and
                // that '\r' ends up in the extracted text.
                string[] _lines = data.Split(new char[] { '\n' });
                // Without the receipt-start line nothing is searched and parse returns false.
                int _receiptStart = textUtil.findLines(mReceiptStart, _lines, 0);
                if (_receiptStart > -1)
                {
                    string _tmp = null;
                    for (int _j = _receiptStart; _j < _lines.Length; _j++)
                    {
                        int _from = 0;
                        // The kept piece runs from index _p + _from, as reported by
                        // textUtil.lineContains, to the end of the line.
                        int _p = textUtil.lineContains(mSearch, _lines[_j], true, out _from);
                        if (_p > -1)
                        {
                            // The first piece gets no leading separator; for example, matches "a"
                            // on one line and "b" on a later line give "a\nb".
                            _tmp = (_tmp != null ? _tmp + "\n" : "") + _lines[_j].Substring(_p + _from);
                        }
                    }
                    // When no line matched, Value keeps its old content and the result is false.
                    if (_tmp != null)
                    {
                        Value = _tmp;
                        return true;
                    }
                }
            }
            return false;
        }
    }

    /// <summary>
    /// The whole line Offset lines below the first line containing Search, at or below the
    /// receipt-start line (Offset 1: the next line).
    /// </summary>
    [Serializable()]
    public class rcptConditionLine : rcptCondition
    {
        private String mSearch;
        private int mOffset;
        public String Search
        {
            get { return mSearch; }
            set { mSearch = value; }
        }
        public int Offset
        {
            get { return mOffset; }
            set { mOffset = value; }
        }

        public rcptConditionLine() : base()
        {
            mType = rcptConditionType.line;
        }
        public rcptConditionLine(rcptField field, String search, int offset) : base(field)
        {
            mType = rcptConditionType.line;
            mSearch = search != null ? search.Trim() : search;
            mOffset = offset;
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
                int _receiptStart = textUtil.findLines(mReceiptStart, _lines, 0);
                // Search is looked for only when the start line was found, and only from that line
                // onward.
                int _l = _receiptStart > -1 ? textUtil.findLines(mSearch, _lines, _receiptStart) : -1;
                // Offset may be negative. With 10 lines, a match on index 9 and Offset 1 gives
                // index 10, which fails the bound check, so parse returns false.
                if (_l > -1 && _l + mOffset >= 0 && _l + mOffset < _lines.Length)
                {
                    // Value is assigned before the blank test, so a whitespace-only line is still
                    // stored even though parse returns false.
                    Value = _lines[_l + mOffset];
                    return Value != null && Value.Trim().Length > 0;
                }
            }
            return false;
        }
    }
}
