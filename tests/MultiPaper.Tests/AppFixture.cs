using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MultiPaper.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MultiPaper.Tests
{
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }

    /// <summary>
    /// The program as Program.Main starts it for a new user: one hidden MainForm, and a
    /// picture folder of solid colours in different sizes.
    /// </summary>
    public class AppFixture
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "multipaper-" + Guid.NewGuid().ToString("N"));
        public readonly MainForm Form;

        public AppFixture()
        {
            Directory.CreateDirectory(Path.Combine(Folder, "sub"));
            SavePicture("red.png", Color.Red, 1600, 1200, ImageFormat.Png);
            SavePicture("lime.bmp", Color.Lime, 800, 600, ImageFormat.Bmp);
            SavePicture("blue.png", Color.Blue, 1920, 1080, ImageFormat.Png);
            SavePicture("yellow.png", Color.Yellow, 640, 480, ImageFormat.Png);
            SavePicture(Path.Combine("sub", "navy.png"), Color.Navy, 300, 200, ImageFormat.Png);
            File.WriteAllText(Path.Combine(Folder, "sub", "notes.txt"), "not a picture");
            File.Delete(FavoriteList.FavoriteListFilePath);
            Directory.Delete(FavoriteList.FavoriteWallPaperSaveFolder, true);
            Settings.Default.CurrentPicturePaths = new StringCollection();
            Settings.Default.FolderPath = Folder;
            Form = new MainForm();
            Form.Hide();
        }

        private void SavePicture(string name, Color color, int width, int height, ImageFormat format)
        {
            using (var bitmap = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(color);
                }
                bitmap.Save(Path.Combine(Folder, name), format);
            }
        }

        /// <summary>
        /// Each test starts from the default settings of a new user, on the test folder,
        /// deterministic (not random) and reading the folder only.
        /// </summary>
        public void Reset()
        {
            Form.Hide();
            Find<TabControl>("tabControl").SelectedIndex = 0;
            Settings.Default.Reset();
            Settings.Default.CurrentPicturePaths = new StringCollection();
            Settings.Default.FolderPath = Folder;
            Settings.Default.Randam = false;
            Settings.Default.SearchTarget = ComboBoxSearchTargetItem.WallPaperFolderOnly.ActionNo;
            ReadBindings(Form);
        }

        private static void ReadBindings(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                foreach (Binding binding in control.DataBindings)
                {
                    binding.ReadValue();
                }
                ReadBindings(control);
            }
        }

        internal static void Click(ComboBoxNotifyIconItem item)
        {
            item.MenuItem.PerformClick();
        }

        public T Field<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Raises a control's or the tray icon's event as a user's action does, through its
        /// non-public On method.
        /// </summary>
        public static void Raise(Component component, string method, EventArgs e)
        {
            component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(component, new object[] { e });
        }

        public static string[] CurrentPicturePaths()
        {
            return Settings.Default.CurrentPicturePaths.Cast<string>().ToArray();
        }

        /// <summary>
        /// The desktop's wallpaper, as the shell stand-in keeps it.
        /// </summary>
        public static string DesktopWallpaper(out int style)
        {
            using (var desktop = new ActiveDeskTop())
            {
                style = desktop.GetWallpaperOptions().dwStyle;
                return desktop.GetWallpaper();
            }
        }

        /// <summary>
        /// Makes another program's picture the desktop's wallpaper, then adds it as a favourite.
        /// </summary>
        public static void AddOtherWallPaperAsFavorite(string path, WPOptions options)
        {
            using (var desktop = new ActiveDeskTop())
            {
                desktop.SetWallpaper(path);
                desktop.SetWallpaperOptions(options);
                desktop.ApplyChanges();
            }
            Click(ComboBoxNotifyIconItem.AddFavorite);
        }

        public static Bitmap Load(string path)
        {
            using (Image image = Image.FromFile(path))
            {
                return new Bitmap(image);
            }
        }

        public static Bitmap DesktopBitmap()
        {
            int style;
            return Load(DesktopWallpaper(out style));
        }

        /// <summary>
        /// The colour most of a 9x9 grid inside the area has, so that the trial watermark
        /// may cover a few of them.
        /// </summary>
        public static Color ColourOn(Bitmap bitmap, Rectangle area)
        {
            return MostCommon(from i in Enumerable.Range(1, 9)
                              from j in Enumerable.Range(1, 9)
                              select bitmap.GetPixel(area.Left + area.Width * i / 10, area.Top + area.Height * j / 10));
        }

        public static Color ColourOf(string picturePath)
        {
            using (Bitmap bitmap = Load(picturePath))
            {
                return ColourOn(bitmap, new Rectangle(Point.Empty, bitmap.Size));
            }
        }

        /// <summary>
        /// The colour of most of one row of the area, at a fraction of its height.
        /// </summary>
        public static Color RowColour(Bitmap bitmap, Rectangle area, int y)
        {
            return MostCommon(Enumerable.Range(1, 19).Select(i => bitmap.GetPixel(area.Left + area.Width * i / 20, y)));
        }

        private static Color MostCommon(IEnumerable<Color> colours)
        {
            return Color.FromArgb(colours.GroupBy(c => c.ToArgb()).OrderByDescending(g => g.Count()).First().Key);
        }

        public static void AssertNear(Color expected, Color actual)
        {
            Assert.True(Math.Abs(expected.R - actual.R) + Math.Abs(expected.G - actual.G) + Math.Abs(expected.B - actual.B) < 16,
                string.Format("expected about {0}, got {1}", expected, actual));
        }

        public static List<Favoriteitem> SavedFavorites()
        {
            var list = new FavoriteList();
            list.LoadFromXML(FavoriteList.FavoriteListFilePath);
            return list.List.ToList();
        }
    }
}
