/*
 * Exposes read-only wallpaper layout flags that read straight from the application's global
 * settings, and relays changes to those settings as this object's own change notifications. The
 * constructor hooks the global settings' PropertyChanged event, and the handler filters for the
 * four relevant setting names before raising this class's event under the matching property name.
 * No values are cached, so a getter always returns the current global value.
 */
using System.ComponentModel;

namespace MultiPaper
{
    /// <summary>
    /// 壁纸属性
    /// </summary>
    public class WallPaperSetting
    {
        public WallPaperSetting()
        {
            Properties.Settings.Default.PropertyChanged += new PropertyChangedEventHandler(Default_PropertyChanged);
        }
        void Default_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch(e.PropertyName)
            {
                // Only these four setting names are relayed; a change to any other setting raises
                // nothing here.
                case "ExtendWallpaper":
                case "KeepAspect":
                case "KeepOriginalSize":
                case "AutoExtende":                 
                    // With no subscriber attached, the change is silently dropped.
                    if(PropertyChanged!=null)
                    {
                        // Listeners receive this class's property name; only ExtendWallpaper differs from it.
                        PropertyChanged(this, new PropertyChangedEventArgs(e.PropertyName == "ExtendWallpaper" ? "ExtendImagesToAllScreen" : e.PropertyName));
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 是否拉伸图片以适应屏幕
        /// </summary>
        public bool ExtendImagesToAllScreen
        {
            //跟随全局的属性
            get { return Properties.Settings.Default.ExtendWallpaper; }
        }
        /// <summary>
        /// 保持原图片宽高比
        /// </summary>
        public bool KeepAspect
        {
            //跟随全局的属性
            get { return Properties.Settings.Default.KeepAspect; }
        }
        /// <summary>
        /// 保持图片原始大小
        /// </summary>
        public bool KeepOriginalSize
        {
            //跟随全局的属性
            get { return Properties.Settings.Default.KeepOriginalSize; }
        }
        /// <summary>
        /// 自动扩展
        /// </summary>
        public bool AutoExtende
        {
            // The setting and the property share this spelling, so the handler forwards the name
            // unchanged.
            get { return Properties.Settings.Default.AutoExtende; }
        }
        /// <summary>
        /// Raised only by the relay handler, after the global setting has already changed, so a
        /// listener reading the getter sees the new value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
