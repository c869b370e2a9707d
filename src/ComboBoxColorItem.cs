/*
 * Collects, on first use, every public static Color property of Color and of SystemColors by
 * reflection, giving two color lists for combo boxes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;

namespace MultiPaper
{
    class ComboBoxColorItem
    {
        readonly List<Color> webColorList = new List<Color>();
        readonly List<Color> systemColorList = new List<Color>();

        public List<Color> WebColorList
        {
            get
            {
                // Filled lazily and cached. Each caller gets the same list instance, so a change
                // made by one caller is seen by all later reads. If reflection ever returned
                // nothing, the list would be rebuilt on each access.
                if (webColorList.Count == 0)
                {
                    foreach (PropertyInfo prop in typeof(Color).GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.GetProperty))
                    {
                        // Skips static properties of other types, so only Color values are added.
                        if (prop.PropertyType != typeof(Color)) continue;
                        webColorList.Add((Color)prop.GetValue(null, null));
                    }
                }
                return webColorList;
            }
        }

        public List<Color> SystemColorList
        {
            get
            {
                if (systemColorList.Count == 0)
                {
                    foreach (PropertyInfo prop in typeof(SystemColors).GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.GetProperty))
                    {
                        if (prop.PropertyType != typeof(Color)) continue;
                        systemColorList.Add((Color)prop.GetValue(null, null));
                    }
                }
                return systemColorList;
            }
        }
    }
}
