/*
 * Four shared static items stand for action numbers 1 to 4. The List property gathers them in that
 * order, and GetItem maps a stored number back to one of them. Display text comes from the
 * attached menu item, so MenuItem must be set before Text or ToString is used.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace MultiPaper
{
    class ComboBoxNotifyIconItem
    {
        private readonly List<ComboBoxNotifyIconItem> list = new List<ComboBoxNotifyIconItem>();

        public static ComboBoxNotifyIconItem NextWallpaper = new ComboBoxNotifyIconItem { ActionNo = 1 };
        public static ComboBoxNotifyIconItem ShowSettingForm = new ComboBoxNotifyIconItem { ActionNo = 2 };
        public static ComboBoxNotifyIconItem EmptyWallPaper = new ComboBoxNotifyIconItem { ActionNo = 3 };
        public static ComboBoxNotifyIconItem AddFavorite = new ComboBoxNotifyIconItem { ActionNo = 4 };

        /// <summary>
        /// Reading this while MenuItem is null throws NullReferenceException.
        /// </summary>
        public string Text { get { return MenuItem.Text; } }
        public int ActionNo { get; set; }

        public override string ToString() { return Text; }

        public ToolStripItem MenuItem { get; set; }

        /// <summary>
        /// Built on first access from the four static instances, in action-number order. Every call
        /// returns that same list.
        /// </summary>
        public List<ComboBoxNotifyIconItem> List
        {
            get
            {
                if (list.Count == 0)
                {
                    list.Add(NextWallpaper);
                    list.Add(ShowSettingForm);
                    list.Add(EmptyWallPaper);
                    list.Add(AddFavorite);
                }
                return list;
            }
        }

        /// <summary>
        /// Any number outside 1 to 4, such as 0 or 5, falls back to NextWallpaper.
        /// </summary>
        public static ComboBoxNotifyIconItem GetItem(int no)
        {
            switch (no)
            {
                case 1: return NextWallpaper;
                case 2: return ShowSettingForm;
                case 3: return EmptyWallPaper;
                case 4: return AddFavorite;
                default: return NextWallpaper;
            }
        } 
    }
}
