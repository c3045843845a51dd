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
        /// Returns the first index at or after start where Key1 is followed by Key2, or -1. With
        /// Length 1 only Key1 is matched. data must not be null.
        /// </summary>
        public int search(string data, int start)
        {
            if (mLength > 0 && data.Length >= (start+mLength))
            {
                for (int i = start; i <= (data.Length - mLength); i++)
			    {
                    if (data[i] == mKey1 && (mLength == 1 || data[i+1] == mKey2))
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
                // Scans every position where a whole command fits; the tail left where the loop
                // stops is copied after it.
                int i = 0;
                for (; i <= (data.Length - mLength); i++)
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
                for (; i < data.Length; i++)
                {
                    output += data[i];
                }
                return output;
            }
            return data;
        }

    }
}
