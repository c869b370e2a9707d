/*
 * Builds the single bitmap that spans every screen. Pictures are first fitted to their own screens
 * or to the whole desktop, as the setting asks. They are then either placed screen by screen or
 * stretched over the whole desktop, with empty slots painted as a gradient in the background
 * color. The result is rearranged so that the desktop origin sits at pixel (0,0) and screens left
 * of or above it wrap to the right and bottom edges, and GetRawPictureFromWallPaper undoes that
 * rearrangement. Layouts come from the current screen bounds, and the input images are disposed
 * once the result exists.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace MultiPaper
{
    /// <summary>
    /// 壁紙のビットマップを作る処理を受け担当クラス
    /// 各クラスクラスの機能でビットマップを加工する行為をWallpaperFactoryに集約した
    /// </summary>
    internal class WallpaperFactory
    {
        /// <summary>
        /// 壁紙を作る
        /// </summary>
        /// <param name="setting">壁紙1枚か複数を並べて指定する</param>
        /// <param name="imagePaths">並べたい画像</param>
        public static Image CreateWallPaper(WallPaperSetting setting, string[] imagePaths)
        {
            Image[] images = new Image[imagePaths.Length];
            for (int i = 0; i < imagePaths.Length; i++)
            {
                try
                {
                    images[i] = Image.FromFile(imagePaths[i]);
                }
                catch (Exception)
                {
                    // A file that cannot be loaded stays null, and its screen is drawn empty.
                    images[i] = null;
                }
            }
            return CreateWallPaper(setting, images);
        }

        /// <summary>
        /// 壁紙を作る
        /// </summary>
        /// <param name="setting">壁紙1枚か複数を並べて指定する</param>
        /// <param name="images">並べたい画像</param>
        public static Image CreateWallPaper(WallPaperSetting setting, Image[] images)
        {
            bool extendImagesToAllScreen = setting.ExtendImagesToAllScreen;
            // With AutoExtende and KeepOriginalSize, the first image larger than its screen in both
            // dimensions is spread across all screens and the rest are dropped.
            if (setting.AutoExtende && setting.KeepOriginalSize)
            {
                // 複数ディスプレイに自動的に引き延ばすか判断する
                extendImagesToAllScreen = RealWallPaper.AutoSetExtendImage(extendImagesToAllScreen, images);
            }
            // ConvertPicture writes converted images back into the same array and disposes the
            // images they replace, so the loop below disposes only the final images.
            images = ConvertPicture(setting, images);
            Image wpicture = null;

            // 壁紙を設定する
            if (extendImagesToAllScreen)
            {
                wpicture = ExtendImagesToAllScreen(images);
            }
            else
            {
                wpicture = ConcatImages(images);
            }
            // The images are used up: those dropped or resized above are disposed already, the rest here.
            foreach (Image image in images)
            {
                if (image != null) image.Dispose();
            }

            return wpicture;

        }

        private static Image ConcatImages(Image[] images)
        {
            int offsetx;
            int offsety;
            // Example: a 1920x1080 primary at (0,0) and a 1280x1024 screen at (-1280,0) give
            // offsetx -1280 and a 3200x1080 canvas. The left screen is drawn at x 0 and the
            // primary at x 1280.
            Rectangle fullScreenSize = GetFullImageRectangle(out offsetx, out offsety);

            Bitmap wallpaper = new Bitmap(fullScreenSize.Width, fullScreenSize.Height);
            // 別途Bitmap経由で作らないと色が失われる
            Graphics g = Graphics.FromImage(wallpaper);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.CompositingQuality = CompositingQuality.HighQuality;

            // Images are indexed by screen, so the array needs an entry for every screen, and
            // extra entries are ignored. Each picture is stretched to its screen's full bounds.
            for (int i = 0; i < System.Windows.Forms.Screen.AllScreens.Length; i++)
            {
                Rectangle rect = new Rectangle(
                    System.Windows.Forms.Screen.AllScreens[i].Bounds.Left - offsetx,
                    System.Windows.Forms.Screen.AllScreens[i].Bounds.Top - offsety,
                    System.Windows.Forms.Screen.AllScreens[i].Bounds.Width,
                    System.Windows.Forms.Screen.AllScreens[i].Bounds.Height
                );
                if (images[i] == null)
                {
                    rect = DrawEmptyWallPaper(g, rect);
                }
                else
                {
                    g.DrawImage(images[i], rect);
                }

            }
            g.Dispose();
            // The unwrapped canvas is disposed after FitPictureToScreenLayout has copied it into a
            // new bitmap.
            using (wallpaper)
            {
                return FitPictureToScreenLayout(offsetx, offsety, fullScreenSize, wallpaper);
            }
        }

        /// <summary>
        /// ディスプレイの座標に一致するように写真を変形して表示する
        /// </summary>
        /// <param name="offsetx"></param>
        /// <param name="offsety"></param>
        /// <param name="fullScreenSize"></param>
        /// <param name="wallPaper"></param>
        /// <returns></returns>
        public static Image FitPictureToScreenLayout(int offsetx, int offsety, Rectangle fullScreenSize, Image wallPaper)
        {
            // The result has the same size as the input desktop canvas; only the arrangement of
            // its parts changes.
            Bitmap newWallPaper = new Bitmap(fullScreenSize.Width, fullScreenSize.Height);
            // 別途Bitmap経由で作らないと色が失われる
            Graphics g = Graphics.FromImage(newWallPaper);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            // GetSubImage draws the whole source shifted by (x, y), so the negative offsets select
            // the part from the desktop origin rightward and downward. That part lands at (0,0).
            Image image1 = GetSubImage(wallPaper, offsetx, offsety, fullScreenSize.Width - Math.Abs(offsetx), fullScreenSize.Height - Math.Abs(offsety));
            SaveDebugImage(image1, "image1");
            // The strip left of the origin goes to the right edge. In the example above, x 0 to
            // 1280 is placed at x 1920.
            Image image2 = GetSubImage(wallPaper, 0, offsety, Math.Abs(offsetx), fullScreenSize.Height - Math.Abs(offsety));
            SaveDebugImage(image2, "image2");
            // The corner above and left of the origin goes to the bottom right, and the strip
            // above the origin goes to the bottom left. Both are null when offsety is 0, because
            // GetSubImage refuses a zero height.
            Image image3 = GetSubImage(wallPaper, 0, 0, Math.Abs(offsetx), Math.Abs(offsety));
            SaveDebugImage(image3, "image3");
            Image image4 = GetSubImage(wallPaper, offsetx, 0, fullScreenSize.Width - Math.Abs(offsetx), Math.Abs(offsety));
            SaveDebugImage(image4, "image4");

            if (image1 != null)
            {
                // Parts are drawn at their own size, so this rearrangement does no scaling.
                g.DrawImage(image1, 0, 0, image1.Width, image1.Height);
                SaveDebugImage(newWallPaper, "newWallPaper1");
                image1.Dispose();
            }
            if (image2 != null)
            {
                g.DrawImage(image2, fullScreenSize.Width - Math.Abs(offsetx), 0, image2.Width, image2.Height);
                SaveDebugImage(newWallPaper, "newWallPaper2");
                image2.Dispose();

            }
            if (image3 != null)
            {
                g.DrawImage(image3, fullScreenSize.Width - Math.Abs(offsetx), fullScreenSize.Height - Math.Abs(offsety), image3.Width, image3.Height);
                SaveDebugImage(newWallPaper, "newWallPaper3");
                image3.Dispose();

            }
            if (image4 != null)
            {
                g.DrawImage(image4, 0, fullScreenSize.Height - Math.Abs(offsety), image4.Width, image4.Height);
                SaveDebugImage(newWallPaper, "newWallPaper4");
                image4.Dispose();
            }
            g.Dispose();
            return newWallPaper;
        }

        private static void SaveDebugImage(Image image1, string filename)
        {
        }


        /// <summary>
        /// 壁紙に描画されている座標からディスプレイの座標に変換する
        /// </summary>
        /// <param name="offsetx"></param>
        /// <param name="offsety"></param>
        /// <param name="fullScreenSize"></param>
        /// <param name="wallPaper"></param>
        /// <returns></returns>
        public static Image GetRawPictureFromWallPaper(int offsetx, int offsety, Rectangle fullScreenSize, Image wallPaper)
        {
            Bitmap newWallPaper = new Bitmap(fullScreenSize.Width, fullScreenSize.Height);
            // 別途Bitmap経由で作らないと色が失われる
            Graphics g = Graphics.FromImage(newWallPaper);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            // This reverses FitPictureToScreenLayout: the part at the top left of the wrapped
            // image moves back to (|offsetx|, |offsety|). In the example, x 0 to 1920 returns to x
            // 1280.
            Image image1 = GetSubImage(wallPaper, 0, 0, fullScreenSize.Width - Math.Abs(offsetx), fullScreenSize.Height - Math.Abs(offsety));
            // Negative positions pull in the wrapped strips from the right and bottom edges; for
            // example, x 1920 to 3200 returns to x 0.
            Image image2 = GetSubImage(wallPaper, -(fullScreenSize.Width - Math.Abs(offsetx)), 0, Math.Abs(offsetx), fullScreenSize.Height - Math.Abs(offsety));
            Image image3 = GetSubImage(wallPaper, -(fullScreenSize.Width - Math.Abs(offsetx)), -(fullScreenSize.Height - Math.Abs(offsety)), Math.Abs(offsetx), Math.Abs(offsety));
            Image image4 = GetSubImage(wallPaper, 0, -(fullScreenSize.Height - Math.Abs(offsety)), fullScreenSize.Width - Math.Abs(offsetx), Math.Abs(offsety));

            if (image1 != null)
            {
                g.DrawImage(image1, Math.Abs(offsetx), Math.Abs(offsety), image1.Width, image1.Height);
                image1.Dispose();
            }
            if (image2 != null)
            {
                g.DrawImage(image2, 0, Math.Abs(offsety), image2.Width, image2.Height);
                image2.Dispose();

            }
            if (image3 != null)
            {
                g.DrawImage(image3, 0, 0, image3.Width, image3.Height);
                image3.Dispose();

            }
            if (image4 != null)
            {
                g.DrawImage(image4, Math.Abs(offsetx), 0, image4.Width, image4.Height);
                image4.Dispose();
            }
            g.Dispose();
            return newWallPaper;
        }

        /// <summary>
        /// 画像を切り抜く。切出しの大きさはwidthとheight
        /// </summary>
        /// <param name="wallPaper"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private static Image GetSubImage(Image wallPaper, int x, int y, int width, int height)
        {
            // A zero or negative size yields null, which is how callers skip parts that do not
            // exist when an offset is 0.
            if (width <= 0)
            {
                return null;
            }
            if (height <= 0)
            {
                return null;
            }
            Bitmap subImage = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(subImage);
            g.SmoothingMode = SmoothingMode.HighQuality;
            // The source keeps its own size, and only the region that falls inside the
            // width-by-height canvas is kept.
            g.DrawImage(wallPaper, x, y, wallPaper.Width, wallPaper.Height);
            g.Dispose();
            return subImage;
        }

        /// <summary>
        /// 表示する画像がないときに描画する
        /// デザインのしがいがるかもしれないので，別のメソッドに切り出しました
        /// </summary>
        /// <param name="g"></param>
        /// <param name="drawRectangle"></param>
        /// <returns>描画した座標を返します</returns>
        public static Rectangle DrawEmptyWallPaper(Graphics g, Rectangle drawRectangle)
        {
            // Fills a vertical gradient from a very light to a dark shade of the background color.
            using (Brush brush = new LinearGradientBrush(drawRectangle, ControlPaint.LightLight(GetBackColor()), ControlPaint.Dark(GetBackColor()), LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, drawRectangle);
            }
            // Returns the rectangle it was given, so callers can keep using the same value.
            return drawRectangle;
        }

        /// <summary>
        /// 設定値から背景色を取得する
        /// </summary>
        /// <returns></returns>
        public static Color GetBackColor()
        {
            // Color type 2 uses the web color and 3 the custom color; 1 or any other number uses
            // the system color.
            switch (Properties.Settings.Default.ColorType)
            {
                case 1://システム
                default:
                    return Properties.Settings.Default.SystemColorSelected;

                case 2://web
                    return Properties.Settings.Default.WebColorSelected;

                case 3://色の設定
                    return Properties.Settings.Default.BackColor;
            }
        }

        /// <summary>
        /// The offsets are the most negative screen left and top, never above 0. The rectangle
        /// spans all screens.
        /// </summary>
        public static Rectangle GetFullImageRectangle(out int offsetx, out int offsety)
        {
            // The union grows from screen 0's bounds. Example: (0,0,1920,1080) and
            // (-1280,-200,1280,1024) give offsets -1280 and -200 and a 3200x1280 rectangle at
            // (-1280,-200).
            Rectangle fullScreenSize = System.Windows.Forms.Screen.AllScreens[0].Bounds;

            // 原点座標を設定する
            offsetx = 0;
            offsety = 0;

            for (int i = 0; i < System.Windows.Forms.Screen.AllScreens.Length; i++)
            {
                // 原点のズレを修正
                // 画像の座標軸とは逆にする
                // offsetxは座標なので書き込みたい時は負の値にする
                offsetx = Math.Min(offsetx, System.Windows.Forms.Screen.AllScreens[i].Bounds.Left);
                offsety = Math.Min(offsety, System.Windows.Forms.Screen.AllScreens[i].Bounds.Top);

                int mostRight = Math.Max(fullScreenSize.Left + fullScreenSize.Width, System.Windows.Forms.Screen.AllScreens[i].Bounds.Left + System.Windows.Forms.Screen.AllScreens[i].Bounds.Width);
                int mostLeft = Math.Min(fullScreenSize.Left, System.Windows.Forms.Screen.AllScreens[i].Bounds.Left);
                int bottomMost = Math.Max(fullScreenSize.Top + fullScreenSize.Height, System.Windows.Forms.Screen.AllScreens[i].Bounds.Top + System.Windows.Forms.Screen.AllScreens[i].Bounds.Height);
                int topMost = Math.Min(fullScreenSize.Top, System.Windows.Forms.Screen.AllScreens[i].Bounds.Top);

                fullScreenSize.X = mostLeft;
                fullScreenSize.Y = topMost;
                fullScreenSize.Width = mostRight - mostLeft;
                fullScreenSize.Height = bottomMost - topMost;
            }

            return fullScreenSize;
        }

        /// <summary>
        /// 描かれてる値をそのままに壁紙を広げる
        /// 縁のピクセルを使って広げるため
        /// プレビューには使えない
        /// </summary>
        /// <param name="images"></param>
        /// <returns></returns>
        private static Image ExtendImagesToAllScreen(Image[] images)
        {
            Image image = null;

            // The first non-null image is used. When all entries are null, the result is null and
            // the whole desktop is painted as an empty gradient.
            foreach (var item in images)
            {
                if (item != null)
                {
                    image = item;
                    break;
                }
            }
            return ExtendImagesToAllScreen(image);
        }

        private static Image ExtendImagesToAllScreen(Image image)
        {
            int offsetx;
            int offsety;
            Rectangle fullScreenSize = GetFullImageRectangle(out offsetx, out offsety);

            Bitmap wallpaper = new Bitmap(fullScreenSize.Width, fullScreenSize.Height);
            // 別途Bitmap経由で作らないと色が失われる
            Graphics g = Graphics.FromImage(wallpaper);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.CompositingQuality = CompositingQuality.HighQuality;

            // 画像を原点に合わせて描く
            // Drawn from pixel (0,0), the desktop's top-left corner, as ConcatImages draws; the
            // rewrap then moves the desktop origin to (0,0).
            Rectangle rect = new Rectangle(
                0,
                0,
                fullScreenSize.Width,
                fullScreenSize.Height
            );

            if (image == null)
            {
                rect = DrawEmptyWallPaper(g, rect);
            }
            else
            {
                // The picture is scaled to the full desktop rectangle, whatever its own
                // proportions.
                g.DrawImage(image, rect);
            }
            g.Dispose();
            using (wallpaper)
            {
                return FitPictureToScreenLayout(offsetx, offsety, fullScreenSize, wallpaper);
            }
        }

        /// <summary>
        /// 自動拡張あるいはオリジナル位置保持の設定に合わせて画像を変換する
        /// </summary>
        /// <param name="images"></param>
        /// <returns></returns>
        public static Image[] ConvertPicture(WallPaperSetting setting, Image[] images)
        {
            bool extendImagesToAllScreen = setting.ExtendImagesToAllScreen;
            // With both flags set, this may clear and dispose every image but one, which changes the
            // caller's array as well; a resized image replaces and disposes its original there too.
            if (setting.KeepOriginalSize && setting.AutoExtende)
            {
                // 複数ディスプレイに自動的に引き延ばすか判断する
                extendImagesToAllScreen = RealWallPaper.AutoSetExtendImage(setting.ExtendImagesToAllScreen, images);
            }

            if (extendImagesToAllScreen)
            {
                int offsetx;
                int offsety;
                // When one picture covers every screen, only the first non-null entry is
                // converted, to the size of the whole desktop; the rest are left as they are.
                Rectangle fullScreenSize = WallpaperFactory.GetFullImageRectangle(out offsetx, out offsety);

                for (int i = 0; i < images.Length; i++)
                {
                    if (images[i] != null)
                    {
                        images[i] = ConvertPicture(setting, images[i], fullScreenSize.Size);
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < images.Length; i++)
                {
                    // Otherwise each picture is fitted to the screen with its index, and entries
                    // beyond the screen count are left unconverted.
                    if (images[i] != null && 0 <= i && i < System.Windows.Forms.Screen.AllScreens.Length)
                    {
                        images[i] = ConvertPicture(setting, images[i], System.Windows.Forms.Screen.AllScreens[i].Bounds.Size);
                    }
                }
            }
            return images;
        }

        /// <summary>
        /// 自動拡張あるいはオリジナル位置保持の設定に合わせて画像を変換する
        /// An image that a converted copy replaces is disposed.
        /// </summary>
        /// <param name="image"></param>
        /// <param name="maxSize"></param>
        /// <returns></returns>
        private static Image ConvertPicture(WallPaperSetting setting, Image image, Size maxSize)
        {
            // 描かれている大きさを維持したまま中央に寄せるか
            if (setting.KeepOriginalSize)
            {
                // With original size kept, the picture is cropped or padded to the target size
                // without scaling.
                Image centered = RealWallPaper.ConvertToCenterDrawPicture(image, maxSize);
                image.Dispose();
                image = centered;
            }

            // With both flags set, this step keeps the centered result, because an image already
            // at the target size gets zoom 1, for example 1920/1920. With neither flag, the image
            // is returned as loaded and is later stretched to fit.
            if (setting.KeepAspect)
            {
                // 画像の縦横比率を変えずに拡張して返す。
                Image keptAspect = KeepAspectWallPaper.ConvertToKeepAspectPicture(image, maxSize);
                image.Dispose();
                image = keptAspect;
            }
            return image;
        }
    }
}
