/*
 * Tests the tray menu jobs by clicking their menu items through AppFixture.Click, or by raising
 * the NotifyIcon's handlers. The results are read from Settings.Default, the desktop wallpaper
 * path, style and bitmap, and the saved favourites. TrayTests share the App fixture and reset it
 * before each test. ExitTests build a separate application domain for each case and run
 * ExitingProgram inside it. That class is a MarshalByRefObject, so its Exit runs inside that
 * domain and only the result string comes back. In Exit, one timer clicks the exit item once the
 * message loop runs, and a second timer ends the loop if that click does not.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MultiPaper.Properties;
using Xunit;

namespace MultiPaper.Tests
{
    /// <summary>
    /// The jobs of the tray menu, clicked as the tray does it, read from what they leave:
    /// the desktop of the shell stand-in, wallpaper.bmp and favorite.xml.
    /// </summary>
    [Collection("App")]
    public class TrayTests
    {
        /// <summary>
        /// Shared with the settings window tests through the App collection.
        /// </summary>
        private readonly AppFixture app;

        public TrayTests(AppFixture app)
        {
            this.app = app;
            app.Reset();
        }

        [Fact]
        public void Start_TrayMenuHoldsEveryJobAndTheActionsNameThem()
        {
            // The menu is reached through one item's owner, and it must be the very strip attached
            // to the tray icon.
            ToolStrip menu = ComboBoxNotifyIconItem.NextWallpaper.MenuItem.Owner;
            Assert.Same(app.Field<NotifyIcon>("notifyIcon").ContextMenuStrip, menu);
            Assert.True(app.Field<NotifyIcon>("notifyIcon").Visible);
            // The menu holds the four actions, then a separator and exit; ?? turns a null Text
            // into the empty string.
            Assert.Equal(new[] { "次の壁紙", "設定", "壁紙なし", "お気に入りに追加", "", "終了" },
                menu.Items.Cast<ToolStripItem>().Select(item => item.Text ?? ""));
            // The action list used for the click settings holds only the four actions.
            Assert.Equal(new[] { "次の壁紙", "設定", "壁紙なし", "お気に入りに追加" },
                ComboBoxNotifyIconItem.NextWallpaper.List.Select(item => item.Text));
        }

        [Fact]
        public void NextWallpaper_PutsADifferentPictureOfTheFolderOnEachMonitor()
        {
            AppFixture.Click(ComboBoxNotifyIconItem.NextWallpaper);

            string[] paths = AppFixture.CurrentPicturePaths();
            // The test needs two screens; two distinct paths means each monitor got a different
            // picture.
            Assert.Equal(2, Screen.AllScreens.Length);
            Assert.Equal(2, paths.Distinct().Count());
            int style;
            // Both pictures go into one wallpaper.bmp in the startup folder, which is set with the
            // Tile style.
            Assert.Equal(Path.Combine(Application.StartupPath, "wallpaper.bmp"), AppFixture.DesktopWallpaper(out style));
            Assert.Equal(WPOptions.Tile.dwStyle, style);
            using (Bitmap wallpaper = AppFixture.DesktopBitmap())
            {
                for (int i = 0; i < 2; i++)
                {
                    Assert.Equal(AppFixture.ColourOf(paths[i]).ToArgb(), AppFixture.ColourOn(wallpaper, Screen.AllScreens[i].Bounds).ToArgb());
                }
            }
        }

        [Fact]
        public void NextWallpaper_StepsEachMonitorOnByTheMonitorCountAndWraps()
        {
            string[] files = Directory.GetFiles(app.Folder);
            // Seeding files 0 and 1 means that one step of two monitors gives 2 and 3. With four
            // files the next step reaches index 4, which wraps to 0, giving 0 and 1 again.
            Settings.Default.CurrentPicturePaths.AddRange(new[] { files[0], files[1] });

            AppFixture.Click(ComboBoxNotifyIconItem.NextWallpaper);
            Assert.Equal(new[] { files[2], files[3] }, AppFixture.CurrentPicturePaths());

            AppFixture.Click(ComboBoxNotifyIconItem.NextWallpaper);
            Assert.Equal(new[] { files[0], files[1] }, AppFixture.CurrentPicturePaths());
        }

        [Fact]
        public void NextWallpaper_FromFavoritesTakesTheNextOneWithItsStyle()
        {
            string[] files = Directory.GetFiles(app.Folder);
            // Two favourites with different styles, with the first one marked as current.
            AppFixture.AddOtherWallPaperAsFavorite(files[0], WPOptions.Center);
            AppFixture.AddOtherWallPaperAsFavorite(files[1], WPOptions.Stretch);
            Settings.Default.SearchTarget = ComboBoxSearchTargetItem.FavoriteOnly.ActionNo;
            Settings.Default.CurrentFavoriteItemPath = files[0];

            AppFixture.Click(ComboBoxNotifyIconItem.NextWallpaper);

            Assert.Equal(files[1], Settings.Default.CurrentFavoriteItemPath);
            int style;
            Assert.Equal(Path.Combine(Application.StartupPath, "wallpaper.bmp"), AppFixture.DesktopWallpaper(out style));
            // The next favourite's own style, Stretch, is applied, still through wallpaper.bmp.
            Assert.Equal(WPOptions.Stretch.dwStyle, style);
        }

        [Fact]
        public void AutoChange_TimerChangesTheWallpaperOnceTurnedOn()
        {
            // 0.01 minutes is 0.01 × 60000 = 600 ms, by the same minute conversion that the
            // settings window test checks.
            Settings.Default.Interval = 0.01m;
            Settings.Default.AutoChange = true;
            DateTime end = DateTime.Now.AddSeconds(20);
            // A Windows Forms timer ticks only through the message loop, so messages are pumped
            // until pictures appear or 20 seconds pass.
            while (Settings.Default.CurrentPicturePaths.Count == 0 && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            // Switching auto change off must disable the timer again, as the assert below checks.
            Settings.Default.AutoChange = false;

            Assert.Equal(2, Settings.Default.CurrentPicturePaths.Count);
            Assert.False(app.Field<Timer>("timer").Enabled);
        }

        [Fact]
        public void EmptyWallPaper_GivesEachMonitorTheGradientOfTheBackColour()
        {
            // Colour type 3 uses the BackColor setting. A picture is set first so that emptying
            // the wallpaper has something to replace.
            Settings.Default.ColorType = 3;
            Settings.Default.BackColor = Color.Teal;
            AppFixture.Click(ComboBoxNotifyIconItem.NextWallpaper);

            AppFixture.Click(ComboBoxNotifyIconItem.EmptyWallPaper);

            using (Bitmap wallpaper = AppFixture.DesktopBitmap())
            {
                foreach (Screen screen in Screen.AllScreens)
                {
                    // Each screen has its own vertical gradient: its top row is near
                    // LightLight(Teal) and its bottom row near Dark(Teal).
                    AppFixture.AssertNear(ControlPaint.LightLight(Color.Teal), AppFixture.RowColour(wallpaper, screen.Bounds, screen.Bounds.Top));
                    AppFixture.AssertNear(ControlPaint.Dark(Color.Teal), AppFixture.RowColour(wallpaper, screen.Bounds, screen.Bounds.Bottom - 1));
                }
            }
        }

        [Fact]
        public void AddFavorite_SavesThisProgramsWallpaperAsABitmapInDesktopLayout()
        {
            AppFixture.Click(ComboBoxNotifyIconItem.NextWallpaper);
            string[] paths = AppFixture.CurrentPicturePaths();

            AppFixture.Click(ComboBoxNotifyIconItem.AddFavorite);

            // This program's own wallpaper is saved as a new bitmap in the favourites folder with
            // the Tile style, laid out like the desktop with one region per screen.
            Favoriteitem saved = AppFixture.SavedFavorites().Last();
            Assert.False(saved.IsOtherWallPaper);
            Assert.Equal(FavoriteList.FavoriteWallPaperSaveFolder, Path.GetDirectoryName(saved.Path));
            Assert.Equal(WPOptions.Tile.dwStyle, saved.WPOptions.dwStyle);
            using (Bitmap picture = AppFixture.Load(saved.Path))
            {
                for (int i = 0; i < 2; i++)
                {
                    Assert.Equal(AppFixture.ColourOf(paths[i]).ToArgb(), AppFixture.ColourOn(picture, Screen.AllScreens[i].Bounds).ToArgb());
                }
            }
        }

        [Fact]
        public void AddFavorite_KeepsTheDesktopsOtherWallpaperByItsPathAndStyle()
        {
            string other = Directory.GetFiles(app.Folder)[2];

            AppFixture.AddOtherWallPaperAsFavorite(other, WPOptions.Stretch);

            Favoriteitem saved = AppFixture.SavedFavorites().Last();
            Assert.True(saved.IsOtherWallPaper);
            // A wallpaper from another program is kept by its own path, with its style, and is not
            // copied.
            Assert.Equal(other, saved.Path);
            Assert.Equal(WPOptions.Stretch.dwStyle, saved.WPOptions.dwStyle);
        }

        [Fact]
        public void Setting_OpensTheWindow()
        {
            AppFixture.Click(ComboBoxNotifyIconItem.ShowSettingForm);

            Assert.True(app.Form.Visible);
        }

        [Fact]
        public void TrayClicks_RunTheChosenActionsAndALeftClickNone()
        {
            NotifyIcon icon = app.Field<NotifyIcon>("notifyIcon");
            // The double-click and middle-click actions are set to different jobs, so the results
            // show which click ran which action.
            Settings.Default.IconDoubleClickAction = ComboBoxNotifyIconItem.NextWallpaper.ActionNo;
            Settings.Default.IconMiddleClickAction = ComboBoxNotifyIconItem.ShowSettingForm.ActionNo;

            // A single left-button release runs no action: the window stays hidden and no pictures
            // are set.
            RaiseMouse(icon, "OnMouseUp", MouseButtons.Left, 1);
            Assert.False(app.Form.Visible);
            Assert.Empty(AppFixture.CurrentPicturePaths());

            // As Mono's tray window raises a double-click: both events, in this order.
            AppFixture.Raise(icon, "OnDoubleClick", EventArgs.Empty);
            RaiseMouse(icon, "OnMouseDoubleClick", MouseButtons.Left, 2);
            // After the double-click pair the next-wallpaper action has set a picture for each of
            // the two monitors.
            Assert.Equal(2, AppFixture.CurrentPicturePaths().Length);

            // A middle-button release runs the middle-click action, which opens the window.
            RaiseMouse(icon, "OnMouseUp", MouseButtons.Middle, 1);
            Assert.True(app.Form.Visible);
        }

        /// <summary>
        /// Builds the mouse arguments at (0, 0) with no wheel delta and passes them to the named
        /// handler.
        /// </summary>
        private static void RaiseMouse(NotifyIcon icon, string method, MouseButtons button, int clicks)
        {
            AppFixture.Raise(icon, method, new MouseEventArgs(button, clicks, 0, 0, 0));
        }

        [Fact]
        public void WallPaperChanged_ShowsABalloonUnlessHidden()
        {
            NotifyIcon icon = app.Field<NotifyIcon>("notifyIcon");
            // Counts the balloons shown; the handler is removed in finally because the icon
            // outlives this test.
            int shown = 0;
            EventHandler count = (sender, e) => shown++;
            icon.BalloonTipShown += count;
            try
            {
                AppFixture.Click(ComboBoxNotifyIconItem.NextWallpaper);
                Assert.Equal(1, shown);

                Settings.Default.HideBaloonMessage = true;
                AppFixture.Click(ComboBoxNotifyIconItem.NextWallpaper);
                // With HideBaloonMessage on, a wallpaper change shows no further balloon.
                Assert.Equal(1, shown);
            }
            finally
            {
                icon.BalloonTipShown -= count;
            }
        }

        [Fact]
        public void Unlicensed_WallpaperCarriesTheWatermarkAndAWrongKeyIsRefused()
        {
            // The sample key is refused, and the program starts unlicensed.
            Assert.False(License.IsLicensedKey("ABCD-EFGH-IJKL"));
            Assert.False(License.IsLicensed());

            AppFixture.Click(ComboBoxNotifyIconItem.NextWallpaper);

            using (Bitmap wallpaper = AppFixture.DesktopBitmap())
            {
                bool white = false;
                // Scans every second pixel in each direction and stops at the first one whose
                // channels are all above 200, which the test takes as the watermark.
                for (int x = 0; x < wallpaper.Width && !white; x += 2)
                {
                    for (int y = 0; y < wallpaper.Height && !white; y += 2)
                    {
                        Color c = wallpaper.GetPixel(x, y);
                        white = c.R > 200 && c.G > 200 && c.B > 200;
                    }
                }
                Assert.True(white);
            }
        }
    }

    /// <summary>
    /// 終了 ends the program, so it runs in an application domain of its own, beside the
    /// shared one.
    /// </summary>
    public class ExitTests
    {
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Exit_TakesTheTrayIconAwayAndEndsTheProgram(bool firstRunWindowOpen)
        {
            // The new domain reuses the current setup information, so it loads the same assemblies
            // and configuration.
            AppDomain domain = AppDomain.CreateDomain("exit", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // Creates ExitingProgram inside the new domain; the unwrapped object is a proxy,
                // so Exit runs there.
                var program = (ExitingProgram)domain.CreateInstanceAndUnwrap(typeof(ExitingProgram).Assembly.FullName, typeof(ExitingProgram).FullName);
                // The window state must match the case, the icon must be hidden, and the exit
                // click, not the watchdog, must have ended the loop.
                Assert.Equal("window open: " + firstRunWindowOpen + ", icon visible: False, ended by 終了: True", program.Exit(firstRunWindowOpen));
            }
            finally
            {
                // The domain is unloaded even when the assert fails.
                AppDomain.Unload(domain);
            }
        }
    }

    /// <summary>
    /// Starts the program as Program.Main does, or through Program.Main on a first run (whose
    /// settings window is open), and clicks 終了 from its message loop; a watchdog ends the
    /// loop if 終了 does not.
    /// </summary>
    public class ExitingProgram : MarshalByRefObject
    {
        public string Exit(bool firstRun)
        {
            MainForm form = null;
            NotifyIcon icon = null;
            bool windowOpen = false;
            bool timedOut = false;
            // Created before the loop starts; it ticks only once a message loop is running, then
            // stops itself so that it fires once.
            var click = new Timer() { Interval = 100, Enabled = true };
            click.Tick += (sender, e) =>
            {
                click.Stop();
                // On a first run the form is created by Main, so it is looked up among the open
                // forms; Single throws unless there is exactly one MainForm.
                form = form ?? Application.OpenForms.OfType<MainForm>().Single();
                windowOpen = form.Visible;
                // The tray icon is a private field of MainForm, so it is read by reflection.
                icon = (NotifyIcon)typeof(MainForm).GetField("notifyIcon", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                icon.ContextMenuStrip.Items["exitToolStripMenuItem"].PerformClick();
            };
            // After 10 seconds the watchdog marks a timeout and ends the message loop on this
            // thread.
            var watchdog = new Timer() { Interval = 10000, Enabled = true };
            watchdog.Tick += (sender, e) =>
            {
                timedOut = true;
                Application.ExitThread();
            };
            if (firstRun)
            {
                // Clearing the saved paths is what makes Main start as a first run.
                Settings.Default.CurrentPicturePaths = null;
                // Calls the entry point with no arguments; it returns once its message loop ends.
                typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
            }
            else
            {
                // Builds the form as Main would, hides it, and runs a loop with no main form, so
                // only ExitThread ends the loop.
                form = new MainForm();
                form.Hide();
                Application.Run();
            }
            // Stopped so that the watchdog cannot fire after the loop has already ended.
            watchdog.Stop();
            return string.Format("window open: {0}, icon visible: {1}, ended by 終了: {2}", windowOpen, icon.Visible, !timedOut);
        }
    }
}
