/*
 * List item for an image file that is shown by its file name. Assigning Path loads the file right
 * away, builds a thumbnail and records the image's physical size. Subclasses choose the thumbnail
 * size and whether to keep the aspect ratio.
 */
using System;
using System.Drawing;
using System.IO;

namespace MultiPaper
{
    public class ListBoxFileItem
    {
        #region 変数

        private string path;
        private Image image;
        private SizeF rawSize;

        #endregion

        #region プロパティ

        public virtual string Path
        {
            get { return path; }
            // Every assignment reloads the file. If loading fails, the previous thumbnail and size
            // are kept, or stay null and empty on a first failure. FavoriteList relies on that
            // null to skip unreadable pictures.
            set
            {
                path = value;
                SetThumnailImage();
            }
        }

        public string FileName
        {
            get { return System.IO.Path.GetFileName(this.Path); }
        }

        public Image ThumnailImage
        {
            get
            {
                return image;
            }
        }

        public SizeF RawSize
        {
            get { return rawSize; }
        }

        #endregion
        public override string ToString()
        {
            return FileName;
        }

        protected virtual Size ThumbnailImageSize
        {
            get { return new Size(100, 50); }
        }

        /// <summary>
        /// The private setter is never used here, so this is false unless a subclass overrides it.
        /// </summary>
        protected virtual bool KeepThumbnailAspect
        {
            get;
            private set;
        }


        private void SetThumnailImage()
        {
            // Any load failure, including the OutOfMemoryException raised for unreadable image
            // files, is swallowed without changing state.
            try
            {
                using (Image srcim = Image.FromFile(this.Path))
                {
                    rawSize = srcim.PhysicalDimension;
                    if (KeepThumbnailAspect)
                    {
                        // The width follows the source ratio while the height stays fixed. For
                        // example, 1920x1080 at height 50 gives 1920/1080*50 = 88.9, truncated to
                        // 88.
                        int x = (int)(rawSize.Width / rawSize.Height * ThumbnailImageSize.Height);
                        image = srcim.GetThumbnailImage(x, ThumbnailImageSize.Height, null, IntPtr.Zero);
                    } else
                    {
                        image = srcim.GetThumbnailImage(ThumbnailImageSize.Width, ThumbnailImageSize.Height, null, IntPtr.Zero);
                    }
                    srcim.Dispose();
                }
            }
            catch (OutOfMemoryException)
            {
                //読み込めなかった画像ファイルが見つからない対処
            }
            catch (Exception)
            {
            }
        }
    }
}
