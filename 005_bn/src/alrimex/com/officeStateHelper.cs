/*
 * Turns an office load level into a short Korean label; none and any value outside the three cases
 * fall through to an empty string.
 */
using alrimex.com;


namespace alrimex.com
{
    public class officeStateHelper
    {
        public static string desc(officeState s)
        {
            switch (s)
            {
                case officeState.smooth: return "원활";
                case officeState.delay: return "지연";
                case officeState.overflow: return "폭주";
            }
            return "";
        }
    }
}
