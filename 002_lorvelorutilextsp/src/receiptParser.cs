using System;

// <summary>영수증을 해석 한다.</summary>
namespace lorvelor.util.extsp
{
    /// <summary>
    /// 영수증을 해석 한다.
    /// </summary>
    public class receiptParser
    {
        /// <summary> 프린터 타입. </summary>
        private string mPrinterType;

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="printerType">프린터 타입</param>
        public receiptParser(string printerType)
        {
            this.mPrinterType = printerType;
        }

        /// <summary>
        /// 영수증을 파싱한다.
        /// </summary>
        /// <param name="data">파싱 데이터</param>
        /// <param name="remainData"> 파싱 하고 남은 데이터</param>
        /// <returns>영수증 정보</returns>
        public receiptInfo parse(string data, out string remainData)
        {
            // Assigned first because an out parameter must be set on every path, including an
            // unknown printer type.
            remainData = data;

            // Only "foodcafe" is recognized; any other value, null included, returns null.
            switch(this.mPrinterType)
            {
                case "foodcafe":
                    return this.parseFoodCafe(data, out remainData);
            }

            return null;
        }

        /// <summary>
        /// 푸드 카페 영수증을 파싱한다.
        /// </summary>
        /// <param name="data">파싱 데이터</param>
        /// <param name="remainData"> 파싱 하고 남은 데이터</param>
        /// <returns>영수증 정보</returns>
        private receiptInfo parseFoodCafe(string data, out string remainData)
        {
            // 영수증 번호
            string receiptNo = null;

            // 탁자 번호
            string tableNo = null;

            remainData = data;

            if(data != null && data.Length > 0)
            {
                string[] lines = data.Split('\n');

                if(lines != null && lines.Length > 0)
                {
                    int startPosition = -1;

                    // 라인 중에서 "고 객 주 문 서" 가 있는 영역 찾아내기
                    for (int i = 0; i < lines.Length; i++)
                    {
                        // The loop does not break, so when the header appears more than once the
                        // last occurrence wins and all later searches start from it.
                        if (this.lineContains("고 객 주 문 서", lines[i]) > -1)
                        {
                            startPosition = i;
                        }
                    }

                    if(startPosition > -1)
                    {
                        // 영수증 번호 찾아내기
                        for (int i = startPosition; i < lines.Length; i++)
                        {
                            // The receipt number is the text after the first "전화번호 :" marker at or
                            // below the header that still holds something once trimmed; marker
                            // lines with nothing after them are skipped.
                            if (this.lineContains("전화번호 :", lines[i]) > -1)
                            {
                                receiptNo = this.getWords(lines[i], "전화번호 :");
                                if(receiptNo != null && receiptNo.Length > 0)
                                {
                                    receiptNo = this.printableString(receiptNo);

                                    break;
                                }
                            }
                        }

                        // 탁자 번호 찾아내기
                        int tableNoLine = this.findLines("전화번호 :", lines, startPosition);
                        // The table number is the whole next line, so a marker on the last line
                        // leaves it unset and the parse fails.
                        if(tableNoLine > -1 && tableNoLine + 1 < lines.Length)
                        {
                            // Trimming comes before filtering, so a line made only of control
                            // characters or the listed symbols ends up empty and the slip is
                            // rejected.
                            tableNo = this.printableString(lines[tableNoLine + 1].Trim());
                        }

                        if(tableNo != null && tableNo.Length > 0 && receiptNo != null && receiptNo.Length > 0)
                        {
                            // 모두 찾아냈으니 남은 데이터를 생성 한다.
                            string tmpRemainData = "";

                            // The remaining text starts at the table number line itself. Lines are
                            // joined with no separator because Split removed the '\n', while any
                            // '\r' stays in place.
                            for(int i = tableNoLine + 1; i < lines.Length; i++)
                            {
                                tmpRemainData += lines[i];
                            }

                            remainData = tmpRemainData;

                            // 영수증 정보를 만들어서 반환 한다.
                            return new receiptInfo(tableNo, receiptNo);
                        }
                    }
                }
            }

            // On any failure remainData keeps the full input, so the caller can keep the text and
            // try again once more data arrives.
            return null;
        }

        /// <summary>
        /// 라인을 검색 합니다.
        /// </summary>
        /// <param name="search">검색어</param>
        /// <param name="line">줄</param>
        /// <returns>
        /// 검색어의 시작 위치.
        /// -1 이면 찾지 못했다.
        /// </returns>
        private int lineContains(string search, string line)
        {
            // A null or empty line never matches, even for an empty search string.
            if(line != null && line.Length > 0)
            {
                return line.IndexOf(search);
            }

            return -1;
        }

        /// <summary>
        /// 라인을 검색 합니다.
        /// </summary>
        /// <param name="search">검색어</param>
        /// <param name="lines">줄 배열</param>
        /// <param name="startLine">시작 줄</param>
        /// <returns>검색어가 있는 줄 번호</returns>
        private int findLines(string search, string[] lines, int startLine)
        {
            // A startLine at or past the end of the array returns -1 without searching.
            if(lines != null && lines.Length > 0)
            {
                for(int i = startLine; i < lines.Length; i++)
                {
                    if(this.lineContains(search, lines[i]) > -1)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// 문자열에서 위치로 부터 단어를 찾아낸다.
        /// </summary>
        /// <param name="v">문자열</param>
        /// <param name="startPos">시작 위치</param>
        /// <returns>단어</returns>
        private string getWords(string v, int startPos)
        {
            if(v != null && v.Length > 0)
            {
                // Substring throws if startPos is greater than the string length.
                string word = v.Substring(startPos);

                if(word != null)
                {
                    return word.Trim();
                }
            }

            return null;
        }

        /// <summary>
        /// 문자열에서 단어의 시작을 찾고, 그 다음부터 단어를 찾아낸다.
        /// </summary>
        /// <param name="v">문자열</param>
        /// <param name="prevString">단어 이전 문자열</param>
        /// <returns>단어</returns>
        private string getWords(string v, string prevString)
        {
            if(v != null && v.Length > 0)
            {
                int start = v.IndexOf(prevString);

                if(start > -1)
                {
                    // The word starts right after the first occurrence of the marker; for example
                    // "전화번호 : 0123" gives "0123" after trimming.
                    string word = v.Substring(start + prevString.Length);

                    if(word != null)
                    {
                        return word.Trim();
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 인쇄가 가능한 문자열만 반환 한다.
        /// 제어 문자와 출력이 불가능한 문자를 제외 한다.
        /// </summary>
        /// <param name="v">문자열</param>
        /// <returns>인쇄 가능한 문자열</returns>
        private string printableString(string v)
        {
            if(v != null && v.Length > 0)
            {
                string tmp = "";

                for(int i = 0; i < v.Length; i++)
                {
                    // 제어 문자가 아니고, 출력 불가능한 문자가 아니면...
                    if(!char.IsControl(v[i]) && !this.isNotPrintableCharacter(v[i]))
                    {
                        tmp += v[i];
                    }
                }

                return tmp;
            }

            return v;
        }

        /// <summary>
        /// 출력이 불가능한 문자를 검사한다.
        /// </summary>
        /// <param name="c">문자</param>
        /// <returns>출력이 불가능 하면 true</returns>
        private bool isNotPrintableCharacter(char c)
        {
            // These symbols are dropped from both numbers as well, so "#12" becomes "12".
            char[] nprint = new char[] { '`', '!', '@', '#', '$', '%', '^', '&' };

            foreach(char l in nprint)
            {
                if(l == c)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
