namespace stm {
/// <summary>
/// A sale of the phone-reception D/B as ucDlInfo.show(Sell) reads it.
/// </summary>
public class Sell {
    public int mOrder;
    public string mAddr;
    public string mAddr2;
    public string mTel;
    public string mComment;
    public char mCnt;
    public bool mHurry;
    public bool mCard;
    public char mTime;
    public bool mPack;
}
}
