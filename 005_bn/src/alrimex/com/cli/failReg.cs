/*
 * Declares failReg with explicit values: disable is 0, outerAllow is 1 and allAllow is 2, so
 * reordering keeps their numbers.
 */
namespace alrimex.com.cli
{
    public enum failReg
    {
        disable     = 0,
        outerAllow  = 1,
        allAllow    = 2
    }
}
