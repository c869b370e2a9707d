/*
 * Shows each screen as a scaled radio button inside a centred panel, with that screen's picture as
 * the button background, and lets a dropped image file be assigned to a screen. SetDisplayPreview
 * computes one scale factor from the bounding rectangle of all screens and lays out the buttons,
 * either one per screen or, in extended mode, a single primary button covering the whole area.
 * Picture setters then load images into the buttons by screen index and record each path in the
 * button's Tag. ImagePaths reads those Tags back. ResetPicture combines both steps after a drop,
 * so the layout is rebuilt before the pictures are applied.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MultiPaper.Properties;

namespace MultiPaper
{
	public partial class ScreenPreviewProvider : UserControl
	{
		/// <summary>
		/// Keyed by the screen's index in Screen.AllScreens. Buttons are created once and reused,
		/// so a rebuilt layout keeps each button's image and Tag.
		/// </summary>
		private readonly Dictionary<int, RadioButton> screenObjectList = new Dictionary<int, RadioButton>();
		private readonly WallPaperSetting setting = new WallPaperSetting();
		public WallPaperSetting Setting
		{
			get { return setting; }
		}

		/// <summary>
		/// Values come in dictionary enumeration order, and a button without a Tag yields an empty
		/// string.
		/// </summary>
		public string[] ImagePaths
		{
			get
			{
				return new List<RadioButton>(screenObjectList.Values).ConvertAll(
					button => (button.Tag ?? string.Empty).ToString()).ToArray();
			}
		}

		public bool KeepOriginalSize { get; set; }

		public ScreenPreviewProvider()
		{
			InitializeComponent();
		}

		public void SetDisplayPreview()
		{
			SetDisplayPreview(Settings.Default.ExtendWallpaper);
		}

		/// <summary>
		/// The scale is chosen by the shape of the whole screen area. For example, two 1920x1080
		/// screens side by side give 3840x1080, which is horizontal. A control 384 wide then gives
		/// 0.1, reduced to 0.099 below.
		/// </summary>
		public void SetDisplayPreview(bool isExtendWallPaper)
		{
			var maxSize = GetMaxArea();

			var orientation = maxSize.Width < maxSize.Height ? Orientation.Vertical : Orientation.Horizontal;
			double parcent = 0;
			if (orientation == Orientation.Horizontal)
			{
				parcent = (double)Width / maxSize.Width;
			}
			else
			{
				parcent = (double)Height / maxSize.Height;
			}

			//少し小さくしておく
			parcent = parcent * 0.99;

			// Buttons leave the panel here but stay in screenObjectList.
			ClearDisplayPanel();
			if (isExtendWallPaper)
			{
				// Passing maxSize as the screen rectangle stretches the primary button over the
				// whole area at Left 0 and Top 0.
				var primaryObj = SetDisplayPanel(maxSize, parcent, Screen.PrimaryScreen);
				SetLocationScreenObject(maxSize, parcent, maxSize, primaryObj);
			}
			else
			{
				//各スクリーンの情報
				foreach (var screen in Screen.AllScreens)
				{
					//大きさを決める
					SetDisplayPanel(maxSize, parcent, screen);
				}
			}
			// The content panel auto-sizes to its buttons, so centring must come after they are
			// added.
			SetCenterPreviewContentPanel();
		}

		public void SetCurrentPictureToPreView()
		{
			var pictureList = Settings.Default.CurrentPicturePaths;
			SetPictureToScreenObjects(pictureList);
		}

		public void SetEmptyPictureToPreView()
		{
			foreach (var pair in screenObjectList)
			{
				SetPictureToScreenObject(pair.Value, string.Empty);
			}
		}

		/// <summary>
		/// List position i pairs with screen index i. Paths with no matching button are skipped,
		/// and an empty path gives the placeholder image.
		/// </summary>
		private void SetPictureToScreenObjects(IList imagePaths)
		{
			for (int i = 0; i < imagePaths.Count; i++)
			{
				if (screenObjectList.ContainsKey(i))
					SetPictureToScreenObject(screenObjectList[i], imagePaths[i].ToString());
			}
		}

		/// <summary>
		/// プレビュー上の画像のサイズをさきえらえている、パターン・拡張状態に合わせて自動的にリサイズする
		/// </summary>
		public void ResetPicture()
		{
			//画像パス
			var pictureList = ImagePaths;
			//自動で実行してもよいフラグ
			var IsExtendable = Setting.ExtendImagesToAllScreen;

			//現在のオブジェクトの状況から
			//AutoExtendeのときはサイズ違いの画像を拡張する
			if (Setting.KeepOriginalSize && Setting.AutoExtende)
			{
				//画像を取得する
				Image[] picture = new Image[ImagePaths.Length];
				// A path that is empty, missing or not an image leaves a null entry.
				for (int i = 0; i < ImagePaths.Length; i++)
				{
					try
					{
						picture[i] = Image.FromFile(ImagePaths[i]);
					}
					catch { }
				}
				//拡張するか？判定する
				IsExtendable = RealWallPaper.AutoSetExtendImage(Setting.ExtendImagesToAllScreen, picture);

				//もし拡張するのであれば
				if (IsExtendable)
				{
					//もっとも左上にある画像（PrimaryScreenにある可能性が高い）のパスを探す
					int primaryIndex = 0;
					// Falls back to index 0 when no image loaded.
					for (int i = 0; i < picture.Length; i++)
					{
						//一つでもあれば代打
						if (picture[i] != null)
						{
							primaryIndex = i;
							break;
						}
					}
					//それを画像パスに入れて、他は空っぽにする
					// The path is taken first, since the loop may empty its entry before the primary one.
					var primaryPath = pictureList[primaryIndex];
					// Only the primary screen's entry keeps the path.
					for (int i = 0; i < pictureList.Length; i++)
					{
						// Entries beyond the screens, of a monitor that is gone, are emptied.
						if (i < Screen.AllScreens.Length && Screen.AllScreens[i].Primary)
							pictureList[i] = primaryPath;
						else
							pictureList[i] = null;
					}
				}
				// The images were loaded only to decide on extending, so they are released here.
				foreach (var image in picture)
				{
					if (image != null)
						image.Dispose();
				}

			}

			//拡張かどうかでまず大枠は決まってしまう
			SetDisplayPreview(IsExtendable);
			//それから画像を設定
			for (int i = 0; i < pictureList.Length; i++)
			{
				// Buttons not currently on the panel still receive their image and Tag.
				if (screenObjectList.ContainsKey(i))
				{
					SetPictureToScreenObject(screenObjectList[i], pictureList[i]);
				}
			}
		}

		/// <summary>
		/// Moves past the last button back to the first.
		/// </summary>
		public void SelectNextDisplay()
		{
			(previewContentPanel.Controls[SelectNextDisplayIndex()] as RadioButton).Checked = true;
		}

		/// <summary>
		/// Gives the first button when none is checked.
		/// </summary>
		public RadioButton GetSelectedDisplayObject()
		{
			return previewContentPanel.Controls[GetSelectedDisplayObjectIndex()] as RadioButton;
		}

		private void ClearDisplayPanel()
		{
			// Removes from the end so the remaining indexes do not shift. The controls are not
			// disposed.
			for (int i = previewContentPanel.Controls.Count - 1; i >= 0; i--)
			{
				var control = previewContentPanel.Controls[i];
				previewContentPanel.Controls.Remove(control);
			}
		}

		private int SelectNextDisplayIndex()
		{
			var controlIndex = GetSelectedDisplayObjectIndex();
			controlIndex++;
			if (controlIndex >= previewContentPanel.Controls.Count)
			{
				return 0;
			}
			else
			{
				return controlIndex;
			}
		}

		/// <summary>
		/// Returns 0 both for the first button and when nothing is checked.
		/// </summary>
		private int GetSelectedDisplayObjectIndex()
		{
			for (int i = 0; i < previewContentPanel.Controls.Count; i++)
			{
				var control = previewContentPanel.Controls[i] as RadioButton;
				if (control != null && control.Checked)
				{
					return i;
				}
			}

			return 0;
		}

		/// <summary>
		/// Builds the union of all screen bounds in desktop coordinates, which can be negative. For
		/// example, a 1920x1080 primary at 0,0 and a 1280x1024 screen at -1280,0 give (-1280, 0,
		/// 3200, 1080).
		/// </summary>
		private Rectangle GetMaxArea()
		{
			var primaryMax = GetTargetRectangle(Screen.PrimaryScreen);

			// 全体を覆える四角を求める。
			int mostLeft = primaryMax.X;
			int topMost = primaryMax.Y;
			int mostRight = primaryMax.X + primaryMax.Width;
			int bottomMost = primaryMax.Y + primaryMax.Height;

			// 複数のディスプレイの各位置の最大値、最小値を探す。
			for (int i = 0; i < Screen.AllScreens.Length; i++)
			{
				var screenRect = GetTargetRectangle(Screen.AllScreens[i]);
				mostLeft = Math.Min(mostLeft, screenRect.X);
				topMost = Math.Min(topMost, screenRect.Y);
				mostRight = Math.Max(mostRight, screenRect.X + screenRect.Width);
				bottomMost = Math.Max(bottomMost, screenRect.Y + screenRect.Height);
			}

			return new Rectangle(mostLeft, topMost, mostRight - mostLeft, bottomMost - topMost);
		}

		/// <summary>
		/// The screen is matched by DeviceName, and index 0 is used if no name matches.
		/// </summary>
		private RadioButton SetDisplayPanel(Rectangle maxSize, double parcent, Screen screen)
		{
			int index = 0;
			for (int i = 0; i < Screen.AllScreens.Length; i++)
			{
				if (Screen.AllScreens[i].DeviceName == screen.DeviceName)
				{
					index = i;
					break;
				}
			}

			return SetDisplayPanel(maxSize, parcent, screen, index);
		}

		/// <summary>
		/// A reused button is positioned again, because the scale may have changed since it was
		/// created.
		/// </summary>
		private RadioButton SetDisplayPanel(Rectangle maxSize, double parcent, Screen screen, int index)
		{
			RadioButton screenObject = null;
			if (!screenObjectList.ContainsKey(index))
			{
				screenObject = CreateNewScreenObject(maxSize, parcent, screen);
				screenObjectList.Add(index, screenObject);
			}
			else
			{
				screenObject = screenObjectList[index];
			}

			//場所を決める
			SetLocationScreenObject(maxSize, parcent, GetTargetRectangle(screen), screenObject);

			previewContentPanel.Controls.Add(screenObject);

			return screenObject;
		}

		/// <summary>
		/// Builds a toggle-style button with a placeholder image, a green border while checked and
		/// a grey one otherwise, and drop handling for image paths.
		/// </summary>
		private RadioButton CreateNewScreenObject(Rectangle maxSize, double parcent, Screen screen)
		{
			var screenObject = new RadioButton();

			SetLocationScreenObject(maxSize, parcent, GetTargetRectangle(screen), screenObject);


			screenObject.Appearance = Appearance.Button;
			// Mono paints the back colour over the background image, so it is transparent.
			screenObject.BackColor = Color.Transparent;
			screenObject.BackgroundImageLayout = ImageLayout.Stretch;
			// The placeholder is sized from Bounds, so the location and size must be set first.
			screenObject.BackgroundImage = CreateEmptyWallPaper(screenObject.Bounds);
			screenObject.FlatStyle = FlatStyle.Flat;
			screenObject.FlatAppearance.BorderColor = Color.Gray;
			screenObject.FlatAppearance.BorderSize = 2;
			//if no set color, back color changed when radio button clicked
			screenObject.FlatAppearance.CheckedBackColor = Color.Transparent;

			screenObject.AllowDrop = true;

			screenObject.CheckedChanged += (sender, e) =>
				{
					if (screenObject.Checked)
					{
						screenObject.FlatAppearance.BorderColor = Color.Green;
						screenObject.FlatAppearance.BorderSize = 2;
					}
					else
					{
						screenObject.FlatAppearance.BorderColor = Color.Gray;
						screenObject.FlatAppearance.BorderSize = 2;
					}

				};
			// Mono paints a checked button over its background image, so the picture is drawn again.
			screenObject.Paint += (sender, e) =>
				{
					var border = screenObject.FlatAppearance.BorderSize;
					if (screenObject.Checked && screenObject.BackgroundImage != null)
						e.Graphics.DrawImage(screenObject.BackgroundImage, border, border, screenObject.Width - border * 2, screenObject.Height - border * 2);
				};

			// Only text or file-list data is accepted, and anything else shows no drop effect.
			screenObject.DragOver += (sender, e) =>
				{
					if (e.Data.GetDataPresent(DataFormats.Text) ||
						e.Data.GetDataPresent(DataFormats.FileDrop))
					{
						e.Effect = DragDropEffects.All;
					}
					else
					{
						e.Effect = DragDropEffects.None;
					}
				};
			// Text data is taken as a single path, and for a file list only the first file is
			// used. A missing file is ignored. Load errors are swallowed, and ResetPicture then
			// rebuilds the layout from all Tags.
			screenObject.DragDrop += (sender, e) =>
				{
					if (e.Data.GetDataPresent(DataFormats.Text))
					{
						//フォルダからのドロップのとき、ファイルパスが入ってくる。

						var path = e.Data.GetData(DataFormats.Text).ToString();
						if (!File.Exists(path))
							return;
						try
						{
							SetPictureToScreenObject(screenObject, path);
							ResetPicture();

						}
						catch (Exception) { }
					}
					else if (e.Data.GetDataPresent(DataFormats.FileDrop))
					{
						var paths = (string[])e.Data.GetData(DataFormats.FileDrop);
						var path = paths[0];
						if (!File.Exists(path))
							return;
						try
						{
							SetPictureToScreenObject(screenObject, path);
							ResetPicture();

						}
						catch (Exception) { }
					}
				};

			return screenObject;
		}

		/// <summary>
		/// The new image is assigned before the old one is disposed, so the button never holds a
		/// disposed image. The Tag records the path for ImagePaths.
		/// </summary>
		private void SetPictureToScreenObject(RadioButton screenObject, string path)
		{
			var oldImage = screenObject.BackgroundImage;
			if (!string.IsNullOrEmpty(path))
			{
				Image image = Image.FromFile(path);
				screenObject.BackgroundImage = WallpaperFactory.ConvertPicture(Setting, new[] { image })[0];

			}
			else
			{
				screenObject.BackgroundImage = CreateEmptyWallPaper(screenObject.Bounds);
			}
			if (oldImage != null)
				oldImage.Dispose();
			screenObject.Tag = path;
		}

		/// <summary>
		/// Offsets are taken from the area's origin. For example, a screen at -1280,0 with size
		/// 1280x1024, an area X of -1280 and scale 0.1 give Left 0, Top 0, width 128 and height
		/// 102.
		/// </summary>
		private static void SetLocationScreenObject(Rectangle maxSize, double parcent, Rectangle screenRect, RadioButton screenObject)
		{
			//小さくして
			screenObject.Width = (int)(screenRect.Width * parcent);
			screenObject.Height = (int)(screenRect.Height * parcent);
			screenObject.Left = (int)((screenRect.Left * parcent) - (maxSize.X * parcent));
			screenObject.Top = (int)((screenRect.Top * parcent) - (maxSize.Y * parcent));
		}

		/// <summary>
		/// The message is drawn centred horizontally along the top edge, in the control's font and
		/// fore colour.
		/// </summary>
		private Image CreateEmptyWallPaper(Rectangle rectangle)
		{
			Image image = new Bitmap(rectangle.Width, rectangle.Height);
			rectangle.Location = new Point(0, 0);
			using (Graphics graphics = Graphics.FromImage(image))
			{
				graphics.SmoothingMode = SmoothingMode.HighQuality;


				WallpaperFactory.DrawEmptyWallPaper(graphics, rectangle);
				graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
				var str = "画像をここにドラック＆ドロップしてください。";
				var size = graphics.MeasureString(str, Font);
				graphics.DrawString(str, Font, new SolidBrush(ForeColor),
					new PointF((rectangle.Width - size.Width) / 2, 0));
			}
			return image;
		}

		/// <summary>
		/// Full screen bounds are used, including any area taken by taskbars.
		/// </summary>
		private Rectangle GetTargetRectangle(Screen screen)
		{
			return screen.Bounds;
		}


		private void previewPanel_Resize(object sender, EventArgs e)
		{
			SetCenterPreviewContentPanel();
		}

		/// <summary>
		/// The offsets go negative when the content is larger than the outer panel.
		/// </summary>
		private void SetCenterPreviewContentPanel()
		{
			previewContentPanel.Top = (previewPanel.Height - previewContentPanel.Height) / 2;
			previewContentPanel.Left = (previewPanel.Width - previewContentPanel.Width) / 2;
		}

	}
}
