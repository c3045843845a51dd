/*
 * Picks a sound file for each event kind from the user's sound options and plays it through one
 * shared System.Media.SoundPlayer. play first checks the global mute flag, then asks getPath for
 * the event's path and returns quietly when that path is null or empty. Playback errors, such as a
 * missing file, are written to the trace instead of being thrown. init has to run before the first
 * play, since play uses the player that init creates.
 */
using System;
using System.Diagnostics;

namespace futil {
    /// <summary>
    /// The events the program plays a sound for.
    /// </summary>
    public enum soundType {
        def,
        regdone,
        assign,
        complete,
        cancel,
        cancelDone,
        pickup1,
        pickup2,
        dlDelay1,
        dlDelay2,
        payCard,
        payPhone,
        authCancel,
        crchat,
        externalcallreg,
        smooth,
        delay,
        overflow
    }

    /// <summary>
    /// Plays the sound file chosen in the options (config.Prv.mSound) for an event, unless
    /// sounds are turned off (config.Prv.mDisableSound). Events without their own choice play
    /// the default sound.
    /// </summary>
    public class SoundPlayer {
        public System.Media.SoundPlayer mPlayer;

        public void init() {
            mPlayer = new System.Media.SoundPlayer();
        }

        public void play(soundType type) {
            if (config.Prv.mDisableSound) {
                return;
            }
            string path = getPath(type);
            if (path == null || path.Length == 0) {
                return;
            }
            try {
                // Play loads the file if needed and plays it on a separate thread, so the caller
                // does not wait for the sound to end.
                mPlayer.SoundLocation = path;
                mPlayer.Play();
            }
            catch (Exception e) {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Events with no case of their own, such as def, regdone, crchat and externalcallreg, get
        /// the default sound, and cancel and cancelDone share one file.
        /// </summary>
        private string getPath(soundType type) {
            switch (type) {
                case soundType.assign: return config.Prv.mSound.mGsAssign;
                case soundType.complete: return config.Prv.mSound.mComplete;
                case soundType.cancel:
                case soundType.cancelDone: return config.Prv.mSound.mCancel;
                case soundType.pickup1: return config.Prv.mSound.mPickup1;
                case soundType.pickup2: return config.Prv.mSound.mPickup2;
                case soundType.dlDelay1: return config.Prv.mSound.mDlDelay1;
                case soundType.dlDelay2: return config.Prv.mSound.mDlDelay2;
                case soundType.payCard: return config.Prv.mSound.mCardPay;
                case soundType.payPhone: return config.Prv.mSound.mPhonePay;
                case soundType.authCancel: return config.Prv.mSound.mAuthCancel;
                case soundType.smooth: return config.Prv.mSound.mSmooth;
                case soundType.delay: return config.Prv.mSound.mDelay;
                case soundType.overflow: return config.Prv.mSound.mOverflow;
                default: return config.Prv.mSound.mDefault;
            }
        }
    }
}
