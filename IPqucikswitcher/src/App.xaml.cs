/*
 * Starts the WPF application: fixes the thread culture to en-US, calls Singleinstance.Make, and,
 * when the folder under the roaming application-data directory is missing, creates it and writes
 * the current time into a text file there before base startup runs.
 */
using System;
using System.Windows;
using IPqucikswitcher.Classes;
using System.IO;
using System.Resources;
using System.Globalization;
using System.Threading;

namespace IPqucikswitcher
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            // Set before GetTodaysDate so the DateTime it writes uses en-US formatting,
            // month/day/year with AM or PM.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Singleinstance.Make();
            GetTodaysDate();
            base.OnStartup(e);
        }

        public void GetTodaysDate()
        {
            try
            {


                string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Miteren IP Switcher";
                // The time is written only when the folder is absent, so later runs keep the first
                // value; a deleted file in an existing folder is not recreated.
                if (!Directory.Exists(path))
                {
                    // Try to create the directory.
                    DirectoryInfo di = Directory.CreateDirectory(path);
                    string filepath = System.IO.Path.Combine(path, "MiterenRegistry.txt");
                    using (FileStream fsSource = new FileStream(filepath, FileMode.OpenOrCreate))
                    {
                        using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fsSource, System.Text.Encoding.UTF8))
                        {
                            sw.WriteLine(DateTime.Now);
                            sw.Close();
                        }
                        fsSource.Close();
                    }
                }
            }

            catch (Exception ex)
            {
                // Failures are logged and startup continues.
                Log.AddLog("App.xaml,  Event - GetTodaysDate() - " + ex.Message, Constants.ERROR);
            }
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {

        }
    }
}
