/*
 * Holds the two-character strings ":@" and ":~" as compile-time constants.
 */
using System;

namespace alrimex.nn.com
{
    public class constants
    {
        public const String SepCrMsgItem = ":@";
        public const String SepCrMsgTime = ":~";
    }
}
