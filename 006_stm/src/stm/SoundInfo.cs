using System;

namespace stm {
    /// <summary>
    /// The sound file chosen for each event (null: none).
    /// </summary>
    [Serializable]
    public class SoundInfo {
        public string mCancel, mComplete, mDelay, mGsAssign, mOverflow, mSmooth, mPickup1, mPickup2, mPickup3,
            mDlDelay1, mDlDelay2, mDlDelay3, mDefault, mCardPay, mPhonePay, mAuthCancel;
    }
}
