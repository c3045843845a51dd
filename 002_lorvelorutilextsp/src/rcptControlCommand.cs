using System;
using System.Xml.Serialization;

namespace lorvelor.util.extsp
{
    [Serializable]
    public class rcptControlCommand
    {
        private char mKey1;
        public char Key1 { get { return mKey1; } set { mKey1 = value; } }

        private char mKey2;
        public char Key2 { get { return mKey2; } set { mKey2 = value; } }

        private int mLength;
        public int Length { get { return mLength; } set { mLength = value; } }

        private string mDesc;
        public string Description { get { return mDesc; } set { mDesc = value; } }

        public rcptControlCommand()
        {
        }

        public rcptControlCommand(char key1, char key2, int length, string desc)
        {
            mKey1 = key1;
            mKey2 = key2;
            mLength = length;
            mDesc = desc;
        }

        /// <summary>
        /// Returns the first index at or after start where Key1 is followed by Key2, or -1. data
        /// must not be null.
        /// </summary>
        public int search(string data, int start)
        {
            if (mLength > 0 && data.Length >= (start+mLength))
            {
                for (int i = start; i <= (data.Length - mLength); i++)
			    {
                    if (data[i] == mKey1 && data[i+1] == mKey2)
                    {
                        return i;
                    }
			    }
            }
            return -1;
        }

        /// <summary>
        /// Removes every occurrence of the command. Length is the number of characters each
        /// occurrence takes up. With Length 1 only Key1 is matched.
        /// </summary>
        public string fix(string data)
        {
            if (mLength > 0 && data.Length >= mLength)
            {
                string output = "";
                // The last Length characters are not scanned here, so a command never reads past
                // the end. They are handled after the loop.
                for (int i = 0; i < (data.Length - mLength); i++)
                {
                    if (mLength == 1 && data[i] == mKey1)
                    {
                        // 1개인 경우 Key1 만 체크해서 삭제함
                    }
                    else if (mLength > 1 && data[i] == mKey1 && data[i + 1] == mKey2)
                    {
                        // Skips the rest of the command. The loop's i++ moves past the final
                        // character.
                        i = i + (mLength - 1);
                    }
                    else
                    {
                        output += data[i];
                    }
                }
                // 제어문자열 길이에 해당하는 마지막 부분 문자열이 포함되지 않았을경우를 처리하기 위한 부분
                if (mLength == 1 && data[data.Length - mLength] != mKey1)
                {
                    output += data[data.Length - 1];
                }
                else if (mLength > 1)
                {
                    if (data[data.Length - mLength] != mKey1 || data[data.Length - mLength + 1] != mKey2)
                    {
                        for (int i = data.Length - mLength; i < data.Length; i++)
                        {
                            output += data[i]; 
                        }
                    }
                }
                return output;
            }
            return data;
        }

    }
}
