/*
 * A taskbar popup window about registration expiry, built on the WPFTaskbarNotifier base class.
 * The constructor loads the XAML layout and then fills the "call us" footer text from the
 * IPqucikswitcher.Res resources, using the culture stored in application settings. The hide and
 * close buttons hand off to the base class's ForceHidden and Close. Each step catches and logs its
 * exceptions instead of rethrowing them, so a failure leaves the window showing its XAML defaults.
 * NotifyContent holds a collection of NotifyObject items that is created on first read.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;
using IPqucikswitcher.Classes;
using System.Collections.ObjectModel;
using System.Globalization;

namespace IPqucikswitcher.Windows
{
    /// <summary>
    /// Interaction logic for RegistrationExpiryNotifier.xaml
    /// </summary>
    public partial class RegistrationExpiryNotifier : WPFTaskbarNotifier.TaskbarNotifier
    {
        System.Globalization.CultureInfo CulInfo;
        System.Resources.ResourceManager ResMgr;

        public RegistrationExpiryNotifier()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it writes to txtRegistermsgFooterCallUs,
            // which only exists once the XAML has loaded.
            _setLanguageAndTheme();
        }

        private void HideButton_Click(object sender, EventArgs e)
        {
            try
            {
                base.ForceHidden();
            }
            catch (Exception ex)
            {
                Log.AddLog("TaskbarNotifier - RegistrationExpiryNotifier,  Event - HideButton_Click() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                base.Close();
            }
            catch (Exception ex)
            {
                Log.AddLog("TaskbarNotifier - RegistrationExpiryNotifier,  Event - CloseButton_Click() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        void _setLanguageAndTheme()
        {
            try
            {
                ResMgr = new System.Resources.ResourceManager("IPqucikswitcher.Res", System.Reflection.Assembly.GetExecutingAssembly());
                CulInfo = IPqucikswitcher.Properties.Settings.Default.culture;
                // ResMgr and CulInfo must both be assigned before this lookup runs, since it reads
                // them directly.
                GetLanguageSettingsFromResource();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - RegistrationExpiryNotifier,  Method - _setLanguageAndTheme - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        /// If the resource lookup throws, the error is logged and the footer keeps whatever text it
        /// had.
        /// </summary>
        public void GetLanguageSettingsFromResource()
        {
            try
            {
                this.txtRegistermsgFooterCallUs.Text = ResMgr.GetString(Constants.RegistrationExpiryNotifierCallUs, CulInfo);
            }
            catch (Exception ex)
            {
                Log.AddLog("TaskbarNotifier - RegistrationExpiryNotifier,  Method - GetLanguageSettingsFromResource() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        private ObservableCollection<NotifyObject> notifyContent;
        public ObservableCollection<NotifyObject> NotifyContent
        {
            get 
            {
                // The first read goes through the setter to create an empty collection, and later
                // reads return that same instance. Assigning null makes the next read create a
                // fresh empty collection.
                if (notifyContent == null)
                {
                    NotifyContent = new ObservableCollection<NotifyObject>();
                }
                return notifyContent;
            }
            set
            {
                notifyContent = value;
            }
        }
    }
}
