using System;
using System.Collections.Generic;
using System.IO;

namespace Common
{
    /// <summary>
    /// The tekla.structures.plugins namespace was deprecated after Tekla Structures 17.0. This class is to replace namespace's functions - license needed.
    /// </summary>
    public static class TeklaReplacementFunctions
    {

        /// <summary>
        /// Gets the file list of a certain extension (without the extension) in multiple searchDirectories (<see cref="T:System.Collections.Generic.List`1"/>).
        /// </summary>
        /// <param name="searchDirectories">A <see cref="T:System.Collections.Generic.List`1"/> of directories' names</param>
        /// <param name="fileExtension">A file extension (leave out the dot)</param>
        /// <returns>A <see cref="T:System.Collections.Generic.List`1"/> of file names without the extensions <code>fileExtension</code></returns>
        public static List<string> GetMultiDirectoryFileList(List<string> searchDirectories, string fileExtension)
        {
            // The list that is going to be returned
            List<string> fileList = new List<string>();

            // Append a dot to the fileExtension
            fileExtension = "." + fileExtension;

            // Directories are read in list order, so when the same name appears in several
            // directories it is listed once, at the position where it was first found.
            foreach (string directoryName in searchDirectories)
            {
                // An error in one directory skips the rest of that directory only; the remaining
                // directories are still read.
                try
                {
                    if (Directory.Exists(directoryName))
                    {
                        // Create a new directory info
                        DirectoryInfo directoryInfo = new DirectoryInfo(directoryName);

                        // Create an FileInfo array
                        FileInfo[] fileInfoArray = directoryInfo.GetFiles("*" + fileExtension);

                        // Sort the fileInfoArray by name
                        Array.Sort(
                            fileInfoArray,
                            (FileInfo f1, FileInfo f2) =>
                                {
                                    // Ordinal name comparison within one directory; the combined
                                    // list is not re-sorted across directories.
                                    return f1.Name.CompareTo(f2.Name);
                                });

                        foreach (FileInfo fileInfo in fileInfoArray)
                        {
                            // The part from the first dot onward is checked, so a name such as
                            // "a.b.ext" is kept because it still ends with the extension.
                            string fileFullName = fileInfo.Name.Substring(fileInfo.Name.IndexOf('.'));
                            if (fileInfo != null && fileInfo.Exists && fileFullName.EndsWith(fileExtension))
                            {
                                // Strips only the extension, e.g. "panel.std.ext" with extension
                                // "ext" gives "panel.std".
                                string fileName = fileInfo.Name.Substring(0, fileInfo.Name.Length - fileExtension.Length);
                                // Keeps each name once even if several directories hold the same
                                // file name.
                                if (!fileList.Contains(fileName))
                                {
                                    fileList.Add(fileName);
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            // The list is empty when no directory exists or none holds a matching file.
            return fileList;
        }
    }
}
