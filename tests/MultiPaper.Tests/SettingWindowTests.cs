/*
 * Tests the settings window by driving its controls through the shared AppFixture and reading back
 * what they leave. Each test resets the app, lists the picture folder, seeds the current picture
 * paths and opens the window through the tray's settings action. Controls are found by name with
 * app.Find and private fields with app.Field. Results come from Settings.Default, the preview's
 * image paths and drawn pixels, and the desktop bitmap. The helper properties look up the preview,
 * its monitor buttons and the file list again on every read, so each read sees the window as it is
 * now. The tests need two screens, at least four top-level pictures in the folder, and a sub
 * folder holding navy.png.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MultiPaper.Properties;
using Xunit;

namespace MultiPaper.Tests
{
    /// <summary>
    /// The settings window, opened from the tray, its controls found by their names as a user
    /// finds them on it.
    /// </summary>
    [Collection("App")]
    public class SettingWindowTests
    {
        /// <summary>
        /// Injected by xUnit for the App collection, so it is shared with the other classes in that
        /// collection; this is why the constructor resets it.
        /// </summary>
        private readonly AppFixture app;
        /// <summary>
        /// Lists only the top-level files, because Directory.GetFiles does not recurse. Tests pick
        /// pictures by their position in this array.
        /// </summary>
        private readonly string[] files;

        public SettingWindowTests(AppFixture app)
        {
            this.app = app;
            // Reset runs before the folder is listed and before any test seeds settings, so every
            // test starts from the fixture's base state.
            app.Reset();
            this.files = Directory.GetFiles(app.Folder);
        }

        /// <summary>
        /// Adds to the current picture list rather than replacing it, so it relies on Reset leaving
        /// that list empty. The paths are seeded before the click so that the window reads them as
        /// it opens. An empty string gives a monitor with no picture.
        /// </summary>
        private void Open(params string[] currentPicturePaths)
        {
            Settings.Default.CurrentPicturePaths.AddRange(currentPicturePaths);
            AppFixture.Click(ComboBoxNotifyIconItem.ShowSettingForm);
        }

        /// <summary>
        /// Brings the named page to the front before its controls are used, as a user would.
        /// </summary>
        private void ShowTab(string name)
        {
            app.Find<TabControl>("tabControl").SelectedTab = app.Find<TabPage>(name);
        }

        private ScreenPreviewProvider Preview
        {
            get { return app.Find<ScreenPreviewProvider>("screenPreviewProvider"); }
        }

        private RadioButton[] Monitors
        {
            // Searches all descendants for exactly one previewContentPanel (Single throws on none
            // or several) and takes its radio buttons in child order. The tests treat button i as
            // the monitor that shows picture i.
            get { return Preview.Controls.Find("previewContentPanel", true).Single().Controls.OfType<RadioButton>().ToArray(); }
        }

        private ListBox FileList
        {
            get { return app.Find<ListBox>("fileListBox"); }
        }

        [Fact]
        public void Preview_ShowsAMonitorButtonWithEachCurrentPictureAndAClickSelectsOne()
        {
            // Two seeded pictures should give two monitor buttons, in the same order as the
            // preview's image paths.
            Open(files[0], files[1]);

            Assert.Equal(new[] { files[0], files[1] }, Preview.ImagePaths);
            Assert.Equal(2, Monitors.Length);

            Monitors[1].PerformClick();

            Assert.Same(Monitors[1], Preview.GetSelectedDisplayObject());
            for (int i = 0; i < 2; i++)
            {
                using (var bitmap = new Bitmap(Monitors[i].Width, Monitors[i].Height))
                {
                    Monitors[i].DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                    // Each button is drawn to a bitmap, and its average colour must be near, not
                    // equal to, the colour of its picture, since the thumbnail is scaled.
                    AppFixture.AssertNear(AppFixture.ColourOf(files[i]), AppFixture.ColourOn(bitmap, new Rectangle(Point.Empty, bitmap.Size)));
                }
            }
        }

        [Fact]
        public void FileList_DoubleClickPutsThePictureOnTheSelectedMonitorAndSelectsTheNext()
        {
            Open(files[0], files[1]);
            Monitors[0].PerformClick();
            // Selects the list entry whose path is files[3]. FindIndex returns -1 if no entry
            // matches, which would leave nothing selected.
            FileList.SelectedIndex = FileList.Items.Cast<ListBoxFileItem>().ToList().FindIndex(item => item.Path == files[3]);

            // Calls the list's OnDoubleClick handler by name, since a ListBox offers no public way
            // to make a double-click.
            AppFixture.Raise(FileList, "OnDoubleClick", EventArgs.Empty);

            // Only the selected monitor 0 takes the picture; monitor 1 keeps files[1], and the
            // selection moves on to monitor 1.
            Assert.Equal(new[] { files[3], files[1] }, Preview.ImagePaths);
            Assert.Same(Monitors[1], Preview.GetSelectedDisplayObject());
        }

        [Fact]
        public void FileList_HoldsThePicturesOfTheFolderAndOfItsSubfoldersWhenAsked()
        {
            Open();
            // Both sides are sorted, so the check does not depend on the order in which the list
            // is filled.
            Assert.Equal(files.OrderBy(f => f), FileList.Items.Cast<ListBoxFileItem>().Select(item => item.Path).OrderBy(f => f));

            ShowTab("settingTabPage");
            app.Find<CheckBox>("searchSubFolderCheckBox").Checked = true;

            Assert.True(Settings.Default.SearchSubFolder);
            // With the sub folder search on, the list gains sub/navy.png on top of the top-level
            // files.
            Assert.Equal(files.Concat(new[] { Path.Combine(app.Folder, "sub", "navy.png") }).OrderBy(f => f),
                FileList.Items.Cast<ListBoxFileItem>().Select(item => item.Path).OrderBy(f => f));

            // The setting is changed directly, not through the window, so the asserts below show
            // that the list and the path box follow the setting.
            Settings.Default.FolderPath = Path.Combine(app.Folder, "sub");

            Assert.Equal("navy.png", FileList.Items.Cast<ListBoxFileItem>().Single().FileName);
            Assert.Equal(Settings.Default.FolderPath, app.Find<TextBox>("folderPathTextBox").Text);
        }

        [Fact]
        public void Apply_MakesTheWallpaperOfThePreviewAndSavesItsPictures()
        {
            Open(files[2], files[3]);

            app.Find<Button>("applyButton").PerformClick();

            // Apply saves the preview's two paths as the current pictures, in monitor order.
            Assert.Equal(new[] { files[2], files[3] }, AppFixture.CurrentPicturePaths());
            using (Bitmap wallpaper = AppFixture.DesktopBitmap())
            {
                for (int i = 0; i < 2; i++)
                {
                    // Exact ARGB equality over each screen's bounds, since the wallpaper is
                    // compared at full size and not as a thumbnail.
                    Assert.Equal(AppFixture.ColourOf(files[2 + i]).ToArgb(), AppFixture.ColourOn(wallpaper, Screen.AllScreens[i].Bounds).ToArgb());
                }
            }

            // A picture of a monitor that is gone is left out, also where big pictures are
            // auto-extended at their original size.
            Settings.Default.KeepOriginalSize = true;
            string[] small = { Path.Combine(app.Folder, "lime.bmp"), Path.Combine(app.Folder, "yellow.png"), Path.Combine(app.Folder, "blue.png") };
            // Calls the changer directly with three paths for two screens. The third picture has
            // no monitor, and only two screens are checked.
            app.Field<WallpaperChanger>("wallpaperChanger").ChangeWallPaper(Preview.Setting, small);
            using (Bitmap wallpaper = AppFixture.DesktopBitmap())
            {
                for (int i = 0; i < 2; i++)
                {
                    Rectangle bounds = Screen.AllScreens[i].Bounds;
                    // A 400 by 300 box centred on the screen; for a 1920 by 1080 screen at the
                    // origin it is (760, 390, 400, 300). Only this middle part must show the
                    // picture's colour.
                    Rectangle middle = new Rectangle(bounds.X + bounds.Width / 2 - 200, bounds.Y + bounds.Height / 2 - 150, 400, 300);
                    Assert.Equal(AppFixture.ColourOf(small[i]).ToArgb(), AppFixture.ColourOn(wallpaper, middle).ToArgb());
                }
            }
        }

        [Fact]
        public void Options_AreSetByTheirCheckBoxesAndRedrawThePreview()
        {
            Open(files[0], files[1]);
            // Keeps the reference so that the check below can tell whether a new preview image was
            // made.
            Image before = Monitors[0].BackgroundImage;

            app.Find<CheckBox>("keepAspectCheckBox").Checked = true;

            Assert.True(Settings.Default.KeepAspect);
            Assert.NotSame(before, Monitors[0].BackgroundImage);
            ShowTab("settingTabPage");
            var changed = new List<string>();
            // Records the names of the properties raised on the preview's own setting while the
            // checkboxes below are toggled.
            PropertyChangedEventHandler listen = (sender, e) => changed.Add(e.PropertyName);
            Preview.Setting.PropertyChanged += listen;
            var settings = new Dictionary<string, Func<bool>>
            {
                { "extendWallpaperCheckBox", () => Settings.Default.ExtendWallpaper },
                { "keepOriginalSizeCheckBox", () => Settings.Default.KeepOriginalSize },
                { "randamCheckBox", () => Settings.Default.Randam },
                { "hideBaloonMessageCheckBox", () => Settings.Default.HideBaloonMessage },
                { "thumbnailOnlyListCheckBox", () => Settings.Default.ThumbnailOnlyList },
            };
            foreach (var setting in settings)
            {
                CheckBox box = app.Find<CheckBox>(setting.Key);
                // Each box is flipped from its current state, so the check works whatever Reset
                // left, and the setting must then equal the box.
                box.Checked = !box.Checked;
                Assert.Equal(box.Checked, setting.Value());
            }
            // Unsubscribed before the assert so that later changes are not recorded.
            Preview.Setting.PropertyChanged -= listen;
            // Only the extend and keep-original-size boxes reach the preview setting, named
            // ExtendImagesToAllScreen and KeepOriginalSize. The other three toggles raise nothing
            // on it.
            Assert.Equal(new[] { "ExtendImagesToAllScreen", "KeepOriginalSize" }, changed);
        }

        [Fact]
        public void BackColour_ChosenByTypeAndComboIsTheGradientOfAnEmptyMonitor()
        {
            // Two empty paths give two monitors that show only the background colour.
            Open("", "");
            ShowTab("settingTabPage");

            app.Find<RadioButton>("webColorRadioButton").Checked = true;
            app.Find<ComboBox>("webColorComboBox").SelectedItem = Color.Red;

            // Choosing the web colour stores colour type 2, and the system colour below stores 1.
            Assert.Equal(2, Settings.Default.ColorType);
            Assert.Equal(Color.Red, Settings.Default.WebColorSelected);
            using (var picture = new Bitmap(Monitors[0].BackgroundImage))
            {
                // The pixel two columns in on the bottom row must be near the darkened red, the
                // dark end of the gradient.
                AppFixture.AssertNear(ControlPaint.Dark(Color.Red), picture.GetPixel(2, picture.Height - 1));
            }

            app.Find<RadioButton>("systemColorRadioButton").Checked = true;
            app.Find<ComboBox>("systemColorComboBox").SelectedItem = SystemColors.Highlight;

            Assert.Equal(1, Settings.Default.ColorType);
            // The factory's back colour follows the system colour combo once that type is chosen.
            Assert.Equal(SystemColors.Highlight, WallpaperFactory.GetBackColor());
        }

        [Fact]
        public void AutoChange_CheckBoxIntervalAndSearchTargetTakeEffectAtOnce()
        {
            Open();
            ShowTab("settingTabPage");
            Timer timer = app.Field<Timer>("timer");

            // The interval is in minutes: 5 becomes 5 × 60 × 1000 = 300000 ms on the timer.
            app.Find<NumericUpDown>("intervalNumericUpDown").Value = 5;
            app.Find<CheckBox>("autoChangeCheckBox").Checked = true;
            app.Find<ComboBox>("searchTargetComboBox").SelectedItem = ComboBoxSearchTargetItem.FavoriteOnly;

            Assert.True(timer.Enabled);
            Assert.Equal(5 * 60 * 1000, timer.Interval);
            // The search target is stored as the item's ActionNo.
            Assert.Equal(ComboBoxSearchTargetItem.FavoriteOnly.ActionNo, Settings.Default.SearchTarget);

            // Turning auto change off stops the timer at once.
            app.Find<CheckBox>("autoChangeCheckBox").Checked = false;
            Assert.False(timer.Enabled);
        }

        [Fact]
        public void TrayActions_AreChosenFromTheMenuItemsByName()
        {
            Open();
            ShowTab("settingTabPage");
            ComboBox doubleClick = app.Find<ComboBox>("doubleClickActionComboBox");
            // The combo offers the four tray actions by their menu text, without the separator or
            // the exit item.
            Assert.Equal(new[] { "次の壁紙", "設定", "壁紙なし", "お気に入りに追加" }, doubleClick.Items.Cast<object>().Select(item => item.ToString()));

            doubleClick.SelectedItem = ComboBoxNotifyIconItem.EmptyWallPaper;
            app.Find<ComboBox>("middleClickActionComboBox").SelectedItem = ComboBoxNotifyIconItem.AddFavorite;

            // The chosen items are stored by number: empty wallpaper as 3 and add favourite as 4.
            Assert.Equal(3, Settings.Default.IconDoubleClickAction);
            Assert.Equal(4, Settings.Default.IconMiddleClickAction);
        }

        [Fact]
        public void LicenseKey_AWrongOrEmptyKeyShowsNGAndIsNotStored()
        {
            Open();
            ShowTab("licenseTabPage");
            TextBox key = app.Find<TextBox>("licenseKeyTextBox");
            PictureBox mark = app.Find<PictureBox>("licenseStatusPictureBox");

            key.Text = "ABCD-EFGH-IJKL";
            // The mark is told apart by image size; this works only because the assert below shows
            // that the OK and NG images differ in size.
            Assert.Equal(Resources.NG.Size, mark.Image.Size);
            key.Text = "";
            Assert.Equal(Resources.NG.Size, mark.Image.Size);

            // Neither the wrong key nor the empty key is written to the settings.
            Assert.Equal("", Settings.Default.LicenseKey);
            Assert.NotEqual(Resources.OK.Size, Resources.NG.Size);
            Assert.NotNull(app.Find<PictureBox>("logoPictureBox").Image);
        }

        [Fact]
        public void Favorites_FollowTheTrayAreSetAsWallpaperAndRemoved()
        {
            Open();
            ShowTab("favoriteTabPage");
            ListBox list = app.Find<ListBox>("favoriteListBox");
            // A picture is set first so that add favourite has a wallpaper of this program to
            // save. The open window's list must then end with the newly saved item.
            AppFixture.Click(ComboBoxNotifyIconItem.NextWallpaper);
            AppFixture.Click(ComboBoxNotifyIconItem.AddFavorite);
            var item = (Favoriteitem)list.Items[list.Items.Count - 1];
            Assert.Equal(AppFixture.SavedFavorites().Last().Path, item.Path);

            list.SelectedItem = item;
            // The wallpaper is emptied first, so that the set button visibly brings the favourite
            // back.
            AppFixture.Click(ComboBoxNotifyIconItem.EmptyWallPaper);
            app.Find<Button>("setFavoriteButton").PerformClick();
            using (Bitmap wallpaper = AppFixture.DesktopBitmap())
            using (Bitmap favorite = AppFixture.Load(item.Path))
            {
                Rectangle first = Screen.AllScreens[0].Bounds;
                // Compares the average colour of the first screen's region in the saved favourite
                // and on the desktop.
                Assert.Equal(AppFixture.ColourOn(favorite, first), AppFixture.ColourOn(wallpaper, first));
            }

            // Removing a favourite of this program drops it from the list and from the saved
            // favourites, and deletes its bitmap file.
            app.Find<Button>("removeFavoriteButton").PerformClick();

            Assert.DoesNotContain(item, list.Items.Cast<Favoriteitem>());
            Assert.DoesNotContain(item.Path, AppFixture.SavedFavorites().Select(saved => saved.Path));
            Assert.False(File.Exists(item.Path));

            // Another program's wallpaper leaves the favourites, but its file stays.
            string other = app.Folder + ".png";
            // The copy sits beside the folder, not inside it, so it does not change the folder's
            // listing; overwrite lets it replace a copy left by an earlier run.
            File.Copy(files[0], other, true);
            AppFixture.AddOtherWallPaperAsFavorite(other, WPOptions.Center);
            list.SelectedIndex = list.Items.Count - 1;
            app.Find<Button>("removeFavoriteButton").PerformClick();

            // A favourite from another program leaves the saved list, but unlike this program's
            // favourites its file stays.
            Assert.DoesNotContain(other, AppFixture.SavedFavorites().Select(saved => saved.Path));
            Assert.True(File.Exists(other));
        }

        [Fact]
        public void Closing_SavesTheSettingsAndATrayChangeShowsInTheOpenPreview()
        {
            Open();
            AppFixture.Click(ComboBoxNotifyIconItem.NextWallpaper);
            // A tray change made while the window is open shows at once in its preview.
            Assert.Equal(AppFixture.CurrentPicturePaths(), Preview.ImagePaths);

            ShowTab("settingTabPage");
            CheckBox box = app.Find<CheckBox>("thumbnailOnlyListCheckBox");
            box.Checked = !box.Checked;
            app.Form.Close();
            // Reloading reads back what was saved, so the assert shows that closing the window
            // saved the flipped checkbox.
            Settings.Default.Reload();

            Assert.Equal(box.Checked, Settings.Default.ThumbnailOnlyList);
            // Closing hides the window but does not dispose it, so the tray can open it again.
            Assert.False(app.Form.Visible);
            Assert.False(app.Form.IsDisposed);
        }
    }
}
