/*
 * Keeps the favorite wallpapers in two forms: an in-memory sorted list and an XML document that
 * mirrors it. Add and Remove update both, and Save writes the XML to disk. LoadFromXML replaces
 * the list from a file, keeping only entries whose picture yields a thumbnail, and keeps the
 * parsed document for later edits. Pictures inside the favorites folder beside the executable are
 * recorded by file name only. Entries marked IsOtherWallPaper are recorded by full path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using MultiPaper.Properties;

namespace MultiPaper
{
    public class FavoriteList
    {
        #region プロパティ

        /// <summary>
        /// A read-only view of the sorted list's values in key order. It reflects later adds and
        /// removes.
        /// </summary>
        public IList<Favoriteitem> List { get { return list.Values; } }

        /// <summary>
        /// Creates the folder if it is missing, so even reading this property can touch the disk.
        /// </summary>
        public static string FavoriteWallPaperSaveFolder
        {
            get
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "favorites");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        public static string FavoriteListFilePath
        {
            get
            {
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "favorite.xml");
            }
        }

        public static string GetNextFavoriteWallPaperFileName()
        {
            
            // Finds the highest number in names like wallpaperN.bmp and returns the next one. For
            // example, wallpaper3.bmp and wallpaper10.bmp give wallpaper11.bmp, and an empty
            // folder gives wallpaper1.bmp. Numbers too large for int fail TryParse and are
            // ignored.
            var reg = new Regex(@"(?:wallpaper)([0-9]+)(?:.bmp)");
            int max = 0;
            foreach (string file in Directory.GetFiles(FavoriteWallPaperSaveFolder))
            {
                MatchCollection matchs = reg.Matches(Path.GetFileName(file));
                if (matchs.Count > 0 && matchs[0].Groups.Count > 0)
                {
                    int result;
                    if (int.TryParse(matchs[0].Groups[1].Value, out result))
                    {
                        max = Math.Max(max, result);
                    }
                }
            }
            return Path.Combine(FavoriteWallPaperSaveFolder,
                string.Format("wallpaper{0}.bmp", (max + 1)));
        }
        #endregion

        /// <summary>
        /// Mirrors the list. It stays empty until a file is loaded or the first item is added.
        /// </summary>
        private readonly XmlDocument doc = new XmlDocument();
        /// <summary>
        /// Keys only order the items. Add uses the last key plus one, so keys keep increasing after
        /// removals: with keys 0, 1, 2 and 1 removed, the next Add uses 3.
        /// </summary>
        private readonly SortedList<int,Favoriteitem> list = new SortedList<int, Favoriteitem>();

        #region メソッド

        public void LoadFromXML(string path)
        {
            // Cleared first, so a null path, a missing file or a load failure leaves an empty
            // list.
            list.Clear();
            if (string.IsNullOrEmpty(path)) return;
            if (!File.Exists(path)) return;

            try
            {
                doc.Load(path);
            }
            catch (Exception)
            {
                Console.WriteLine(@"お気に入りリストの読み込みに失敗しました");
                return;
            }
            foreach (XmlElement nodeFavoriteitems in doc.ChildNodes)
            {
                if (nodeFavoriteitems.Name != "Favoriteitems") continue;
                foreach (XmlElement nodeFavoriteitem in nodeFavoriteitems.ChildNodes)
                {
                    if (nodeFavoriteitem.Name != "Favoriteitem") continue;
                    var favoriteitem = new Favoriteitem();
                    // A missing attribute keeps the default (Tile, false). A malformed value makes
                    // int.Parse or bool.Parse throw, and that happens outside the try above.
                    XmlNode attrWPOptionsDwStyle = nodeFavoriteitem.Attributes.GetNamedItem("WPOptionsDwStyle");
                    if (attrWPOptionsDwStyle != null)
                    {
                        favoriteitem.WPOptions = WPOptions.GetWPOptions(int.Parse(attrWPOptionsDwStyle.Value));
                    }
                    XmlNode attrIsOtherWallPaper = nodeFavoriteitem.Attributes.GetNamedItem("IsOtherWallPaper");
                    if (attrIsOtherWallPaper != null)
                    {
                        favoriteitem.IsOtherWallPaper = bool.Parse(attrIsOtherWallPaper.Value);
                    }
                    foreach (XmlElement nodePicturePath in nodeFavoriteitem.ChildNodes)
                    {
                        if (nodePicturePath.Name == "PicturePath")
                        {
                            // Path.Combine returns the second argument unchanged when it is
                            // absolute, so full paths stored for other wallpapers survive, while
                            // bare file names become paths in the favorites folder. Setting Path
                            // also loads the thumbnail.
                            favoriteitem.Path = Path.Combine(FavoriteWallPaperSaveFolder, nodePicturePath.InnerText);
                        } 
                    }
                    // An entry whose image cannot be read is left out of the list but stays in the
                    // XML document, so it is still written by Save.
                    if (favoriteitem.ThumnailImage != null)
                    {
                        list.Add(list.Count, favoriteitem);
                    }
                }
            }
        }
        public void Save(string path)
        {
            // With nothing loaded or added there is no content, and any existing file is left
            // untouched.
            if (doc.ChildNodes.Count == 0)
            {
                return;
            }
            doc.Save(path);
        }

        public void Add(Favoriteitem item)
        {
            // The new key is one past the current largest, or 0 when the list is empty.
            list.Add(list.Count == 0 ? 0 : list.Keys[list.Count - 1] + 1, item);
            // The root element is created the first time anything is added.
            if(doc.ChildNodes.Count == 0)
            {
                doc.AppendChild(doc.CreateElement("Favoriteitems"));
            }
            var node = doc.CreateElement("Favoriteitem");
            var nodePicturePath = doc.CreateElement("PicturePath");
            XmlAttribute attrWPOptionsDwStyle = doc.CreateAttribute("WPOptionsDwStyle");
            attrWPOptionsDwStyle.Value = item.WPOptions.dwStyle.ToString();
            node.Attributes.Append(attrWPOptionsDwStyle);
            XmlAttribute attrIsOtherWallPaper = doc.CreateAttribute("IsOtherWallPaper");
            attrIsOtherWallPaper.Value = item.IsOtherWallPaper.ToString();
            node.Attributes.Append(attrIsOtherWallPaper);
            
            // Writes the same text that LoadFromXML turns back into a path: the full path for
            // other wallpapers, the file name otherwise.
            if (item.IsOtherWallPaper)
            {
                nodePicturePath.InnerText = item.Path;
            } else
            {
                nodePicturePath.InnerText = item.FileName;
            }
            node.AppendChild(nodePicturePath);
            doc["Favoriteitems"].AppendChild(node);
            
        }
        public void Remove(Favoriteitem item)
        {
            // ListBoxFileItem does not override Equals, so the item is found by reference.
            int index = list.IndexOfValue(item);
            if (index >= 0) list.RemoveAt(index);
            if (doc.ChildNodes.Count == 0) return;
            // Matches on the same text Add wrote, and removes only the first matching node.
            string picturePath = item.IsOtherWallPaper ? item.Path : item.FileName;
            foreach (XmlNode node in doc.SelectNodes("Favoriteitems/Favoriteitem"))
            {
                XmlElement nodePicturePath = node["PicturePath"];
                if (nodePicturePath != null && nodePicturePath.InnerText == picturePath)
                {
                    node.ParentNode.RemoveChild(node);
                    break;
                }
            }
            // Only pictures kept in the favorites folder are deleted; other wallpapers' files stay
            // on disk.
            if (!item.IsOtherWallPaper) File.Delete(item.Path);
        }
        #endregion
    }
}
