/*
 * Favorite wallpaper entry. It keeps the thumbnail's aspect ratio, stores a display style (Tile by
 * default), and flags pictures kept outside the favorites folder.
 */
namespace MultiPaper
{
    public class Favoriteitem : ListBoxFileItem
    {
        protected override bool KeepThumbnailAspect
        {
            get { return true; }
        }

        public Favoriteitem()
        {
            WPOptions = WPOptions.Tile;
        }

        public WPOptions WPOptions { get; set; }

        public bool IsOtherWallPaper { get; set; }
    }
}
