/*
 * Pairs a rcptFix value with a string Value and maps the fix kind to a Korean display label
 * through TypeName. The class keeps public setters and a parameterless constructor alongside the
 * two-argument one, and is marked Serializable.
 */
using System;
using System.Xml.Serialization;

namespace lorvelor.util.extsp
{
    [Serializable]
    public class rcptFixPair
    {
        private rcptFix mType;
        public rcptFix Type { get { return mType; } set { mType = value; } }

        private string mValue;
        public string Value { get { return mValue; } set { mValue = value; } }

        public rcptFixPair()
        {
        }

        public rcptFixPair(rcptFix type, string value)
        {
            mType = type;
            mValue = value;
        }

        /// <summary>
        /// Unlisted rcptFix values get an empty label, the same as none. Assignments to TypeName
        /// are discarded, so the label always follows Type.
        /// </summary>
        public string TypeName
        {
            get
            {
                switch (mType)
                {
                    case rcptFix.none:
                        return "";
                    case rcptFix.newLineByBlank:
                        return "줄바꿈 공백으로 변환";

                    case rcptFix.remove:
                        return "지정된 글자 제거";

                    case rcptFix.removeNewLine:
                        return "줄바꿈 제거";

                    case rcptFix.removeNonDigit:
                        return "숫자이외 글자 모두 제거";

                    default:
                        return "";
                }
            }
            set
            {
            }
        }
    }
}
