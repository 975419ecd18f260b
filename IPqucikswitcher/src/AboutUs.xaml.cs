using System;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Navigation;
using System.Diagnostics;
using System.Reflection;
using Microsoft.Win32;
using IPqucikswitcher.Classes;

namespace IPqucikswitcher
{
    /// <summary>
    /// Interaction logic for AboutUs.xaml
    /// </summary>
    public partial class AboutUs : Window
    {
        /// <summary>
        /// Culture passed to every ResMgr.GetString call in this window, read from
        /// Properties.Settings.Default.culture.
        /// </summary>
        private CultureInfo CulInfo;
        /// <summary>
        /// Resource manager over the embedded IPqucikswitcher.Res table; it is assigned in both
        /// SetCompanyWiseSetting and SetLanguageAndCulture, so each of them works no matter which
        /// runs first.
        /// </summary>
        private ResourceManager ResMgr;
        public AboutUs()
        {
            try
            {
                // InitializeComponent has to come first because it creates the named controls that
                // every later step assigns to.
                InitializeComponent();
                txtCopyrightMsg.Text = "© " + Properties.Settings.Default.FooterCopyrightDescription;
                // Order matters: SetLanguageAndCulture runs after this and rewrites
                // TBAboutUsCompanyDescription with the generic AboutUsCompanyDescription string,
                // replacing any company-specific description set here.
                SetCompanyWiseSetting();
                SetEventHandlers();
                SetLanguageAndCulture();
            }
            catch (Exception ex)
            {
                // A failure is only logged; the window is still constructed, and the steps after
                // the one that threw are not applied.
                Log.AddLog("Window - AboutUs,  Constructor - AboutUs() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        private void SetLanguageAndCulture()
        {
            try
            {
                // A fresh manager and culture are read here, so this method does not depend on
                // SetCompanyWiseSetting having succeeded.
                ResMgr = new ResourceManager("IPqucikswitcher.Res", Assembly.GetExecutingAssembly());
                CulInfo = Properties.Settings.Default.culture;
                GetLanguageSettingsFromResource();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AboutUs,  Method - SetLanguageAndCulture() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        private void GetLanguageSettingsFromResource()
        {
            try
            {
                // GetString searches CulInfo and then falls back through parent cultures to the
                // neutral resources; these three keys are read whatever the company setting is.
                TBAboutUsCompanyDescription.Text = ResMgr.GetString(Constants.AboutUsCompanyDescription, CulInfo);
                TBAboutUsSupportDescription.Text = ResMgr.GetString(Constants.AboutUsSupportDescription, CulInfo);
                TBAboutUsThnxDescription.Text = ResMgr.GetString(Constants.AboutUsThnxDescription, CulInfo);
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AboutUs,  Method - GetLanguageSettingsFromResource() - " + ex.Message, CommonMethods.ERROR);            
            }
        }

        private void LinkNavigation()
        {
            try
            {
                    link.NavigateUri = new Uri("http://www.resellerone.example");
                    link.TargetName = "www.resellerone.example";

                    link.Inlines.Clear();
                    hplEmailID.Inlines.Clear();
                    link.Inlines.Add("www.resellerone.example");
                    hplEmailID.Inlines.Clear();
                    hplEmailID.Inlines.Add("support@resellerone.example");
                
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AboutUs,  Method - LinkNavigation() - " + ex.Message, CommonMethods.ERROR);
            }
        }
     
        private void SetEventHandlers()
        {
            try
            {
                // Attached through AddHandler on MouseDownEvent, so a press of any mouse button
                // over these elements runs the handlers, not only the left button.
                BtnHelpUsToImprove.AddHandler(UIElement.MouseDownEvent, new MouseButtonEventHandler(BtnHelpUsToImprove_Click));
                BtnLikeThisApp.AddHandler(UIElement.MouseDownEvent, new MouseButtonEventHandler(BtnLikeThisApp_Click));
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AboutUs,  Method - SetEventHandlers() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        /// Chooses the website link, support email, footer text, description and logo by the
        /// CompanyName setting; any value other than "ITMDC" or "Miteren" leaves the XAML defaults
        /// untouched.
        /// </summary>
        private void SetCompanyWiseSetting()
        {
            // These two assignments sit outside the try, so a failure here reaches the
            // constructor's catch, which logs it and skips SetEventHandlers and
            // SetLanguageAndCulture.
            ResMgr = new ResourceManager("IPqucikswitcher.Res", Assembly.GetExecutingAssembly());
            CulInfo = Properties.Settings.Default.culture;
            try
            {
                // The comparison is exact and case-sensitive; the third name that the click
                // handlers recognise has no branch here, so it keeps the XAML defaults.
                string registeredCompany = Properties.Settings.Default.CompanyName;
                if (registeredCompany == "ITMDC")
                {
                    // NavigateUri is what link_RequestNavigate opens, while Inlines only change
                    // the visible text; set both together so the displayed address matches the
                    // target.
                    link.NavigateUri = new Uri("http://www.resellertwo.example");
                    link.TargetName = "www.resellertwo.example";
                    link.Inlines.Clear();
                    link.Inlines.Add("www.resellertwo.example");
                    // Only the email's displayed text changes here; hplEmailID_RequestNavigate
                    // opens its own fixed mailto address.
                    hplEmailID.Inlines.Clear();
                    hplEmailID.Inlines.Add("support@resellertwo.example");
                    TBFooterCopyrightDescription.Text = ResMgr.GetString(Constants.FooterCopyrightDescriptionCalbeRel, CulInfo);
                    TBAboutUsCompanyDescription.Text = ResMgr.GetString(Constants.AboutUsCompanyDescriptionCalbeRel, CulInfo);
                    // The pack URI names an image resource compiled into the application.
                    imgCompanylogo.Source = new BitmapImage(new Uri("pack://application:,,,/image/logos-for-aboutus.png"));
                }
                else if (registeredCompany == "Miteren")
                {
                    link.NavigateUri = new Uri("http://www.ipvendor.example");
                    link.TargetName = "www.ipvendor.example";
                    link.Inlines.Clear();
                    link.Inlines.Add("www.ipvendor.example");
                    hplEmailID.Inlines.Clear();
                    hplEmailID.Inlines.Add("support@ipvendor.example");
                    TBFooterCopyrightDescription.Text = ResMgr.GetString(Constants.CopyrightMsg, CulInfo);
                    TBAboutUsCompanyDescription.Text = ResMgr.GetString(Constants.AboutUsCompanyDescription, CulInfo);
                    imgCompanylogo.Source = new BitmapImage(new Uri("pack://application:,,,/image/miteren-logo.png"));
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AboutUs,  Method - SetCompanyWiseSetting() - " + ex.Message, "ERROR");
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
                Log.AddLog("Window - AboutUs,  Method - CloseButton_Click() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        private void BtnHelpUsToImprove_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                string registeredCompany = Properties.Settings.Default.CompanyName;
                // Each recognised CompanyName opens its own contact page through the shell's
                // default handler for the URL; any other value makes the click do nothing.
                if (registeredCompany == "PDC")
                {
                    Process.Start("https://resellerone.example/contact-us.html");
                }
                else if (registeredCompany == "ITMDC")
                {
                    Process.Start("https://resellertwo.example/contact-us");
                }
                else if (registeredCompany == "Miteren")
                {
                    Process.Start("http://www.ipvendor.example/contactus.php");
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AboutUs,  Event - BtnHelpUsToImprove_Click() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        private void BtnLikeThisApp_Click(object sender, MouseButtonEventArgs e) 
        {
            try
            {
                string registeredCompany = Properties.Settings.Default.CompanyName;
                // Same three-way choice as BtnHelpUsToImprove_Click, here opening a social-media
                // page per company; keep the two lists of names in step.
                if (registeredCompany == "PDC")
                {
                    Process.Start("https://www.facebook.com/pages/ResellerOne/100000000000001");
                }
                else if (registeredCompany == "ITMDC")
                {
                    Process.Start("https://www.facebook.com/pages/ResellerTwo/100000000000002");
                }
                else if (registeredCompany == "Miteren")
                {
                    Process.Start("https://www.facebook.com/pages/IPVendor/100000000000003");
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AboutUs,  Event - BtnLikeThisApp_Click() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        private void Drag_Move(object sender, MouseButtonEventArgs e)
        {
            try
            {
                //on mouse down in window panel, drag the window, so code for drag starts from here
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    // DragMove works only while the left button is down, which the check above
                    // ensures; marking the event handled stops it from routing to parent elements.
                    DragMove();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AboutUs,  Event - Drag_Move() - " + ex.Message, CommonMethods.ERROR);
            }

        }


        private void img_MouseEnter(object sender, MouseEventArgs e)
        {
            try
            {
                // as yields null when sender is not an Image; the NullReferenceException that
                // follows is caught and logged.
                Image f = sender as Image;
                // Enter multiplies by 1.05 and leave divides by it, so a height of 100 becomes 105
                // and then 100 again. The two handlers must stay paired, and a Height left at its
                // default NaN stays NaN.
                f.Height *= 1.05;
                f.BitmapEffect = CommonMethods.DropShadowEffect_Enter();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AboutUs,  Method - img_MouseEnter() - " + ex.Message, CommonMethods.ERROR);
            }
        }
        private void img_MouseLeave(object sender, MouseEventArgs e)
        {
            try
            {
                Image f = sender as Image;
                // Undoes the enlargement from img_MouseEnter; a leave without a matching enter
                // would shrink the image, for example from 100 to about 95.2.
                f.Height /= 1.05;
                f.BitmapEffect = CommonMethods.DropShadowEffect_Leave();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AboutUs,  Method - img_MouseLeave() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        private void Drag_Down(object sender, MouseButtonEventArgs e)
        {

            try
            {
                // Same drag logic as Drag_Move, so either handler can be attached to a drag area.
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    DragMove();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AboutUs,  Method - Drag_Down() - " + ex.Message, CommonMethods.ERROR);
            }

        }

        private void hplEmailID_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                // Always opens a mailto for the same fixed address, whatever address
                // SetCompanyWiseSetting put on display.
                Process.Start("mailto:support@ipvendor.example");
                e.Handled = true;
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AboutUs,  Event - hplEmailID_RequestNavigate() - " + ex.Message, CommonMethods.ERROR);
            }

        }

        private void link_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                // Opens the hyperlink's own NavigateUri, so the target is whatever
                // SetCompanyWiseSetting or the XAML set; Handled marks the request as processed so
                // it is not routed further.
                Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
                e.Handled = true;
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AboutUs,  Event - link_RequestNavigate() - " + ex.Message, CommonMethods.ERROR);
            }
        }
    }
}
