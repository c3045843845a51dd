/*
 * Request message with no fields of its own; its only content is the CRLOCREQ type tag.
 */
using alrimex.com;

namespace bn
{
    namespace srv
    {
        public class bnCrLocReq : bnData
        {
            public bnCrLocReq()
                : base()
            {
                dataType = bnType.CRLOCREQ;
            }
        }
    }
}
