/*
 * Parses a semicolon-separated order message into fields, matches its free-text address against
 * known delivery areas, and turns the result into an ordInf. The message constructor fills the
 * number, phone, address text, price, payment flags and note. parseOrder then calls parseAddr once
 * per area until one accepts the text, and only a successful parseAddr fills the location members
 * that toOrdInf copies. parseEtcAddr is a separate path: it strips leading city and district words
 * into mEtcAddr for toAreaOrdInf. Province names are recognised through the mMatchData table of
 * long and short forms.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace sn.srv
{
    [Serializable]
    public class srMhMsg : srData
    {
        public const int TYPE = 1000;
        public string mData;
        public string mSido;
        public string mGugun;
        public string mDong;
        /// <summary>
        /// Filled only by parseEtcAddr.
        /// </summary>
        public string mEtcAddr;
        /// <summary>
        /// Lot-number token, or road name plus number on the road-name path of parseAddr.
        /// </summary>
        public string mBunji;
        /// <summary>
        /// Tokens after the lot number, joined with single spaces.
        /// </summary>
        public string mBld;
        public string mNo;
        public bool mOnPay;
        public bool mCard;
        public string mTel;
        /// <summary>
        /// 0 when the price field is missing or not a plain integer.
        /// </summary>
        public int mPrice;
        public string mEtc;
        public string mB2B;
        public alrimex.com.cli.externalDest mExtDest;

        /// <summary>
        /// Trimmed third message field; every address parser works on this text, and toOrdInf(true)
        /// passes it through raw.
        /// </summary>
        public string mAddrData;

        /// <summary>
        /// Pairs long and short province or city names. Where one long name has two short forms,
        /// the longer short form comes first, so searchSido's prefix test takes "서울시" before "서울"
        /// and cuts off the whole prefix.
        /// </summary>
        addrMatch[] mMatchData=new addrMatch[]{
            new addrMatch("경상북도","경북"),
            new addrMatch("경상남도","경남"),
            new addrMatch("충청북도","충북"),
            new addrMatch("충청남도","충남"),
            new addrMatch("전라남도","전남"),
            new addrMatch("전라북도","전북"),
            new addrMatch("서울특별시","서울시"),
            new addrMatch("서울특별시","서울"),
            new addrMatch("대구광역시","대구시"),
            new addrMatch("대구광역시","대구"),
            new addrMatch("대전광역시","대전시"),
            new addrMatch("대전광역시","대전"),
            new addrMatch("광주광역시","광주시"),
            new addrMatch("광주광역시","광주"),
            new addrMatch("인천광역시","인천시"),
            new addrMatch("인천광역시","인천"),
            new addrMatch("울산광역시","울산시"),
            new addrMatch("울산광역시","울산"),
            new addrMatch("부산광역시","부산시"),
            new addrMatch("부산광역시","부산"),
            new addrMatch("세종특별자치시","세종시"),
            new addrMatch("제주특별자치도","제주도"),
            new addrMatch("제주특별자치도","제주"),
            new addrMatch("강원도","강원"),
            new addrMatch("경기도","경기")
        };

        /// <summary>
        /// Only sets dataType; every parsed field keeps its default.
        /// </summary>
        public srMhMsg()
	    {
            dataType = snType.MHMSG;
	    }

        /// <summary>
        /// Fields map by position: order number, phone, address, price, payment type, note. Missing
        /// trailing fields leave their members at defaults, e.g. "7;T;addr" sets mNo "7", mTel "T"
        /// and mAddrData "addr", and leaves mPrice 0 and both payment flags false.
        /// </summary>
        public srMhMsg(string msg,alrimex.com.cli.externalDest extDest,string b2b)
        {
            dataType = snType.MHMSG;

            this.mData = msg;
            this.mExtDest=extDest;
            this.mB2B = b2b;

            // Exceptions during parsing are swallowed; fields assigned before the failure keep
            // their values.
            try
            {
                // A null or blank message leaves every parsed field unset; only mData, mExtDest
                // and mB2B are stored.
                if (msg != null && msg.Trim().Length > 0)
                {
                    //주문번호;수신번호;배송지;요금;지불방법;특이사항

                    string[] arr = msg.Split(';');
                    if (arr != null && arr.Length > 0)
                    {
                        this.mNo = arr[0];
                        this.mNo = this.mNo != null ? this.mNo.Trim() : this.mNo;

                        this.mTel = arr.Length > 1 ? arr[1] : null;
                        this.mTel = this.mTel != null ? this.mTel.Trim() : this.mTel;

                        this.mAddrData = arr.Length > 2 ? arr[2] : null;
                        this.mAddrData = this.mAddrData != null ? this.mAddrData.Trim() : this.mAddrData;

                        if (arr.Length > 3)
                            this.mPrice = toInt(arr[3]);

                        if (arr.Length > 4)
                            parsePayType(arr[4]);

                        // Only a non-blank sixth field is kept, trimmed; isRegisterNow compares it
                        // with "등록".
                        if (arr.Length > 5 && arr[5].Trim().Length > 0)
                            this.mEtc = arr[5].Trim();
                        else
                            this.mEtc = null;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns 0 instead of throwing for null, non-numeric or out-of-range text, since
        /// int.Parse here accepts only an optional sign and digits with surrounding spaces; e.g.
        /// "12,000" and "abc" both give 0.
        /// </summary>
        private int toInt(string v)
        {
            try
            {
                return int.Parse(v);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Sets mOnPay for "선불" or "선결제" and mCard for "카드"; any other value clears both. A null
        /// value leaves both flags untouched.
        /// </summary>
        private void parsePayType(string v)
        {
            if (v != null)
            {
                v = v.Trim();

                this.mOnPay = false;
                if (v == "선불" || v=="선결제")
                    this.mOnPay = true;

                this.mCard = false;
                if (v == "카드")
                    mCard = true;
            }
        }

        /// <summary>
        /// True only when the trimmed note field is exactly "등록".
        /// </summary>
        public bool isRegisterNow()
        {
            return ((this.mEtc != null) && (this.mEtc == "등록"));
        }

        /// <summary>
        /// Tries the areas in list order and stops at the first one parseAddr accepts, so earlier
        /// entries win when several match. translate stays noarea and null is returned when the
        /// list is null, empty or nothing matches.
        /// </summary>
        public alrimex.com.ordInf parseOrder(List<alrimex.com.gpsAddr> deliveryArea, out mhTranslate translate)
        {
            translate = mhTranslate.noarea;
            if (deliveryArea != null && deliveryArea.Count > 0)
            {
                for (int i = 0; i < deliveryArea.Count; i++)
                {
                    alrimex.com.gpsAddr addr = deliveryArea[i];
                    if (this.parseAddr(addr.mSido, addr.mGugun, addr.mDong))
                    {
                        translate = mhTranslate.success;
                        return toOrdInf();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Makes three attempts in order. First, the text starts with the sido (long or short
        /// form), then gugun, then dong or a road name. Second, the text starts with dong alone.
        /// Third, the text starts with gugun, then dong. Each success stores the caller's sido,
        /// gugun and dong, not the text's spelling, and returns true; if all fail, no member
        /// changes.
        /// </summary>
        public bool parseAddr(string sido, string gugun, string dong)
        {
            //시/도 구/군 읍/면/동 산 101-233 ##오피스텔 ###호 ### 빌딩 #층
            System.Diagnostics.Trace.WriteLine("Parse addr. Source addr. " + mAddrData);
            System.Diagnostics.Trace.WriteLine("Parse addr. comparing addr. " + sido + " , " + gugun + " , " + dong);
            // Blank or null address text fails at once.
            if (this.mAddrData != null && mAddrData.Trim().Length > 0)
            {
                string realSido = null;
                if (this.searchSido(this.mAddrData, sido, out realSido))
                {
                    // realSido is the exact prefix found, long or short, so its length cuts off
                    // just that prefix; the constructor already trimmed mAddrData, so the prefix
                    // starts at index 0.
                    string dvrAddr = this.mAddrData.Substring(realSido.Length);
                    dvrAddr = dvrAddr.TrimStart();

                    //지번 주소에서 구역, 상호명을 부가해서 cs에 던져줄수도 있지만
                    //들어오는 데이타를 신뢰할수 없기때문에 여기서 체크후 cs에 넘길때  겸색을 하도록요.
                    if (gugun != null && dvrAddr.StartsWith(gugun))
                    {
                        string gugunStr = dvrAddr.Substring(gugun.Length);
                        gugunStr = gugunStr.TrimStart();

                        if (dong != null && dong.Length > 0)
                        {
                            // Example: text "S G D 123-4 Bld 3F" with gugun "G" and dong "D"
                            // leaves "123-4 Bld 3F", giving mBunji "123-4" and mBld "Bld 3F".
                            if (gugunStr.StartsWith(dong))
                            {
                                string dongStr = gugunStr.Substring(dong.Length);
                                dongStr = fixEmptyChar(dongStr);

                                if (dongStr != null && dongStr.Trim().Length > 0)
                                {
                                    string[] arr = dongStr.Split(' ');
                                    if (arr != null && arr.Length > 0)
                                    {
                                        // When the first token is not a lot number, the whole
                                        // remainder becomes mBld and mBunji is cleared.
                                        if (this.startWithBunji(arr[0]))
                                        {
                                            this.mBunji = arr[0];
                                            this.mBld = arr.Length > 1 ? this.mergeAddress(arr, 1) : null;
                                        }
                                        else
                                        {
                                            this.mBunji = null;
                                            this.mBld = this.mergeAddress(arr, 0);
                                        }
                                    }
                                }

                                // A dong match with nothing after it still succeeds here, and
                                // mBunji and mBld are not assigned in that case.
                                this.mSido = sido;
                                this.mGugun = gugun;
                                this.mDong = dong;
                                System.Diagnostics.Trace.WriteLine("Parse addr. done. " + this.mSido + " " + this.mGugun + " " + this.mDong + " , " + this.mBunji + " , " + this.mBld);
                                return true;
                            }
                        }
                        // Reached when the area has no dong. The text after gugun is accepted only
                        // as a road-name address whose first token ends in "로" or "길" (which
                        // covers "대로") and is followed by at least one more token.
                        if (gugunStr != null && gugunStr.Length > 0 && (dong == null || dong.Trim().Length == 0))
                        {
                            
                            //로 시작하는 도로명일경우  
                            //잘못 등록된 주소는 식별 불가능 할수 있음(도로명이 동이름으로 예약된 경우)

                            gugunStr = fixEmptyChar(gugunStr);
                            bool startWithBun = false;
                            if (gugunStr.StartsWith("산") || Char.IsDigit(gugunStr, 0))
                                startWithBun = true;

                            string[] arr = gugunStr.Split(' ');
                            bool pass = false;

                            if (arr.Length > 0)
                            {
                                if (arr[0].EndsWith("대로") || arr[0].EndsWith("로") || arr[0].EndsWith("길"))
                                {
                                    pass = true;
                                }

                                if (pass)
                                {
                                    if (arr.Length > 1)
                                    {

                                        // Example: "Main로 45 Bld 2F" gives mBunji "Main로 45" and
                                        // mBld "Bld 2F"; a lone "Main로" fails because the number
                                        // is required.
                                        this.mBunji = arr[0] + " " + arr[1];

                                        if (arr.Length > 2)
                                        {
                                            this.mBld = arr[2];
                                            for (int i = 3; i < arr.Length; i++)
                                            {
                                                this.mBld += " " + arr[i];
                                            }
                                        }
                                        this.mSido = sido;
                                        this.mGugun = gugun;
                                        this.mDong = dong;
                                        System.Diagnostics.Trace.WriteLine("Parse addr. done. " + this.mSido + " " + this.mGugun + " " + this.mDong + " , " + this.mBunji + " , " + this.mBld);
                                        return true;
                                    }

                                }
                            }
                        }
                    }
                }

                //80%의 케이스는 시도 구군을 생략함.
                if (dong != null && dong.Length > 0 && mAddrData.StartsWith(dong))
                {
                    // Second attempt, also reached when the sido path failed partway: the text
                    // begins directly with dong, e.g. "D 12 Bld" gives mBunji "12" and mBld "Bld";
                    // sido and gugun come from the area, not the text.
                    string dongStr = mAddrData.Substring(dong.Length);
                    dongStr = dongStr.TrimStart();

                    // Unlike the first attempt, dong followed by nothing fails here and falls
                    // through to the gugun attempt.
                    if (dongStr != null && dongStr.Trim().Length > 0)
                    {
                        string[] arr = dongStr.Split(' ');
                        if (arr != null && arr.Length > 0)
                        {
                            if (this.startWithBunji(arr[0]))
                            {
                                this.mBunji = arr[0];
                                this.mBld = arr.Length > 1 ? this.mergeAddress(arr, 1) : null;
                            }
                            else
                            {
                                this.mBunji = null;
                                this.mBld = this.mergeAddress(arr, 0);
                            }
                        }

                        this.mSido = sido;
                        this.mGugun = gugun;
                        this.mDong = dong;

                        System.Diagnostics.Trace.WriteLine("Parse addr. done. " + this.mSido + " " + this.mGugun + " " + this.mDong + " , " + this.mBunji + " , " + this.mBld);
                        return true;
                    }
                }
                if (gugun != null && gugun.Length > 0 && mAddrData.StartsWith(gugun))
                {
                    // Third attempt: the text begins with gugun, then dong; an area without a dong
                    // cannot match here.
                    string gugunStr = mAddrData.Substring(gugun.Length);
                    gugunStr = gugunStr.TrimStart();

                    if (dong != null && dong.Length > 0)
                    {
                        if (gugunStr.StartsWith(dong))
                        {
                            string dongStr = gugunStr.Substring(dong.Length);
                            dongStr = fixEmptyChar(dongStr);

                            if (dongStr != null && dongStr.Trim().Length > 0)
                            {
                                string[] arr = dongStr.Split(' ');
                                if (arr != null && arr.Length > 0)
                                {
                                    if (this.startWithBunji(arr[0]))
                                    {
                                        this.mBunji = arr[0];
                                        this.mBld = arr.Length > 1 ? this.mergeAddress(arr, 1) : null;
                                    }
                                    else
                                    {
                                        this.mBunji = null;
                                        this.mBld = this.mergeAddress(arr, 0);
                                    }
                                }
                            }

                            this.mSido = sido;
                            this.mGugun = gugun;
                            this.mDong = dong;
                            System.Diagnostics.Trace.WriteLine("Parse addr. done. " + this.mSido + " " + this.mGugun + " " + this.mDong + " , " + this.mBunji + " , " + this.mBld);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Takes the text after the first "시 ", then the text after the first "구 " in what remains,
        /// or after "군 " only when no "구 " exists anywhere in it; e.g. "S시 G구 rest 1" gives "rest
        /// 1". Without "시 " the whole address is kept; returns false only when mAddrData is null.
        /// </summary>
        public bool parseEtcAddr()
        {
            if (this.mAddrData != null)
            {
                int sidoIdx = this.mAddrData.IndexOf("시 ");
                if (sidoIdx > -1)
                {
                    string part=this.mAddrData.Substring(sidoIdx + 2);
                    part = part != null ? part.TrimStart() : part;
                    if(part!=null)
                    {
                        string[] arr=new string[]{"구 ","군 "};
                        foreach(string op in arr)
                        {
                            int guIdx=part.IndexOf(op);
                            if(guIdx>-1)
                            {
                                // +2 skips the two-character marker; the result is not trimmed.
                                this.mEtcAddr=part.Substring(guIdx+2);
                                return true;
                            }
                        }
                        this.mEtcAddr=part;
                        return true;
                    }
                }
                else
                {
                    this.mEtcAddr = this.mAddrData;
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Returns the long form of the first entry whose match accepts addr, or addr unchanged
        /// when none does.
        /// </summary>
        private string sidoName(string addr)
        {
            foreach(addrMatch match in this.mMatchData)
            {
                if(match.match(addr))
                {
                    return match.longAddr;
                }
            }
            return addr;
        }

        /// <summary>
        /// Reverse lookup returning the first short form listed, e.g. "서울특별시" gives "서울시", not
        /// "서울"; unknown names come back unchanged.
        /// </summary>
        private string sidoShortName(string longName)
        {
            foreach (addrMatch match in this.mMatchData)
            {
                if (match.longAddr == longName)
                {
                    return match.shortAddr;
                }
            }
            return longName;
        }

        //주소 시작문자열에 시도명이 있는 경우. 검색 시도명과 일치하는 가를 확인하고 마지막 놈을 리턴한다.
        private bool searchSido(string addr,string searchSido,out string includedSido)
        {
            // Example: searchSido "서울" with text "서울시 G ..." selects the row whose short form is
            // "서울". It then scans every row with the same long name in table order, testing the
            // long form before the short one; the "서울시" row matches first, so includedSido is
            // "서울시". A name not in the table gives false.
            includedSido=null;
            if (addr == null || addr.Trim().Length == 0)
                return false;
            
            addr = addr.TrimStart();
            foreach(addrMatch matchData in this.mMatchData)
            {
                if(matchData.longAddr==searchSido || matchData.shortAddr==searchSido)
                {
                    //최대한 명확하게 잡으려고 길이순으로 찾음. 전라북도 는 전라남도에 포함됨.
                    foreach (addrMatch matchData2 in this.mMatchData)
                    {
                        if(matchData.longAddr==matchData2.longAddr)
                        {
                            if (addr.StartsWith(matchData2.longAddr))
                            {
                                includedSido = matchData2.longAddr;
                                return true;
                            }
                            else if (addr.StartsWith(matchData2.shortAddr))
                            {
                                includedSido = matchData2.shortAddr;
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Joins dong, lot and building, skipping nulls, e.g. "D", "12", "Bld" gives "D 12 Bld".
        /// </summary>
        public string to()
        {
            return (this.mDong!= null? this.mDong + " " : "")+
                (this.mBunji != null ? this.mBunji: "")+
                (this.mBld != null ? " "+this.mBld : "");
        }

        /// <summary>
        /// Meant to follow a successful parseAddr; before any success the location fields are null.
        /// </summary>
        public alrimex.com.ordInf toOrdInf()
        {
            alrimex.com.ordInf ordInf = new alrimex.com.ordInf();
            ordInf.SEQ = 0;
            ordInf.mGpsSido = this.mSido;
            ordInf.mGpsGuGun = this.mGugun;
            ordInf.mGpsDong = this.mDong;
            ordInf.mGpsBunji = this.mBunji;
            ordInf.mGpsDetail = this.mBld;
            ordInf.TO = this.to();
            ordInf.TOTEL = this.mTel;
            ordInf.PRICE = this.mPrice;
            ordInf.mOnPay = this.mOnPay;
            ordInf.CARD = this.mCard;
            ordInf.mB2B = this.mB2B;
            ordInf.mExtDest = this.mExtDest;
            return ordInf;
        }

        
        public alrimex.com.ordInf toOrdInf(bool force)
        {//강제로 번지 필드에 넣어버림. 등록시 가장 우선처리 CS확인후
            // The raw address text replaces both the lot field and TO, while sido, gugun and dong
            // stay whatever parseAddr last stored, possibly null.
            if (force)
            {
                alrimex.com.ordInf ordInf = toOrdInf();
                ordInf.mGpsBunji = this.mAddrData;
                ordInf.TO = this.mAddrData;
                return ordInf;
            }
            else return toOrdInf();
        }
        

        //배달구역
        public alrimex.com.ordInf toAreaOrdInf()
        {
            // Relies on parseEtcAddr having filled mEtcAddr; unlike toOrdInf it sets no location
            // fields and does not copy mB2B or mExtDest.
            alrimex.com.ordInf ordInf = new alrimex.com.ordInf();
            ordInf.SEQ = 0;
            ordInf.TO = this.mEtcAddr;
            ordInf.TOTEL = this.mTel;
            ordInf.PRICE = this.mPrice;
            ordInf.mOnPay = this.mOnPay;
            ordInf.CARD = this.mCard;
            return ordInf;
        }

        /// <summary>
        /// Turns tabs and line breaks into spaces and collapses runs of spaces, so that Split(' ')
        /// produces no empty tokens. The dong-first address path only uses TrimStart, so double
        /// spaces there still give empty tokens.
        /// </summary>
        private string fixEmptyChar(string str)
        {
            // Null or empty input is returned unchanged.
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }

            str = str.Trim().Replace("\t", " ").Replace("\r", " ").Replace("\n", " ");
            str = new System.Text.RegularExpressions.Regex("[ ]+").Replace(str, " ");
            return str;
        }

        //숫자나 - 구성이어야 한다.
        private bool startWithBunji(string v)
        {
            if (v != null && v.Trim().Length > 0)
            {
                v = v.Trim();

                for (int i = 0; i < v.Length; i++)
                {
                    // '산' is accepted only as the first character; e.g. "산12-3" and "12-3" pass,
                    // "12a" and "12산" fail.
                    bool ok = char.IsDigit(v[i]) || (i == 0 && v[i] == '산') || v[i] == '-';
                    if (ok == false)
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Joins the tokens from idx to the end with single spaces; returns null when idx is past
        /// the end, e.g. idx 1 of a one-token array.
        /// </summary>
        private string mergeAddress(string[] a, int idx)
        {
            if (a != null && a.Length > idx)
            {
                string merged = a[idx];
                for (int i = idx + 1; i < a.Length; i++)
                {
                    merged += " " + a[i];
                }
                return merged;
            }
            return null;
        }
    }
}
