/*
 * Applies wallpapers to the desktop and picks the next one for automatic changes. A picture set, a
 * favorite item or a ready image becomes one bitmap spanning all screens. That bitmap is saved as
 * a BMP file in the program folder and handed to the active desktop, with WallPaperChanging raised
 * before and WallPaperChanged after. Automatic changes draw from the wallpaper folder, the
 * favorite list or both, stepping in order or at random. The position reached in each source is
 * kept in the application settings, which are saved after each automatic change so the next call
 * continues from there.
 */
using System;

using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.IO;
using System.Drawing.Imaging;

namespace MultiPaper
{
    /// <summary>
    /// アクティブデスクトップの壁紙を変更するロジック
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", Justification = "<保留中>")]
    internal class WallpaperChanger
    {
        /// <summary>
        /// 壁紙が変更中に発生するイベント
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", Justification = "<保留中>")]
        public event System.EventHandler WallPaperChanging;
        /// <summary>
        /// 壁紙変更後に発生するイベント
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", Justification = "<保留中>")]
        public event System.EventHandler WallPaperChanged;

        /// <summary>
        /// アクティブデスクトップと実際の壁紙を変更する時に使用する一時ファイル名
        /// </summary>
        internal const string WallPaperTempFileName = "wallpaper.bmp";

        /// <summary>
        /// Must be assigned before favorites can be used. While it is null, every favorite-based
        /// automatic change returns false, and the folder is tried instead where the search target
        /// allows it.
        /// </summary>
        public FavoriteList FavoriteList { get; set; }

