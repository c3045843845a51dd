/*
 * Draws the distance pay rows of the live ucGpsReg panel as rings around the store, and lists the
 * items of both over-area lists below them. It keeps no state of its own and reads the panel's
 * lists again on every paint.
 */
namespace stm {
using System;
using System.Drawing;
using System.Windows.Forms;

using alrimex.com;

/// <summary>
/// 거리 요금 지도: the store in the middle, a ring per distance pay row with its fee, and the
/// over-area items below, from the live distance-pay panel.
/// </summary>
public class fStoreMap : Form {
    public fStoreMap() {
        Text = "배달 요금 지도";
        ClientSize = new Size(440, 500);
        StartPosition = FormStartPosition.CenterParent;
        DoubleBuffered = true;
        Paint += new PaintEventHandler(fStoreMap_Paint);
    }

    private void fStoreMap_Paint(object sender, PaintEventArgs e) {
        Graphics g = e.Graphics;
        ucGpsReg p = ucGpsReg.INST;
        if (p == null || p.mPays.Count == 0) {
            g.DrawString("거리 요금표가 없습니다.", Font, Brushes.Black, 10, 10);
            return;
        }
        int cx = 220, cy = 210, max = p.mPays[p.mPays.Count - 1].mDist;
        for (int i = p.mPays.Count - 1; i >= 0; i--) {
            distPay d = p.mPays[i];
            // The last row is the largest because handleRequest sorts mPays by distance, so it
            // gets radius 200; rows at 1000 and 3000 m give radii 66 and 200. A last distance of 0
            // draws every ring at 200.
            int r = max > 0 ? 200 * d.mDist / max : 200;
            g.DrawEllipse(Pens.SteelBlue, cx - r, cy - r, r * 2, r * 2);
            g.DrawString(d.mDist + "m " + futil.STR.toMoney((int)d.mPay) + "원", Font, Brushes.SteelBlue, cx + 2, cy - r + 2);
        }
        g.FillEllipse(Brushes.Red, cx - 4, cy - 4, 8, 8);
        g.DrawString(p.mStoreAddr, Font, Brushes.Black, cx + 6, cy + 4);
        // The list starts below the largest ring (210 + 200 = 410) and moves down 16 px per item,
        // with nothing to stop it at the form's edge.
        int y = 420;
        foreach (System.Collections.Generic.List<overArea> l in new[] { p.mOverAreas, p.mOverAreas2 }) {
            foreach (overArea a in l) {
                g.DrawString(a.toDongRiAddr() + (a.mFix ? " 고정 " : " +") + futil.STR.toMoney((int)a.mPay) + "원", Font, Brushes.Black, 10, y);
                y += 16;
            }
        }
    }
}
}
