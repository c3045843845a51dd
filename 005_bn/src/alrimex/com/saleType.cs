/*
 * Declares saleType with no explicit values: ALL is 0, TOTAL is 1, CASH is 2 and CARD is 3, so
 * reordering renumbers them.
 */
namespace alrimex.com
{
    public enum saleType
    {
        ALL    ,
        TOTAL  ,
        CASH   ,
        CARD
    }
}
