/*
 * Converts between the changeState enum and its wire strings in both directions, and narrows a
 * changeState to the matching cancel value of ordState. toState and fromState cover the same
 * twelve names, so a string produced by fromState reads back as the same value through toState;
 * any other input on either side becomes none. The delivery delays travel as "dlDelay1" and
 * "dlDelay2", not as their enum names.
 */
using System;

namespace alrimex.com
{
    public class changeStateHelper
    {
        public static changeState toState(String state)
        {
            // Matching is exact and case-sensitive: a null, empty or unknown string such as
            // "CancelOrder" takes the default branch and yields changeState.none.
            switch(state) {
                default:
                    return changeState.none;
                case "cancelAssign":
                    return changeState.cancelAssign;
                case "normalDone":
                    return changeState.normalDone;
                case "cardDone":
                    return changeState.cardDone;
                case "cancelDone":
                    return changeState.cancelDone;
                case "cancel":
                    return changeState.cancel;
                case "cancelOrder":
                    return changeState.cancelOrder;
                case "gsDelay1":
                    return changeState.gsDelay1;
                case "gsDelay2":
                    return changeState.gsDelay2;
                case "storeDelay1":
                    return changeState.storeDelay1;
                case "storeDelay2":
                    return changeState.storeDelay2;
                case "dlDelay1":
                    return changeState.deliveryDelay1;
                case "dlDelay2":
                    return changeState.deliveryDelay2;
            }
        }

        public static String fromState(changeState state)
        {
            // cancelLocal, cancelStore and none have no case here and fall through to "none", so
            // toState(fromState(cancelLocal)) gives none, not cancelLocal.
            switch (state)
            {
                case changeState.cancelAssign:
                    return "cancelAssign";
                case changeState.normalDone:
                    return "normalDone";
                case changeState.cardDone:
                    return "cardDone";
                case changeState.cancel:
                    return "cancel";
                case changeState.cancelOrder:
                    return "cancelOrder";
                case changeState.gsDelay1:
                    return "gsDelay1";
                case changeState.gsDelay2:
                    return "gsDelay2";
                case changeState.storeDelay1:
                    return "storeDelay1";
                case changeState.storeDelay2:
                    return "storeDelay2";
                case changeState.deliveryDelay1:
                    return "dlDelay1";
                case changeState.deliveryDelay2:
                    return "dlDelay2";
                case changeState.cancelDone:
                    return "cancelDone";
            }
            return "none";
        }

        public static ordState toCancelOrdState(changeState state)
        {
            // Only the three cancel kinds have ordState counterparts; every other changeState,
            // including cancelOrder and cancelAssign, maps to ordState.none.
            switch (state)
            {
                case changeState.cancel:
                    return ordState.cancel;
                case changeState.cancelLocal:
                    return ordState.cancelLocal;
                case changeState.cancelStore:
                    return ordState.cancelStore;
            }
            return ordState.none;
        }
    }
}
