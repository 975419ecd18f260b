/*
 * Handles license activation and the start-up expiry check. ActivateLicenseCopy sends the key,
 * product name and MAC to the license web service and parses the comma-separated reply into a
 * RegisterDetails. SetRegistrationDetails then saves the dates, key, MAC and derived status into
 * application settings and stamps the last-used date. On later runs, GetRegistrationDetails reads
 * those settings and the last-used date file. From them it works out the days left, catches a
 * clock set back, updates and saves the stored status, and raises a notifier. GetMACAddress
 * supplies the machine identifier sent to the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.NetworkInformation;
using System.Net;
using System.IO;
using System.Resources;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows;

namespace IPqucikswitcher.Classes
{
    public static class ActivateRegistration
    {
        /// <summary>
        /// Read once, when the class is first used, so a culture setting replaced later is not seen
        /// by this field.
        /// </summary>
        private static CultureInfo CulInfo = IPqucikswitcher.Properties.Settings.Default.culture;
        private static ResourceManager ResMgr = new ResourceManager("IPqucikswitcher.Res", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Returns one element when the service answers and its reply parses. If the connection
        /// fails or the reply cannot be parsed, it returns an empty list.
        /// </summary>
        public static List<RegisterDetails> ActivateLicenseCopy(string MAC_ID, string RegistrationKey, string ProductName)
        {
            List<RegisterDetails> GetActivationDetails = new List<RegisterDetails>();
            string result = string.Empty;
            RegisterDetails objRegister = new RegisterDetails();
            bool CheckLicense = true;
            try
            {
                using (WebClient objWClient = new WebClient())
                {
                    try
                    {
                                // Each value is trimmed, and spaces are removed from the product
                                // name before it is appended as a query parameter.
                                string url = IPqucikswitcher.Properties.Settings.Default.LicenseServiceURL + "?Key=" + RegistrationKey.ToString().Trim() + "&ProductName=" + ProductName.ToString().Trim().Replace(" ", "") + "&MACID=" + MAC_ID.ToString().Trim();
                                result = objWClient.DownloadString(url);
                                // Strips the JSON wrapper and backslashes so only the payload is
                                // left, e.g. {"checkkeyResult":"1"} becomes 1.
                                result = result.Replace("{\"checkkeyResult\":\"", string.Empty).Replace("\\", "").Replace("\"}", "");
                    }
                    catch (Exception ex)
                    {
                        // StatusId is set here, but the object is never added on this path, so the
                        // caller receives an empty list after the dialog and log entry.
                        CheckLicense = false;
                        objRegister.StatusId = "-1";
                        Common.ShowErrorMsg(ResMgr.GetString(Constants.UnableToConnectRemoteServer, CulInfo));
                        Log.AddLog("Class - ActivateRegistration,  Method - ActivateLicenseCopy() - " + ex.Message, CommonMethods.ERROR);
                    }
                }
                if (CheckLicense)
                {
                    List<string> resultSplit = result.Split(',').ToList();
                    // A first field of "0" means success, with activation and expiry in fields 1
                    // and 2. A "0" reply with fewer than three fields throws before Add, and the
                    // outer catch leaves the list empty.
                    if (resultSplit[0] == "0")
                    {
                        objRegister.StatusId = "0";
                        objRegister.ActivationDate = CommonMethods.GetDateCulture(resultSplit[1]);
                        objRegister.ExpiryDate = CommonMethods.GetDateCulture(resultSplit[2]);
                    }
                    else
                    {
                        // Any other first field becomes "1", which SetRegistrationDetails stores
                        // as trial.
                        objRegister.StatusId = "1";
                    }
                    GetActivationDetails.Add(objRegister);
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Class - ActivateRegistration,  Method - ActivateLicenseCopy() - " + ex.Message, CommonMethods.ERROR);
            }
            return GetActivationDetails;
        }
        /// <summary>
        /// To Get Mac address of the System
        /// </summary>
        /// <returns>System Mac Address</returns>
        public static string GetMACAddress()
        {
            // Only the first non-empty physical address is kept. Adapters whose address string is
            // empty are passed over, and adapter type and state are not checked.
            string macAddresses = string.Empty;
            try
            {
                NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface adapter in nics)
                {
                    if (macAddresses == string.Empty)
                    {
                        IPInterfaceProperties properties = adapter.GetIPProperties();
                        macAddresses = adapter.GetPhysicalAddress().ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Class - ActivateRegistration,  Method - GetMACAddress() - " + ex.Message, CommonMethods.ERROR);
            }
            // PhysicalAddress.ToString gives hex digits with no separators. The result is empty if
            // no adapter has an address or enumeration throws.
            return macAddresses;
        }
        /// <summary>
        /// To check wheather the application expired or not  
        /// </summary>
        /// <returns>Application Status</returns>
        public static string GetRegistrationDetails()
        {
            string ProductStatus = string.Empty;
            bool RegFileExists = true;
            try
            {
                ResourceManager ResMgr = new ResourceManager("IPqucikswitcher.Res", Assembly.GetExecutingAssembly());
                CultureInfo CulInfo = IPqucikswitcher.Properties.Settings.Default.culture;
                try
                {
                    // Sets en-US on the current thread and does not restore it, so
                    // Convert.ToDateTime below and DateTime.Now.ToString at the end read and write
                    // the same date format.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                    DateTime ExpiryDate = IPqucikswitcher.Properties.Settings.Default.Expiry;
                    DateTime ActivationDate = IPqucikswitcher.Properties.Settings.Default.Activation;

                    DateTime TodaysDate = DateTime.Now;
                    DateTime LastUsedDate = DateTime.Now;

                    string filepath = @System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Miteren IP Switcher\\MiterenRegistry.txt";
                    // A missing file or folder throws here and lands in the inner catch, which
                    // shows the registration error.
                    string Lastusedate = System.IO.File.ReadAllText(filepath);

                    // With an empty file, LastUsedDate stays at now and the copy is treated as
                    // having no valid registration record.
                    if (Lastusedate != string.Empty)
                    {
                        LastUsedDate = Convert.ToDateTime(Lastusedate);
                    }
                    else
                    {
                        RegFileExists = false;
                    }


                    double days = 0;
                    int Years = 0;
                    // Counts calendar years only. Activation and expiry one year apart give 1, so
                    // at most 365 days are accepted below.
                    Years = ExpiryDate.Year - ActivationDate.Year;
                    // Days are computed only while today lies between activation and expiry, is
                    // not before the last use, and the last use is not past expiry. Otherwise days
                    // stays 0.
                    if (TodaysDate.Date <= ExpiryDate.Date && TodaysDate.Date >= ActivationDate.Date && TodaysDate.Date >= LastUsedDate.Date && LastUsedDate <= ExpiryDate.Date)
                    {
                        days = (ExpiryDate - TodaysDate).TotalDays;
                    }

                    // Rejects a count that is zero or beyond the year cap. For example, with Years
                    // 1 a count of 400 is reset to 0. Activation and expiry in the same calendar
                    // year give Years 0, so any positive count is reset. Clearing RegFileExists
                    // makes a registered copy expire below.
                    if (days <= 0 || days > (Years * 365))
                    {
                        days = 0;
                        RegFileExists = false;
                    }
                    ProductStatus = Properties.Settings.Default.ProductStatus;
                    // Treats a last-used date later than today, or later than a set expiry, as a
                    // system clock moved back. The status is forced to trial and saved.
                    if (LastUsedDate.Date > TodaysDate.Date || (LastUsedDate.Date > ExpiryDate.Date && ExpiryDate.Date != default(DateTime).Date))
                    {
                        Common.ShowErrorMsg("System Date Time has been modified. Application will not allow you to work. Please revert.");
                        Properties.Settings.Default.ProductStatus = Constants.TRIAL;
                        ProductStatus = Properties.Settings.Default.ProductStatus;
                        Properties.Settings.Default.Save();
                    }

                    // The branches are checked in order. The last one also catches any other
                    // stored status, including empty, whenever days is 0.
                    if (ProductStatus == Constants.TRIAL)
                    {
                        Common.RegistrationNotifier(Constants.TRIAL, ResMgr.GetString(Constants.RegistrationExpiryNotifierActivateLicenceCopy, CulInfo));
                    }
                    else if (ProductStatus == Constants.REGISTERED && !RegFileExists)
                    {
                        Properties.Settings.Default.ProductStatus = Constants.EXPIRED;
                        ProductStatus = Properties.Settings.Default.ProductStatus;
                        Properties.Settings.Default.Save();
                        Common.RegistrationNotifier(Constants.EXPIRED, ResMgr.GetString(Constants.RegistrationExpiryNotifierActivateLicenceCopy, CulInfo));
                    }
                    else if (ProductStatus == Constants.EXPIRED || days <= 0)
                    {
                        Properties.Settings.Default.ProductStatus = Constants.EXPIRED;
                        ProductStatus = Properties.Settings.Default.ProductStatus;
                        Properties.Settings.Default.Save();
                        Common.RegistrationNotifier(Constants.EXPIRED, ResMgr.GetString(Constants.RegistrationExpiryNotifierActivateLicenceCopy, CulInfo));
                    }
                    // The (int) cast truncates, so 0.6 remaining days gives 0 and no warning. A
                    // warning is shown only for 1 to 10 whole days on a registered copy.
                    if ((int)days <= 10 && (int)days > 0 && ProductStatus == Constants.REGISTERED)
                    {
                        Common.RegistrationNotifier(Constants.EXPIREDIN, ResMgr.GetString(Constants.RegistrationExpiryNotifierActivateLicenceCopy, CulInfo));
                    }

                    // The last-used stamp is refreshed only when the file held a date and the day
                    // count was valid.
                    if (RegFileExists)
                    {
                        CommonMethods.SetTodaysDate(DateTime.Now.ToString());
                    }
                }
                catch (Exception)
                {
                    Common.ShowErrorMsg(ResMgr.GetString(Constants.RegistrationError, CulInfo));
                }
            }
            catch (Exception ex)
            {
                // Only failures outside the inner try reach here, such as the resource manager or
                // settings setup, and they are logged without a dialog.
                Log.AddLog("Class - ActivateRegistration,  Method - GetRegistrationDetails() - " + ex.Message, Constants.ERROR);
            }
            return ProductStatus;
        }
        /// <summary>
        /// To register the Application,Stores Registry details and System mac address
        /// </summary>
        /// <param name="ExpiryDate"></param>
        /// <param name="ActivationDate"></param>
        /// <param name="RegKey"></param>
        /// <param name="MAC_ID"></param>
        /// <param name="StatusId"></param>
        public static string SetRegistrationDetails(DateTime ExpiryDate, DateTime ActivationDate, string RegKey, string MAC_ID, string StatusId)
        {
            // The dates, key and MAC are always stored. A status of "0" with activation not after
            // expiry becomes registered and stamps the last-used date. A status of "1" becomes
            // trial. Any other input, such as "-1" or reversed dates, returns trial but leaves the
            // stored status unchanged. Save persists everything in one call.
            string ProductStatus = string.Empty;
            try
            {
                Properties.Settings.Default.Expiry = ExpiryDate;
                Properties.Settings.Default.Activation = ActivationDate;
                Properties.Settings.Default.Key = RegKey;
                Properties.Settings.Default.MACID = MAC_ID;
                if (StatusId == "0" && ActivationDate.Date <= ExpiryDate.Date)
                {
                    Properties.Settings.Default.ProductStatus = Constants.REGISTERED;
                    ProductStatus = Constants.REGISTERED;
                    CommonMethods.SetTodaysDate(DateTime.Now.ToString());
                }
                else if (StatusId == "1")
                {
                    Properties.Settings.Default.ProductStatus = Constants.TRIAL;
                    ProductStatus = Constants.TRIAL;
                }
                else
                {
                    ProductStatus = Constants.TRIAL;
                }
                Properties.Settings.Default.Save();
            }
            catch (Exception ex)
            {
                Log.AddLog("Class - ActivateRegistration,  Method - SetRegistrationDetails() - " + ex.Message, CommonMethods.ERROR);
            }
            return ProductStatus;
        }
    }
}
