/*
 * Supplies the three choices of where automatic wallpaper changes search: favorites only,
 * favorites plus the wallpaper folder, and the folder only. Each choice is a shared static
 * instance whose ActionNo is the number kept in settings. WallpaperChanger compares that stored
 * number against these ActionNo values to decide which source a change uses.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace MultiPaper
{
    internal class ComboBoxSearchTargetItem
    {
        public string Text { get; private set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Justification = "<保留中>")]
        public int ActionNo { get; set; }

        public static ComboBoxSearchTargetItem FavoriteOnly = new ComboBoxSearchTargetItem()
        {
            ActionNo = 1,
            Text = "お気に入り",
        };

        public static ComboBoxSearchTargetItem FavoriteAndWallPaperFolder = new ComboBoxSearchTargetItem()
        {
            ActionNo = 2,
            Text = "お気に入り＋壁紙フォルダ",
        };

        public static ComboBoxSearchTargetItem WallPaperFolderOnly = new ComboBoxSearchTargetItem()
        {
            ActionNo = 3,
            Text = "壁紙フォルダ",
        };

        /// <summary>
        /// A combo box shows its items through ToString, so the Japanese Text is what the user
        /// sees.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }


        private readonly List<ComboBoxSearchTargetItem> _itemList = new List<ComboBoxSearchTargetItem>();

        public List<ComboBoxSearchTargetItem> List
        {
            get
            {
                // The list is filled on the first read only, so later reads return the same three
                // shared instances in the order 1, 2, 3.
                if (_itemList.Count == 0)
                {
                    _itemList.Add(ComboBoxSearchTargetItem.FavoriteOnly);
                    _itemList.Add(ComboBoxSearchTargetItem.FavoriteAndWallPaperFolder);
                    _itemList.Add(ComboBoxSearchTargetItem.WallPaperFolderOnly);
                }
                return _itemList;
            }
        }

        /// <summary>
        /// ActionNoから項目を取得する
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        public static ComboBoxSearchTargetItem GetItem(int no)
        {
            switch (no)
            {
                case 1:
                    return ComboBoxSearchTargetItem.FavoriteOnly;
                case 2:
                    return ComboBoxSearchTargetItem.FavoriteAndWallPaperFolder;
                case 3:
                    return ComboBoxSearchTargetItem.WallPaperFolderOnly;
                // A stored number outside 1 to 3 falls back to favorites only, so GetItem(0) and
                // GetItem(7) both return FavoriteOnly.
                default:
                    return ComboBoxSearchTargetItem.FavoriteOnly;
            }
        }
    }
}
