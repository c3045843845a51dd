/*
 * Turns payState values and orders into Korean display labels through static switch lookups, and
 * tests two payment-switch conditions on an order.
 */
namespace alrimex.com
{
    public class payStateHelper
    {
        public static string desc(payState stat)
        {
            switch (stat)
            {
                case payState.authCancel: return "승인취소";
                case payState.card:       return "카드결재";
                case payState.cash:       return "현금영수증";
                case payState.cashcancel: return "현금취소";
                case payState.phone:      return "폰결재";
                case payState.req:        return "결재요청";
                case payState.reqCancel:  return "요청취소";
                case payState.reqFail:    return "결재실패";
                default:                  return "";
            }
        }

        /// <summary>
        /// Returns a two-character abbreviation for each state that desc names, and an empty string
        /// for any other value.
        /// </summary>
        public static string shortDesc(payState stat)
        {
            switch (stat)
            {
                case payState.authCancel: return "승취";
                case payState.card:       return "카결";
                case payState.cash:       return "현금";
                case payState.cashcancel: return "현취";
                case payState.phone:      return "폰결";
                case payState.req:        return "결요";
                case payState.reqCancel:  return "요취";
                case payState.reqFail:    return "실패";
                default:                  return "";
            }
        }

        /// <summary>
        /// Checks the payment-switch cases before the CHARGE switch. A CARD order with a non-empty
        /// DONETIME whose CHARGE is not card gets one label, and a non-CARD order charged by card
        /// gets another. A CARD order charged by card falls through to the switch and gets the
        /// completed-card label.
        /// </summary>
        public static string mark(ordInf o)
        {
            if (o == null)
            {
                return "";
            }
            if (o.CARD)
            {
                if (o.DONETIME != null && o.DONETIME.Length > 0 && o.CHARGE != payState.card)
                {
                    return "현금전환";
                }
            }
            else if (o.CHARGE == payState.card)
            {
                return "카드전환";
            }

            switch (o.CHARGE)
            {
                case payState.phone:
                case payState.card:
                    return "카드완료";
                case payState.req:
                    return "카드";
                case payState.cash:
                    return "현금영수증";
            }
            return "";
        }

        /// <summary>
        /// Same test as the non-CARD branch of mark; o must not be null, since it is dereferenced
        /// without a check.
        /// </summary>
        public static bool isToCard(ordInf o)
        {
            return !o.CARD && o.CHARGE == payState.card;
        }

        public static bool isToCash(ordInf o)
        {
            return o.CARD && o.DONETIME != null && o.DONETIME.Length > 0 && o.CHARGE != payState.card;
        }

        public payStateHelper() { }
    }
}