        /// <summary>
        /// 壁紙を変更する
        /// </summary>
        /// <param name="setting"></param>
        /// <param name="imagePaths"></param>
        public void ChangeWallPaper(WallPaperSetting setting, string[] imagePaths)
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
                    // A path that cannot be loaded leaves a null slot, which is later painted as
                    // an empty gradient for that screen instead of failing the whole wallpaper.
                    images[i] = null;
                }
            }
            ChangeWallPaper(setting, images);
        }

        /// <summary>
        /// アクティブデスクトップの壁紙を変更する
        /// </summary>
        /// <param name="setting">壁紙1枚か複数を並べて指定する</param>
        /// <param name="images">並べたい画像</param>
        private void ChangeWallPaper(WallPaperSetting setting, Image[] images)
        {
            Image wallpaper = WallpaperFactory.CreateWallPaper(setting, images);
            ChangeWallPaper(wallpaper);
            // The composite is only needed until the BMP file has been written, so it is released
            // as soon as the change is applied.
            wallpaper.Dispose();
        }

        /// <summary>
        /// 変更したい画像を設定する
        /// </summary>
        /// <param name="wallpaper"></param>
        public void ChangeWallPaper(Image wallpaper)
        {
            // Uses tiling, which matches the layout made by FitPictureToScreenLayout. That layout
            // puts the desktop origin at pixel (0,0) and wraps screens left of or above it to the
            // right and bottom edges.
            this.ChangeWallPaper(wallpaper, WPOptions.Tile);
        }

        /// <summary>
        /// 変更したい画像を設定する
        /// </summary>
        /// <param name="wallpaper"></param>
        public void ChangeWallPaper(Image wallpaper, WPOptions wPOptions)
        {
            // WallPaperChanging is raised before any drawing or file work, while WallPaperChanged
            // is raised only after the desktop has been updated.
            this.OnWallPaperChanging();
            // DrawTryModeMessage may reassign this parameter to a new watermarked bitmap. The
            // image the caller passed is only read, so the caller still disposes it.
            DrawTryModeMessage(ref wallpaper);

            // One fixed file in the program folder is overwritten by every change, so each change
            // points the desktop at the same path.
            string tempFilePath = System.IO.Path.Combine(Application.StartupPath, WallPaperTempFileName);
            try
            {
                wallpaper.Save(tempFilePath, ImageFormat.Bmp);
            }
            catch (Exception ex)
            {
                // If the file cannot be written, the error is shown and the method stops, so
                // WallPaperChanged is not raised for this attempt.
                System.Windows.Forms.MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName);
                return;
            }
            using (ActiveDeskTop desktop = new ActiveDeskTop())
            {
                // アクティブデスクトップの壁紙を変更する
                desktop.SetWallpaper(tempFilePath);
                desktop.SetWallpaperOptions(wPOptions);
                desktop.ApplyChanges();
            }
            this.OnWallPaperChanged();
        }

        private void DrawTryModeMessage(ref Image wallpaper)
        {
            // Licensed copies return at once with the image unchanged.
            if (License.IsLicensed())
            {
                return;
            }

            int offsetx;
            int offsety;
            Rectangle fullScreenSize = WallpaperFactory.GetFullImageRectangle(out offsetx, out offsety);
            // The text is drawn on the unwrapped desktop layout so that its random position covers
            // the screens as they are arranged. Afterwards the image is wrapped back for tiling.
            wallpaper = WallpaperFactory.GetRawPictureFromWallPaper(offsetx, offsety, fullScreenSize, wallpaper);


            using (Graphics g = Graphics.FromImage(wallpaper))
            {
                string msg = "SolvoTro";
                Random random = new Random();
                FontFamily family = FontFamily.Families[random.Next(FontFamily.Families.Length)];
                // Picks a random font family and a size from 10 to 299 points, because Random.Next
                // excludes its upper bound.
                Font font = new Font(family, random.Next(10, 300), FontStyle.Italic);
                SizeF size = g.MeasureString(msg, font);
                // Math.Max keeps the range valid when the text is larger than the image.
                // Random.Next(0, 0) returns 0, so the text then starts at the left or top edge.
                int x = random.Next(0, Math.Max(0, (int)(wallpaper.Width - size.Width)));
                int y = random.Next(0, Math.Max(0, (int)(wallpaper.Height - size.Height)));
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

                g.DrawString(msg, font, new SolidBrush(System.Drawing.Color.White), new PointF(x, y));
            }

            wallpaper = WallpaperFactory.FitPictureToScreenLayout(offsetx, offsety, fullScreenSize, wallpaper);

            // Once the trial period has passed, every change also asks the user whether to open
            // readme.txt from the program folder. A failure to open it only shows a message.
            if (License.IsOrverTrial())
            {
                StringBuilder builder = new StringBuilder();
                builder.AppendLine(string.Format("[{0}]をご利用いただきありがとうございます。", System.Windows.Forms.Application.ProductName));
                builder.AppendLine("試用期間が過ぎました。");
                builder.AppendLine("本ソフトウエアは有料です。");
                builder.AppendLine("ライセンスキーを購入していただきますようよろしくお願いいたします。");
                builder.AppendLine("ライセンスキーの購入についてはreadme.txtを参照してください。");
                builder.AppendLine("今すぐreadme.txtを参照しますか？");

                if (System.Windows.Forms.MessageBox.Show(builder.ToString(), Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Path.Combine(Application.StartupPath, "readme.txt")));
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("readme.txtを開けませんでした。");
                    }
                }
            }
        }

        /// <summary>
        /// お気に入りから壁紙を変更する
        /// </summary>
        /// <param name="item"></param>
        public bool ChangeWallPaper(Favoriteitem item)
        {

            Image img = null;
            try
            {
                img = Image.FromFile(item.Path);
            }
            catch (Exception) { }
            // An unreadable favourite is skipped, no events are raised, and false is returned.
            if (img == null)
            {
                return false;
            }
            Image wallpaper = null;
            // Unless the item is marked as another wallpaper, its picture is treated as laid out
            // like the desktop and is wrapped for tiling. Marked items are applied as loaded, and
            // every item uses its own display option.
            if (item.IsOtherWallPaper == false)
            {
                int offsetx;
                int offsety;
                Rectangle fullScreenSize = WallpaperFactory.GetFullImageRectangle(out offsetx, out offsety);

                wallpaper = WallpaperFactory.FitPictureToScreenLayout(offsetx, offsety, fullScreenSize, img);
                img.Dispose();
                img = null;
            }
            else
            {
                wallpaper = img;
            }
            this.ChangeWallPaper(wallpaper, item.WPOptions);
            wallpaper.Dispose();
            return true;
        }

        /// <summary>
        /// 壁紙フォルダから次の壁紙を指定して変更する
        /// </summary>
        public void ChangeAutoNextWallPaper()
        {
            // Search target 3 uses only the folder, and 1 uses only favorites. Any other stored
            // number, such as 2, mixes both sources below.
            if (Properties.Settings.Default.SearchTarget == ComboBoxSearchTargetItem.WallPaperFolderOnly.ActionNo) //フォルダ検索のみ
            {
                ChangeAutoNextWallPaperFromWallPaperFolder();
                return;
            }
            if (Properties.Settings.Default.SearchTarget == ComboBoxSearchTargetItem.FavoriteOnly.ActionNo) //お気に入り検索のみ
            {
                ChangeAutoNextWallPaperFromFavorite();
                return;
            }
            if (Properties.Settings.Default.Randam)
            {
                //ランダム検索である場合

                System.Random r = new System.Random();
                // A coin flip decides which source goes first. When that source reports false, the
                // other one is tried; for example, an empty favorite list falls through to the
                // folder.
                if (r.Next(2) == 0)//ランダムで選出する
                {
                    if (!ChangeAutoNextWallPaperFromFavorite())
                    {
                        ChangeAutoNextWallPaperFromWallPaperFolder();
                    }
                }
                else
                {
                    if (!ChangeAutoNextWallPaperFromWallPaperFolder())
                    {
                        ChangeAutoNextWallPaperFromFavorite();
                    }
                }
            }
            else
            {
                //ランダム検索ではない

                if (!ChangeAutoNextWallPaperFromFavorite())
                {
                    // In order mode, favorites come first and the folder is only a fallback.
                    ChangeAutoNextWallPaperFromWallPaperFolder();
                }
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "<保留中>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "<保留中>")]
        public virtual void OnWallPaperChanging()
        {
            // With no subscribers the event field is null, and invoking it would throw.
            if (this.WallPaperChanging != null)
            {
                this.WallPaperChanging(this, new EventArgs());
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "<保留中>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "<保留中>")]
        public virtual void OnWallPaperChanged()
        {
            if (this.WallPaperChanged != null)
            {
                this.WallPaperChanged(this, new EventArgs());
            }
        }



        /// <summary>
        /// 壁紙フォルダから次の壁紙を指定して変更する
        /// </summary>
        private bool ChangeAutoNextWallPaperFromWallPaperFolder()
        {
            bool result = true;
            // Returns false without changing anything when no folder is configured, the folder is
            // missing or it holds no files. Every file is a candidate, and files that cannot be
            // loaded as images are skipped later.
            if (string.IsNullOrEmpty(Properties.Settings.Default.FolderPath))
            {
                return false;
            }
            if (!System.IO.Directory.Exists(Properties.Settings.Default.FolderPath))
            {
                return false;
            }

            string[] targetFiles = System.IO.Directory.GetFiles(Properties.Settings.Default.FolderPath);
            if (targetFiles.Length == 0)
            {
                return false;
            }
            string[] currentPaths = new string[Properties.Settings.Default.CurrentPicturePaths.Count];
            // The previous paths are copied out before the stored list is cleared. This keeps each
            // screen's starting point while the list refills with this pass's picks, which
            // GetNextPicture checks so that two screens do not show the same file.
            Properties.Settings.Default.CurrentPicturePaths.CopyTo(currentPaths, 0);

            Image[] nextpictures = new Image[System.Windows.Forms.Screen.AllScreens.Length];

            Properties.Settings.Default.CurrentPicturePaths.Clear();

            for (int i = 0; i < System.Windows.Forms.Screen.AllScreens.Length; i++)
            {
                // Without a saved path for screen i, the i-th file is the starting point, or the
                // first file when there are fewer files than screens. With 1 file and 2 screens,
                // both screens start from that file.
                string currentpath = currentPaths.Length <= i ? (targetFiles.Length <= i ? targetFiles[0] : targetFiles[i]) : currentPaths[i];
                string nextFileName;

                if (Properties.Settings.Default.Randam)
                {
                    nextpictures[i] = GetRandamPicture(targetFiles, currentpath, out nextFileName);
                }
                else
                {
                    nextpictures[i] = GetNextPicture(targetFiles, currentpath, out nextFileName);
                }
                if (nextpictures[i] == null)
                {
                    // A screen with no new picture makes the result false. The wallpaper is still
                    // applied with that screen painted empty, and an empty path is stored for it.
                    result = false;
                }
                Properties.Settings.Default.CurrentPicturePaths.Add(nextFileName);
            }
            WallPaperSetting setting = new WallPaperSetting();
            // A freshly constructed setting is used here rather than one passed in by a caller.
            this.ChangeWallPaper(setting, nextpictures);
            Properties.Settings.Default.Save();
            return result;
        }

        /// <summary>
        /// ランダムで検索して壁紙を取得する。
        /// </summary>
        /// <param name="targetFiels">検索対象一覧</param>
        /// <param name="currentpath">現在の壁紙のパス</param>
        /// <param name="nextFilename">検索された次のパス</param>
        /// <returns>検索された次の壁紙</returns>
        private Image GetRandamPicture(string[] targetFiels, string currentpath, out string nextFilename)
        {
            // ランダムで検索する
            System.Random r = new System.Random();
            // Example with 5 files: current index 4 and a draw of 4 becomes 5, which the shared
            // core wraps to 0. A current path no longer in the folder gives -1, and the draw is
            // used as it is.
            int nextIndex = r.Next(0, targetFiels.Length);
            int currentIndex = System.Array.IndexOf(targetFiels, currentpath);

            if (nextIndex == currentIndex)
            {
                //1つ次でないと、現在の壁紙と同じになるので１つ加算して現在の壁紙にはならないようにする。
                nextIndex++;
            }

            return GetNextPicture(targetFiels, currentIndex, nextIndex, out nextFilename);
        }

        /// <summary>
        /// 指定されたファイル一覧から、次のファイルを選出して壁紙を取得する。
        /// </summary>
        /// <param name="targetFiels">指定されたファイル一覧</param>
        /// <param name="currentpath">現在の壁紙のパス</param>
        /// <param name="nextFilename">検索された次のパス</param>
        /// <returns>検索された次の壁紙</returns>
        private Image GetNextPicture(string[] targetFiels, string currentpath, out string nextFilename)
        {
            // Example with 2 screens and files a to e: screens last showing a and b step to c and
            // d. They then step to e and to a, because index 5 is past the end.
            int currentIndex = System.Array.IndexOf(targetFiels, currentpath);
            // Steps by the monitor count from the current index, past the pictures of the other
            // monitors. A current index of -1 (not found) starts one before the monitor count.
            return GetNextPicture(targetFiels, currentIndex, currentIndex + System.Windows.Forms.Screen.AllScreens.Length, out nextFilename);
        }

        private Image GetNextPicture(string[] targetFiels, int currentIndex, int nextIndex, out string nextFilename)
        {
            nextFilename = string.Empty;
            // Any index past the end restarts at 0 instead of wrapping by remainder, so with 3
            // files index 5 also becomes 0.
            if (targetFiels.Length <= nextIndex)//最大値を超えたので先頭の壁紙にする。
            {
                nextIndex = 0;
            }
            // Reaching the current index means every candidate has been passed, so null is
            // returned. With one screen and a single file as current, index 1 wraps to 0 and stops
            // here.
            if (currentIndex == nextIndex)
            {
                return null;
            }

            // A not-found current index of -1 is clamped only after the check above, so the search
            // then stops when it comes back round to index 0.
            currentIndex = currentIndex < 0 ? 0 : currentIndex;
            Image image = null;
            try
            {
                image = Image.FromFile(targetFiels[nextIndex]);
            }
            catch (Exception) { }

            if (image == null)
            {
                // A file that cannot be loaded is skipped by trying the following index.
                return GetNextPicture(targetFiels, currentIndex, ++nextIndex, out nextFilename);
            }

            foreach (string item in Properties.Settings.Default.CurrentPicturePaths)
            {
                // A file already picked for an earlier screen in this pass is released and
                // skipped, so each screen gets a different file as long as enough files load.
                if (item == targetFiels[nextIndex])
                {
                    image.Dispose();
                    return GetNextPicture(targetFiels, currentIndex, ++nextIndex, out nextFilename);
                }
            }

            nextFilename = targetFiels[nextIndex];
            return image;
        }

        /// <summary>
        /// お気に入りから次の壁紙を指定して変更する
        /// </summary>
        private bool ChangeAutoNextWallPaperFromFavorite()
        {
            // Returning false for a missing or empty favorite list lets the caller fall back to
            // the folder.
            if (this.FavoriteList == null)
            {
                return false;
            }
            if (this.FavoriteList.List.Count == 0)
            {
                return false;
            }

            string currentpath = Properties.Settings.Default.CurrentFavoriteItemPath;

            Favoriteitem favoriteitem = null;
            if (Properties.Settings.Default.Randam)
            {
                favoriteitem = GetRandamPictureFromFavorite(currentpath);
            }
            else
            {
                favoriteitem = GetNextPictureFromFavorite(currentpath);
            }

            if (favoriteitem == null)
            {
                return false;
            }
            // The new path is stored before the image is loaded, so an unreadable favorite still
            // counts as shown and the next call moves past it.
            Properties.Settings.Default.CurrentFavoriteItemPath = favoriteitem.Path;
            bool result = this.ChangeWallPaper(favoriteitem);
            Properties.Settings.Default.Save();
            return result;
        }

        /// <summary>
        /// ランダムで検索してお気入り情報を取得する。
        /// </summary>
        /// <param name="currentpath">現在の壁紙のパス</param>
        /// <returns>検索された次の壁紙</returns>
        private Favoriteitem GetRandamPictureFromFavorite(string currentpath)
        {
            // ランダムで検索する
            System.Random r = new System.Random();
            // When the current path is found, the drawn index is raised by one whatever value was
            // drawn. An index equal to the count then wraps to 0 in the shared core.
            int nextIndex = r.Next(0, this.FavoriteList.List.Count);

            int currentIndex = -1;
            for (int i = 0; i < this.FavoriteList.List.Count; i++)
            {
                string item = this.FavoriteList.List[i].Path;
                if (item == currentpath)
                {
                    //1つ次でないと、現在の壁紙と同じになるので１つ加算して現在の壁紙にはならないようにする。
                    nextIndex++;
                    currentIndex = i;
                    break;
                }
            }

            return GetNextPictureFromFavorite(currentIndex, nextIndex);
        }

        /// <summary>
        /// お気に入り一覧から、次の項目を選出してお気に入り情報を取得する。
        /// </summary>
        /// <param name="currentpath">現在の壁紙のパス</param>
        /// <returns>検索された次の壁紙</returns>
        private Favoriteitem GetNextPictureFromFavorite(string currentpath)
        {
            int currentIndex = -1;
            for (int i = 0; i < this.FavoriteList.List.Count; i++)
            {
                string item = this.FavoriteList.List[i].Path;
                if (item == currentpath)
                {
                    currentIndex = i;
                    break;
                }
            }

            // A current path that is not in the list gives -1, so the search starts at the first
            // favorite.
            return GetNextPictureFromFavorite(currentIndex, currentIndex + 1);
        }

        private Favoriteitem GetNextPictureFromFavorite(int currentIndex, int nextIndex)
        {
            if (this.FavoriteList.List.Count <= nextIndex)//最大値を超えたので先頭の壁紙にする。
            {
                nextIndex = 0;
            }
            // A list with one favorite that is already current returns null: current is 0, and
            // next is 1, which wraps to 0.
            if (currentIndex == nextIndex)
            {
                return null;
            }

            return this.FavoriteList.List[nextIndex];
        }
    }
}
