/*
 * Runs the settings window and tray icon of a program that stays resident and changes the desktop
 * wallpaper. The constructor links tray menu items to the ComboBoxNotifyIconItem entries and loads
 * the favourites. It then copies Settings.Default into the controls and subscribes to setting
 * changes. Control handlers write the user's choices into Settings.Default, and
 * Settings_PropertyChanged reacts by restarting the timer, redrawing the preview or reloading the
 * file list. Every wallpaper change goes through the one wallpaperChanger, whose WallPaperChanged
 * event drives the balloon and the preview. Closing the window by hand only hides it, and its
 * lists are refilled each time it is shown again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using MultiPaper.Properties;

namespace MultiPaper
{
    /// <summary>
    /// 設定画面とタスクトレイのアイコン
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Shared by the timer, the tray menu, the apply button and the favourite buttons, so every
        /// wallpaper change made here goes through this one object.
        /// </summary>
        private readonly WallpaperChanger wallpaperChanger = new WallpaperChanger();
        /// <summary>
        /// Loaded once in the constructor and handed to wallpaperChanger; the add and remove
        /// handlers save it back to FavoriteList.FavoriteListFilePath after each change.
        /// </summary>
        private readonly FavoriteList favoriteList = new FavoriteList();

        /// <summary>
        /// ドラッグを始めた位置
        /// </summary>
        private Rectangle dragBox = Rectangle.Empty;

        public MainForm()
        {
            // Must run first, because the menu items, combo boxes, timer and screenPreviewProvider
            // used below are created here.
            InitializeComponent();

            // タスクトレイのクリックで実行するメニュー
            ComboBoxNotifyIconItem.NextWallpaper.MenuItem = this.nextWallpaperToolStripMenuItem;
            ComboBoxNotifyIconItem.ShowSettingForm.MenuItem = this.settingToolStripMenuItem;
            ComboBoxNotifyIconItem.EmptyWallPaper.MenuItem = this.emptyWallPaperToolStripMenuItem;
            ComboBoxNotifyIconItem.AddFavorite.MenuItem = this.addFavoriteToolStripMenuItem;

            // Loaded before being handed to wallpaperChanger, so the changer sees the saved
            // favourites from its first use.
            this.favoriteList.LoadFromXML(FavoriteList.FavoriteListFilePath);
            this.wallpaperChanger.FavoriteList = this.favoriteList;
            // wallpaperChanger_WallPaperChanged shows the balloon and refreshes the preview after
            // each change.
            this.wallpaperChanger.WallPaperChanged += new EventHandler(this.wallpaperChanger_WallPaperChanged);

            // 設定値を画面に反映する
            var colorItem = new ComboBoxColorItem();
            foreach (Color color in colorItem.SystemColorList)
            {
                this.systemColorComboBox.Items.Add(color);
            }
            foreach (Color color in colorItem.WebColorList)
            {
                this.webColorComboBox.Items.Add(color);
            }
            // The lists are filled before this, because SelectedItem can only pick a colour that
            // is already among the items.
            this.systemColorComboBox.SelectedItem = Settings.Default.SystemColorSelected;
            this.webColorComboBox.SelectedItem = Settings.Default.WebColorSelected;
            // ColorType 2 selects web colours and 3 the user's own colour; any other value, an
            // unset 0 included, falls back to system colours. colorRadioButton_CheckedChanged
            // writes 1, 2 or 3 back.
            switch (Settings.Default.ColorType)
            {
                case 2:
                    this.webColorRadioButton.Checked = true;
                    break;
                case 3:
                    this.ownColorRadioButton.Checked = true;
                    break;
                default:
                    this.systemColorRadioButton.Checked = true;
                    break;
            }
            // FavoriteOnly only gives access to the static List; the loop adds every entry of that
            // list, not just FavoriteOnly.
            foreach (ComboBoxSearchTargetItem item in ComboBoxSearchTargetItem.FavoriteOnly.List)
            {
                this.searchTargetComboBox.Items.Add(item);
            }
            // GetItem turns the stored action number back into the matching item object.
            this.searchTargetComboBox.SelectedItem = ComboBoxSearchTargetItem.GetItem(Settings.Default.SearchTarget);
            // As above, NextWallpaper only reaches the static List of all tray actions.
            foreach (ComboBoxNotifyIconItem item in ComboBoxNotifyIconItem.NextWallpaper.List)
            {
                this.doubleClickActionComboBox.Items.Add(item);
                // Both combo boxes hold the same item objects, so one action can be chosen for
                // both kinds of click.
                this.middleClickActionComboBox.Items.Add(item);
            }
            this.doubleClickActionComboBox.SelectedItem = ComboBoxNotifyIconItem.GetItem(Settings.Default.IconDoubleClickAction);
            this.middleClickActionComboBox.SelectedItem = ComboBoxNotifyIconItem.GetItem(Settings.Default.IconMiddleClickAction);
            this.licenseKeyTextBox.Text = Settings.Default.LicenseKey;
            // Shows OK or NG for the stored key at start-up; licenseKeyTextBox_TextChanged does
            // the same while the key is edited.
            this.licenseStatusPictureBox.Image = License.IsLicensedKey(this.licenseKeyTextBox.Text) ? Resources.OK : Resources.NG;

            // Subscribed only after the controls are filled, so settings written back during
            // filling do not reach Settings_PropertyChanged.
            Settings.Default.PropertyChanged += new PropertyChangedEventHandler(this.Settings_PropertyChanged);
            this.screenPreviewProvider.Setting.PropertyChanged += new PropertyChangedEventHandler(this.Setting_PropertyChanged);
            // Starts the automatic changes at once if AutoChange is set.
            this.SetTimer();
        }

        /// <summary>
        /// 自動変更の設定に合わせてタイマーを設定する
        /// </summary>
        private void SetTimer()
        {
            // Disabling first stops the running countdown, so re-enabling with the new Interval
            // starts a fresh one.
            this.timer.Enabled = false;
            // Interval is in minutes; for example 1.5 gives 1.5 * 60 * 1000 = 90000 ms, and the
            // cast drops any fraction of a millisecond.
            this.timer.Interval = (int)(Settings.Default.Interval * 60 * 1000);
            this.timer.Enabled = Settings.Default.AutoChange;
        }

        /// <summary>
        /// 壁紙フォルダの画像を一覧に表示する
        /// </summary>
        private void SetFileList()
        {
            // The path box is updated even when the folder does not exist, in which case the list
            // stays empty.
            this.folderPathTextBox.Text = Settings.Default.FolderPath;
            this.fileListBox.Items.Clear();
            if (!Directory.Exists(Settings.Default.FolderPath))
            {
                return;
            }
            // SearchSubFolder decides whether files in nested folders are listed too.
            SearchOption option = Settings.Default.SearchSubFolder ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            // Every file is tried whatever its extension; the thumbnail check below sorts out the
            // ones that are not pictures.
            foreach (string file in Directory.GetFiles(Settings.Default.FolderPath, "*", option))
            {
                var item = new ListBoxFileItem() { Path = file };
                // 読み込めないファイルは画像ではない
                if (item.ThumnailImage != null)
                {
                    this.fileListBox.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// お気に入りを一覧に表示する
        /// </summary>
        private void SetFavoriteList()
        {
            // The list is rebuilt from favoriteList after each add or remove and each time the
            // window is shown.
            this.favoriteListBox.Items.Clear();
            foreach (Favoriteitem item in this.favoriteList.List)
            {
                this.favoriteListBox.Items.Add(item);
            }
        }

        private void Settings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "AutoChange":
                case "Interval":
                    // Any change to the on/off switch or to the period restarts the timer with the
                    // current values.
                    this.SetTimer();
                    break;
                case "ColorType":
                case "SystemColorSelected":
                case "WebColorSelected":
                case "BackColor":
                    // Each of these changes the background colour the preview uses, so it is
                    // redrawn.
                    this.screenPreviewProvider.ResetPicture();
                    break;
                case "FolderPath":
                case "SearchSubFolder":
                    // 隠れている間は開いた時に読み込む
                    if (this.Visible)
                    {
                        this.SetFileList();
                    }
                    break;
                case "ThumbnailOnlyList":
                    // Only the drawing changes, since listBox_DrawItem reads ThumbnailOnlyList on
                    // every paint.
                    this.fileListBox.Invalidate();
                    break;
                default:
                    break;
            }
        }

        private void Setting_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any change in the preview's own setting redraws it.
            this.screenPreviewProvider.ResetPicture();
        }

        private void wallpaperChanger_WallPaperChanged(object sender, EventArgs e)
        {
            if (!Settings.Default.HideBaloonMessage)
            {
                // The balloon is shown for 3000 ms unless the user has turned it off.
                this.notifyIcon.ShowBalloonTip(3000, Application.ProductName, "壁紙を変更しました。", ToolTipIcon.Info);
            }
            if (this.Visible)
            {
                // While hidden the preview is left alone; MainForm_VisibleChanged loads the
                // current picture when the window is shown.
                this.screenPreviewProvider.SetCurrentPictureToPreView();
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Each tick, once every Interval minutes, moves on to the next wallpaper.
            this.wallpaperChanger.ChangeAutoNextWallPaper();
        }

        private void notifyIcon_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the middle button is handled here, while double clicks come through
            // notifyIcon_MouseDoubleClick; left and right single clicks do nothing in this
            // handler.
            if (e.Button == MouseButtons.Middle)
            {
                // PerformClick on the mapped menu item runs the same handler as choosing that item
                // from the tray menu.
                ComboBoxNotifyIconItem.GetItem(Settings.Default.IconMiddleClickAction).MenuItem.PerformClick();
            }
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ComboBoxNotifyIconItem.GetItem(Settings.Default.IconDoubleClickAction).MenuItem.PerformClick();
        }

        private void nextWallpaperToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.wallpaperChanger.ChangeAutoNextWallPaper();
        }

        private void settingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Show();
            // Activate brings the window to the front when it was already shown behind other
            // windows.
            this.Activate();
        }

        private void emptyWallPaperToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // One null entry per screen, three for three monitors for example, is passed as the
            // pictures, so the wallpaper is built from the current setting alone.
            Image wallpaper = WallpaperFactory.CreateWallPaper(this.screenPreviewProvider.Setting, new Image[Screen.AllScreens.Length]);
            this.wallpaperChanger.ChangeWallPaper(wallpaper);
            // The preview is cleared to match the empty wallpaper.
            this.screenPreviewProvider.SetEmptyPictureToPreView();
        }

        private void addFavoriteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var item = new Favoriteitem();
            using (ActiveDeskTop desktop = new ActiveDeskTop())
            {
                string wallpaperPath = desktop.GetWallpaper();
                // A match with the temp file name in the start-up folder means the current
                // wallpaper is this program's own combined picture.
                if (wallpaperPath == Path.Combine(Application.StartupPath, WallpaperChanger.WallPaperTempFileName))
                {
                    // 本ソフトの壁紙はデスクトップの配置に戻して保存する
                    int offsetx;
                    int offsety;
                    // offsetx and offsety receive the desktop offsets needed to cut the original
                    // picture back out of the full image.
                    Rectangle fullScreenSize = WallpaperFactory.GetFullImageRectangle(out offsetx, out offsety);
                    string savePath = FavoriteList.GetNextFavoriteWallPaperFileName();
                    // The using blocks release the wallpaper file and both images once the copy is
                    // written.
                    using (Image wallpaper = Image.FromFile(wallpaperPath))
                    using (Image picture = WallpaperFactory.GetRawPictureFromWallPaper(offsetx, offsety, fullScreenSize, wallpaper))
                    {
                        // The copy is always written as BMP to the next free favourite file name.
                        picture.Save(savePath, ImageFormat.Bmp);
                    }
                    item.Path = savePath;
                }
                else
                {
                    // Another program's wallpaper is not copied; only its path is kept.
                    item.IsOtherWallPaper = true;
                    item.Path = wallpaperPath;
                }
                // The desktop's current layout options are stored in both cases.
                item.WPOptions = desktop.GetWallpaperOptions();
            }
            // The list is saved before it is redisplayed, so the file and the list box agree.
            this.favoriteList.Add(item);
            this.favoriteList.Save(FavoriteList.FavoriteListFilePath);
            this.SetFavoriteList();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Hiding the icon first keeps it from lingering in the tray after the process ends.
            this.notifyIcon.Visible = false;
            Application.Exit();
        }

        private void MainForm_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                return;
            }
            // Showing the window is where the preview and both lists are reloaded, which also
            // catches folder changes made while it was hidden.
            this.screenPreviewProvider.SetDisplayPreview();
            this.screenPreviewProvider.SetCurrentPictureToPreView();
            this.SetFileList();
            this.SetFavoriteList();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The settings are saved on every close, including when the close is turned into a
            // hide.
            Settings.Default.Save();
            // Other reasons, such as Application.Exit from the exit menu or a Windows shutdown,
            // let the form really close.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // 閉じても常駐を続ける
                e.Cancel = true;
                this.Hide();
            }
        }

        private void listBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // An index of -1, as when the list is empty, draws only the background.
            if (e.Index < 0)
            {
                return;
            }
            var item = (ListBoxFileItem)((ListBox)sender).Items[e.Index];
            // The thumbnail is drawn at its own size, inset 2 px from the item's corner.
            e.Graphics.DrawImage(item.ThumnailImage, e.Bounds.Left + 2, e.Bounds.Top + 2, item.ThumnailImage.Width, item.ThumnailImage.Height);
            if (!Settings.Default.ThumbnailOnlyList)
            {
                // For example "red.png", 1600 and 1200 give two lines: "red.png" and "1600 x
                // 1200".
                string text = string.Format("{0}\n{1} x {2}", item.FileName, item.RawSize.Width, item.RawSize.Height);
                using (Brush brush = new SolidBrush(e.ForeColor))
                {
                    // The text starts 8 px right of the thumbnail's width, which leaves a 6 px gap
                    // after the 2 px inset.
                    e.Graphics.DrawString(text, e.Font, brush, e.Bounds.Left + item.ThumnailImage.Width + 8, e.Bounds.Top + 2);
                }
            }
            e.DrawFocusRectangle();
        }

        private void fileListBox_DoubleClick(object sender, EventArgs e)
        {
            var item = this.fileListBox.SelectedItem as ListBoxFileItem;
            if (item == null)
            {
                return;
            }
            // The double-clicked path goes to the selected screen. SelectNextDisplay then moves
            // on, so repeated double clicks fill the screens in turn.
            this.screenPreviewProvider.GetSelectedDisplayObject().Tag = item.Path;
            this.screenPreviewProvider.ResetPicture();
            this.screenPreviewProvider.SelectNextDisplay();
        }

        private void fileListBox_MouseDown(object sender, MouseEventArgs e)
        {
            // A press outside any item clears dragBox, so the following moves start no drag.
            if (this.fileListBox.IndexFromPoint(e.Location) < 0)
            {
                this.dragBox = Rectangle.Empty;
                return;
            }
            Size dragSize = SystemInformation.DragSize;
            // The box is centred on the press point; for example a DragSize of 4 x 4 at (100, 50)
            // gives the rectangle (98, 48, 4, 4).
            this.dragBox = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
        }

        private void fileListBox_MouseMove(object sender, MouseEventArgs e)
        {
            // A drag starts only while the left button is held, after a press on an item, and once
            // the pointer has left the box.
            if ((e.Button & MouseButtons.Left) == 0 || this.dragBox == Rectangle.Empty || this.dragBox.Contains(e.Location))
            {
                return;
            }
            // Cleared before the drag, so one press starts at most one drag.
            this.dragBox = Rectangle.Empty;
            var item = this.fileListBox.SelectedItem as ListBoxFileItem;
            if (item != null)
            {
                // 画面のボタンにはパスを文字列で渡す
                this.fileListBox.DoDragDrop(item.Path, DragDropEffects.Copy);
            }
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            // The paths are stored first, so CurrentPicturePaths holds exactly what was applied
            // before the settings are saved.
            string[] imagePaths = this.screenPreviewProvider.ImagePaths;
            Settings.Default.CurrentPicturePaths.Clear();
            Settings.Default.CurrentPicturePaths.AddRange(imagePaths);
            this.wallpaperChanger.ChangeWallPaper(this.screenPreviewProvider.Setting, imagePaths);
            Settings.Default.Save();
        }

        private void folderButton_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current folder. On OK, the new path goes through
            // Settings_PropertyChanged and reloads the list if the window is visible.
            this.folderBrowserDialog.SelectedPath = Settings.Default.FolderPath;
            if (this.folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                Settings.Default.FolderPath = this.folderBrowserDialog.SelectedPath;
            }
        }

        private void colorRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Writes 1, 2 or 3 to match the checked radio button, the same numbers the constructor
            // reads back.
            if (this.systemColorRadioButton.Checked)
            {
                Settings.Default.ColorType = 1;
            }
            else if (this.webColorRadioButton.Checked)
            {
                Settings.Default.ColorType = 2;
            }
            else if (this.ownColorRadioButton.Checked)
            {
                Settings.Default.ColorType = 3;
            }
        }

        private void systemColorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Settings.Default.SystemColorSelected = (Color)this.systemColorComboBox.SelectedItem;
        }

        private void webColorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Settings.Default.WebColorSelected = (Color)this.webColorComboBox.SelectedItem;
        }

        private void colorButton_Click(object sender, EventArgs e)
        {
            // The dialog opens with the colour already chosen, and the colour is changed only on
            // OK.
            this.colorDialog.Color = Settings.Default.BackColor;
            if (this.colorDialog.ShowDialog(this) == DialogResult.OK)
            {
                Settings.Default.BackColor = this.colorDialog.Color;
            }
        }

        private void searchTargetComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the item's ActionNo, which GetItem maps back to the item in the constructor.
            Settings.Default.SearchTarget = ((ComboBoxSearchTargetItem)this.searchTargetComboBox.SelectedItem).ActionNo;
        }

        private void doubleClickActionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Settings.Default.IconDoubleClickAction = ((ComboBoxNotifyIconItem)this.doubleClickActionComboBox.SelectedItem).ActionNo;
        }

        private void middleClickActionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Settings.Default.IconMiddleClickAction = ((ComboBoxNotifyIconItem)this.middleClickActionComboBox.SelectedItem).ActionNo;
        }

        private void licenseKeyTextBox_TextChanged(object sender, EventArgs e)
        {
            bool licensed = License.IsLicensedKey(this.licenseKeyTextBox.Text);
            this.licenseStatusPictureBox.Image = licensed ? Resources.OK : Resources.NG;
            // Only a valid key is stored; invalid text shows NG but keeps the key saved before.
            if (licensed)
            {
                Settings.Default.LicenseKey = this.licenseKeyTextBox.Text;
            }
        }

        private void setFavoriteButton_Click(object sender, EventArgs e)
        {
            var item = this.favoriteListBox.SelectedItem as Favoriteitem;
            if (item != null)
            {
                // Sets the chosen favourite as the wallpaper; nothing happens when no favourite is
                // selected.
                this.wallpaperChanger.ChangeWallPaper(item);
            }
        }

        private void removeFavoriteButton_Click(object sender, EventArgs e)
        {
            var item = this.favoriteListBox.SelectedItem as Favoriteitem;
            if (item == null)
            {
                return;
            }
            // The favourite is removed, the file is saved and the list is redrawn, in the same
            // order as when adding.
            this.favoriteList.Remove(item);
            this.favoriteList.Save(FavoriteList.FavoriteListFilePath);
            this.SetFavoriteList();
        }
    }
}
