/*
 * Turns a dictionary or grammar path into a readable stream by trying sources in order: an
 * embedded resource for one exact name, the path as given, the path under a base folder two levels
 * above the current directory, and then, for each '/'-separated part that looks like a word-list
 * file, that file name in the base and anywhere below it. The first hit wins, and null comes back
 * when nothing matches.
 */
#region Using directives

using System;
using System.IO;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel.Design;

#endregion

namespace Syncfusion.Windows.Forms.Tools
{
    internal class PathToStream
    {
        
        internal static Stream GetStream(string path)
        {
            // Exact, case-sensitive match, so this resource is used even when a file with that
            // name exists on disk.
            if (path == "Syncfusion.Windows.Forms.Tools.Controls.SpellCheckerAdv.Dictionary.en_us.dic")
            {
                return typeof(SpellCheckerAdv)
                    .Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Tools.Controls.SpellCheckerAdv.Dictionary.en_us.dic");
            }
            else if (File.Exists(path))
            {
                // The existing file is opened for reading only, so a read-only file can be loaded.
                return new FileStream(path, FileMode.Open, FileAccess.Read);
            }
            else
            {
                // Two parent steps up from the current directory, e.g. C:\app\bin\Debug gives
                // C:\app; near a drive root the result can be null.
                string source_getFilePath = Path.GetDirectoryName(Path.GetDirectoryName(Directory.GetCurrentDirectory()));
                if (File.Exists(source_getFilePath + "\\" + path))
                    return new FileStream(source_getFilePath + "\\" + path, FileMode.Open, FileAccess.Read);
                else
                {
                    // Only '/' splits the path, so a path using backslashes stays one part; a null
                    // path throws here.
                    string[] split = path.Split('/');
                    foreach (var item in split)
                    {
                        // A substring test, so a part like "words.txt.bak" also qualifies.
                        if (item.Contains(".txt") || item.Contains(".dic") || item.Contains(".aff") || item.Contains(".xlg"))
                        {
                            source_getFilePath = Path.GetDirectoryName(Path.GetDirectoryName(Directory.GetCurrentDirectory())) + "\\" + item;
                            if (File.Exists(source_getFilePath))
                                return new FileStream(source_getFilePath, FileMode.Open, FileAccess.Read);
                            else
                            {
                                source_getFilePath = Path.GetDirectoryName(Path.GetDirectoryName(Directory.GetCurrentDirectory()));
                                // Searches every folder below the base unless the base is missing or
                                // a drive root, and the first match in returned order wins; a part
                                // with wildcard characters acts as a pattern.
                                string[] paths = new string[0];
                                if (!string.IsNullOrEmpty(source_getFilePath) && Path.GetPathRoot(source_getFilePath) != source_getFilePath)
                                {
                                    try
                                    {
                                        // An unreadable folder ends the search for this part with
                                        // no results, while other I/O errors propagate.
                                        paths = Directory.GetFiles(source_getFilePath, item, SearchOption.AllDirectories);
                                    }
                                    catch (UnauthorizedAccessException)
                                    {
                                    }
                                }
                                foreach (var p in paths)
                                {
                                    if (File.Exists(p))
                                        return new FileStream(p, FileMode.Open, FileAccess.Read);
                                }

                            }

                        }
                    }
                }
            }
            // Callers must handle null when no source was found.
            return null;
        }
    }
}
