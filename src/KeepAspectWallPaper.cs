/*
 * Scales an image up or down to the largest size that fits a canvas without changing its
 * proportions. It then centers the image on a canvas filled with the configured background color.
 * The returned bitmap is new, and the input image is not disposed here.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace MultiPaper
{
    /// <summary>
    /// 壁紙の大きさが変わっても画像の縦横比が変わらないようにしたもの
    /// 画像を中央に置いて回りを背景色で塗りつぶします。
    /// </summary>
    internal class KeepAspectWallPaper
    {
        /// <summary>
        /// アスペクト比を保持した状態でキャンバスに収まる画像を作成する。
        /// </summary>
        /// <param name="image"></param>
        /// <param name="drawSize"></param>
        /// <returns></returns>
        public static Image ConvertToKeepAspectPicture(Image image, Size drawSize)
        {
            double zoom = 0;

            // An image whose width equals its height takes the else branch, so it is fitted by
            // height first.
            bool isyoko = image.Height < image.Width;
            if (isyoko)//横が長い写真
            {
                // 横の伸縮率を比較対象にするために、伸縮率を横にしておく。

                zoom = (double)drawSize.Width / image.Width;
                if (drawSize.Height < image.Height * zoom)// zoom適用時写真の横が画面から溢れるなら
                {
                    zoom = (double)drawSize.Height / image.Height;
                }
                /* キャンバスの横が長い場合は縦に合わせる
                 * キャンバス　　　　　横600　縦 400　写真　横300　縦100
                 * 横　600/300-倍率-２倍　縦　400/100-倍率-４倍
                 * 600超えるので，400/100=4
                 * zoom適用時900となりキャンバスから溢れるので倍率を下げる必要がある
                 */
            }
            else//高さが長い写真
            {
                // Example: a 200x300 picture on a 150x400 canvas first gets zoom 400/300 = 1.33.
                // Its width of 200*1.33 = 267 is wider than 150, so zoom drops to 150/200 = 0.75,
                // giving a 150x225 picture.
                zoom = (double)drawSize.Height / image.Height;
                if (drawSize.Width < image.Width * zoom)// zoom適用時写真の縦が画面から溢れるなら
                {
                    zoom = (double)drawSize.Width / image.Width;
                }
            }

            // 壁紙を設定する
            Image newwallPaper = new Bitmap(drawSize.Width, drawSize.Height);

            // 別途Bitmap経由で作らないと色が失われる
            Graphics newGraphics = Graphics.FromImage(newwallPaper);
            using (Brush brush = new SolidBrush(WallpaperFactory.GetBackColor()))
            {
                newGraphics.FillRectangle(brush, new Rectangle(new Point(), drawSize));
            }

            // 壁紙を設定する
            int starty = (int)(drawSize.Height - image.Height * zoom) / 2;
            // The cast truncates the leftover margin before it is halved, so in the example above
            // starty is (int)(400 - 225) / 2 = 87 and startx is 0.
            int startx = (int)(drawSize.Width - image.Width * zoom) / 2;
            Rectangle rect = new Rectangle(startx, starty, (int)(image.Width * zoom), (int)(image.Height * zoom));
            newGraphics.DrawImage(image, rect);
            newGraphics.Dispose();
            return newwallPaper;
        }
    }
}
