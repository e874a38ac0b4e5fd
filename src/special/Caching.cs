/*
 * Copies files from backslash-rooted (network) paths into an "elneRa" folder under the system temp
 * directory. Both caching routines read '|'-separated lists from the application settings. They
 * map each source to a matching subfolder path and recopy a file already cached only when its
 * length differs from the source. DoSMCaching handles individual file paths. DoPictureCaching
 * lists the top level of each folder and copies new files only if they decode as images.
 * CopyImageToTemp does the copy and shows a message instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using elneRa.Properties;

namespace elneRa.special
{
    internal class Caching
    {
        public static void DoSMCaching()
        {
            if (Settings.Default.shapesMaster != String.Empty)
            {
                string[] temp = Settings.Default.shapesMaster.Split('|');
                foreach (string t in temp)
                {
                    // Entries that don't exist or don't begin with a backslash are skipped.
                    if (File.Exists(t) && t.StartsWith("\\"))
                    {
                        FileInfo file = new FileInfo(t);
                        string filename = file.Name;
                        // Strips the first two characters: for "\\srv\share\a.vss" the
                        // DirectoryName "\\srv\share" becomes "srv\share", so the copy lands at
                        // <temp>elneRa\srv\share\a.vss.
                        string directory = file.DirectoryName.Remove(0, 2);
                        FileInfo f = new FileInfo(Path.GetTempPath() + "elneRa\\" + directory + "\\" + filename);

                        if (File.Exists(f.FullName))
                        {
                            // Sameness is judged by length alone; a different length triggers a
                            // full overwrite of the cached copy.
                            if (file.Length != f.Length)
                            {
                                CopyImageToTemp(t, f.FullName);
                            }
                        }
                        else
                        {
                            // Creates each missing folder level under the root before copying,
                            // because FileMode.Create needs the target folder to exist.
                            string[] subDirs = directory.Split('\\');
                            string dest = Path.GetTempPath() + "elneRa";
                            foreach (string subDir in subDirs)
                            {
                                dest = dest + "\\" + subDir;
                                if (!Directory.Exists(dest)) { Directory.CreateDirectory(dest); }
                            }
                            CopyImageToTemp(t, f.FullName);
                        }
                    }
                }
            }
        }

        public static void DoPictureCaching()
        {
            if (Settings.Default.picPaths == String.Empty) return;
            string[] temp = Settings.Default.picPaths.Split('|');
            foreach (string picPath in temp)
            {
                try
                {
                    // Probe call only: a missing or unreadable folder throws, and that entry is
                    // skipped.
                    Directory.GetFiles(picPath);
                }
                catch (Exception)
                {
                    continue;
                }
                // GetFiles lists only the folder's top level, so subfolders are not cached.
                foreach (string str in Directory.GetFiles(picPath))
                {
                    if (str.StartsWith("\\"))
                    {
                        FileInfo file = new FileInfo(str);
                        string filename = file.Name;
                        string directory = file.DirectoryName.Remove(0, 2);
                        FileInfo f = new FileInfo(Path.GetTempPath() + "elneRa\\" + directory + "\\" + filename);

                        if (File.Exists(f.FullName))
                        {
                            if (file.Length != f.Length)
                            {
                                CopyImageToTemp(str, f.FullName);
                            }
                        }
                        else
                        {
                            // Only new files are decoded first. Already cached files are recopied
                            // on a length change without this check.
                            if (CheckIfPicture(str))
                            {
                                string[] subDirs = directory.Split('\\');
                                string dest = Path.GetTempPath() + "elneRa";
                                if (!Directory.Exists(dest)) { Directory.CreateDirectory(dest); }
                                foreach (string subDir in subDirs)
                                {
                                    dest = dest + "\\" + subDir;
                                    if (!Directory.Exists(dest)) { Directory.CreateDirectory(dest); }
                                }
                                CopyImageToTemp(str, f.FullName);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Overwrites tempFullName and returns the path to read: the temp copy on success, or the
        /// original filename after an information box if anything throws.
        /// </summary>
        public static String CopyImageToTemp(String filename, String tempFullName)
        {

            try
            {
                using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    using (FileStream stream = new FileStream(tempFullName, FileMode.Create))
                    {
                        fs.CopyTo(stream);
                        fs.Close();
                        stream.Close();
                    }

                }

                return (tempFullName);
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.Could_not_copy_file_ + filename + Resources._to_temp_directory__This_may_cause_performance_problems_ + Resources._Please_check_if_you_have_the_rights_to_copy_pictures_from_your_picture_path_, @"Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return (filename);
            }
        }

        public static bool CheckIfPicture(String filename)
        {
            try
            {
                using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    // Any exception, including failure to open the file, yields false.
                    Image.FromStream(fs).Dispose();
                }
                return (true);
            }
            catch (Exception)
            {
                return (false);
            }
        }
    }
}
