/*
 * Declares addrType with explicit values: none is 0, ADDR is 1 and DIST is 2, so reordering keeps
 * their numbers.
 */
namespace sn.srv
{
    public enum addrType
    {
        none    = 0,
        ADDR    = 1,
        DIST    = 2
    }
}
