/*
 * Declares stConStateType with explicit values: none is 0, login is 1 and logout is 2, so
 * reordering keeps their numbers.
 */
namespace alrimex.com
{
    public enum stConStateType
    {
        none        = 0,
        login       = 1,
        logout      = 2
    }
}
