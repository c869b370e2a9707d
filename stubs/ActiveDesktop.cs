// ActiveDesktop のスタンドイン。
// Windows シェルの ActiveDesktop COM オブジェクト（Linux には無い）の代わりに、
// デスクトップの壁紙のパスと WPOptions のスタイルを LocalApplicationData の下の小さなテキストファイルに保存する
// （シェルはレジストリに保存する）。ApplyChanges は保存したうえで 1 行（パスとスタイル）を標準出力に書く。
using System;
using System.IO;
using System.Text;

namespace MultiPaper
{
    public partial class ActiveDeskTop
    {
        private class ActiveDesktop : IActiveDesktop
        {
            private static string StateFilePath
            {
                get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ActiveDesktop.txt"); }
            }

            private string wallpaper = string.Empty;
            private int style = WPOptions.Tile.dwStyle;

            public ActiveDesktop()
            {
                if (!File.Exists(StateFilePath)) return;
                string[] lines = File.ReadAllLines(StateFilePath);
                if (lines.Length < 2) return;
                this.wallpaper = lines[0];
                int.TryParse(lines[1], out this.style);
            }

            /// <summary>
            /// dwFlags is ignored in this stub and every call saves the state; the shell's
            /// ApplyChanges acts according to the AD_APPLY flags.
            /// </summary>
            public void ApplyChanges(AD_APPLY dwFlags)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(StateFilePath));
                File.WriteAllLines(StateFilePath, new[] { this.wallpaper, this.style.ToString() });
                Console.WriteLine("{0} {1}", this.wallpaper, this.style);
            }

            public void GetWallpaper(StringBuilder pwszWallpaper, int cchWallpaper, int dwReserved)
            {
                // cchWallpaper is ignored and the path is appended without a length limit, whereas
                // the shell writes at most cchWallpaper characters.
                pwszWallpaper.Append(this.wallpaper);
            }

            public void SetWallpaper(string pwszWallpaper, int dwReserved)
            {
                this.wallpaper = pwszWallpaper;
            }

            public void GetWallpaperOptions(ref WPOptions pwpo, int dwReserved)
            {
                pwpo = WPOptions.GetWPOptions(this.style);
            }

            public void SetWallpaperOptions(ref WPOptions pwpo, int dwReserved)
            {
                this.style = pwpo.dwStyle;
            }
        }
    }
}
