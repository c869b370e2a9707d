/*
 * Wraps the Windows shell's Active Desktop COM object so the program can read and change the
 * wallpaper path and its display style. WPOptions mirrors the native options structure: a
 * byte-size field filled from Marshal.SizeOf and a style code, with named presets for codes 0 to
 * 3. ActiveDeskTop creates the COM object in its constructor, passes each get or set call through
 * the IActiveDesktop interface, and releases the object in Dispose. The setters hand values to the
 * COM object, and ApplyChanges saves and refreshes them.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
 
namespace MultiPaper
{
    public struct WPOptions
    {
        /// <summary>
        /// Computed once for the struct's layout. Every preset writes it into dwSize, which the
        /// native side reads as the structure's byte length.
        /// </summary>
        private static readonly int SizeOf = Marshal.SizeOf(typeof(WPOptions)); 
 
        /// <summary>
        /// Private, so a WPOptions made with plain new has dwSize 0. Only the presets fill it, and
        /// GetWPOptions always returns one of the presets.
        /// </summary>
        private int dwSize;
        public int dwStyle;
 
        static public WPOptions Center{
            get{
                return new WPOptions() {dwSize = SizeOf, dwStyle = 0 };
            }
        }
        
        static public WPOptions Tile {
            get{
                return new WPOptions() {dwSize = SizeOf, dwStyle = 1 };
            }
        }
        
        static public WPOptions Stretch {
            get{
                return new WPOptions() {dwSize = SizeOf, dwStyle = 2 };
            }
        }
        
        static public WPOptions Max {
            get{
                return new WPOptions() {dwSize = SizeOf, dwStyle = 3 };
            }
        }

        /// <summary>
        /// Looks through the public static WPOptions properties by reflection and returns the first
        /// whose dwStyle matches. For example, 2 returns Stretch, and an unknown code such as 7
        /// falls back to Tile. Each preset has a distinct code, so the order reflection returns
        /// them in does not matter.
        /// </summary>
        public static WPOptions GetWPOptions(int dwStyle)
        {
            foreach (var prop in typeof(WPOptions).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.GetProperty))
            {
                if (prop.PropertyType != typeof(WPOptions)) continue;
                WPOptions result = (WPOptions)prop.GetValue(null, null);
                if (result.dwStyle == dwStyle) return result;
            }
            return WPOptions.Tile;
        }
    }
 
    public partial class ActiveDeskTop : IDisposable
    {
        /// <summary>
        /// Bit flags that can be combined. ALL is 1|2|4 = 7.
        /// </summary>
        [Flags]
        public enum AD_APPLY
        {
            SAVE = 0x00000001,
            HTMLGEN = 0x00000002,
            REFRESH = 0x00000004,
            ALL = SAVE | HTMLGEN | REFRESH,
            FORCE = 0x00000008,
            BUFFERED_REFRESH = 0x00000010,
            DYNAMICREFRESH = 0x00000020
        }

        /// <summary>
        /// The COM object is owned by this instance and released in Dispose.
        /// </summary>
        private IActiveDesktop pActiveDesktop;
 
        public ActiveDeskTop()
        {
            // The as cast gives null instead of throwing when the created object lacks the
            // interface. The check below turns that null into an exception.
            pActiveDesktop = new ActiveDesktop() as IActiveDesktop;
            if (pActiveDesktop == null)
            {
                throw new NullReferenceException("ActiveDesktop COM Object Not Created.");
            }
        }
 
        public void Dispose()
        {
            if (Marshal.IsComObject(pActiveDesktop)) Marshal.ReleaseComObject(pActiveDesktop);
        }
 
        public void ApplyChanges()
        {
            // SAVE|REFRESH|FORCE = 0x0D. HTMLGEN is not requested.
            pActiveDesktop.ApplyChanges(AD_APPLY.SAVE | AD_APPLY.REFRESH | AD_APPLY.FORCE);
        }
 
        public WPOptions SetWallpaperOptions(WPOptions SetWallpaperOptionsStruct)
        {
            // Passed by ref, so the returned copy carries anything the native call wrote back into
            // the structure.
            pActiveDesktop.SetWallpaperOptions(ref SetWallpaperOptionsStruct, 0);
            return SetWallpaperOptionsStruct;
        }
 
        public void SetWallpaper(string SetWallpaperString)
        {
            pActiveDesktop.SetWallpaper(SetWallpaperString, 0);
        }
 
        public WPOptions GetWallpaperOptions()
        {
            // Starts from a preset so dwSize is already set before the native call fills in the
            // style.
            WPOptions result = WPOptions.Center;
            pActiveDesktop.GetWallpaperOptions(ref result, 0);
            return result;
        }
 
        public string GetWallpaper()
        {
            // The capacity is also passed as cchWallpaper, which tells the native call how many
            // characters the buffer can hold.
            int MaxPathLength = 1024;
            StringBuilder pv = new StringBuilder(MaxPathLength);
            pActiveDesktop.GetWallpaper(pv, MaxPathLength, 0);
            return pv.ToString();
        }

 
        #region IActiveDesktop Interface and GUIDs
 
        /// <summary>
        /// For an IUnknown-based COM import, declaration order maps each method to its vtable slot.
        /// Members must not be reordered, and new ones may only be added in the native order.
        /// </summary>
        [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("f490eb00-1240-11d1-9888-006097deacf9")]
        interface IActiveDesktop
        {
            void ApplyChanges(AD_APPLY dwFlags);
            void GetWallpaper(StringBuilder pwszWallpaper, Int32 cchWallpaper, Int32 dwReserved);
            void SetWallpaper(String pwszWallpaper, Int32 dwReserved);
            void GetWallpaperOptions(ref WPOptions pwpo, Int32 dwReserved);
            void SetWallpaperOptions(ref WPOptions pwpo, Int32 dwReserved);
        }
 
        #endregion
    }
}
