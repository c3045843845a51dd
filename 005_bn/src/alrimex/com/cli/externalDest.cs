/*
 * Declares externalDest: NONE is 0 and bon is 1, after which bonZuk, bonDosirak and etc count on
 * implicitly as 2, 3 and 4.
 */
namespace alrimex.com.cli
{
    public enum externalDest
    {
        NONE        = 0,
        bon         = 1,
        bonZuk      ,
        bonDosirak  ,
        etc         
    }
}
