/*
 * Shows the current registration state and how long it has left. The constructor loads localized
 * labels from the assembly's resources, then reads the expiry and activation dates from settings
 * and a first-login date from a file. From these it computes the remaining days and decides
 * whether the stored product status stays registered, falls back to trial or needs the
 * registration window. The status is saved, and the details panel and progress bar are shown only
 * for a registered product.
 */
#region Using directives

using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.IO;
using System.Collections.Generic;
using IPqucikswitcher.Classes;
using IPqucikswitcher.Properties;
using System.Resources;
using System.Reflection;
using System.Threading;

#endregion

namespace IPqucikswitcher.Windows
{
    /// <summary>
    /// Interaction logic for RegistrationExpiry.xaml
    /// </summary>
    public partial class RegistrationExpiry : Window
    {

        /// <summary>
        /// Set by SetLanguageAndCulture and read by GetLanguageSettingsFromResource, which is why
        /// the first must call the second.
        /// </summary>
        private ResourceManager ResMgr;
        private CultureInfo CulInfo;

        #region Constructors

        
        /// <summary>
        /// InitializeComponent must run first because both later calls write to named XAML
        /// elements; labels are loaded before the registration details are filled in.
        /// </summary>
        public RegistrationExpiry()
        {
            InitializeComponent();
            SetLanguageAndCulture();
            GetRegistrationDetails();
        }

        #endregion

        #region Private Event Handlers

        private void img_MouseLeave(object sender, MouseEventArgs e)
        {
        }

        private void img_MouseEnter(object sender, MouseEventArgs e)
        {
        }

        private void Drag_Down(object sender, MouseButtonEventArgs e)
        {
        }

        private void BtnMouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            
        }

