/*
 * Declares shareType: none is 0, then support and share follow implicitly as 1 and 2.
 */
namespace alrimex.com
{
    public enum shareType
    {
        none        = 0,
        support     ,
        share
    }
}
