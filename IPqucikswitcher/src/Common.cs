/*
 * Holds shared UI helpers. Regex validators check IP addresses, subnet masks and DNS host names
 * before they reach the network settings. ShowErrorMsg shows a modal dialog. RegistrationNotifier
 * maps a status flag to a localized title and hands it to NotifyExpiry for a taskbar popup. The
 * public ResMgr and CulInfo fields are reassigned on every RegistrationNotifier call.
 */
using System;
using System.Text;
using IPqucikswitcher.Classes;
using System.Text.RegularExpressions;
using System.Windows;
using System.Globalization;
using System.Reflection;
using System.Resources;
using IPqucikswitcher.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Controls;

namespace IPqucikswitcher
{
    public static class Common
    {
        public static System.Resources.ResourceManager ResMgr;
        public static System.Globalization.CultureInfo CulInfo;
        /// <summary>
        /// Common method to validate ip address
        /// </summary>
        /// <param name="addr"></param>
        /// <returns></returns>
        public static bool IsValidIP(string addr)
        {
            string pattern = @"^(25[0-5]|2[0-4]\d|1?\d?\d)(\.(25[0-5]|2[0-4]\d|1?\d?\d)){3}$";
            Regex check = new Regex(pattern);
            bool valid = false;
            if (addr == "")
            {
                valid = false;
            }
            else
            {
                valid = check.IsMatch(addr, 0);
            }
            return valid;
        }
        /// <summary>
        /// Common method to validate subnet mask address
        /// </summary>
        /// <param name="addr"></param>
        /// <returns></returns>
        public static bool IsValidSubnetMask(String addr)
        {
            String OctetPattern = @"(255|254|252|248|240|224|192|128|0+)";
            // The ones come first: octets after the one that is not 255 are all zero.
            Regex IpPattern = new Regex(
                @"^((255\.){3}" + OctetPattern + @"|(255\.){2}" + OctetPattern + @"\.0+|255\." + OctetPattern + @"\.0+\.0+|" + OctetPattern + @"\.0+\.0+\.0+)$");
            return IpPattern.IsMatch(addr);
        }
        /// <summary>
        /// Common method to validate DNS address
        /// </summary>
        /// <param name="addr"></param>
        /// <returns></returns>
        public static bool IsValidDNS(string addr)
        {
            string pattern = @"^(([a-zA-Z0-9]|[a-zA-Z0-9][a-zA-Z0-9\-]*[a-zA-Z0-9])\.)*([A-Za-z0-9]|[A-Za-z0-9][A-Za-z0-9\-]*[A-Za-z0-9])$";
            Regex check = new Regex(pattern);
            return check.IsMatch(addr);
        }

        /// <summary>
        /// Blocks until the user closes the dialog. Failures are logged and not rethrown.
        /// </summary>
        public static void ShowErrorMsg(string Message)
        {
            try
            {
                CommonMsgBox com = new CommonMsgBox();
                com.TxtMsgBox.Text = Message;
                com.TxtMsgBox.FontSize = 12;
                com.img.Source = new BitmapImage(new Uri(@"pack://application:,,,/image/about.png"));
                com.ShowDialog();
            }
            catch (Exception ex)
            {
                Log.AddLog("Class - CommonMethods,  Event - ShowErrorMsg() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        /// An unrecognized flag shows nothing. Each known flag picks its own localized title,
        /// suffixed with " : ".
        /// </summary>
        public static void RegistrationNotifier(string Flag, string Message)
        {
            ResMgr = new ResourceManager("IPqucikswitcher.Res", Assembly.GetExecutingAssembly());
            CulInfo = IPqucikswitcher.Properties.Settings.Default.culture;
            try
            {
                if (Flag == Constants.EXPIRED)
                {
                    NotifyExpiry(Message, ResMgr.GetString(Constants.RegistrationExpiryNotifierRegistrationExpired, CulInfo) + " : ");
                }
                else if (Flag == Constants.ACTIVATED)
                {
                    NotifyExpiry(Message, ResMgr.GetString(Constants.RegistrationExpiryNotifierActivationSuccessful, CulInfo) + " : ");
                }
                else if (Flag == Constants.EXPIREDIN)
                {
                    NotifyExpiry(Message, ResMgr.GetString(Constants.RegistrationExpiryNotifierActivateLicence, CulInfo) + " : ");
                }
                else if (Flag == Constants.TRIAL)
                {
                    NotifyExpiry(Message, ResMgr.GetString(Constants.RegistrationExpiryNotifierTrialVersion, CulInfo) + " : ");
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Class - CommonMethods,  Method - ShowNotifier() - " + ex.Message, Constants.ERROR);
            }
        }

        /// <summary>
        /// The display timings and the single message are set before Notify is called.
        /// </summary>
        public static void NotifyExpiry(string Message, string title)
        {
            try
            {
                RegistrationExpiryNotifier obj = new RegistrationExpiryNotifier();
                obj.Show();
                obj.OpeningMilliseconds = 1000;
                obj.StayOpenMilliseconds = 5000;
                obj.Hide();
                obj.NotifyContent.Add(new NotifyObject(Message, title) { });
                obj.Notify();
            }
            catch (Exception ex)
            {
                Log.AddLog(" Class - CommonMethods,  Method - NotifyExpiry() - " + ex.Message, Constants.ERROR);
            }
        }
    }
}
