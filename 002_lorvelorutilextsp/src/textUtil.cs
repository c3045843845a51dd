/*
 * Static helpers for pulling values out of message text: locating a search string in a line or an
 * array of lines while ignoring blanks, taking the text after a marker, stripping escape sequences
 * and unwanted characters, reading the digits of a string as an int, and cutting a line whose
 * words repeat. The blank-ignoring lineContains rebuilds candidate words through
 * getWordWithoutBlank, and findLines calls it line by line. printableString runs removeEscapeWords
 * before its character filter, and removeDuplicatedString normalizes spacing with fixEmptyChar
 * before comparing word runs built by merge. No state is kept between calls.
 */
using System.Text.RegularExpressions;
using System;
using System.Diagnostics;

namespace lorvelor.util.extsp
{
    /// <summary>
    /// 문자열 파싱을 위한 유틸리티 클래스
    /// 추가적으로 RCPT 메세지 오류처리에 필요한 메소드를 추가함
    /// </summary>
    public class textUtil
    {
        // RCTP 감지 시 라인 감지에 라인에 blank가 들어가 있을 경우 이를 감안하여 비교해줄 메소드임
        public static int lineContains(string search, string line)
        {
            // The span length is discarded here, so callers that need to cut the matched text out
            // of the line must call the four-argument overload.
            int outL = 0;
            return lineContains(search, line, true, out outL);
        }

        /// <summary>
        /// Returns the index in line where the match starts, or -1. originalLength is how many
        /// characters of line the match spans, blanks included. For example, searching "TOTAL" in
        /// "T O TAL" returns 0 with originalLength 7.
        /// </summary>
        public static int lineContains(string search, string line, bool ignoreBlank, out int originalLength)
        {
            // An out parameter must be assigned before every return, so the span length is set
            // first. When nothing matches, it keeps whatever the last failed attempt left in it.
            originalLength = 0;

            // In this branch line must not be null, because it is indexed directly. Blanks inside
            // search are skipped too, so a search of two words still matches.
            if (ignoreBlank)
            {
                int tempPos = 0;
                // If search is only blanks, it becomes empty here, the loop below does not run,
                // and the method returns -1.
                search = Regex.Replace(search, @"\s", "");
                for (int i = 0; i < line.Length && search.Length > 0; i++)
                {
                    // Only the first character is compared case-sensitively; the full compare
                    // below ignores case, so "total" matches "TOTAL" only when the first letters
                    // are equal.
                    if (line[i] == search[0])
                    {
                        string txt = getWordWithoutBlank(line, i, search.Length, out tempPos, out originalLength);
                        if (string.Compare(txt, search, true) == 0)
                        {
                            return i;
                        }
                    }
                }
            }
            else
            {
                // In this branch the span is just the search length, even when line is null or
                // empty and -1 is returned.
                originalLength = search.Length;
                if (line != null && line.Length > 0)
                {
                    return line.IndexOf(search);
                }
            }
            return -1;
        }

        /// <summary>
        /// Collects up to wordLength non-blank characters from pos. originalLength counts every
        /// character passed over, blanks included. Returns null when only blanks remain.
        /// </summary>
        private static string getWordWithoutBlank(string v, int pos, int wordLength, out int startPos, out int originalLength)
        {
			// Every line that is scanned is written to the trace listeners.
			Trace.WriteLine(v);
            string txt = "";
            int cnt = 0;
            originalLength = 0;
            startPos = -1;
            for (int i = pos; i < v.Length; i++)
            {
                if (!char.IsWhiteSpace(v[i]))
                {
                    txt += v[i];
                    cnt++;
                    if (startPos == -1)
                    {
                        startPos = i;
                    }
                }
                originalLength++;

                // Stops as soon as wordLength non-blank characters are collected. With "T O TAL"
                // from 0 and wordLength 5, the count reaches 5 at index 6, so originalLength is 7.
                // If fewer characters remain, a shorter text is returned and will not equal the
                // search.
                if (cnt == wordLength)
                {
                    break;
                }
            }

            if (txt.Length > 0)
            {
                return txt;
            }
            else
            {
                return null;
            }
        }

