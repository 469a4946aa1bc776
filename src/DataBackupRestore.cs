/*
 * Copies the single database file under the user's application data folder to and from timestamped
 * .tsbckup files. All three methods build the same fixed path and catch every exception, reporting
 * failure only as a false return, so a caller can't tell which step failed. Restore and wipe each
 * first set the current database aside under a name built from the local time.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Timers;

namespace TSxpress
{
    public class DataBackupRestore
    {
        /// <summary>
        /// The name comes from local time as yyyy-MM-dd_HH-mm-ss, so two backups to the same folder
        /// within one second overwrite each other; a missing source file makes Copy throw and the
        /// method return false.
        /// </summary>
        public bool BackupEntireDatabase(string backupLocation)
        {
            try
            {
                string sourcePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                
                sourcePath += "\\TSxpress\\tsxpress.db";

                DateTime backupTime = DateTime.Now;
                string datetimeString = backupTime.ToString("yyyy-MM-dd_HH-mm-ss");

                string backupFilename = backupLocation + "\\" + datetimeString + ".tsbckup";

                // To copy a file to another location and 
                // overwrite the destination file if it already exists.
                System.IO.File.Copy(sourcePath, backupFilename, true);
                

                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool RestoreEntireDatabase(string backupFilename)
        {
            try
            {
                string destPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                destPath += "\\TSxpress";

                // Creating the folder gives the copy a target even on a machine with no database
                // yet.
                if (!System.IO.Directory.Exists(destPath))
                {
                    System.IO.Directory.CreateDirectory(destPath);  
                }

                destPath += "\\tsxpress.db";

                if (System.IO.File.Exists(destPath))
                {
                    // This copy does not overwrite, so a second restore within the same second
                    // throws here and returns false before the database is replaced.
                    DateTime backupTime = DateTime.Now;
                    // Copied, not moved: if the restore below fails, the current database stays in place.
                    System.IO.File.Copy(destPath, destPath.Replace("tsxpress.db", backupTime.ToString("yyyy-MM-dd_HH-mm-ss") + ".tsbckup"));
                }
                
                // To copy a file to another location and 
                // overwrite the destination file if it already exists.
                System.IO.File.Copy(backupFilename, destPath, true);


                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Wipes the entire database: backing up the previous database first
        /// </summary>
        /// <returns></returns>
        public bool WipeEntireDatabase()
        {
            try
            {
                string destPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                destPath += "\\TSxpress";

                if (!System.IO.Directory.Exists(destPath))
                {
                    System.IO.Directory.CreateDirectory(destPath);
                }

                destPath += "\\tsxpress.db";

                if (System.IO.File.Exists(destPath))
                {
                    DateTime backupTime = DateTime.Now;
                    // Move leaves nothing at the database path, and a same-second name clash
                    // throws and returns false; when no database exists the method still returns
                    // true.
                    System.IO.File.Move(destPath, destPath.Replace("tsxpress.db", backupTime.ToString("yyyy-MM-dd_HH-mm-ss") + ".tsbckup"));
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
    }

  
}
