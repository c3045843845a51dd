using System.Windows.Forms;
using alrimex.com;
using sn.srv;

namespace stm.Data {
    public enum uiMode {
        area,
        distpay
    }

    /// <summary>
    /// Counts of the order list (fOrdList.getSummary).
    /// </summary>
    public class ordSummary {
        public int mDone, mNew, mDelivery, mCard, mCancel, mTotal;

        public ordSummary(int done, int nw, int delivery, int card, int cancel, int total) {
            mDone = done; mNew = nw; mDelivery = delivery; mCard = card; mCancel = cancel; mTotal = total;
        }
    }

    /// <summary>
    /// The order list as the main window uses it.
    /// </summary>
    public interface itOrdList {
        void doHandle(srData data);
        void openChild(Form f);
        void bringToFront();
        void updateOfficeState();
        void updateGrid();
        void adjustList();
        ordSummary getSummary();
    }

    /// <summary>
    /// Which item of an edited call srEditCall carries.
    /// </summary>
    public static class editConstant {
        public const int editDlpay = editItemDef.DLPAY;
        public const int editPrice = editItemDef.PRICE;
    }
}