        // 라인별로 검색하기 위해 사용
        public static int findLines(string search, string[] lines, int startLine)
        {
            if (lines != null && lines.Length > 0)
            {
                int tmpLen = 0;
                // startLine must be non-negative and each line non-null, since the blank-ignoring
                // match indexes the line directly.
                for (int i = startLine; i < lines.Length; i++)
                {
                    if (lineContains(search, lines[i], true ,out tmpLen) > -1)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        
        public static string getWords(string v, int startPos)
        {
            if (v != null && v.Length > 0)
            {
                // startPos must not exceed the length, or Substring throws.
                string sub = v.Substring(startPos);
                if (sub != null)
                {
                    return sub.Trim();
                }
            }
            return null;
        }

        // 메세지에서 string과 만나는 지점을 찾아서 그 이후의 문자열을 가져옴
        public static string getWords(string v, string prevString)
        {
            if (v != null && v.Length > 0)
            {
                // Only the first occurrence of prevString is used. For "TOTAL: 1,000" with
                // prevString "TOTAL:", the result is "1,000"; if the marker is absent, the result
                // is null.
                int pos = v.IndexOf(prevString);
                if (pos > -1)
                {
                    string sub = v.Substring(pos + prevString.Length);
                    if (sub != null)
                    {
                        return sub.Trim();
                    }
                }
            }
            return null;
        }

        public static string printableString(string v)
        {
            if (v != null && v.Length > 0)
            {
                // Trimming happens before escape removal, so blanks that only become leading or
                // trailing after an escape pair is dropped are kept.
                v = v.Trim();
                v = removeEscapeWords(v);

                string output = "";
                for (int i = 0; i < v.Length; i++)
                {
                    // CR and LF are kept even though they are control characters, which preserves
                    // line structure; other control characters and the listed characters are
                    // dropped.
                    if (v[i] == '\r' || v[i] == '\n' || (!Char.IsControl(v[i]) && !isNotPrintableCharacter(v[i])))
                    {
                        output += v[i];
                    }
                }
                return output;
            }
            return v;
        }

        public static bool isNotPrintableCharacter(char c)
        {
            // Returns true only for the eight characters listed.
            char[] notPrintable = { (char)96, (char)33, (char)64, (char)35, (char)36, (char)37, (char)94, (char)38 };
            foreach(char j in notPrintable)
            {
                if (j == c)
                {
                    return true;
                }
            }
            return false;
        }

        public static int searchPos(string search, string data)
        {
            // Data that is only whitespace returns -1 without searching.
            if (data != null && data.Trim().Length > 0)
            {
                return data.IndexOf(search);
            }
            return -1;
        }

        public static int searchPos(int start, string search, string data)
        {
            if (data != null && data.Trim().Length > 0)
            {
                // start must lie within data, or IndexOf throws.
                return data.IndexOf(search, start);
            }
            return -1;
        }

        public static string subString(string data, int start, int end)
        {
            if (data != null)
            {
                // end is exclusive: start 2 and end 5 take three characters. end below start
                // throws.
                int subLength = end - start;
                return data.Substring(start, subLength);
            }
            return null;
        }

        public static string subString(string data, int start)
        {
            if(data != null)
            {
                return data.Substring(start);
            }
            return null;
        }

        // 0x1B (ESC) 로 시작하는 모든 Escape 문자를 삭제함
        public static string removeEscapeWords(string data)
        {
            if (data != null && data.Trim().Length > 0)
            {
                string tmp = "";
                int i = 0;
                // An ESC and the character right after it are both dropped. The loop stops before
                // the last character, which is added afterwards only if it was not consumed as an
                // escape partner and is not itself ESC. Example: "A", ESC, "b", "C" gives "AC".
                for (; i < data.Length - 1; i++)
                {
                    // last-1 이전까지는 검증 생략
                    if (data[i] == 0x1B)
                    {
                        i++;
                    }
                    else
                    {
                        tmp += data[i];
                    }
                }
                // If the loop skipped over the last character as an escape partner, i equals
                // data.Length here and nothing is added.
                if (i < data.Length && data[i] != 0x1B)
                {
                    tmp += data[i];
                }
                return tmp;
            }
            return data;
        }

        // 숫자만 문자열에서 가져옴
        public static int parseInt(string v)
        {
            try
            {
                if(v != null && v.Trim().Length > 0)
                {
                    string result = "";
                    // Digits are joined from anywhere in the string, so "1,234" gives 1234 and
                    // "a1b2" gives 12; a minus sign is ignored.
                    for (int i = 0; i < v.Length; i++)
                    {
                        if(Char.IsDigit(v[i]))
                        {
                            result += v[i];
                        }
                    }
                    // With no digits the string is empty and Parse throws, as it does on overflow;
                    // both cases end in the catch and return 0.
                    return Int32.Parse(result);
                }
            }
            catch(Exception e)
            {
                Trace.WriteLine(e);
            }
            return 0;
        }

        // 중복된 문자열을 처리하기 위해 사용됨
        public static string removeDuplicatedString(string v)
        {
            if (v != null && v.Trim().Length > 0)
            {
                string output = "";
				string fixedV = fixEmptyChar(v);
                // Words are compared after spacing is normalized, but the input is returned
                // unchanged when no repeat is found.
                string [] words = fixedV.Split(' ');
                if (words != null && words.Length > 0)
                {
                    output = words[0];
                    for (int i = 1; i < words.Length; i++)
                    {
                        // The prefix grows one word at a time and stops when it equals the words
                        // from i to the end. For "ABC 12 ABC 12", at i = 2 the prefix "ABC 12"
                        // equals the tail "ABC 12", so the method returns "ABC 12".
                        if (output == merge(words, i, " "))
                        {
                            return output;
                        }
                        else
                        {
                            output += " " + words[i];
                        }
                    }
                }
            }
            return v;
        }
		/// <summary>
		/// 둘 이상인 공백을 1개의 공백으로 바꾼다
		/// </summary>
		/// <param name="str">변환할 원본 문자열</param>
		public static string fixEmptyChar(string str)
		{
			if (String.IsNullOrEmpty(str)) return str;
			// Only spaces and tabs are collapsed; newlines and other whitespace stay as they are.
			str = str.Trim().Replace("\t", " ");
			str = new Regex(" +").Replace(str, " ");
			return str;
		}

        private static string merge(string[] strarr, int start, string delimiter)
        {
            // Returns null when start is past the last word, so the caller's comparison then
            // fails.
            if (strarr != null && strarr.Length > 0 && start < strarr.Length)
            {
                string output = strarr[start];
                for (int i = start+1; i < strarr.Length; i++)
                {
                    output += delimiter + strarr[i];
                }
                return output;
            }
            return null;
        }
    }
}
