namespace stm.Properties {
using System.Drawing;

/// <summary>
/// The program's images, drawn in code.
/// </summary>
internal class Resources {
    private static Bitmap sMobilepay1;

    /// <summary>
    /// The mobile-prepay button image: a phone with a won sign.
    /// </summary>
    internal static Bitmap mobilepay1 {
        get {
            if (sMobilepay1 == null) {
                Bitmap b = new Bitmap(24, 32);
                using (Graphics g = Graphics.FromImage(b)) {
                    g.FillRectangle(Brushes.DimGray, 3, 1, 18, 30);
                    g.FillRectangle(Brushes.White, 5, 4, 14, 20);
                    g.FillEllipse(Brushes.White, 10, 26, 4, 4);
                    using (Font f = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold)) {
                        g.DrawString("W", f, Brushes.DarkOrange, 4, 6);
                    }
                }
                sMobilepay1 = b;
            }
            return sMobilepay1;
        }
    }
}
}
