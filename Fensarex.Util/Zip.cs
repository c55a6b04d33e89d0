/*
 * Builds zip archives with DotNetZip from a list of file, directory and wildcard paths, and reads
 * archives back. Both ZipFiles overloads walk the list in order and split each item into a disk
 * directory and a file filter. They then choose the directory that its entries get inside the
 * archive and add the matching files. MakeRelativePath turns absolute directories into paths
 * relative to a base. Errors are logged through ZipLogger when both of its members are set, and
 * the failures that return false do so before Save, so no archive is written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ionic.Zip;
using System.IO;

namespace Fensarex.Util
{
    class Zip
    {
        /// <summary>
        /// Entries are stored under the directory derived from each item. With relPathIfCurrentDir
        /// true, rooted paths under the current directory become relative. With false, relative
        /// paths are made absolute by putting the current directory in front.
        /// </summary>
        public static bool ZipFiles (List<string> filesToZip, string zipFile, bool recurseDirectory, bool relPathIfCurrentDir)
        {
            using (ZipFile myZip = new ZipFile())
            {
                // -1 turns off DotNetZip's parallel compression for all entries.
                myZip.ParallelDeflateThreshold = -1;    // Changed this from 0 to -1 as we had problems reading the zip file from WPF
                string directory = string.Empty;
                string filter = string.Empty;
                // "*.*" selects a whole directory and is also the marker searched for in directory
                // names further down.
                string findWild = "*.*";
                IntPtr Logger;

                // Each log call first fetches a logger handle named "Dotnet.Zip" into Logger.
                bool isLog = (null != ZipLogger.LogGet) && (null != ZipLogger.LogDebug);

                foreach (string s in filesToZip)
                {
                    try
                    {
                        // Check if we got a full path.  If we do just get the directory and filter name
                        // If we don't have a full path then first check if the string is to an existing directory
                        // If so we set the directory to the string and the filter is set to all files
                        // else we just get the directory and filter name
                        if (!Path.IsPathRooted(s))
                        {
                            // Example: "logs" names an existing directory, so all of its files are
                            // taken with "*.*". "logs\*.txt" is not a directory and splits into
                            // directory "logs" and filter "*.txt".
                            if (Directory.Exists(s))
                            {
                                directory = s;
                                filter = findWild;
                            }
                            else
                            {
                                directory = Path.GetDirectoryName(s);
                                filter = Path.GetFileName(s);
                            }

                            // Check if we need to convert from a relative path to an absolute
                            if (relPathIfCurrentDir == false)
                            {
                                // With current directory C:\work, "logs" becomes "C:\work\logs". A
                                // bare "a.txt" has an empty directory and becomes "C:\work\".
                                directory = Directory.GetCurrentDirectory() + "\\" + directory;
                            }
                        }
                        else
                        {
                            if (Directory.Exists(s))
                            {
                                directory = s;
                                filter = findWild;
                            }
                            else
                            {
                                directory = Path.GetDirectoryName(s);
                                filter = Path.GetFileName(s);
                            }

                            if (relPathIfCurrentDir == true)
                            {
                                // With current directory C:\work, "C:\work\logs" becomes "logs". A
                                // directory outside the current one stays absolute.
                                directory = MakeRelativePath(Directory.GetCurrentDirectory() + "\\", directory);
                            }

                        }

                        // Work way up the directory tree if there is a wildscard in the directory name
                        while (directory.Contains(findWild))
                        {
                            // Climbs while the directory still contains "*.*": "logs\*.*" becomes
                            // directory "logs" with filter "*".
                            directory = Path.GetDirectoryName(directory);
                            filter = "*";
                        }

                    }
                    catch (ArgumentException exError)
                    {
                        // An ArgumentException is only logged, and the item still goes on to the
                        // add step. The IO and access errors below end the method with false and
                        // save nothing.
                        if (isLog)
                        {
                            ZipLogger.LogGet("Dotnet.Zip", out Logger);
                            ZipLogger.LogDebug(Logger, "ArgumentException: \n " + exError.Message);
                        }
                    }
                    catch (IOException exError)
                    {
                        if (isLog)
                        {
                            ZipLogger.LogGet("Dotnet.Zip", out Logger);
                            ZipLogger.LogDebug(Logger, "IOException: \n " + exError.Message);
                        }
                        return false;
                    }
                    catch (UnauthorizedAccessException exError)
                    {
                        if (isLog)
                        {
                            ZipLogger.LogGet("Dotnet.Zip", out Logger);
                            ZipLogger.LogDebug(Logger, "UnauthorizedAccessException: \n" + exError.Message);
                        }
                        return false;
                    }

                    // Now process each string in the list
                    // If there are wildcards process it and update the selected files
                    // If not just add the file which will replace it if it already exists in the zip
                    try
                    {
                        // Process wildcards
                        if (filter.IndexOf("*") + filter.IndexOf("?") != -2)
                        {
                            // The branch above runs when the filter has '*' or '?'. IndexOf gives
                            // -1 for each missing character, so the sum is -2 only when both are
                            // absent; "*.txt" gives 0 + -1 = -1. An empty directory means the
                            // filter is matched in the current directory, with entries at the
                            // archive root.
                            if (directory == string.Empty)
                                myZip.UpdateSelectedFiles(filter, Directory.GetCurrentDirectory(), string.Empty, recurseDirectory);
                            else
                            {
                                // A missing directory is only logged, and the loop moves on to the
                                // next item.
                                if (!Directory.Exists(directory))
                                {
                                    if (isLog)
                                    {
                                        ZipLogger.LogGet("Dotnet.Zip", out Logger);
                                        ZipLogger.LogDebug(Logger, Strings.DirectoryNotExists + ":\n" + s);
                                    }
                                }
                                else
                                {
                                    // Check if we aren't recursing and the directory is empty
                                    if (recurseDirectory == false && Directory.EnumerateFiles(directory).Any() == false)
                                    {
                                        // Without recursion, a directory with no files of its own
                                        // still gets a directory entry, so it appears as an empty
                                        // folder.
                                        myZip.AddDirectoryByName(directory);
                                    }
                                    else
                                    {
                                        // Matching files replace entries of the same name, and the
                                        // disk directory is also used as the directory inside the
                                        // archive.
                                        myZip.UpdateSelectedFiles(filter, directory, directory, recurseDirectory);
                                    }

                                    // Make sure the last directory ends up in the zip
                                    if(!myZip.ContainsEntry(directory + "\\"))
                                        myZip.AddDirectoryByName(directory);
                                }
                            }
                        }
                        else
                        {
                            if (!Directory.Exists(directory) && directory != string.Empty)
                            {
                                if (isLog)
                                {
                                    ZipLogger.LogGet("Dotnet.Zip", out Logger);
                                    ZipLogger.LogDebug(Logger, Strings.DirectoryNotExists + ":\n" + s);
                                }
                            }
                            // Example: directory "logs" and filter "a.txt" give "logs\a.txt". With
                            // no directory, the name is looked up relative to the current
                            // directory.
                            if (directory != string.Empty)
                                filter = directory + "\\" + filter;
                            // A file that does not exist is skipped without a log entry, and a
                            // missing directory above is logged but does not stop this check.
                            if (File.Exists(filter))
                                myZip.UpdateFile(filter);
                        }
                    }
                    catch (Exception exError)
                    {
                        // Any exception while adding ends the method with false. Leaving the using
                        // block disposes the archive without saving it.
                        if (isLog)
                        {
                            ZipLogger.LogGet("Dotnet.Zip", out Logger);
                            ZipLogger.LogDebug(Logger, "System.Exception: \n" + exError.Message);
                        }
                        return false;
                    }

                }

                // The archive comment holds the local time in the current culture's general date
                // format. Save is the only step that writes zipFile.
                myZip.Comment = "This zip was created at " + System.DateTime.Now.ToString("G");
                myZip.Save(zipFile);
                return true;
            }
        }

        /// <summary>
        /// Entries are stored relative to zipRoot rather than the current directory. An empty
        /// zipRoot keeps each disk directory as the archive directory, an item equal to zipRoot
        /// goes to the archive root, and other directories are made relative to zipRoot. Items are
        /// not checked for being rooted, and "*.*" in directory names is not climbed.
        /// </summary>
        public static bool ZipFiles(List<string> filesToZip, string zipFile, bool recurseDirectory, string zipRoot)
        {
            using (ZipFile myZip = new ZipFile())
            {
                myZip.ParallelDeflateThreshold = -1;    // Changed this from 0 to -1 as we had problems reading the zip file from WPF
                string directory = string.Empty;
                string zipDirectory = string.Empty;
                string filter = string.Empty;
                IntPtr Logger;

                bool isLog = (null != ZipLogger.LogGet) && (null != ZipLogger.LogDebug);
                // Forward slashes become backslashes in zipRoot and in every item, so the
                // comparisons and MakeRelativePath below see one separator style.
                zipRoot = zipRoot.Replace('/', '\\');
                foreach (string ss in filesToZip)
                {
                    var s = ss.Replace('/', '\\');

                    try
                    {
                        if (Directory.Exists(s))
                        {
                            directory = s;
                            filter = "*.*";
                        }
                        else
                        {
                            directory = Path.GetDirectoryName(s);
                            filter = Path.GetFileName(s);
                        }

                        // Example: zipRoot "C:\work" and item "C:\work\logs\*.txt" give directory
                        // "C:\work\logs", filter "*.txt" and zipDirectory "logs". A directory
                        // outside zipRoot comes back unchanged.
                        if (zipRoot == "")
                            zipDirectory = directory;
                        else if (zipRoot == directory)
                            zipDirectory = "";
                        else
                            zipDirectory = MakeRelativePath(zipRoot + "\\", directory);
                    }
                    catch (ArgumentException exError)
                    {
                        if (isLog)
                        {
                            ZipLogger.LogGet("Dotnet.Zip", out Logger);
                            ZipLogger.LogDebug(Logger, "ArgumentException: \n " + exError.Message);
                        }
                    }
                    catch (IOException exError)
                    {
                        if (isLog)
                        {
                            ZipLogger.LogGet("Dotnet.Zip", out Logger);
                            ZipLogger.LogDebug(Logger, "IOException: \n " + exError.Message);
                        }
                        return false;
                    }
                    catch (UnauthorizedAccessException exError)
                    {
                        if (isLog)
                        {
                            ZipLogger.LogGet("Dotnet.Zip", out Logger);
                            ZipLogger.LogDebug(Logger, "UnauthorizedAccessException: \n" + exError.Message);
                        }
                        return false;
                    }

                    // Now process each string in the list
                    // If there are wildcards process it and update the selected files
                    // If not just add the file which will replace it if it already exists in the zip
                    try
                    {
                        // Process wildcards
                        if (filter.IndexOf("*") + filter.IndexOf("?") != -2)
                        {
                            if (directory == string.Empty)
                                myZip.UpdateSelectedFiles(filter, Directory.GetCurrentDirectory(), string.Empty, recurseDirectory);
                            else
                            {
                                if (!Directory.Exists(directory))
                                {
                                    if (isLog)
                                    {
                                        ZipLogger.LogGet("Dotnet.Zip", out Logger);
                                        ZipLogger.LogDebug(Logger, Strings.DirectoryNotExists + ":\n" + s);
                                    }
                                }
                                else
                                {
                                    // Check if we aren't recursing and the directory is empty
                                    if (recurseDirectory == false && Directory.EnumerateFiles(directory).Any() == false)
                                    {
                                        // An empty directory gets its entry under its disk path
                                        // here, not under zipDirectory.
                                        myZip.AddDirectoryByName(directory);
                                    }
                                    else
                                    {
                                        // Files go into the archive under zipDirectory. The check
                                        // after this adds a directory entry for zipDirectory when
                                        // none exists under that name with a trailing backslash.
                                        myZip.UpdateSelectedFiles(filter, directory, zipDirectory, recurseDirectory);

                                        // Make sure the last directory ends up in the zip
                                        if (!myZip.ContainsEntry(zipDirectory + "\\"))
                                            myZip.AddDirectoryByName(zipDirectory);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (!Directory.Exists(directory) && directory != string.Empty)
                            {
                                if (isLog)
                                {
                                    ZipLogger.LogGet("Dotnet.Zip", out Logger);
                                    ZipLogger.LogDebug(Logger, Strings.DirectoryNotExists + ":\n" + s);
                                }
                            }
                            if (directory != string.Empty)
                                filter = directory + "\\" + filter;
                            // The file is placed under zipDirectory rather than under its disk
                            // path.
                            if (File.Exists(filter))
                                myZip.UpdateFile(filter, zipDirectory);
                        }
                    }
                    catch (Exception exError)
                    {
                        if (isLog)
                        {
                            ZipLogger.LogGet("Dotnet.Zip", out Logger);
                            ZipLogger.LogDebug(Logger, "System.Exception: \n" + exError.Message);
                        }
                        return false;
                    }

                }

                myZip.Comment = "This zip was created at " + System.DateTime.Now.ToString("G");
                myZip.Save(zipFile);
                return true;
            }
        }

        /// <summary>
        /// Extracts every entry into targetDirectory, or into the current directory when it is null
        /// or empty, and overwrites existing files without asking. Zip, IO and access errors return
        /// false; other exceptions reach the caller.
        /// </summary>
        public static bool UnzipFiles(string zipFile, string targetDirectory)
        {
            try
            {
                if (targetDirectory == null || targetDirectory == string.Empty)
                    targetDirectory = Directory.GetCurrentDirectory();

                using (ZipFile zip = ZipFile.Read(zipFile))
                {
                    zip.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;
                    zip.ExtractAll(targetDirectory);
                }
                return true;
            }
            catch (ZipException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// On success, list is replaced by a new list of entry names. Any exception returns false
        /// and leaves list as it was, because the assignment happens only after the names have been
        /// read.
        /// </summary>
        public static bool FilesInZip(string zipFile, ref List<string> list)
        {
            try
            {
                using (ZipFile zip = ZipFile.Read(zipFile))
                {
                    list = zip.EntryFileNames.ToList<String>();
                    return true;
                }
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// Equal paths give an empty string, and a toPath that does not start with fromPath is
        /// returned unchanged. Example: fromPath "C:\work\" and toPath "C:\work\a b\c" give "a
        /// b\c".
        /// </summary>
        private static String MakeRelativePath(String fromPath, String toPath)
        {
            if (fromPath == toPath)
                return String.Empty;

            String relativePath = toPath;
            if (toPath.StartsWith(fromPath))
            {
                // fromPath needs its trailing separator. Without it, Uri treats the last segment
                // as a file and drops it from the base.
                Uri fileUri = new Uri(fromPath);
                Uri pathUri = new Uri(toPath);
                // MakeRelativeUri escapes characters such as a space as "%20", so the result is
                // unescaped.
                relativePath = Uri.UnescapeDataString(fileUri.MakeRelativeUri(pathUri).ToString());
                // URI paths use '/', so it is turned back into the platform's directory separator.
                relativePath = relativePath.Replace(System.IO.Path.AltDirectorySeparatorChar, System.IO.Path.DirectorySeparatorChar);
            }
            return relativePath;
        }
    }
}
