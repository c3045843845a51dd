using OrderInfo = alrimex.com.ordInf;

namespace stm {
    public static class callHelper {
        /// <summary>
        /// An order or a waiting call (SEQ 0), not an office-state row (SEQ -1).
        /// </summary>
        public static bool isOrder(OrderInfo o) {
            return o != null && o.SEQ >= 0;
        }
    }
}
