/*
 * Holds two helpers for showing pictures at their original pixel size. One decides whether an
 * oversized picture should cover every screen, and the other centers a picture on a fixed-size
 * canvas without scaling it. WallpaperFactory calls both while it converts images for the
 * wallpaper.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using System.Diagnostics.CodeAnalysis;


namespace MultiPaper
{
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "PrintScreen", Justification = "<保留中>")]
    internal class RealWallPaper
    {
        /// <summary>
        /// 自動的に画像を引き延ばすかどうか設定する
        /// </summary>
        /// <param name="extendImagesToAllScreen"></param>
        /// <param name="images"></param>
        /// <returns></returns>
        public static bool AutoSetExtendImage(bool extendImagesToAllScreen, Image[] images)
        {
            // 複数ディスプレイに自動的に引き延ばすか判断する
            bool isAutoExtende = false;
            int i = 0;
            // Images beyond the screens, of a monitor that is gone, are not looked at.
            for (; i < images.Length && i < System.Windows.Forms.Screen.AllScreens.Length; i++)
            {
                // Pictures are paired with screens by index. A picture counts as oversized only
                // when it is both taller and wider than its screen: a 3840x1200 picture on a
                // 1920x1080 screen qualifies, but a 3840x1000 one does not.
                if (images[i] != null)
                {
                    Rectangle screen = System.Windows.Forms.Screen.AllScreens[i].Bounds;
                    isAutoExtende = (screen.Height < images[i].Height);
                    isAutoExtende &= System.Windows.Forms.Screen.AllScreens[i].Bounds.Width < images[i].Width;
                }
                if (isAutoExtende)
                {
                    break;
                }
            }
            if (isAutoExtende)
            {
                // 長さをスクリーン分伸ばして等倍で表示する
                extendImagesToAllScreen = true;
                // Every picture except the oversized one at index i is disposed and nulled in the
                // caller's own array, so only that one reaches later steps. Without a match, the
                // flag passed in is returned unchanged.
                for (int j = 0; j < images.Length; j++)
                {
                    if (i != j)
                    {
                        if (images[j] != null) images[j].Dispose();
                        images[j] = null;
                    }
                }
            }

            return extendImagesToAllScreen;
        }
        /// <summary>
        /// サイズの大きさに関係なく，画像の中央に配置させたい場合に使います
        /// </summary>
        /// <param name="image"></param>
        /// <param name="drawSize"></param>
        /// <returns></returns>
        public static Image ConvertToCenterDrawPicture(Image image, Size drawSize)
        {
            // 壁紙を設定する
            Image newwallPaper = new Bitmap(drawSize.Width, drawSize.Height);

            // 別途Bitmap経由で作らないと色が失われる
            Graphics newGraphics = Graphics.FromImage(newwallPaper);
            using (Brush brush = new SolidBrush(WallpaperFactory.GetBackColor()))
            {
                newGraphics.FillRectangle(brush, new Rectangle(new Point(), drawSize));
            }

            // 壁紙を設定する
            int starty = (drawSize.Height - image.Height) / 2;
            // The start goes negative when the picture is larger than the canvas. A 3840x1200
            // picture on 1920x1080 starts at (-960, -60), so only its middle shows. An 800x600
            // picture starts at (560, 240) with background around it.
            int startx = (drawSize.Width - image.Width) / 2;
            Rectangle rect = new Rectangle(startx, starty, image.Width, image.Height);
            newGraphics.DrawImageUnscaledAndClipped(image, rect);
            newGraphics.Dispose();
            return newwallPaper;
        }



    }
}