        private void MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            
        }

         /// <summary>
         /// Handles a mouse-button event, so the close control can be any element rather than a
         /// Button.
         /// </summary>
         private void CloseButton_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Close();
        }
        #endregion

        #region Other Events

        /// <summary>
        /// This is to set the language and culture
        /// </summary>
        private void SetLanguageAndCulture()
        {
            try
            {
                // Looks up the resource set named IPqucikswitcher.Res in this assembly for the
                // culture stored in settings.
                ResMgr = new ResourceManager("IPqucikswitcher.Res", Assembly.GetExecutingAssembly());
                CulInfo = Settings.Default.culture;
                GetLanguageSettingsFromResource();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - " + this.GetType().Name + ",  Method - SetLanguageAndCulture() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        private void GetLanguageSettingsFromResource()
        {
            try
            {
                // If one lookup throws, the remaining labels keep their XAML text and the error is
                // logged.
                this.TBRegister.Text = ResMgr.GetString(Constants.Register, CulInfo);
                this.TBRegisterDescription.Text = ResMgr.GetString(Constants.RegisterDescription, CulInfo);
                this.TBRegisterCurrentStatus.Text = ResMgr.GetString(Constants.RegisterCurrentStatus, CulInfo);
                this.TBRegisterRegistered.Text = ResMgr.GetString(Constants.RegisterRegistered, CulInfo);
                this.TBRegistrationInformation.Header = ResMgr.GetString(Constants.RegisterInformation, CulInfo);

                this.TBRegistrationInfoCurrentRegExpire.Text = ResMgr.GetString(Constants.RegisterInfoCurrentRegExpireDate, CulInfo);
                this.TBRegistrationInfoDateReg.Text = ResMgr.GetString(Constants.RegisterInfoRegDate, CulInfo);
                this.TBRegistrationInfoDaysremain.Text = ResMgr.GetString(Constants.RegisterInfoDaysremaining, CulInfo);

                this.TBFooterCopyrightDescription.Text = ResMgr.GetString(Constants.CopyrightMsg, CulInfo);
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - " + this.GetType().Name + ",  Method - GetLanguageSettingsFromResource() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        /// Get the registration details from the settings and display them in the screen
        /// </summary>
        private void GetRegistrationDetails()
        {
            Boolean ValidFile = true;
            string ProductStatus = string.Empty;
            try
            {
                // This changes the culture of the whole UI thread, not only this method, so
                // Convert.ToDateTime below and later date formatting, including log timestamps,
                // use US conventions.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                DateTime ExpiryDate = Settings.Default.Expiry;
                DateTime ActivationDate = Settings.Default.Activation;
                DateTime NowDate = DateTime.Now;
                DateTime FirstLoginDate = DateTime.Now;
                // A missing file throws and is caught below, so nothing is shown; an empty file
                // only marks the data invalid and leaves the first login set to now.
                string firstDate = File.ReadAllText(Constants.LoginDateFilePath);
                if (firstDate != "")
                {
                    FirstLoginDate = Convert.ToDateTime(firstDate);
                }
                else
                    ValidFile = false;                
                double TotalDays=0;
                int FullDays = 0;
                // This is a difference of calendar years, not a duration: activation and expiry in
                // consecutive years give 1, which caps valid remaining days at 365.
                FullDays = ExpiryDate.Year - ActivationDate.Year;
                // Remaining days are computed only when today lies between activation and expiry,
                // is not before the first login, and the first login is not after expiry;
                // otherwise TotalDays stays 0.
                if (NowDate.Date <= ExpiryDate.Date && NowDate.Date >= ActivationDate.Date && NowDate.Date >= FirstLoginDate.Date && FirstLoginDate <= ExpiryDate.Date)
                    TotalDays = (ExpiryDate - NowDate).TotalDays;

                // For example, with FullDays 1, a remaining 100.4 days is accepted, while 0 or 400
                // days resets TotalDays to 0 and marks the data invalid.
                if (TotalDays <= 0 || TotalDays > (FullDays * 365))
                {
                    TotalDays = 0;
                    ValidFile = false;
                }

                // Trial with valid data is promoted to registered, and registered with invalid
                // data is demoted to trial; each change is saved at once.
                ProductStatus = Settings.Default.ProductStatus;
                if (ProductStatus == Constants.TRIAL && ValidFile != false)
                {
                    Settings.Default.ProductStatus = Constants.REGISTERED;
                    ProductStatus = Settings.Default.ProductStatus;
                    Settings.Default.Save();
                }
                else if (ProductStatus == Constants.REGISTERED && !ValidFile)
                {
                    Settings.Default.ProductStatus = Constants.TRIAL;
                    ProductStatus = Settings.Default.ProductStatus;
                    Settings.Default.Save();
                }
                else if (ProductStatus == Constants.EXPIRED || TotalDays <= 0)
                {
                    Settings.Default.ProductStatus = Constants.TRIAL;
                    ProductStatus = Settings.Default.ProductStatus;
                    Settings.Default.Save();
                    this.Close();
                    Register reg = new Register();
                    reg.ShowDialog();
                }
                if (ProductStatus == Constants.REGISTERED)
                {
                    // An explicit en-US culture keeps the dates in month/day/year form regardless
                    // of the thread culture.
                    TBRegistrationInfoCurrentRegExpireDate.Text = ExpiryDate.ToString("MM/dd/yyyy", new CultureInfo("en-US"));
                    TBRegistrationInfoDateReg1.Text = ActivationDate.ToString("MM/dd/yyyy", new CultureInfo("en-US"));
                    // The cast truncates, so 99.6 remaining days is shown as 99.
                    this.TBRegistrationInfoDays.Text = ((int)TotalDays) + " ";
                    SetRemainingDays(TotalDays);
                    RegInfo.Visibility = Visibility.Visible;
                }
                else
                {
                    RegInfo.Visibility = Visibility.Collapsed;
                }
                // Settings are saved even when no status change happened.
                Settings.Default.Save();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - " + this.GetType().Name + ",  Method - SetRegistrationDetails() - " + ex.Message, Constants.ERROR);
            }
        }

        /// <summary>
        /// Set the ProgressBar with the registration details
        /// </summary>
        /// <param name="TotalDays"></param>
        private void SetRemainingDays(double TotalDays)
        {
            try
            {
                // The bar is an items control bound to a one-item list; Completion receives the
                // remaining days as a day count, not as a percentage.
                List<ProgrssBarValue> list = new List<ProgrssBarValue>();
                list.Add(new ProgrssBarValue { ImagePath = "../images/yellow-bar.jpg", Completion = TotalDays });
                RemainingDaysProgressBar.ItemsSource = list;
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - " + this.GetType().Name + ",  Method - SetRemainingDays() - " + ex.Message, Constants.ERROR);
            }
        }

        /// <summary>
        /// Event to update the product
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnUpdate_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Opens the registration window modally, owned by this window so it stays in front
                // of it.
                Register objRegister = new Register();
                objRegister.Owner = this;
                objRegister.ShowDialog();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - " + this.GetType().Name + ",  Event - BtnUpdate_Click() - " + ex.Message, Constants.ERROR);
            }
        }
        #endregion

        #region Private Class

        /// <summary>
        /// Item type for RemainingDaysProgressBar, pairing the bar's image path with its completion
        /// value.
        /// </summary>
        private class ProgrssBarValue
        {
            public string ImagePath { get; set; }

            public double Completion { get; set; }
        }

        #endregion

    }
}
