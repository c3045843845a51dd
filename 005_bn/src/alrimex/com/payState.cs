/*
 * Declares payState: none is 0 and req is 1, after which each member counts on by one, so reqFail
 * is 2, cash is 5 and authCancel is 8.
 */
namespace alrimex.com
{
    public enum payState
    {
        none        = 0,

        req         = 1,
        reqFail     ,

        phone       ,
        card        ,
        cash        ,
        cashcancel  ,

        reqCancel   ,
        authCancel  
        
    }
}
