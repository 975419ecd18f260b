/*
 * Runs the registration window. On construction it loads localized texts, wires its mouse
 * handlers, and rechecks the stored activation and expiry dates against today and a login date
 * read from a file. If those checks fail, it downgrades the saved product status to trial. The
 * license key goes into five text boxes, either typed through a key filter or split from a
 * clipboard string with four dashes each time a box's text changes. Register joins the parts and
 * sends them with the MAC address and product name to ActivateRegistration; on success it stores
 * the result, closes this window and opens the expiry dialog. Most methods catch and log their own
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Effects;
using System.Threading;
using System.Reflection;
using IPqucikswitcher.Classes;

namespace IPqucikswitcher
{
    /// <summary>
    /// Interaction logic for Register.xaml
    /// </summary>
    public partial class Register : Window
    {
        #region Global Declaration ..
        /// <summary>
        /// Culture passed to every ResMgr.GetString call; stays null until SetLanguageAndCulture
        /// runs, so that call must come before any text lookup.
        /// </summary>
        private CultureInfo CulInfo;
        /// <summary>
        /// Resource manager over the IPqucikswitcher.Res resources, created in
        /// SetLanguageAndCulture and read by ChkProductStatus, GetLanguageSettingsFromResource and
        /// btnRegister_Click.
        /// </summary>
        private ResourceManager ResMgr;

        #endregion

        /// <summary>
        /// Initializes a new instance of the Register class.
        /// </summary>
        public Register()
        {
            try
            {
                // Must run first: the named controls used by every later step are null until the
                // XAML is loaded.
                InitializeComponent();
                // Copyright Concatenation
                txtCopyrightMsg.Text = "© " + Properties.Settings.Default.FooterCopyrightDescription;

                // This method will set language settings.
                SetLanguageAndCulture();
                // This method will add event handlers
                AddEventHandlers();
                // Getting Registration Details
                GetRegistrationDetails();
                // Checking Product Status
                ChkProductStatus();
            }
            catch (Exception ex)
            {
                // A failure here leaves the window half set up, but it is still constructed and
                // can be shown.
                Log.AddLog("Window - Register,  Constructor - Register() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        #region Events..
        /// <summary>
        /// Calls When BuyNow Event Occurs.
        /// </summary>
        private void btnBuyNow_Click(object sender, MouseButtonEventArgs e)
        {
            // Opens the purchase page through the shell's default handler for the address. Unlike
            // the other handlers, this one has no try/catch.
            Process.Start("https://ipswitcher.example/ip-switcher.php");
        }
        #endregion

        #region General Methods..

        /// <summary>
        /// This Method will Check the Stored Registration Dates and Update the Product Status.
        /// </summary>
        private void GetRegistrationDetails()
        {
            // Becomes false when the login date is missing or when the computed remaining days
            // fall outside the allowed range; a registered status is then downgraded.
            bool IsValid = true;
            string status = string.Empty;
            try
            {
                // Fixes the culture so that Convert.ToDateTime below parses the login date text
                // the same way on every machine. The setting remains on the UI thread after this
                // method returns.
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                DateTime ExpiryDate = Properties.Settings.Default.Expiry;
                DateTime ActivationDate = Properties.Settings.Default.Activation;
                DateTime CurrentDate = DateTime.Now;
                // Defaults to now, so when the file holds no date, the comparison against
                // loginDate below still passes and only IsValid records the problem.
                DateTime loginDate = DateTime.Now;

                #region Getting LoginDate of User From File

                // A missing or unreadable file throws here, jumps to the catch and skips every
                // status change below, leaving the stored status as it was.
                string LoginDate = File.ReadAllText(Constants.LoginDateFilePath);
                if (LoginDate != string.Empty && LoginDate != null)
                {
                    loginDate = Convert.ToDateTime(LoginDate);
                }
                else
                {
                    IsValid = false;
                }
                #endregion

                #region Calculating Valid Number of Days

                double ValidNoOfDays = 0;
                int NumberOfyears = 0;

                // Counts calendar years only. For example, activation one year before expiry gives
                // 1, so up to 365 days are allowed; if both dates fall in the same year the result
                // is 0, so any positive day count fails the check below.
                NumberOfyears = ExpiryDate.Year - ActivationDate.Year;

                // Remaining days are computed only when today lies between activation and expiry
                // and the login date is not after today or expiry. A login date after today
                // therefore leaves the count at 0.
                if (CurrentDate.Date <= ExpiryDate.Date && CurrentDate.Date >= ActivationDate.Date && CurrentDate.Date >= loginDate.Date && loginDate <= ExpiryDate.Date)
                {
                    // Includes the time of day, so the result is fractional. For example, noon
                    // today with expiry at midnight 100 days from now gives about 99.5.
                    ValidNoOfDays = (ExpiryDate - CurrentDate).TotalDays;
                }
                // Zero also lands here, so every case where the range check above failed counts as
                // invalid.
                if (ValidNoOfDays <= 0 || ValidNoOfDays > (NumberOfyears * 365))
                {
                    ValidNoOfDays = 0;
                    IsValid = false;
                }
                #endregion

                #region Checking Product Status

                // Status values are compared with the Constants strings; any other stored value
                // falls through both branches unchanged.
                status = Properties.Settings.Default.ProductStatus;

                // If User changed the system date before launching the application, product will be changed to the trial version.
                if (status == Constants.REGISTERED && (IsValid == false))
                {
                    // A registered copy whose dates or login date fail the checks becomes trial
                    // and is saved at once.
                    Properties.Settings.Default.ProductStatus = Constants.TRIAL;
                    status = Properties.Settings.Default.ProductStatus;
                    Properties.Settings.Default.Save();
                }

                else if (status == Constants.EXPIRED || (ValidNoOfDays <= 0))
                {
                    // Any status marked expired, or any status at all with no remaining days, is
                    // also reset to trial. A trial status therefore stays trial.
                    Properties.Settings.Default.ProductStatus = Constants.TRIAL;
                    status = Properties.Settings.Default.ProductStatus;
                    Properties.Settings.Default.Save();
                }

                #endregion

                // Saves again on every successful pass, even when neither branch changed anything.
                Properties.Settings.Default.Save();

            }
            catch (Exception ex)
            {
                Log.AddLog("Window - Registration,  Method - GetRegistrationDetails() - " + ex.Message, Constants.ERROR);
            }
        }

        /// <summary>
        /// This Method will Get & Paste the Clipboard Text.
        /// </summary>
        private bool textPasted()
        {
            // The result is true when nothing was distributed (empty clipboard or not exactly four
            // dashes) and false otherwise. The text-changed handler clears the clipboard only on
            // false.
            bool bPasted = false;
            try
            {
                string data = Clipboard.GetText().Trim();
                // Counts dashes as split parts minus one. For example, "AB12-CD34-EF56-GH78-IJ90"
                // splits into 5 parts, giving 4.
                int delimiterCount = data.Split('-').Length - 1;
                if (data.Length == 0 || delimiterCount != 4)
                    return bPasted = true;
                // Each box's MaxLength sets how many characters it takes, so the offsets below
                // assume one dash between consecutive segments.
                int length = TBRegisterSerial1.MaxLength;
                int length1 = TBRegisterSerial3.MaxLength;
                int length2 = TBRegisterSerial5.MaxLength;
                int length3 = TBRegisterSerial7.MaxLength;
                int length4 = TBRegisterSerial9.MaxLength;
                try
                {

                    // With every MaxLength at 4, the segments start at offsets 0, 5, 10, 15 and
                    // 20. A shorter string makes Substring throw, and the boxes filled before that
                    // keep their new text.
                    TBRegisterSerial1.Text = data.Substring(0, length);
                    TBRegisterSerial3.Text = data.Substring(length + 1, length1);
                    TBRegisterSerial5.Text = data.Substring(length + length1 + 2, length2);
                    TBRegisterSerial7.Text = data.Substring(length + length1 + length2 + 3, length3);
                    TBRegisterSerial9.Text = data.Substring(length + length1 + length2 + length3 + 4, length4);
                }
                catch (Exception ex)
                {
                    // A failed split is only logged, so the method still returns false and the
                    // caller clears the clipboard.
                    Log.AddLog("Window - Activation,  Event - pasting() - " + ex.Message, Constants.ERROR);
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - Activation,  Event - textPasted() - " + ex.Message, Constants.ERROR);
            }
            return bPasted;
        }

        /// <summary>
        /// This Method will be Checking the Product Status.
        /// </summary>
        private void ChkProductStatus()
        {
            try
            {
                // Only the registered case changes the UI; for trial or expired status the texts
                // from the XAML stay as they are.
                if (Properties.Settings.Default.ProductStatus == Constants.REGISTERED)
                {
                    TBRegisterRegistered.Text = ResMgr.GetString(Constants.RegisterRegistered, CulInfo);
                    // Unlike the line above, this text comes straight from Constants and is not
                    // localized.
                    txtRegister.Text = Constants.Upgrade;
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - Registration,  Method - ChkProductStatus() - " + ex.Message, Constants.ERROR);
            }
        }

        /// <summary>
        /// This method sets the Language and Culture for resource manager 
        /// </summary>
        private void SetLanguageAndCulture()
        {
            try
            {
                ResMgr = new ResourceManager("IPqucikswitcher.Res", Assembly.GetExecutingAssembly());
                // Takes the culture from user settings, so the texts follow whatever language was
                // saved there.
                CulInfo = Properties.Settings.Default.culture;

                #region Getting The Assigned Language Settings From Resource..
                GetLanguageSettingsFromResource();
                #endregion
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - Register,  Method - SetLanguageAndCulture() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        /// This Method will Add Event Handlers For Controls.
        /// </summary>
        private void AddEventHandlers()
        {
            try
            {
                #region Adding Handler For TBRegister Control ..
                // Registered through AddHandler on MouseDownEvent without handling already-handled
                // events, so a child that marks the press handled stops the click from reaching
                // here.
                btnRegister.AddHandler(
                    UIElement.MouseDownEvent,
                    new MouseButtonEventHandler(btnRegister_Click));
                #endregion

                #region Adding Event Handler For StkBuyNow ..
                stkBuyNow.AddHandler(
                    UIElement.MouseDownEvent,
                    new MouseButtonEventHandler(btnBuyNow_Click)
                );
                #endregion
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - Registration,  Method - AddEventHandlers() - " + ex.Message, Constants.ERROR);
            }
        }

        /// <summary>
        /// This method sets the Language for Resources Assigned.
        /// </summary>
        private void GetLanguageSettingsFromResource()
        {
            try
            {
                // Fills the static labels from the resource culture; a missing key makes GetString
                // return null, which leaves that label empty.
                txtRegisterThankTouMsg.Text = ResMgr.GetString(Constants.RegisterThankTouMsg, CulInfo);
                txtRegisterNeedLicKey.Text = ResMgr.GetString(Constants.RegisterNeedLicKey, CulInfo);
                txtRegisterAlreadyLicKey.Text = ResMgr.GetString(Constants.RegisterAlreadyLicKey, CulInfo);
                txtLicenseKey.Text = ResMgr.GetString(Constants.LicenseKey, CulInfo);
                TBFooterCopyrightDescription.Text = ResMgr.GetString(Constants.CopyrightMsg, CulInfo);
                TBRegisterCurrentStatus.Text = ResMgr.GetString(Constants.RegisterCurrentStatus, CulInfo);
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - Register,  Method - GetLanguageSettingsFromResource() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        #endregion

        #region Control Events ..
        /// <summary>
        /// Calls When Mouse Enters On Image Button
        /// </summary>
        private void img_MouseEnter(object sender, MouseEventArgs e)
        {
            try
            {
                // Expects a Border whose Child is a StackPanel with the Image as its second child.
                // Any other layout throws, and the catch below logs it.
                var image = sender as Border;
                if (image != null)
                {

                    var imageControl = ((image.Child as StackPanel).Children[1] as Image);
                    // Paired with the division in img_MouseLeave, so one enter and one leave
                    // restore the original height. An automatic (NaN) height stays NaN.
                    imageControl.Height *= 1.05;
                    imageControl.BitmapEffect = CommonMethods.DropShadowEffect_Enter();
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - Register,  Method - img_MouseEnter() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        /// Calls When Mouse Leaves From Image Button
        /// </summary>
        private void img_MouseLeave(object sender, MouseEventArgs e)
        {
            try
            {
                var image = sender as Border;
                if (image != null)
                {
                    var imageControl = ((image.Child as StackPanel).Children[1] as Image);
                    // Reverses the 5% growth from img_MouseEnter and restores the normal shadow.
                    imageControl.Height /= 1.05;
                    imageControl.BitmapEffect = CommonMethods.DropShadowEffect_Leave();
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - Register,  Method - img_MouseLeave() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        /// Calls When Mouse Down On Panel
        /// </summary>
        private void Drag_Down(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // DragMove needs the left button held down; the check avoids the exception it
                // would raise otherwise.
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    this.DragMove();
                    // Marks the event handled so parent elements do not also react to the press
                    // that started the drag.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - Register,  Method - Drag_Down() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        /// Calls When Close Button Click Event Occurs.
        /// </summary>
        private void CloseButton_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Clears the system clipboard, not just this window's boxes, so a copied key does
                // not linger after the window closes.
                Clipboard.Clear();
                this.Close();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - Register,  Method - CloseButton_Click() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        /// Calls When Register Button Click Event Occurs.
        /// </summary>
        private void btnRegister_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Resets both result panels and shows the progress image before the activation
                // call, which runs synchronously on the UI thread.
                StkInValid.Visibility = Visibility.Hidden;
                StkValid.Visibility = Visibility.Hidden;
                StkProcessImg.Visibility = Visibility.Visible;

                string licKey1 = TBRegisterSerial1.Text.Trim();
                string licKey2 = TBRegisterSerial3.Text.Trim();
                string licKey3 = TBRegisterSerial5.Text.Trim();
                string licKey4 = TBRegisterSerial7.Text.Trim();
                string licKey5 = TBRegisterSerial9.Text.Trim();
                // Every part must trim to exactly four characters; the empty-string checks are
                // already covered by the length checks.
                if (licKey1 != string.Empty && licKey2 != string.Empty && licKey3 != string.Empty && licKey4 != string.Empty && licKey5 != string.Empty && licKey1.Length == 4 && licKey2.Length == 4 && licKey3.Length == 4 && licKey4.Length == 4 && licKey5.Length == 4)
                {
                    // Rebuilds the key in the same dash-separated form that textPasted accepts
                    // from the clipboard.
                    string licKey = licKey1 + '-' + licKey2 + '-' + licKey3 + '-' + licKey4 + '-' + licKey5;

                    string ProdName = Properties.Settings.Default.ProductName;

                    #region Getting MACAddress ..
                    string MACAdd = ActivateRegistration.GetMACAddress();
                    #endregion

                    #region Calling Activate License Method of ActivateRegistration ..

                    // Creating A List Of Items To Store The Returned Items.
                    List<RegisterDetails> licDetails = ActivateRegistration.ActivateLicenseCopy(MACAdd, licKey, ProdName);

                    #endregion


                    // An empty list is treated as a failed registration and gets the generic
                    // failure message in the else branch.
                    if (licDetails.Count > 0 && licDetails != null)
                    {
                        if (licDetails[0].StatusId == "0") // 0 Stands for Successful Outcome..
                        {
                            // Persists the dates, key and MAC address from the first returned
                            // entry before showing any success UI.
                            ActivateRegistration.SetRegistrationDetails(licDetails[0].ExpiryDate,
                                licDetails[0].ActivationDate, licKey, MACAdd, licDetails[0].StatusId);
                            Log.AddLog("Window - Registration,  Registration Info - Registration Successful! Registration Expiry Date -" + licDetails[0].ExpiryDate + ". Activation Date - " + licDetails[0].ActivationDate + ". MAC ID - " + MACAdd, "INFO");
              
                            Common.RegistrationNotifier(Constants.ACTIVATED, ResMgr.GetString(Constants.RegistrationExpiryNotifierActivationSuccessful, CulInfo));

                            StkValid.Visibility = Visibility.Visible;
                            StkInValid.Visibility = Visibility.Hidden;
                            StkProcessImg.Visibility = Visibility.Hidden;
                            TBRegisterRegistered.Text = Constants.REGISTERED;
                            btnRegister.IsEnabled = false;
                            // Closes this window first and then opens the expiry dialog modally.
                            // ShowDialog blocks this handler until that dialog is closed.
                            this.Close();
                            IPqucikswitcher.Windows.RegistrationExpiry registrationexpiry = new IPqucikswitcher.Windows.RegistrationExpiry();
                            registrationexpiry.ShowDialog();

                        }
                        else if (licDetails[0].StatusId == "1") // 1 Stands for Unsuccessful Outcome..
                        {
                            // Any StatusId other than "0" or "1" matches neither branch, so both
                            // result panels stay hidden and no message is shown.
                            Common.ShowErrorMsg(ResMgr.GetString(Constants.InvalidKey, CulInfo));
                            StkInValid.Visibility = Visibility.Visible;
                            StkValid.Visibility = Visibility.Hidden;
                            StkProcessImg.Visibility = Visibility.Hidden;
                        }
                    }
                    else
                    {
                        // Unlike the other messages, this text comes straight from Constants and
                        // is not localized.
                        Common.ShowErrorMsg(Constants.RegistrationFailed);
                        StkInValid.Visibility = Visibility.Visible;
                        StkValid.Visibility = Visibility.Hidden;
                        StkProcessImg.Visibility = Visibility.Hidden;
                    }
                }
                else
                {
                    StkInValid.Visibility = Visibility.Visible;
                    StkValid.Visibility = Visibility.Hidden;
                    StkProcessImg.Visibility = Visibility.Hidden;
                    Common.ShowErrorMsg(ResMgr.GetString(Constants.PleaseInsertKey, CulInfo));
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - Registration,  Event - btnRegister_Click() - " + ex.Message, Constants.ERROR);
            }

            // Placed after the try/catch so the progress image is hidden on every path, including
            // after a logged exception.
            StkProcessImg.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Calls When KeyDown Event Occurs On Serial KeyText Box.
        /// </summary>
        private void CheckValidSerialKey_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                var tbox = (TextBox)sender;
                // Allows letters, top-row digits without Shift, and numpad digits. Because V is
                // within A–Z, Ctrl+V is allowed through, which lets a paste reach the box.
                if (((e.Key >= Key.A && e.Key <= Key.Z) || (e.Key >= Key.D0 && e.Key <= Key.D9 && ((Keyboard.Modifiers & ModifierKeys.Shift) != ModifierKeys.Shift)) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9)))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }

                // Tab is let through after the filter so that focus can still move between the
                // boxes.
                if (e.Key == Key.Tab)
                {
                    e.Handled = false;
                }

                // Delete and Backspace are always blocked, so a character can only be changed by
                // typing over it or by pasting a new key.
                if (e.Key == Key.Delete || e.Key == Key.Back)
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - Registration,  Event - CheckValidSerialKey_KeyDown() - " + ex.Message, Constants.ERROR);
            }
        }

        /// <summary>
        /// Calls When TextChanged Event Occurs On Serial KeyTextBox's.
        /// </summary>
        private void TextChangedForRegisterTextBoxes(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Every text change, typed or not, checks the clipboard. A dash-separated key
                // found there is split into all five boxes.
                bool b = textPasted();
                if (!b)
                {
                    // Clearing the clipboard after a split stops the same key from being spread
                    // again on the next text change.
                    Clipboard.Clear();

                }
                // A full four-character box passes focus to the next element in tab order, so
                // typing moves from box to box.
                if (4 == ((TextBox)sender).Text.Length)
                {
                    var ctrl = e.OriginalSource as FrameworkElement;

                    e.Handled = false;
                    // Uses the event's original source rather than sender to decide where focus
                    // moves next.
                    ctrl.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                }
                else
                {
                    var tBox = (TextBox)sender;
                    // A box that is not yet full keeps focus so that typing continues in it.
                    tBox.Focus();
                }


            }
            catch (Exception ex)
            {
                Log.AddLog("Window - Registration,  Event - TextChangedForRegisterTextBoxes() - " + ex.Message, Constants.ERROR);
            }
        }
        #endregion
    }
}
