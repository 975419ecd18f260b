/*
 * Tray popup window that lists network profiles, shows which one is currently connected, and lets
 * the user activate or deactivate a profile with a checkbox. The parameterless constructor builds
 * everything itself: it calls CreateXml, reads the profiles from XML, sets the popup timings,
 * calls Notify and loads localized labels; the other constructor binds a list the caller supplies.
 * After each checkbox change the profile is resolved by its ID and switched through CommonMethods.
 * Both this list and the first open MainWindow are then rebound to a freshly read profile list.
 * Every handler logs its exceptions instead of letting them escape.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using IPqucikswitcher.Classes;
using WPFTaskbarNotifier;
using Application = System.Windows.Application;
using ContextMenu = System.Windows.Controls.ContextMenu;
using MenuItem = System.Windows.Controls.MenuItem;

namespace IPqucikswitcher
{
    public partial class ExampleTaskbarNotifier : TaskbarNotifier
    {
        #region Variable Declarations

        /// <summary>
        /// Culture read from user settings in the constructors; GetLanguageSettingsFromResource
        /// uses it to choose the language of the labels.
        /// </summary>
        System.Globalization.CultureInfo CulInfo = null;
        /// <summary>
        /// Looks up label strings in the IPqucikswitcher.Res resources of the executing assembly.
        /// </summary>
        ResourceManager ResMgr = null;
        public static ExampleTaskbarNotifier openWindow = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Unlike the parameterless constructor, this one neither reads the XML nor calls Notify
        /// nor loads localized labels, so the three labels keep their XAML text.
        /// </summary>
        public ExampleTaskbarNotifier(List<Profile> lstProfile)
        {
            try
            {
                InitializeComponent();
                tbHeader.Text = IPqucikswitcher.Properties.Settings.Default.MainHeading;
                ResMgr = new ResourceManager("IPqucikswitcher.Res", System.Reflection.Assembly.GetExecutingAssembly());
                CulInfo = IPqucikswitcher.Properties.Settings.Default.culture;
                myControl.ItemsSource = lstProfile;
                CommonMethods.BindCurrentlyConnectedTo(lstProfile, activeProfileName, activeProfilePicture);
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - ExampleTaskbarNotifier,  Constructor - ExampleTaskbarNotifier(lstProfile) - " + ex.Message, CommonMethods.ERROR);
            }
        }

        #region Reading Configurations from xml
        public ExampleTaskbarNotifier()
        {
            try
            {
                InitializeComponent();
                tbHeader.Text = IPqucikswitcher.Properties.Settings.Default.MainHeading;
                ResMgr = new ResourceManager("IPqucikswitcher.Res", System.Reflection.Assembly.GetExecutingAssembly());
                CulInfo = IPqucikswitcher.Properties.Settings.Default.culture;
                CommonMethods.CreateXml();
                List<Profile> lstProfile = new List<Profile>();
                lstProfile = CommonMethods.ReadXmlAndFillListProfiles(lstProfile);
                // The window is shown and hidden again, then Notify starts the popup with the
                // timings set here: going by their names, 1000 ms to open and 5000 ms to stay
                // open.
                this.Show();
                OpeningMilliseconds = 1000;
                StayOpenMilliseconds = 5000;
                this.Hide();
                this.Notify();
                myControl.ItemsSource = lstProfile;
                // Fills activeProfileName and activeProfilePicture from the profiles just bound.
                CommonMethods.BindCurrentlyConnectedTo(lstProfile, activeProfileName, activeProfilePicture);
                // Labels are localized only here, after the list is bound; a failure inside it is
                // logged by its own catch and does not reach this one.
                GetLanguageSettingsFromResource();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - ExampleTaskbarNotifier,  Constructor - ExampleTaskbarNotifier() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        #endregion Reading Configurations from xml

        #endregion Constructor

        #region Control Events
        /// <summary>
        /// Activate / Deactivate IP
        /// </summary>
        void ActivateDeactivate(object sender, RoutedEventArgs e)
        {
            try
            {
                // A sender that is not a CheckBox gives null here, and the resulting exception is
                // logged by the outer catch.
                CheckBox cb = sender as CheckBox;
                bool? isChecked = cb.IsChecked;
                // Relies on the item template: the collapsed ProfileID TextBlock is the first child
                // of the StackPanel that holds the checkbox. Reordering the template breaks the
                // lookup.
                TextBlock tb = (cb.Parent as StackPanel).Children[0] as TextBlock;
                // IsChecked is a nullable bool; an indeterminate (null) state makes Value throw,
                // which the outer catch logs, so neither branch runs.
                if (isChecked.Value)
                {
                    #region Activate Profile
                    // Activation errors are caught here so the display refresh below still runs;
                    // deactivation errors go to the outer catch and skip the refresh.
                    try
                    {
                        Profile profile = CommonMethods.GetSelectedProfileObjectFromProfileList(tb.Text);
                        CommonMethods.ActivateProfile(profile);

                    }
                    catch (Exception ex)
                    {
                        Log.AddLog("Window - ExampleTaskbarNotifier,  Method - ActivateDeactivate() - " + ex.Message, CommonMethods.ERROR);
                    }
                    #endregion Activate Profile


                }
                else
                {
                    Profile profile = CommonMethods.GetSelectedProfileObjectFromProfileList(tb.Text);
                    CommonMethods.DeactivateProfile(profile);
                }
                // Profiles are re-read after the switch, so the connected display reflects the new
                // state rather than the list bound at construction.
                CommonMethods.BindCurrentlyConnectedTo(CommonMethods.RefreshItemSourceProfile(), activeProfileName, activeProfilePicture);
                ReloadMainwindowItemSource();

            }
            catch (Exception ex)
            {
                Log.AddLog("Window - ExampleTaskbarNotifier,  Method - ActivateDeactivate() - " + ex.Message, CommonMethods.ERROR);
            }
        }


        #endregion Control Events

        #region Button Events
        /// <summary>
        /// Get language from resource, based on culture
        /// </summary>
        private void GetLanguageSettingsFromResource()
        {
            try
            {
                // If a key has no string for CulInfo, ResourceManager falls back to the neutral
                // resources; a key absent there too yields null.
                txtCurrentlyConnectedIPAdd.Text = ResMgr.GetString(Constants.CurrentlyConnectedIPAdd, CulInfo);
                txtAvailableIPNetwork.Text = ResMgr.GetString(Constants.AvailableIPNetwork, CulInfo);
                txtOpenSwitcher.Text = ResMgr.GetString(Constants.OpenSwitcher, CulInfo);
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - ExampleTaskbarNotifier,  Method - GetLanguageSettingsFromResource() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        /// <summary>
        /// MainWindow is an itemSource, hence whenever there is any change made to tray, we need to refresh the MainWindow ItemsSource to have the updated values, this function will do that
        /// </summary>
        private void ReloadMainwindowItemSource()
        {
            try
            {
                // Each call to RefreshItemSourceProfile builds a fresh list; this one feeds the
                // tray and a second one feeds MainWindow.
                myControl.ItemsSource = CommonMethods.RefreshItemSourceProfile();
                foreach (Window window in Application.Current.Windows)
                {
                    // The exact type is compared, so only a MainWindow itself, not a subclass,
                    // matches; the loop stops after the first one found.
                    if (window.GetType() == typeof(MainWindow))
                    {
                        List<Profile> list = CommonMethods.RefreshItemSourceProfile();
                        (window as MainWindow).myControl.ItemsSource = list;
                        // Each iteration overwrites the same detail fields, so they end up showing
                        // the last profile: with profiles A, B and C, C's values remain; an empty
                        // list leaves them unchanged.
                        foreach (Profile profile in list)
                        {
                            (window as MainWindow).TBNetworkCardValue.Text = profile.NetworkCard.ToString();
                            (window as MainWindow).TBIPAddressValue.Text = profile.IPAddress.ToString();
                            (window as MainWindow).TBSubnetMaskValue.Text = profile.SubnetMask.ToString();
                            (window as MainWindow).TBGatewayValue.Text = profile.Gateway.ToString();
                            (window as MainWindow).TBPreferedDnsValue.Text = profile.PreferredDNS.ToString();
                            (window as MainWindow).TBAlternateDnsValue.Text = profile.AuxilaryDNS.ToString();
                            (window as MainWindow).imgNetwork.Source = new BitmapImage(new Uri(profile.ProfilePicture.ToString()));
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - ExampleTaskbarNotifier,  Method - ReloadMainwindowItemSource() - " + ex.Message, CommonMethods.ERROR);
            }

        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - ExampleTaskbarNotifier,  Method - CloseButton_Click() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        private void OpenCalbeRelITswitcher_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {

                foreach (Window window in Application.Current.Windows)
                {
                    // The main window, hidden or minimized by its close and minimize buttons, is
                    // shown again.
                    if (window.GetType() == typeof(MainWindow))
                    {
                        window.Show();
                        // Restores a minimized window; Show alone leaves WindowState as it was.
                        window.WindowState = WindowState.Normal;
                        break;
                    }
                }


            }
            catch (Exception ex)
            {
                Log.AddLog("Window - ExampleTaskbarNotifier,  Method - OpenCalbeRelITswitcher_Click() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        private void Refresh_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Only the tray list is rebound; the connected display and any MainWindow keep
                // their earlier values.
                myControl.ItemsSource = CommonMethods.RefreshItemSourceProfile();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - ExampleTaskbarNotifier,  Method - Refresh_Click() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        #endregion Button Events
    }
}
