/*
 * Appends timestamped log lines to a text file in the user's roaming application-data folder. The
 * static constructor builds the path once and creates the folder and an empty file if they are
 * missing. AddLog opens, writes and closes the file on every call. Errors in both are swallowed,
 * so logging never throws to the windows that call it.
 */
#region Using Directives

using System;
using System.IO;

#endregion

namespace IPqucikswitcher
{
    /// <summary>
    /// Holds the methods that are used for logging.
    /// </summary>
    public static class Log
    {
        #region Global Variables

        /// <summary>
        /// Public and writable, so any caller can point later AddLog calls at another file; it
        /// stays empty if building the path fails.
        /// </summary>
        public static string fileName;

        #endregion

        #region Constructors
        /// <summary>
        /// Static constructor to intitialize the directory name.
        /// </summary>
        static Log()
        {
            fileName = string.Empty;
            try
            {
                // Fixed subfolder and file name under the roaming application-data folder.
                fileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Stotraa IP Switcher\IPSwitcherlog.txt";
                if (!File.Exists(fileName))
                {
                    // Keeps everything up to and including the last backslash, which is the folder
                    // that must exist before the file can be created.
                    string dirName = fileName.Substring(0, fileName.LastIndexOf('\\') + 1);
                    if (!Directory.Exists(dirName))
                    {
                        Directory.CreateDirectory(dirName);
                    }
                    if (!File.Exists(fileName))
                    {
                        // File.Create returns an open stream; closing it at once releases the
                        // handle so AddLog can open the file.
                        File.Create(fileName).Close();
                    }
                }
            }
            catch (Exception)
            { }
        }
        #endregion

        #region method to Log Errors

        /// <summary>
        /// Method to Log ERRORs.
        /// </summary>
        /// <param name="LogMsg"></param>
        public static void AddLog(string LogMsg, string LogType)
        {

            try
            {
                // The second argument opens the file in append mode, so earlier entries are kept.
                StreamWriter objStreamWriter = new StreamWriter(fileName, true);
                // DateTime.Now is formatted with the thread's current culture; RegistrationExpiry
                // switches that culture to en-US, which changes the timestamp format of later
                // entries.
                objStreamWriter.WriteLine(DateTime.Now + " - " + LogType + " - " + LogMsg);
                objStreamWriter.Close();
            }
            catch (Exception)
            {

            }
        }

        #endregion
    }
}
