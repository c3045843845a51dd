/*
 * Declares mhTranslate with no explicit values: none is 0, success is 1 and noarea is 2, so
 * reordering renumbers them.
 */
namespace sn.srv
{
    public enum mhTranslate
    {   
        none            ,
        success         ,
        noarea
    }
}
