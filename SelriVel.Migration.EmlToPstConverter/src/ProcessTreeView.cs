using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SelriVel.Migration.EmlToPstConverter
{
    /// <summary>
    /// Lists the folders of a chosen folder that hold files of one type, for the folder tree.
    /// </summary>
    class ProcessTreeView
    {
        /// <summary>
        /// The first entry is the chosen folder; then each folder below it that holds such files,
        /// and the folders between, each after its parent. The key is the folder's path from the
        /// chosen folder's name down (mail, mail/inbox, ...), the value its full path. Empty when
        /// no folder holds such a file.
        /// </summary>
        public Dictionary<string, string> getNodeList(string p_strFolder, string p_strFileType)
        {
            Dictionary<string, string> f_nodeList = new Dictionary<string, string>();
            string f_strFolder = p_strFolder.TrimEnd(Path.DirectorySeparatorChar);
            addFolder(f_nodeList, f_strFolder, Path.GetFileName(f_strFolder), "*" + p_strFileType);
            return f_nodeList;
        }

        /// <summary>
        /// Adds the folder, then its entries below, when it or a folder below holds such a file;
        /// each folder is read once. Returns whether it was added.
        /// </summary>
        private static bool addFolder(Dictionary<string, string> p_nodeList, string p_strPath, string p_strKey, string p_strPattern)
        {
            Dictionary<string, string> f_below = new Dictionary<string, string>();
            bool f_blnHasFiles = Directory.GetFiles(p_strPath, p_strPattern).Length > 0;
            foreach (string f_strSub in Directory.GetDirectories(p_strPath).OrderBy(d => d))
            {
                f_blnHasFiles |= addFolder(f_below, f_strSub, p_strKey + Path.DirectorySeparatorChar + Path.GetFileName(f_strSub), p_strPattern);
            }
            if (f_blnHasFiles)
            {
                p_nodeList.Add(p_strKey, p_strPath);
                foreach (KeyValuePair<string, string> f_entry in f_below)
                {
                    p_nodeList.Add(f_entry.Key, f_entry.Value);
                }
            }
            return f_blnHasFiles;
        }
    }
}
