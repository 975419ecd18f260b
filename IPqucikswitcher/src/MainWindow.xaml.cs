/*
 * Runs the main window of a WPF tool that stores network-settings profiles in an XML file and lets
 * the user pick one to activate. The constructor loads the profile cards, builds a tray icon and
 * applies the saved language. After that, a click on a card records its ID in profileId, repaints
 * it through SetBackground and shows its settings in the detail grid. Activate, deactivate, edit
 * and delete all act on that profileId, and txtActivateProfile.Uid is the mode flag that decides
 * whether the menu activates or deactivates. The card list is rebound after every change, and
 * closing hides the window to the tray instead of ending the process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;
using System.Windows.Controls;
using System.IO;
using IPqucikswitcher.Classes;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Media.Effects;
using System.Management.Instrumentation;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;

namespace IPqucikswitcher
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region want to use this profile in all classes
        /// <summary>
        /// One popup instance shared by every tray-icon click; ShowNotifier refills and shows this
        /// same object each time. It is static so other classes can reach it.
        /// </summary>
        public static ExampleTaskbarNotifier notifier = new ExampleTaskbarNotifier();
        /// <summary>
        /// Null until the constructor runs GetProfileList. In this file only GetProfileList
        /// replaces it; the later rebinds take their list from RefreshItemSourceProfile and do not
        /// assign this field.
        /// </summary>
        public static List<Profile> lstProfileGlobal = null;
        
        #endregion
        #region Private Fileds

        /// <summary>
        /// Every label update reads strings through this manager and passes CulInfo explicitly, so
        /// the thread's own culture plays no part.
        /// </summary>
        ResourceManager ResMgr;
        /// <summary>
        /// Current UI culture. It is loaded from settings at startup and replaced by
        /// cmbLanguage_SelectionChanged when the user picks a language.
        /// </summary>
        System.Globalization.CultureInfo CulInfo;
        /// <summary>
        /// The card painted as selected most recently. It starts as a detached Border with no
        /// brushes, and SetBackground reads its missing BorderBrush as "no earlier selection".
        /// </summary>
        Border lastBorder = new Border();
        /// <summary>
        /// ID of the profile that menu actions target. It stays empty until a card is clicked or an
        /// active profile is found at startup.
        /// </summary>
        string profileId = "";
        /// <summary>
        /// Set by a card click and cleared after each action. Edit and Delete refuse to run while
        /// it is false, so each of them needs a fresh click.
        /// </summary>
        bool IsSelected = false;
        /// <summary>
        /// Tray icon. It stays hidden until the window is closed or minimized.
        /// </summary>
        NotifyIcon nIcon = new NotifyIcon();
        /// <summary>
        /// Built by SetTrayIcon and attached to nIcon each time the window is closed or minimized.
        /// </summary>
        System.Windows.Forms.ContextMenu m_menu;
        DataTable dt = new DataTable();
        #endregion

        #region Constructor
        /// <summary>
        /// This is the consturctor of the MainWindow. Initialize the components here.
        /// </summary>
        public MainWindow()
        {
            // All startup steps share one try block. If any step throws, the error is only logged
            // and every step after it is skipped; for example, a failure in CreateXml leaves no
            // cards, no tray menu and untranslated labels.
            try
            {
                // Blocks the calling UI thread for two seconds before the window content is built.
                System.Threading.Thread.Sleep(2000);
                // The named controls used below, such as txtCopyrightMsg, are created by this
                // call, so none of them can be touched before it.
                InitializeComponent();
                txtCopyrightMsg.Text = "© " + IPqucikswitcher.Properties.Settings.Default.FooterCopyrightDescription;
                TBFooterTollFreeNumber.Text = IPqucikswitcher.Properties.Settings.Default.TollFreeNumber;


                // Looks up the "IPqucikswitcher.Res" resources embedded in the running assembly.
                ResMgr = new ResourceManager("IPqucikswitcher.Res", Assembly.GetExecutingAssembly());

                CulInfo = IPqucikswitcher.Properties.Settings.Default.culture;
                CommonMethods.CreateXml();
                GetProfileList();
                // Must run before the window is first closed or minimized, because those handlers
                // attach the m_menu that this call creates.
                SetTrayIcon();
                ActivateRegistration.GetRegistrationDetails();
                // Runs last, so the labels are translated after the profile list and registration
                // details are in place.
                SetLanguageAndTheme();

            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Constructor - MainWindow() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        #endregion
        private void TemporaryActivation()
        {
            IPqucikswitcher.Properties.Settings.Default.ProductStatus = Constants.TRIAL;
            IPqucikswitcher.Properties.Settings.Default.Expiry = DateTime.MinValue;
            IPqucikswitcher.Properties.Settings.Default.Activation = DateTime.MinValue;
            IPqucikswitcher.Properties.Settings.Default.ProductName = "MiriVel";
            IPqucikswitcher.Properties.Settings.Default.Save();
        }
        #region After Language change get values from resource files
        /// <summary>
        /// Method to get the values from resource files to set language of the controls in MainWindow screen
        /// </summary>
        private void GetLanguageSettingsFromResource()
        {
            try
            {
                // The activate/deactivate label is chosen from the Uid mode flag, so
                // re-translating keeps whichever action the menu currently offers. The comparison
                // is done in lower case.
                if (txtActivateProfile.Uid.ToLower() == CommonMethods.active)
                {
                    // ResourceManager.GetString with a culture falls back to the neutral resources
                    // when that culture lacks the key.
                    txtActivateProfile.Text = ResMgr.GetString(Constants.ActivateProfile, CulInfo);
                }
                else
                {
                    txtActivateProfile.Text = ResMgr.GetString(Constants.InactivateProfile, CulInfo);
                }

                txtCallUs.Text = ResMgr.GetString(Constants.CallUs, CulInfo);
                txtNewProfile.Text = ResMgr.GetString(Constants.NewProfile, CulInfo);
                txtEditProfile.Text = ResMgr.GetString(Constants.EditProfile, CulInfo);
                txtDeleteProfile.Text = ResMgr.GetString(Constants.DeleteProfile, CulInfo);
                txtExit.Text = ResMgr.GetString(Constants.Exit, CulInfo);
                txtProfile.Text = ResMgr.GetString(Constants.Profile, CulInfo);
                TBFooterCopyrightDescription.Text = ResMgr.GetString(Constants.CopyrightMsg, CulInfo);
                txtAboutUs.Text = ResMgr.GetString(Constants.AboutUs, CulInfo);
            }
            catch (Exception ex)
            {
                // Any missing control or resource failure stops the remaining labels from being
                // updated; labels already set keep their new text.
                Log.AddLog("Window - MainWindow, Event - GetLanguageSettingsFromResource()" + ex.Message, "ERROR");
            }
        }
        #endregion

        #region Language and Theme
        /// <summary> 
        /// Method to set language settings 
        /// </summary> 
        private void SetLanguageAndTheme()
        {
            try
            {


                // Assigning the saved index raises SelectionChanged when it differs from the
                // current selection. That handler then sets CulInfo from the index and saves it.
                cmbLanguage.SelectedIndex = IPqucikswitcher.Properties.Settings.Default.langindex;

                // Called directly because SelectionChanged does not fire when the saved index
                // equals the current selection, and the labels would then stay untranslated.
                GetLanguageSettingsFromResource();

            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - SetLanguageAndTheme() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        /// <summary>
        /// Save the user settings for Language and Theme.
        /// </summary>
        private void SaveSettings()
        {
            try
            {
                // The combo items are read as TextBlocks. If nothing is selected, txtLanguage is
                // null, the next line throws, and nothing is saved.
                TextBlock txtLanguage = cmbLanguage.SelectedValue as TextBlock;
                IPqucikswitcher.Properties.Settings.Default.language = txtLanguage.Text;

                // The index is saved alongside the text so that SetLanguageAndTheme can restore
                // the same item at the next start.
                IPqucikswitcher.Properties.Settings.Default.langindex = cmbLanguage.SelectedIndex;


                // This text-to-culture mapping must stay in step with the index switch in
                // cmbLanguage_SelectionChanged; for example, index 3 is "Greek", which maps to
                // el-GR in both places. Text matching no branch leaves the culture unchanged, but
                // language and langindex are still saved.
                if (IPqucikswitcher.Properties.Settings.Default.language == "English")
                {
                    IPqucikswitcher.Properties.Settings.Default.culture = new System.Globalization.CultureInfo("en-US");
                }
                else if (IPqucikswitcher.Properties.Settings.Default.language == "French")
                {
                    IPqucikswitcher.Properties.Settings.Default.culture = new System.Globalization.CultureInfo("fr-FR");
                }
                else if (IPqucikswitcher.Properties.Settings.Default.language == "German")
                {
                    IPqucikswitcher.Properties.Settings.Default.culture = new System.Globalization.CultureInfo("de-DE");
                }
                else if (IPqucikswitcher.Properties.Settings.Default.language == "Greek")
                {
                    IPqucikswitcher.Properties.Settings.Default.culture = new System.Globalization.CultureInfo("el-GR");
                }
                else if (IPqucikswitcher.Properties.Settings.Default.language == "Russian")
                {
                    IPqucikswitcher.Properties.Settings.Default.culture = new System.Globalization.CultureInfo("ru-RU");
                }
                else if (IPqucikswitcher.Properties.Settings.Default.language == "Italian")
                {
                    IPqucikswitcher.Properties.Settings.Default.culture = new System.Globalization.CultureInfo("it-IT");
                }
                else if (IPqucikswitcher.Properties.Settings.Default.language == "Spanish")
                {
                    IPqucikswitcher.Properties.Settings.Default.culture = new System.Globalization.CultureInfo("es-MX");
                }

                IPqucikswitcher.Properties.Settings.Default.Save();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - SaveSettings() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        #endregion
        #region get list of profiles
        /// <summary>
        /// Method to display the profile list from the xml file to the profile grid
        /// </summary>
        public void GetProfileList()
        {
            try
            {
                // A new empty list is passed in, and the list returned by
                // ReadXmlAndFillListProfiles becomes the shared global and the card source.
                lstProfileGlobal = new List<Profile>();
                lstProfileGlobal = CommonMethods.ReadXmlAndFillListProfiles(lstProfileGlobal);
                myControl.ItemsSource = lstProfileGlobal;
                // With no profiles, the detail grid is blanked and the "no profile" panel is
                // shown; otherwise the active profile's settings are displayed.
                if (lstProfileGlobal.Count == 0)
                {
                    AssignEmptyValues();
                }
                else
                {
                    DisplayActivatedProfileInNetwork(lstProfileGlobal);
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - GetProfileList() - " + ex.Message, CommonMethods.ERROR);
            }

        }
        /// <summary>
        /// Method to assign value to the grid
        /// </summary>
        /// <param name="prof">list of profile</param>
        private void AssignValues(List<Profile> prof)
        {
            try
            {

                gdProfileDetails.Visibility = Visibility.Visible;
                stkNoProfileDetails.Visibility = Visibility.Collapsed;
                // Only the first element is shown; every caller passes a single-element list. An
                // empty list or a null profile throws here, and the exception is logged. If a
                // later field fails, the fields set before it keep their new text.
                TBNetworkCardValue.Text = prof[0].NetworkCard.ToString();
                TBIPAddressValue.Text = prof[0].IPAddress.ToString();
                TBSubnetMaskValue.Text = prof[0].SubnetMask.ToString();
                TBGatewayValue.Text = prof[0].Gateway.ToString();
                TBPreferedDnsValue.Text = prof[0].PreferredDNS.ToString();
                TBAlternateDnsValue.Text = prof[0].AuxilaryDNS.ToString();
                // The picture is replaced only when the file exists; otherwise the previous image
                // stays on screen.
                if(System.IO.File.Exists(prof[0].ProfilePicture.ToString()))
                {
                    imgNetwork.Source = new BitmapImage(new Uri(prof[0].ProfilePicture.ToString()));
                }


            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - AssignValues() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        /// <summary>
        /// Method to get the recently activated profile.
        /// </summary>
        /// <param name="lstProfile">List of profile</param>
        private void DisplayActivatedProfileInNetwork(List<Profile> lstProfile)
        {
            List<Profile> lstProfiles = new List<Profile>();
            try
            {
                // The first active profile wins. If none is active, profileId keeps its earlier
                // value, which is empty at startup, and the lookup below uses that value.
                foreach (Profile item in lstProfile)
                {
                    if (item.IsActive == true)
                    {
                        profileId = item.ProfileID;
                        break;
                    }
                }

                // The profile is fetched again by ID through CommonMethods rather than taken from
                // the loop, then wrapped in a list because AssignValues takes a list.
                Profile prof = CommonMethods.GetSelectedProfileObjectFromProfileList(profileId);
                lstProfiles.Add(prof);
                AssignValues(lstProfiles);
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - DisplayActivatedProfileInNetwork() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        /// <summary>
        /// Method to display the the values in the network grid
        /// </summary>
        private void DisplayValuesInNetwork()
        {
            try
            {
                // Shows whichever profile profileId names at the moment, so callers must set
                // profileId first.
                Profile prof = CommonMethods.GetSelectedProfileObjectFromProfileList(profileId);
                List<Profile> lstProfiles = new List<Profile>();
                lstProfiles.Add(prof);
                AssignValues(lstProfiles);
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - DisplayValuesInNetwork() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        /// <summary>
        /// Method to get the child of the control.
        /// </summary>
        /// <typeparam name="childItem"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        private childItem FindVisualChild<childItem>(DependencyObject obj)
                where childItem : DependencyObject
        {
            // Depth-first search. Each child is tested first and its subtree is searched before
            // moving to the next sibling, so the first match in document order is returned. For
            // Grid → [Border → ContentPresenter, ContentPresenter], the presenter inside the
            // Border is returned; null means no descendant has the type.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);

                if (child != null && child is childItem)
                {
                    return (childItem)child;
                }
                else
                {
                    childItem childOfChild = FindVisualChild<childItem>(child);
                    if (childOfChild != null)
                        return childOfChild;
                }
            }
            return null;

        }
        #endregion
        #region ComboBox Event
        private void cmbLanguage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The index order here must match the item order in the combo box and the text
                // mapping in SaveSettings: 0 English, 1 French, 2 German, 3 Greek, 4 Russian, 5
                // Italian, 6 Spanish.
                switch (cmbLanguage.SelectedIndex)
                {
                    case 0:
                        CulInfo = new System.Globalization.CultureInfo("en-US");
                        GetLanguageSettingsFromResource();
                        break;
                    case 1:
                        CulInfo = new System.Globalization.CultureInfo("fr-FR");
                        GetLanguageSettingsFromResource();
                        break;
                    case 2:
                        CulInfo = new System.Globalization.CultureInfo("de-DE");
                        GetLanguageSettingsFromResource();
                        break;
                    case 3:
                        CulInfo = new System.Globalization.CultureInfo("el-GR");
                        GetLanguageSettingsFromResource();
                        break;
                    case 4:
                        CulInfo = new System.Globalization.CultureInfo("ru-RU");
                        GetLanguageSettingsFromResource();
                        break;
                    case 5:
                        CulInfo = new System.Globalization.CultureInfo("it-IT");
                        GetLanguageSettingsFromResource();
                        break;
                    case 6:
                        CulInfo = new System.Globalization.CultureInfo("es-MX");
                        GetLanguageSettingsFromResource();
                        break;
                    // Any other index, such as -1 when the selection is cleared, leaves CulInfo
                    // and the labels unchanged. The unchanged culture is still saved below.
                    default:
                        break;
                }
                // The culture is saved at once here, while the language text and index are only
                // saved when SaveSettings runs on close.
                IPqucikswitcher.Properties.Settings.Default.culture = CulInfo;
                IPqucikswitcher.Properties.Settings.Default.Save();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - cmbLanguage_SelectionChanged() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        #endregion
        #region Child Control and Compare Items on Refreshed
        /// <summary>
        /// Method will return the controls on the main window that does not have name.
        /// This method is not in use currently.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="controlName"></param>
        /// <returns></returns>
        public static object GetChildControl(DependencyObject parent, string controlName)
        {
            try
            {
                object retVal = null;
                for (int i = 0, j = VisualTreeHelper.GetChildrenCount(parent); i < j; i++)
                {
                    retVal = VisualTreeHelper.GetChild(parent, i);
                    if ((retVal as DependencyObject).GetValue(FrameworkElement.NameProperty).ToString() == controlName)
                    {
                        return retVal;
                    }
                    retVal = MainWindow.GetChildControl(retVal as DependencyObject, controlName);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }

            }
            catch (Exception ex)
            {
                Log.AddLog(" Class - CommonMethods,  Method - GetChildControl() - " + ex.Message, CommonMethods.ERROR);
            }
            return null;
        }
        /// <summary>
        /// After refreshing the list of profiles, if any profile is active, it will select the profile and get the value for the profile.
        /// </summary>
        /// <param name="lstProfiles"></param>
        /// <returns></returns>
        private List<Profile> CompareItemsOnRefresh(List<Profile> lstProfiles)
        {
            try
            {
                if (lastBorder != new Border())
                {
                    string proId = ((lastBorder.Child as StackPanel).Children[0] as TextBlock).Text;
                    Profile prof = (from item in lstProfiles where item.ProfileID == proId && item.IsActive == false select item).FirstOrDefault();
                    prof.ActivatedColor = CommonMethods.GetBackgroundsForSelectedProfiles();
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - CompareItemsOnRefresh() - " + ex.Message, CommonMethods.ERROR);
            }
            return lstProfiles;
        }

        #endregion
        #region Assign empty values
        /// <summary>
        /// Method to set values to empty string
        /// </summary>
        private void AssignEmptyValues()
        {
            try
            {
                TBNetworkCardValue.Text = string.Empty;
                TBIPAddressValue.Text = string.Empty;
                TBSubnetMaskValue.Text = string.Empty;
                TBGatewayValue.Text = string.Empty;
                TBPreferedDnsValue.Text = string.Empty;
                TBAlternateDnsValue.Text = string.Empty;
                // An empty BitmapImage clears the picture shown in the detail panel.
                imgNetwork.Source = new BitmapImage();
                // Swaps the detail grid for the "no profile" panel, the reverse of what
                // AssignValues does.
                gdProfileDetails.Visibility = Visibility.Collapsed;
                stkNoProfileDetails.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - AssignEmptyValues() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        #endregion
        #region Deactivate and Activate profile code
        /// <summary>
        /// Method to deactivate a profile.
        /// </summary>
        private void DeactivateProfileCode()
        {
            try
            {
                // The confirmation returns bool?. Only an explicit true goes ahead; false, or null
                // from a dialog closed another way, cancels without changes.
                bool? result = CommonMethods.DisplayMsgForDeleteActivate(CommonMethods.ActivateColorCode, ResMgr.GetString(CommonMethods.DeactivatedConfirmMsg, CulInfo), this);
                if (result == true)
                {
                    Profile prof = CommonMethods.GetSelectedProfileObjectFromProfileList(profileId);
                    // Looks up the profile again by profileId at the moment of confirmation, so
                    // whatever card was clicked last is the one deactivated.
                    CommonMethods.DeactivateProfile(prof);
                    txtActivateProfile.Text = ResMgr.GetString(Constants.ActivateProfile, CulInfo);
                    // The profile is now inactive, so the mode flag switches to "active" and the
                    // menu next offers activation.
                    txtActivateProfile.Uid = CommonMethods.active;
                    // Assigning a new ItemsSource regenerates the cards, so lastBorder can point
                    // to a card that is no longer displayed.
                    myControl.ItemsSource = CommonMethods.RefreshItemSourceProfile();
                    CommonMethods.DisplayMsgBox(CommonMethods.ActivateColorCode, ResMgr.GetString(CommonMethods.DeactivatedSuccessMsg, CulInfo), this);
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - DeactivateProfileCode() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        /// <summary>
        /// Method to Activate profile.
        /// </summary>
        private void ActivateProfileCode()
        {
            try
            {
                // Same confirmation rule as deactivation: only true proceeds.
                bool? result = CommonMethods.DisplayMsgForDeleteActivate(CommonMethods.ActivateColorCode, ResMgr.GetString(CommonMethods.ActivatedConfirmMsg, CulInfo), this);
                if (result == true)
                {

                    Profile prof = CommonMethods.GetSelectedProfileObjectFromProfileList(profileId);
                    // Unlike deactivation, this method leaves the menu label and Uid untouched.
                    // StkActivateDeactivate_Click repaints the card afterwards through
                    // SetBackground, which updates them.
                    CommonMethods.ActivateProfile(prof);
                    myControl.ItemsSource = CommonMethods.RefreshItemSourceProfile();
                    CommonMethods.DisplayMsgBox(CommonMethods.ActivateColorCode, ResMgr.GetString(CommonMethods.ActivatedSuccessMsg, CulInfo), this);
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - ActivateProfileCode() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        #endregion
        #region Event to about us.
        private void AboutUs_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                AboutUs about = new AboutUs();
                about.Owner = this;
                // Modal: this call returns only after the About window closes. Setting Owner ties
                // that window to this one.
                about.ShowDialog();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - AboutUs_Click() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        #endregion
        #region Event to register.
        /// <summary>
        /// Event to open Register window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Register_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Both stored dates default to DateTime.MinValue. With those defaults, now.Date <=
                // expDate.Date is false and the Register window opens.
                DateTime expDate = IPqucikswitcher.Properties.Settings.Default.Expiry;
                DateTime now = DateTime.Now;
                DateTime activatedDate = IPqucikswitcher.Properties.Settings.Default.Activation;
                // Starts as the current time, so an empty file below makes the two checks that
                // involve the stored date depend only on today and the expiry date.
                DateTime nowInFile = DateTime.Now;

                // The file sits under the roaming application-data folder. If it is missing,
                // ReadAllText throws, the error is logged, and neither window opens.
                string path1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Miteren IP Switcher\\MiterenRegistry.txt";
                string a1 = File.ReadAllText(path1);
                if (a1 != string.Empty)
                {
                    // Convert.ToDateTime parses the text with the current culture. Text it cannot
                    // parse throws, the error is logged, and no window opens.
                    nowInFile = Convert.ToDateTime(a1);
                }

                // Worked example: activation ten days ago, expiry in twenty days, stored date
                // yesterday; every clause holds and the expiry window opens. If the stored date
                // were tomorrow, now.Date >= nowInFile.Date would fail and the Register window
                // would open instead. The last clause compares the full stored time with midnight
                // of the expiry day.
                if (now.Date <= expDate.Date && now.Date >= activatedDate.Date && now.Date >= nowInFile.Date && nowInFile <= expDate.Date)
                {
                    IPqucikswitcher.Windows.RegistrationExpiry regExpire = new IPqucikswitcher.Windows.RegistrationExpiry();
                    regExpire.Owner = this;
                    regExpire.ShowDialog();
                }
                else
                {
                    Register register = new Register();
                    register.Owner = this;
                    register.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow, Event - Register_Click()" + ex.Message, Constants.ERROR);
            }
        }

        #endregion
        #region Event to close the application
        private void CloseButton_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Settings are saved before hiding, because the process keeps running and only the
                // tray Exit command ends it.
                SaveSettings();
                // Removed from the taskbar and hidden rather than closed, so the tray icon becomes
                // the only way back in, through its Open item or a left click.
                this.ShowInTaskbar = false;
                //Show the System tray icon.		
                nIcon.Visible = true;
                this.WindowState = System.Windows.WindowState.Minimized;
                // The balloon stays up for at most 5000 ms.
                nIcon.ShowBalloonTip(5000, "Miteren IP Switcher", "Miteren Optimizer is still working here", ToolTipIcon.Info);
                nIcon.ContextMenu = m_menu;
                this.Hide();
                Log.AddLog("Logout Successfully!", "INFO");
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - CloseButton_Click() - " + ex.Message, CommonMethods.ERROR);
            }


        }
        #endregion
        #region Events to drag the control.
        /// <summary>
        /// Method to drag the window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Drag_Down(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // DragMove throws unless the left button is down, so it is only called while the
                // button is pressed.
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    //To drag window position when clicked of the middle panel.
                    this.DragMove();
                    // Marking the event handled stops parent elements from also reacting to this
                    // press.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - Drag_Down() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        #region Mouse Enter and Mouse Leave Event
        /// <summary>
        /// Stack panel mouse leave event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StackPanal_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            try
            {
                CommonMethods.StkPnlMouseLeave(sender);
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - StackPanal_MouseLeave() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        /// <summary>
        /// Stack panel mouse enter event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StackPanal_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            try
            {
                CommonMethods.StkPnlMouseEnter(sender);
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - StackPanal_MouseEnter() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        #endregion
        #region Image for Minimize and Close - Mouse Enter and Mouse Leave Event.
        /// <summary>
        /// Image mouse enter event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void img_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            try
            {
                Border b = sender as Border;
                if (b != null)
                {
                    // Assumes the hovered Border wraps a StackPanel whose second child is the
                    // Image; any other layout throws and is logged.
                    Image im = (b.Child as StackPanel).Children[1] as Image;
                    // Enter multiplies the height by 1.05 and leave divides by 1.05, so a matched
                    // pair restores the size: 20 grows to 21 and returns to 20. An image with no
                    // explicit Height stays NaN and does not grow.
                    im.Height = im.Height * 1.05;
                    im.BitmapEffect = CommonMethods.DropShadowEffect_Enter();
                }

            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - img_MouseEnter() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        /// <summary>
        /// Image mouse leave event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void img_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            try
            {
                Border b = sender as Border;
                if (b != null)
                {
                    Image im = (b.Child as StackPanel).Children[1] as Image;
                    im.Height = im.Height / 1.05;
                    im.BitmapEffect = CommonMethods.DropShadowEffect_Leave();
                }

            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - img_MouseLeave() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        #endregion
        #region Move profile background when mouse button down and to activate or deactivate double click the userprofile
        /// <summary>
        /// Method to activate/deactivate profiles
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Cleared first, so if reading the card fails, the previous card's ID is not kept
                // by mistake.
                profileId = "";
                Border SelectedBorder = sender as Border;

                IsSelected = true;
                // The card template is read by position: child 0 holds the profile ID and child 2
                // holds the active flag as text.
                TextBlock tbData = (SelectedBorder.Child as StackPanel).Children[0] as TextBlock;
                profileId = tbData.Text;

                TextBlock tb = (SelectedBorder.Child as StackPanel).Children[2] as TextBlock;
                // Convert.ToBoolean accepts "True" or "False" in any case; any other text throws
                // and the click is only logged.
                bool isactive = Convert.ToBoolean(tb.Text);
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    // WPF raises MouseDown twice for a double click, first with ClickCount 1 and
                    // then with 2. The first press has therefore already run SetBackground, which
                    // set the Uid mode for this card before this branch reads it.
                    if (e.ClickCount == 2)
                    {
                        string prodStatus = IPqucikswitcher.Properties.Settings.Default.ProductStatus;
                        // In trial mode a double click only shows the purchase message. Single
                        // clicks still select and display cards.
                        if (prodStatus == Constants.TRIAL)
                        {
                            Common.ShowErrorMsg(ResMgr.GetString(Constants.PurchaseLicenseCopy, CulInfo));                            
                            // Returning here also skips DisplayValuesInNetwork for this press.
                            return;
                        }
                        if (txtActivateProfile.Uid.ToLower() == CommonMethods.active)
                        {
                            ActivateProfileCode();
                        }
                        else
                        {
                            DeactivateProfileCode();
                        }
                        IsSelected = false;
                    }
                    else
                    {
                        SetBackground(SelectedBorder, isactive, profileId);
                    }

                }

                // Runs for every press that gets this far, including right clicks and the second
                // press of a double click, so the detail grid always shows the clicked card.
                DisplayValuesInNetwork();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - Border_MouseDown() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        /// <summary>
        /// Method to display the background when single click on a profile depending on whether the profile has been activated or deactivated.
        /// </summary>
        /// <param name="SelectedBorder"></param>
        /// <param name="IsActive"></param>
        /// <param name="profID"></param>
        private void SetBackground(Border SelectedBorder, bool IsActive, string profID)
        {
            try
            {
                // The menu offers the opposite of the card's state: an active card gets the
                // deactivate label and the "inactive" mode flag, and an inactive card the reverse.
                if (IsActive == true)
                {
                    txtActivateProfile.Text = ResMgr.GetString(Constants.InactivateProfile, CulInfo);
                    txtActivateProfile.Uid = CommonMethods.inactive;
                }
                else
                {
                    txtActivateProfile.Text = ResMgr.GetString(Constants.ActivateProfile, CulInfo);
                    txtActivateProfile.Uid = CommonMethods.active;
                }

                // The profiles are re-read to find which one is active now; only the first active
                // entry is considered.
                List<Profile> profActive = (CommonMethods.RefreshItemSourceProfile().Where(x => x.IsActive == true)).ToList();
                if (profActive.Count > 0 && profActive[0].ProfileID != null)
                {
                    if (profID == profActive[0].ProfileID)
                    {
                        // == compares brush references, so this matches only a border set from the
                        // shared Brushes.LightGreen instance. Such a card gets the active gradient
                        // back; any other previous card is reset to white with a transparent
                        // border.
                        if (lastBorder.BorderBrush == Brushes.LightGreen)
                        {
                            lastBorder.Background = GetActiveGradientColor();
                        }
                        else
                        {
                            lastBorder.Background = Brushes.White;
                            lastBorder.BorderBrush = Brushes.Transparent;
                        }
                        // The newly clicked card is shown as selected in sky blue;
                        // ActivateDeactivateProfile_Click later tests for exactly this brush.
                        SelectedBorder.Background = Brushes.SkyBlue;
                    }
                    else
                    {
                        if (lastBorder.BorderBrush == Brushes.LightGreen)
                        {
                            lastBorder.Background = GetActiveGradientColor();
                        }
                        else
                        {
                            lastBorder.Background = Brushes.White;
                            lastBorder.BorderBrush = Brushes.Transparent;
                        }

                        SelectedBorder.Background = Brushes.SkyBlue;
                    }

                    // Remembered so that the next click can restore this card's colours.
                    lastBorder = SelectedBorder;
                }
                else
                {
                    // A fresh Border has no BorderBrush, which is the state lastBorder starts in
                    // before any card is clicked.
                    if (lastBorder.BorderBrush == null)
                    {
                        SelectedBorder.Background = Brushes.SkyBlue;
                        SelectedBorder.BorderBrush = Brushes.Transparent;
                    }
                    else
                    {
                        SelectedBorder.Background = Brushes.SkyBlue;
                        lastBorder.Background = Brushes.White;
                    }
                    SelectedBorder.Background = Brushes.SkyBlue;
                    lastBorder = SelectedBorder;
                }

            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - SetBackground() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        #endregion
        #region Activate Deactivate Event double click the right side manu
        /// <summary>
        /// Double click event on activate deactivate menu to activate or deactivate a profile.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StkActivateDeactivate_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The sender is the menu's StackPanel, and its first child is read as the card
                // Border.
                StackPanel stackPanel = sender as StackPanel;
                Border border = stackPanel.Children[0] as Border;
                TextBlock tbData = (border.Child as StackPanel).Children[0] as TextBlock;
                // profileId is set before the click count is checked, so even a single click here
                // changes which profile later actions target.
                profileId = tbData.Text;

                if (e.ChangedButton == MouseButton.Left && e.ClickCount == 2)
                {

                    if (txtActivateProfile.Uid.ToLower() == CommonMethods.active)
                    {
                        ActivateProfileCode();
                        // The card is repainted with the profile's stored state, so the menu
                        // offers the opposite action, or the same one if the user cancelled.
                        SetBackground(border, CommonMethods.GetSelectedProfileObjectFromProfileList(profileId).IsActive, profileId);
                    }
                    else
                    {
                        DeactivateProfileCode();
                        SetBackground(border, CommonMethods.GetSelectedProfileObjectFromProfileList(profileId).IsActive, profileId);
                    }
                    IsSelected = false;
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow, Event - StkActivateDeactivate_Click()" + ex.Message, "ERROR");
            }
        }
        /// <summary>
        /// Brush to get gradient color. This is being used to change the background color of the profile that is active
        /// </summary>
        /// <returns></returns>
        private static LinearGradientBrush GetActiveGradientColor()
        {
            // The brush stays null only if building it throws.
            LinearGradientBrush gradient = null;
            try
            {
                gradient = new LinearGradientBrush();
                // Vertical gradient from top (GhostWhite) through Linen at the middle to
                // LightGreen at the bottom.
                gradient.StartPoint = new Point(0.5, 0);
                gradient.EndPoint = new Point(0.5, 1);
                gradient.GradientStops.Add(new GradientStop(Colors.GhostWhite, 0.0));
                gradient.GradientStops.Add(new GradientStop(Colors.Linen, 0.5));
                gradient.GradientStops.Add(new GradientStop(Colors.LightGreen, 1.0));
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - ActivateProfileCode() - " + ex.Message, CommonMethods.ERROR);
            }
            return gradient;
        }
        #endregion
        #region Minimize Event
        /// <summary>
        /// This event is to minimize the window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Minimize_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Unlike closing, minimizing keeps the window in the taskbar, does not hide it and
                // does not save settings.
                nIcon.Visible = true;
                this.WindowState = System.Windows.WindowState.Minimized;
                nIcon.ShowBalloonTip(5000, "Miteren IP Switcher", "Miteren Optimizer is still working here", ToolTipIcon.Info);
                nIcon.ContextMenu = m_menu;
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow, Event - MinimizeButton_Click()" + ex.Message, "ERROR");
            }
        }
        #endregion
        #region CreateNewProfile Event
        /// <summary>
        /// This event opens up the AddEditProfile window to create new profile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreateNewProfile_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                AddEditProfile addEditProfile = new AddEditProfile();
                addEditProfile.Owner = this;
                // ShowDialog blocks until the dialog closes, so the rebind that follows picks up
                // any profile it saved.
                addEditProfile.ShowDialog();

                myControl.ItemsSource = CommonMethods.RefreshItemSourceProfile();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - CreateNewProfile_Click() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        #endregion
        #region Delete Profile Event
        /// <summary>
        /// This event deletes the profile from the global list and from the xml file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteProfile_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Requires a card to have been clicked since the last action; otherwise only an
                // alert is shown.
                if (IsSelected == false)
                {
                    CommonMethods.DisplayMsgBox(CommonMethods.DeleteColorCode, ResMgr.GetString(CommonMethods.AlertDeleteMsg, CulInfo), this);
                    return;
                }
                CommonMethods.GetPath();
                // Only an explicit true from the confirmation deletes anything.
                bool? result = CommonMethods.DisplayMsgForDeleteActivate(CommonMethods.DeleteColorCode, ResMgr.GetString(CommonMethods.DeleteConfirmMsg, CulInfo), this);
                if (result == true)
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.Load(CommonMethods.GetXmlPath);

                    // Counts the document's top-level nodes, such as an XML declaration plus the
                    // root element. A file with just a root element gives 1 and skips the removal.
                    if (xmldoc.ChildNodes.Count > 1)
                    {
                        XmlElement root = xmldoc.DocumentElement;
                        // Selects the Profile element under the root whose ProfileID child text
                        // equals profileId.
                        XmlNode nodet =
                            root.SelectSingleNode("/Profiles/Profile[ProfileID='" + profileId + "']");

                        // If no element matched, the removal throws, the error is logged, and the
                        // menu reset below is skipped.
                        root.RemoveChild(nodet);

                        // The file is written back before rebinding, so the refreshed list no
                        // longer contains the removed profile.
                        xmldoc.Save(CommonMethods.GetXmlPath);
                        myControl.ItemsSource = CommonMethods.RefreshItemSourceProfile();
                    }
                    // Runs after every confirmed delete, whether or not an element was removed,
                    // and blanks the detail grid.
                    AssignEmptyValues();
                }
                IsSelected = false;
                // Resets the mode flag so the menu offers activation again.
                txtActivateProfile.Uid = CommonMethods.active;
                // The last card is no longer selected, so the menu acts on no profile.
                lastBorder.Background = Brushes.White;
                // Uid was just set to the "active" mode, so the first branch is the one that runs.
                if (txtActivateProfile.Uid.ToLower() == CommonMethods.active)
                {
                    txtActivateProfile.Text = ResMgr.GetString(Constants.ActivateProfile, CulInfo);
                }
                else
                {
                    txtActivateProfile.Text = ResMgr.GetString(Constants.InactivateProfile, CulInfo);
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - DeleteProfile_Click() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        #endregion
        #region Edit Profile Event
        /// <summary>
        /// This event allows the user to edit the selected profile.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditProfile_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Editing needs a card clicked since the last action, the same rule Delete uses.
                if (IsSelected == false)
                {
                    CommonMethods.DisplayMsgBox(CommonMethods.EditColorCode, ResMgr.GetString(CommonMethods.AlertEditMsg, CulInfo), this);
                    return;
                }
                Profile prof = CommonMethods.GetSelectedProfileObjectFromProfileList(profileId);

                AddEditProfile addEditProfile = new AddEditProfile(prof);
                addEditProfile.Owner = this;
                // Modal; the list is refreshed only after the editor closes.
                addEditProfile.ShowDialog();
                List<Profile> lstRefreshedProfiles = CommonMethods.RefreshItemSourceProfile();
                myControl.ItemsSource = lstRefreshedProfiles;
                this.ApplyTemplate();
                // The edited profile is found again by its old ID. If it no longer exists, the
                // list is empty, AssignValues throws, and the error is logged.
                List<Profile> profiles = (lstRefreshedProfiles.Where(x => x.ProfileID == profileId)).ToList();
                AssignValues(profiles);

                ItemsControl con = pnlControls.FindName("myControl") as ItemsControl;
                this.FindVisualChild<ContentPresenter>(con);
                var tbProfileId = (lastBorder.Child as StackPanel).Children[0] as TextBlock;
                string proId = tbProfileId.Text;
                var tbIsActive = (lastBorder.Child as StackPanel).Children[2] as TextBlock;
                bool isactive = Convert.ToBoolean(tbIsActive.Text);
                IsSelected = false;
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - EditProfile_Click() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        #endregion
        #region Activate deactivate profile on menu event
        /// <summary>
        /// This event is for the stackpanel menu to activate or deactivate a profile.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ActivateDeactivateProfile_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Trial mode blocks this menu command entirely, the same gate that double clicks
                // on a card pass through.
                string prodStatus = IPqucikswitcher.Properties.Settings.Default.ProductStatus;
                if (prodStatus == Constants.TRIAL)
                {
                    Common.ShowErrorMsg(ResMgr.GetString(Constants.PurchaseLicenseCopy, CulInfo));
                    return;
                }

                // A selection is inferred from the last card still being painted with the shared
                // SkyBlue brush that SetBackground assigns; == compares references.
                if (lastBorder.Background == Brushes.SkyBlue)
                {
                    IsSelected = true;
                }
                else
                {
                    IsSelected = false;
                }
                // The Uid mode flag chooses the action. Without a selection, the matching "select
                // a profile first" alert is shown instead.
                if (IsSelected)
                {
                    if (txtActivateProfile.Uid.ToLower() == CommonMethods.active)
                    {
                        ActivateProfileCode();
                    }
                    else
                    {
                        DeactivateProfileCode();
                    }
                }
                else
                {
                    if (txtActivateProfile.Uid.ToLower() == CommonMethods.active)
                    {
                        CommonMethods.DisplayMsgBox(CommonMethods.ActivateColorCode, ResMgr.GetString(CommonMethods.AlertActivateMsg, CulInfo), this);
                    }
                    else
                    {
                        CommonMethods.DisplayMsgBox(CommonMethods.ActivateColorCode, ResMgr.GetString(CommonMethods.AlertDeactivateMsg, CulInfo), this);
                    }
                }
                // Cleared after every outcome, so Edit and Delete need a fresh card click
                // afterwards.
                IsSelected = false;
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - ActivateDeactivateProfile_Click() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        #endregion
        #endregion
        #region System tray ere this event will open a pop up window in the right bottom in the desktop to show the profile lising.
        /// <summary>
        /// This event sets the tray icon for the pop up window.
        /// </summary>
        private void SetTrayIcon()
        {
            try
            {
                // The icon file path is built from CommonMethods.GetPath. If the icon cannot be
                // loaded, the exception skips the rest of this method and m_menu stays null.
                string imagepath = CommonMethods.GetPath() + "image/logo16x16.ico";
                //set the icon	
                nIcon.Icon = new System.Drawing.Icon(imagepath);
                //set up a nice tool tip text			
                nIcon.Text = "Miteren IP Switcher";
                //Single click Event on the tray
                nIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(nIcon_Click);

                //Make the context Menu
                m_menu = new System.Windows.Forms.ContextMenu();
                // Menu order is fixed by these indices: Open at 0, Hide at 1 and Exit at 2.
                m_menu.MenuItems.Add(0, new System.Windows.Forms.MenuItem("Open", new System.EventHandler(Show_Click)));
                m_menu.MenuItems.Add(1, new System.Windows.Forms.MenuItem("Hide", new System.EventHandler(Hide_Click)));
                m_menu.MenuItems.Add(2, new System.Windows.Forms.MenuItem("Exit", new System.EventHandler(Exit_Click)));
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - SetTrayIcon() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        /// <summary>
        /// This event opens the pop up window in the right bottom of the desktop.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nIcon_Click(Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Only a left click opens the popup; the right button is left to the context menu.
                if (e.Button == MouseButtons.Left)
                {
                    String title = "ExampleTaskbarNotifier";
                    // The popup is found by its title among the application's windows.
                    // SingleOrDefault returns null when none has the title and throws when more
                    // than one does.
                    Window wind = (from Window x in System.Windows.Application.Current.Windows where x.Title.Equals(title) select x).SingleOrDefault();
                    if (wind == null)
                    {
                        ShowNotifier(title);
                    }
                    else
                    {
                        // The popup is shown when it is missing or hidden; a popup already visible
                        // is left as it is.
                        if (wind.Visibility == Visibility.Hidden)
                        {
                            ShowNotifier(title);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow, Event - nIcon_Click()" + ex.Message, "ERROR");
            }
        }
        /// <summary>
        /// This method will display the popup window.
        /// </summary>
        /// <param name="title"></param>
        private static void ShowNotifier(string title)
        {
            try
            {
                // Setting the title on the shared instance is what lets nIcon_Click find it by
                // title on later clicks.
                notifier.Title = title;
                notifier.Notify();
                notifier.ShowInTaskbar = true;
                List<Profile> lstProfiles = new List<Profile>();
                // Each show reads a fresh list rather than reusing lstProfileGlobal, so the popup
                // reflects the latest saved profiles.
                lstProfiles = CommonMethods.ReadXmlAndFillListProfiles(lstProfiles);
                notifier.myControl.ItemsSource = lstProfiles;
                CommonMethods.BindCurrentlyConnectedTo(lstProfiles, notifier.activeProfileName, notifier.activeProfilePicture);
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow, Event - ShowNotifier()" + ex.Message, "ERROR");
            }
        }
        #region Event to exit from the application
        /// <summary>
        /// Click on the exit of the menu to close the application.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Exit_Click(Object sender, System.EventArgs e)
        {
            try
            {
                // The tray icon is hidden before shutting down.
                nIcon.Visible = false;
                System.Windows.Application.Current.Shutdown();
                Log.AddLog("Logout Successfully!", "INFO");
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow, Event - Exit_Click()" + ex.Message, "ERROR");
            }
        }
        #endregion
        #region To hide from the menu.
        /// <summary>
        /// Click on hide to hide the main window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Hide_Click(Object sender, System.EventArgs e)
        {
            try
            {
                // Only minimizes. Whether the window stays in the taskbar depends on whether
                // CloseButton_Click has already cleared ShowInTaskbar.
                this.WindowState = System.Windows.WindowState.Minimized;
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow, Event - Hide_Click()" + ex.Message, "ERROR");
            }
        }
        #endregion
        #region To Show from the menu.
        /// <summary>
        /// Click on show to show the main window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Show_Click(Object sender, System.EventArgs e)
        {
            try
            {
                // Show is needed because CloseButton_Click hides the window, and restoring
                // WindowState alone would leave it hidden.
                this.Show();

                this.WindowState = System.Windows.WindowState.Normal;
                this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow, Event - Show_Click()" + ex.Message, "ERROR");
            }
        }
        #endregion
        #endregion
        #region ComboBox mouse click event
        /// <summary>
        /// Mouse left button down to open the language drop down.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbLanguage_SelectionChanged(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // This overload handles a mouse press and opens the drop-down, so a click anywhere
                // on the combo box shows the list.
                cmbLanguage.IsDropDownOpen = true;
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - MainWindow,  Method - cmbLanguage_SelectionChanged() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        #endregion

        #region Miteren Disk Cleaner
        private void Miteren_DiskCleaner(object sender, MouseButtonEventArgs e)
        {
            // Hands a web address to Process.Start to be opened.
            System.Diagnostics.Process.Start("http://miteren.example/disk-cleaner.php");
        }

        #endregion
    }
}
