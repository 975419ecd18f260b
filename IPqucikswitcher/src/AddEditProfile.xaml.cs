/*
 * A WPF window that creates a new network profile or edits an existing one, and stores it as a
 * Profile element in the XML file at CommonMethods.GetXmlPath. The parameterless constructor opens
 * in add mode: it fills the network card list, copies the chosen card's live settings into the
 * text boxes and lists the icon files. The Profile constructor opens in edit mode and fills the
 * controls from the stored profile instead. On OK, btnOK_Click checks that required boxes are
 * filled and then checks their formats, copies the name and icon into selectedProfile, gives a new
 * profile a GUID and rejects a name already used by another profile. It then turns the automatic
 * or manual choices into field values and calls WriteXML, which appends or replaces the element.
 * When an active profile was edited, its settings are applied at once through WMIHelper;
 * isEditMode and selectedProfile carry state across all these steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Effects;
using IPqucikswitcher.UserControl;
using IPqucikswitcher.Classes;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Resources;
using System.Reflection;
using System.Security;
using IPqucikswitcher.Properties;

namespace IPqucikswitcher
{
    /// <summary>
    /// Interaction logic for AddEditProfile.xaml
    /// </summary>
    public partial class AddEditProfile : Window
    {
        /// <summary>
        /// Looks up localized captions and messages. Both constructors assign it before any
        /// GetString call.
        /// </summary>
        private ResourceManager ResMgr;
        private CultureInfo CulInfo;
        /// <summary>
        /// Full paths of the files in the icon directory, bound as the icon combobox's ItemsSource.
        /// The selected path becomes ProfilePicture, and Browse_Click puts newly copied images at
        /// index 0.
        /// </summary>
        private List<string> imgSrcProfileIcon;
        /// <summary>
        /// True only when the window is built with the Profile constructor. WriteXML then replaces
        /// the existing element instead of appending one, and btnOK_Click may apply the settings to
        /// the card.
        /// </summary>
        private bool isEditMode;
        /// <summary>
        /// The profile being built or edited. btnOK_Click fills it step by step before it is
        /// written.
        /// </summary>
        private Profile selectedProfile = new Profile();
        /// <summary>
        /// DNSAuto and IpAuto are set by the ObtainAutoOrNot methods. IsProfileExist holds the
        /// result of the latest duplicate-name check.
        /// </summary>
        private bool DNSAuto, IpAuto, IsProfileExist;

        /// <summary>
        /// Add mode. InitializeComponent must run first because every later step reads or writes
        /// named controls. If any step throws, the exception is logged and the window stays as far
        /// as it got.
        /// </summary>
        public AddEditProfile()
        {
            try
            {
                InitializeComponent();
                ValidationData();
                // Also writes the chosen card name into selectedProfile.NetworkCard and puts that
                // card's current settings into the text boxes as starting values.
                GetNetworkCardName(selectedProfile);
                BindDefaultImages();
                ResMgr = new ResourceManager("IPqucikswitcher.Res", Assembly.GetExecutingAssembly());
                CulInfo = Settings.Default.culture;
                txtCopyrightMsg.Text = "© " + Settings.Default.FooterCopyrightDescription;
                tbHeader.Text = Settings.Default.MainHeading;
                // Needs ResMgr and CulInfo, so it must follow their assignment.
                GetLanguageSettingsFromResource();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Constructor - AddEditProfile() - " + ex.Message, CommonMethods.ERROR);
            }
        }


        /// <summary>
        /// Replaces the captions with strings for the saved culture. A failed lookup is logged and
        /// leaves the remaining captions as they were.
        /// </summary>
        private void GetLanguageSettingsFromResource()
        {
            try
            {
                tbxProfileTitle.Text = ResMgr.GetString(Constants.ProfileTitle, CulInfo);
                txtProfileName.Text = ResMgr.GetString(Constants.ProfileName, CulInfo);
                txtProfileIcon.Text = ResMgr.GetString(Constants.ProfileIcon, CulInfo);
                TBFooterCopyrightDescription.Text = ResMgr.GetString(Constants.CopyrightMsg, CulInfo);
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Constructor - GetLanguageSettingsFromResource() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        /// Edit mode. It calls neither GetNetworkCardName nor BindDefaultImages; LoadDataToView
        /// selects the card and icon itself and shows the stored values, not the card's live
        /// settings.
        /// </summary>
        public AddEditProfile(Profile profile)
        {
            try
            {
                InitializeComponent();
                selectedProfile = profile;
                imgSrcProfileIcon = new List<string>();
                ResMgr = new ResourceManager("IPqucikswitcher.Res", Assembly.GetExecutingAssembly());
                CulInfo = Settings.Default.culture;
                tbHeader.Text = Settings.Default.MainHeading;
                this.isEditMode = true;
                // Pack URIs load images built into the application. The Save image, header icon
                // and colors mark the window as editing.
                BitmapImage img = new BitmapImage(new Uri("pack://application:,,,/image/update.png"));
                btnSave.Source = img;
                tbxProfileTitle.Text = ResMgr.GetString(Constants.EditProfile, CulInfo);


                imgProfileHeader.Source = new BitmapImage(new Uri("pack://application:,,,/image/edit-profile-icon.png"));

                // The color string in CommonMethods.EditColorCode is converted to a Brush. If it
                // cannot be parsed, the exception skips LoadDataToView and the controls stay
                // empty.
                var bc = new BrushConverter();
                ProfileHeader.Background = (Brush)bc.ConvertFrom(CommonMethods.EditColorCode);
                ProfileTCP.Background = (Brush)bc.ConvertFrom(CommonMethods.EditColorCode);
                ProfileDNS.Background = (Brush)bc.ConvertFrom(CommonMethods.EditColorCode);
                LoadDataToView(selectedProfile);
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Constructor - AddEditProfile() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        /// This method is for showing Default images in 
        /// Image combobox
        /// </summary>
        private void BindDefaultImages()
        {
            try
            {
                imgSrcProfileIcon = new List<string>();
                DirectoryInfo imgDirInfo = CommonMethods.ImgDirInfo;
                // The default icon is whichever file GetFiles returns first.
                foreach (FileInfo direInfo in imgDirInfo.GetFiles())
                {
                    imgSrcProfileIcon.Add(direInfo.FullName);
                }
                cbbProfileIcon.ItemsSource = imgSrcProfileIcon;
                // An empty directory makes this index throw. The error is logged, and the combobox
                // is left bound to an empty list with nothing selected.
                cbbProfileIcon.SelectedItem = imgSrcProfileIcon[0];
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Method - BindDefaultImages() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        /// This Method is for adding Network Card Name  to ComboBox on AddEditProfile Load
        /// </summary>
        private void GetNetworkCardName(Profile Profile)
        {
            try
            {
                cbbNetworkCards.ItemsSource = WMIHelper.GetNICNames();
                if (!string.IsNullOrEmpty(Profile.NetworkCard))
                {
                    // If the stored name is not in the list, SelectedItem stays null. The next
                    // line then throws, the error is logged, and the checkboxes below are not set.
                    cbbNetworkCards.SelectedValue = Profile.NetworkCard;
                }
                else
                {
                    cbbNetworkCards.SelectedItem = WMIHelper.GetNICNames()[0];
                }
                // Writing the selection back means the profile names a card even when none was
                // stored.
                Profile.NetworkCard = cbbNetworkCards.SelectedItem.ToString();
                loadCurrentSetting(cbbNetworkCards.SelectedItem.ToString());
                // Each Config checkbox is always set to the opposite of its automatic checkbox.
                chkDNS.IsChecked = Profile.IsAutoDNS;
                chkObtainIPAddress.IsChecked = Profile.IsAutoIP;
                chkIPConfig.IsChecked = !Profile.IsAutoIP;
                chkDNSConfig.IsChecked = !Profile.IsAutoDNS;

            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Method - GetNetworkCardName() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        /// This method is for doing animation effect
        /// on Mouse Enter
        /// </summary>
        private void img_MouseEnter(object sender, MouseEventArgs e)
        {
            try
            {
                var img = (Image)sender;
                // Any sender that is not an Image fails this cast; the error is logged.
                img.Height = img.ActualHeight * 1.04;
                img.BitmapEffect = CommonMethods.DropShadowEffect_Enter();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Method - img_MouseEnter() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        /// This method is for doing animation effect
        /// on Mouse Leave
        /// </summary>
        private void img_MouseLeave(object sender, MouseEventArgs e)
        {
            try
            {
                var img = (Image)sender;
                // Divides the Height set on enter, so 52 / 1.04 returns the image to 50.
                img.Height = img.Height / 1.04;
                img.BitmapEffect = CommonMethods.DropShadowEffect_Leave();

            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Method - img_MouseLeave() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        ///This method is for draging window
        /// </summary>
        private void Drag_Down(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // DragMove works only while the left button is down, which is why it is checked
                // first. Marking the event handled stops it from going further up the tree.
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    DragMove();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Method - Drag_Down() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        ///This method is for inserting the data in Profile Document Fragment
        /// </summary>
        private void AddingValuesToNewProfile(Profile profile, XmlDocumentFragment docFrag)
        {
            try
            {
                docFrag.InnerXml = "<Profile>" +
                              "<ProfileID>" + profile.ProfileID + "</ProfileID>" +
                              "<ProfileName>" + SecurityElement.Escape(profile.ProfileName) + "</ProfileName>" +
                              "<ProfilePicture>" + SecurityElement.Escape(profile.ProfilePicture) + "</ProfilePicture>" +
                              "<IsActive>" + profile.IsActive + "</IsActive>" +
                              "<IsAutoIP>" + profile.IsAutoIP + "</IsAutoIP>" +
                              "<IsAutoDNS>" + profile.IsAutoDNS + "</IsAutoDNS>" +
                              "<NetworkCard>" + SecurityElement.Escape(profile.NetworkCard) + "</NetworkCard>" +
                              "<IPAddress>" + profile.IPAddress + "</IPAddress>" +
                              "<SubnetMask>" + profile.SubnetMask + "</SubnetMask>" +
                              "<Gateway>" + profile.Gateway + "</Gateway>" +
                              "<PreferredDNS>" + profile.PreferredDNS + "</PreferredDNS>" +
                              "<AuxilaryDNS>" + profile.AuxilaryDNS + "</AuxilaryDNS>" +
                              "</Profile>";
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Method - AddingValuesToNewProfile() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        ///This method is for getting the values from selectedProfile Object
        /// </summary>
        private void GetEditedProfile()
        {
            try
            {
                selectedProfile.ProfileName = tbxProfileName.Text.Trim();
                selectedProfile.ProfilePicture = cbbProfileIcon.SelectedItem.ToString();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Method - GetEditedProfile() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        ///This method is for browsing an image file
        /// </summary>
        private void Browse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Windows.Forms.OpenFileDialog Imgfdlg = new System.Windows.Forms.OpenFileDialog();
                Imgfdlg.Filter = "Images (*.BMP;*.JPG;*.GIF,*.PNG)|*.BMP;*.JPG;*.GIF;*.PNG;";
                if (System.Windows.Forms.DialogResult.OK == Imgfdlg.ShowDialog())
                {
                    string sourceFile = Imgfdlg.FileName;
                    if (File.Exists(sourceFile))
                    {
                        string destinationFile = Path.GetFileName(sourceFile);
                        string destinationFilePath = CommonMethods.ImgDirInfo + destinationFile;
                        // A file of the same name already in the directory is not overwritten. The
                        // existing entry is selected instead, even if the two images differ.
                        if (!File.Exists(destinationFilePath))
                        {
                            File.Copy(sourceFile, destinationFilePath);
                        }
                        else
                        {
                            // IndexOf matches the exact path string. A path not present in Items
                            // gives -1, and the indexer then throws; the error is logged.
                            int index = cbbProfileIcon.Items.IndexOf(destinationFilePath);
                            cbbProfileIcon.SelectedItem = imgSrcProfileIcon[index];
                            return;
                        }
                        // Index 0 makes the new icon the first entry, so it is easy to find and
                        // select.
                        imgSrcProfileIcon.Insert(0, destinationFilePath);
                        cbbProfileIcon.ItemsSource = imgSrcProfileIcon;
                        // The same list may already be the source, so its view is rebuilt.
                        cbbProfileIcon.Items.Refresh();
                        cbbProfileIcon.SelectedItem = imgSrcProfileIcon[0];
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Method - Browse_Click() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        ///This method is for Canceling on click of Cancel Button
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Method - btnCancel_Click() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        ///This method is for inserting new profile to xml file and adding to listview
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Two gates run in turn. ValidateOnOkButton only checks that required boxes are
                // not empty; ValidationData then checks the formats of the boxes whose automatic
                // option is not chosen.
                if (ValidateOnOkButton())
                {
                    // ValidationData is called a second time only to build the message text; it
                    // reads the same boxes, so it gives the same result.
                    if (!string.IsNullOrEmpty(ValidationData()))
                    {
                        var cm = new CommonMsgBox();
                        cm.TxtMsgBox.Text = "Data is incorrect. Please check: " + ValidationData();
                        cm.Owner = this;
                        cm.ShowDialog();
                        return;
                    }

                    // Must come before CheckProfileExistance, which compares
                    // selectedProfile.ProfileName.
                    GetEditedProfile();
                    //If creating a new Profile
                    if (!isEditMode)
                    {

                        try
                        {
                            // The GUID must be set before the duplicate check. That check skips
                            // rows with the same ID, and a fresh GUID matches none, so any stored
                            // profile with the same name counts as a clash.
                            if (string.IsNullOrEmpty(selectedProfile.ProfileID))
                            {
                                selectedProfile.ProfileID = Guid.NewGuid().ToString();

                            }
                        }
                        catch (Exception ex)
                        {
                            Log.AddLog("Window - AddEditProfile,  Method - btnOK_Click() - " + ex.Message, CommonMethods.ERROR);
                        }
                    }
                    //Checking for existance of profile
                    if (CheckProfileExistance())
                    {
                        try
                        {

                            var cm = new CommonMsgBox();
                            cm.TxtMsgBox.Text = "Profile Already Exist, Please Enter Another Profile";
                            cm.Owner = this;
                            cm.ShowDialog();
                            return;
                        }
                        catch (Exception ex)
                        {
                            Log.AddLog("Window - AddEditProfile,  Method - btnOK_Click() - " + ex.Message, CommonMethods.ERROR);
                        }

                    }
                    //Getting value of IP Address
                    selectedProfile = IPAddressObtainAutoOrNot(selectedProfile);
                    //Getting value of DNS Address
                    selectedProfile = DNSAddressObtainAutoOrNot(selectedProfile);

                    //function for writting Xml after getting from user all fields values in parameter selectedprofile
                    if (WriteXML(selectedProfile))
                    {
                        //If editing an existing profile
                        if (isEditMode)
                        {
                            // Only an edited profile marked active is applied to the card. A new
                            // profile is only saved.
                            if (selectedProfile.IsActive)
                            {
                                // Automatic IP switches the card to DHCP, and the DNS servers are
                                // then set only when DNS is manual.
                                if (selectedProfile.IsAutoIP)
                                {
                                    WMIHelper.SetDHCP(selectedProfile.NetworkCard);
                                    if (!selectedProfile.IsAutoDNS)
                                        WMIHelper.SetDNS(selectedProfile.NetworkCard, selectedProfile.PreferredDNS + "," + selectedProfile.AuxilaryDNS);
                                }
                                else
                                {
                                    // Manual IP passes address, mask, gateway and the comma-joined
                                    // DNS pair in a single call.
                                    WMIHelper.SetIP(selectedProfile.NetworkCard, selectedProfile.IPAddress, selectedProfile.SubnetMask, selectedProfile.Gateway, selectedProfile.PreferredDNS + "," + selectedProfile.AuxilaryDNS);
                                }
                            }

                            CommonMethods.DisplayMsgBox(CommonMethods.EditColorCode, ResMgr.GetString(CommonMethods.EditProfileMsg, CulInfo), this);
                        }
                        else
                        {
                            CommonMethods.DisplayMsgBox(CommonMethods.NewProfileColorCode, ResMgr.GetString(CommonMethods.NewProfileCreatedMsg, CulInfo), this);
                        }
                    }
                    else
                    {
                        // A failed save keeps the window open with the user's input.
                        Common.ShowErrorMsg("Profile could not be saved, please try again");
                        return;
                    }
                    // Reached only after a successful save.
                    Close();
                }
                else
                {
                    // Shown when ValidateOnOkButton finds a required box empty.
                    CommonMethods.DisplayMsgBox(CommonMethods.ProfileColorCode, ResMgr.GetString(CommonMethods.ProfileMsgBox, CulInfo), this);
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Method - btnOK_Click() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        ///This method is for closing the window on click on CloseButton
        /// </summary>
        private void CloseButton_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Method - CloseButton_Click() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        ///This method is for Validating fields on Click of 'Ok' Button 
        /// </summary>
        bool ValidateOnOkButton()
        {
            bool isValid = false;
            try
            {
                // && binds tighter than ||, so the middle group reads "auto IP, or (IP and mask)".
                // For example, auto IP checked with an empty IP box, gateway "a" and DNS "b" gives
                // true.
                isValid = !string.IsNullOrEmpty(tbxProfileName.Text)
                && (chkObtainIPAddress.IsChecked.HasValue && chkObtainIPAddress.IsChecked.Value || !string.IsNullOrEmpty(tbxIPAddress.Text) && !string.IsNullOrEmpty(tbxSubnetMask.Text))
                && !string.IsNullOrEmpty(tbxGateway.Text) && !string.IsNullOrEmpty(tbxPreferredDNS.Text);
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Method - ValidateOnOkButton() - " + ex.Message, CommonMethods.ERROR);
            }
            return isValid;
        }

        /// <summary>
        ///This method is for validating Profile/Profile Name entered
        /// </summary>
        bool CheckProfileExistance()
        {
            try
            {
                // Reset first so an earlier result cannot carry over. A file that fails to load is
                // logged and reported as no duplicate.
                IsProfileExist = false;
                List<Profile> profileList = (from p in XDocument.Load(CommonMethods.GetXmlPath).Descendants("Profile")
                                             select new Profile
                                             {
                                                 // A Profile element without a ProfileID or
                                                 // ProfileName child throws here; that is logged and
                                                 // counts as no duplicate.
                                                 ProfileID = p.Element("ProfileID").Value,
                                                 ProfileName = p.Element("ProfileName").Value.Trim()
                                             }).ToList();
                foreach (Profile item in profileList)
                {
                    if (item.ProfileName.Trim().ToUpper() == selectedProfile.ProfileName.Trim().ToUpper() && item.ProfileID != selectedProfile.ProfileID)
                    {
                        IsProfileExist = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Method - CheckProfileExistance() - " + ex.Message, CommonMethods.ERROR);
            }
            return IsProfileExist;
        }

        /// <summary>
        ///This method is for Applying Validation on  Data
        /// </summary>
        string ValidationData()
        {
            string validationMsg = string.Empty;
            try
            {
                // Checks run on trimmed text, while IPAddressObtainAutoOrNot and
                // DNSAddressObtainAutoOrNot store the text as typed.
                string IPAdress = tbxIPAddress.Text.Trim();
                string PreferredDNS = tbxPreferredDNS.Text.Trim();
                string SubnetMask = tbxSubnetMask.Text.Trim();
                string AuxilaryDNS = tbxAuxilaryDNS.Text.Trim();
                string Gateway = tbxGateway.Text.Trim();
                // Automatic options are saved with fixed words, so only the manual boxes are checked.
                bool IpManual = !(chkObtainIPAddress.IsChecked.HasValue && chkObtainIPAddress.IsChecked.Value);
                bool DNSManual = !(chkDNS.IsChecked.HasValue && chkDNS.IsChecked.Value);
                if (IpManual && !Common.IsValidIP(IPAdress))
                {
                    validationMsg = validationMsg + "\n- Invalid IP Address";
                }
                if (DNSManual && !Common.IsValidDNS(PreferredDNS))
                {
                    validationMsg = validationMsg + "\n- Invalid DNS";
                }
                if (DNSManual && !Common.IsValidDNS(AuxilaryDNS))
                {
                    validationMsg = validationMsg + "\n- Invalid Auxilary DNS";
                }
                if (IpManual && !Common.IsValidSubnetMask(SubnetMask))
                {
                    validationMsg = validationMsg + "\n- Invalid Subnet Mask";
                }
                if (IpManual && !Common.IsValidIP(Gateway))
                {
                    validationMsg = validationMsg + "\n- Invalid Gateway";
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Method - ValidationData() - " + ex.Message, CommonMethods.ERROR);
            }
            return validationMsg;
        }

        /// <summary>
        ///This method will switch to manual DNS when automatic IP Address is unchecked
        /// </summary>
        private void ChkObtainIPAddress_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (chkDNS.IsChecked.HasValue && chkDNS.IsChecked.Value)
                {
                    chkDNS.IsChecked = false;
                    chkDNSConfig.IsChecked = true;
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Method - ChkObtainIPAddress_Unchecked() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        ///This method will set values to xmlnodes on reading of values from  controls
        /// </summary>
        private void SetValuesToObtainIp(XmlNode nodeIsAuto, XmlNode nodeIPAddress, XmlNode nodeSubnetMask, XmlNode nodeGateway)
        {
            try
            {
                nodeIPAddress.InnerText = tbxIPAddress.Text;
                nodeSubnetMask.InnerText = tbxSubnetMask.Text;
                nodeGateway.InnerText = tbxGateway.Text;
                nodeIsAuto.InnerText = "false";
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Method - SetValuesToObtainIp() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        ///This method will set values to xmlnodes while checking Auto IP Address
        /// </summary>
        private static void SetAutoToObtainIp(XmlNode nodeIsAuto, XmlNode nodeIPAddress, XmlNode nodeSubnetMask, XmlNode nodeGateway)
        {
            try
            {
                nodeIPAddress.InnerText = "IP Auto";
                nodeSubnetMask.InnerText = "Auto";
                nodeGateway.InnerText = "Auto";
                nodeIsAuto.InnerText = "true";
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Method - SetAutoToObtainIp() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        ///This method is for setting the IP Address values depending on ObtainIPAdress
        /// </summary>
        Profile IPAddressObtainAutoOrNot(Profile profile)
        {
            try
            {
                if (chkObtainIPAddress.IsChecked.HasValue && chkObtainIPAddress.IsChecked.Value)
                {
                    IpAuto = true;
                    profile.IPAddress = "IP Automatic";
                    profile.Gateway = "Automatic";
                    profile.SubnetMask = "Automatic";
                    profile.IsAutoIP = true;
                }
                else
                {
                    IpAuto = false;
                    // The text goes in untrimmed and exactly as typed.
                    profile.IPAddress = tbxIPAddress.Text;
                    profile.Gateway = tbxGateway.Text;
                    profile.SubnetMask = tbxSubnetMask.Text;
                    profile.IsAutoIP = false;
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Method - IPAddressObtainAutoOrNot() - " + ex.Message, CommonMethods.ERROR);
            }
            return profile;
        }

        /// <summary>
        ///This method is for setting the DNSAddress values depending on AutoDNS
        /// </summary>
        Profile DNSAddressObtainAutoOrNot(Profile profile)
        {
            try
            {
                if (chkDNS.IsChecked.HasValue && chkDNS.IsChecked.Value)
                {
                    DNSAuto = true;
                    profile.PreferredDNS = "DNS Automatic";
                    profile.AuxilaryDNS = "DNS Automatic";
                    profile.IsAutoDNS = true;
                }
                else
                {
                    DNSAuto = false;
                    profile.PreferredDNS = tbxPreferredDNS.Text;
                    profile.AuxilaryDNS = tbxAuxilaryDNS.Text;
                    profile.IsAutoDNS = false;

                }

            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Method - DNSAddressObtainAutoOrNot() - " + ex.Message, CommonMethods.ERROR);
            }
            return profile;
        }

        /// <summary>
        ///This method will set values to xmlnodes on reading of values to  DNS controls
        /// </summary>
        private void SetValuesToObtainDNS(XmlNode nodeIsAutoDNS, XmlNode nodePreferredDNS, XmlNode nodeAuxilaryDNS)
        {
            try
            {
                nodePreferredDNS.InnerText = tbxPreferredDNS.Text;
                nodeAuxilaryDNS.InnerText = tbxAuxilaryDNS.Text;
                nodeIsAutoDNS.InnerText = "false";
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Method - SetValuesToObtainDNS() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        ///This method will set values to xmlnodes while checking AutoDNS checkBox 
        /// </summary>
        private static void SetAutoToObtainDNS(XmlNode nodeIsAutoDNS, XmlNode nodePreferredDNS, XmlNode nodeAuxilaryDNS)
        {
            try
            {
                nodePreferredDNS.InnerText = "DNS Auto";
                nodeAuxilaryDNS.InnerText = "Auto";
                nodeIsAutoDNS.InnerText = "true";
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Method - SetAutoToObtainDNS() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        ///This method is for loading data into the view on load of Window
        /// </summary>
        private void LoadDataToView(Profile profile)
        {
            try
            {
                cbbNetworkCards.ItemsSource = WMIHelper.GetNICNames();
                if (!string.IsNullOrEmpty(profile.ProfileName))
                {
                    foreach (string item in WMIHelper.GetNICNames())
                    {
                        if (item == profile.NetworkCard)
                        {
                            cbbNetworkCards.SelectedItem = item;
                        }
                    }
                }
                else
                {
                    cbbNetworkCards.SelectedItem = WMIHelper.GetNICNames()[0];
                }
                tbxProfileName.Text = profile.ProfileName;
                // Fields saved in automatic mode hold the fixed words, so those appear in the
                // boxes.
                tbxIPAddress.Text = profile.IPAddress;
                tbxGateway.Text = profile.Gateway;
                tbxSubnetMask.Text = profile.SubnetMask;
                tbxPreferredDNS.Text = profile.PreferredDNS;
                tbxAuxilaryDNS.Text = profile.AuxilaryDNS;

                imgSrcProfileIcon = new List<string>();
                DirectoryInfo ImgDirInfo = CommonMethods.ImgDirInfo;
                foreach (FileInfo direInfo in ImgDirInfo.GetFiles())
                {
                    imgSrcProfileIcon.Add(direInfo.FullName);
                }
                cbbProfileIcon.ItemsSource = imgSrcProfileIcon;

                // The stored icon path must match a listed file exactly. An empty path or a file
                // no longer in the directory falls back to the first icon.
                if (string.IsNullOrEmpty(profile.ProfilePicture))
                {
                    // An empty icon directory makes this index throw. The checkboxes below are
                    // then never set, and the error is logged.
                    cbbProfileIcon.SelectedItem = imgSrcProfileIcon[0];
                }
                else
                {
                    string item = imgSrcProfileIcon.FirstOrDefault(x => x == profile.ProfilePicture);
                    if (item != null)
                    {
                        cbbProfileIcon.SelectedItem = item;
                    }
                    else
                    {
                        cbbProfileIcon.SelectedItem = imgSrcProfileIcon[0];
                    }
                }

                chkDNS.IsChecked = profile.IsAutoDNS;
                chkObtainIPAddress.IsChecked = profile.IsAutoIP;
                chkIPConfig.IsChecked = !profile.IsAutoIP;
                chkDNSConfig.IsChecked = !profile.IsAutoDNS;
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Method - LoadDataToView() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        ///This method is for loading the current IP Settings of the selected network card
        /// </summary>
        private void loadCurrentSetting(string nicName)
        {
            try
            {
                string[] IPAddress, DefaultGateway, SubnetMask, DnsServer;
                WMIHelper.GetIP(nicName, out IPAddress, out SubnetMask, out DefaultGateway, out DnsServer);
                if (IPAddress != null && SubnetMask != null && DefaultGateway != null && DnsServer != null)
                {
                    // An empty array throws at its index after the earlier boxes are filled; the
                    // error is logged.
                    tbxIPAddress.Text = IPAddress[0];
                    tbxSubnetMask.Text = SubnetMask[0];
                    tbxGateway.Text = DefaultGateway[0];
                    tbxPreferredDNS.Text = DnsServer[0];
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - AddEditProfile,  Method - loadCurrentSetting() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        ///This method is for adding and modifying data to Xml
        /// </summary>
        private bool WriteXML(Profile profile)
        {
            bool success = false;
            try
            {
                XmlDocument doc = new XmlDocument();
                // The file is reloaded on every save, so changes made since the window opened are
                // kept.
                doc.Load(CommonMethods.GetXmlPath);

                //Updating the changes to existing Profile
                if (isEditMode)
                {
                    XmlElement root = doc.DocumentElement;
                    // Finds the Profile under the Profiles root whose ProfileID child equals the
                    // ID; GUID text has no quote that would break the XPath literal. No match
                    // leaves node null, ReplaceChild then throws, and the save reports false.
                    XmlNode node = root.SelectSingleNode("/Profiles/Profile[ProfileID='" + profile.ProfileID + "']");

                    XmlElement newxmlNode = doc.CreateElement("Profile");
                    CommonMethods.AddingValueToExistingProfile(profile, newxmlNode);
                    // Replacing the element in place keeps the profile's position in the file.
                    root.ReplaceChild(newxmlNode, node);
                    doc.Save(CommonMethods.GetXmlPath);
                }
                //Creating new Profile
                else
                {
                    XmlDocumentFragment documentFragment = doc.CreateDocumentFragment();
                    AddingValuesToNewProfile(profile, documentFragment);
                    XmlElement element = doc.DocumentElement;
                    // The new profile is added as the root's last child.
                    element.InsertAfter(documentFragment, element.LastChild);
                    doc.Save(CommonMethods.GetXmlPath);
                }

                success = true;
            }
            catch (Exception ex)
            {
                success = false;
                Log.AddLog("Window - AddEditProfile,  Method - WriteXML() - " + ex.Message, CommonMethods.ERROR);
            }
            return success;
        }

    }
}
