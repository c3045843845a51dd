/*
 * Applies one HTTP wait, in seconds, to the daum, google and bradelin services together.
 */
namespace gps
{
    public class gpsSetting
    {

        static public void setHttpWait(int sec)
        {
            gps.daum.daumService.setHttpWait(sec);
            gps.google.googleService.setHttpWait(sec);
            gps.bradelin.aiService.setHttpWait(sec);
        }
    }
}
