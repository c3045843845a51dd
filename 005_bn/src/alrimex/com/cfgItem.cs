/*
 * Holds one key and value string pair, with a parameterless constructor for serializers.
 */
using System;

using alrimex.util;

namespace alrimex.com
{
    [Serializable]
    public class cfgItem
    {
        public string Key;
        public string Val;
        public cfgItem() { }
        public cfgItem(string key, string val) { Key = key; Val = val; }
    }
}
