/*
 * Shared static helpers keep a per-user XML file of network profiles and drive the profile
 * screens. CreateXml makes the folder, the file with an empty Profiles root and the icon folder,
 * then stores the file path in GetXmlPath, which the readers and the activate and deactivate
 * methods load on every call. Reading turns each Profile element into a Profile object, while
 * writing rebuilds a whole Profile element from an object through AddingValueToExistingProfile.
 * ActivateProfile and DeactivateProfile first change the adapter through WMIHelper, then rewrite
 * the IsActive flags and save the file. Most methods catch any exception, log its message and
 * return whatever value they held at that point.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Xml.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using WPFTaskbarNotifier;
using System.Management;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Globalization;

namespace IPqucikswitcher.Classes
{
    /// <summary>
    /// All members are static and are reached through the type name; none of them uses instance
    /// state of the window.
    /// </summary>
    public class CommonMethods : Window
    {
        /// <summary>
        /// Each list is comma-separated and every entry ends with an underscore, so splitting on
        /// commas yields entries that still carry that trailing underscore.
        /// </summary>
        public static string FirefoxInstalled = "FIREFOX.EXE_,FIREFOX_,MOZILLA FIREFOX_,MOZILLA_,MOZILLA.EXE_";
        public static string ChromeInstalled = "Google Chrome.E5L2ULWP7JDVHZYNE57P2IDAUA_,Google_,Chrome_,Google Chrome_";
        public static string IEInstalled = "IEXPLORE.EXE_,IE_,IE.EXE_,INTERNET EXPLORER_,INTERNET EXPLORER.EXE_";
        public static string OperaInstalled = "OperaStable_,Opera_,Opera.exe_,OperaStable.exe_";
        public static string SafariInstalled = "Safari.exe_,Safari_,Apple Safari_,Apple Safari_,Apple Safari.exe_";

        #region "Global Variables"
        /// <summary>
        /// From here down to Setting, each value equals the name of its own field.
        /// </summary>
        public static String active = "active";
        public static String inactive = "inactive";
        public static string RegisterCurrentStatus = "RegisterCurrentStatus";
        public static string Register = "Register";
        public static string RegisterRegisteredBox = "RegisterRegisteredBox";
        public static string RegisterRegisteredUser = "RegisterRegisteredUser";
        public static string Pleaseinsertkey = "Pleaseinsertkey";
        public static string RegisterDescription = "RegisterDescription";
        public static string Setting = "Setting";
        /// <summary>
        /// Cache written by GetPath; it starts empty and holds the program folder with a trailing
        /// backslash after the first successful call.
        /// </summary>
        public static string path = "";
        /// <summary>
        /// Built once when the class is first used, under the per-user application data folder;
        /// CreateXml creates it and fills it from the program's own ProfileImages folder.
        /// </summary>
        public static DirectoryInfo ImgDirInfo = new DirectoryInfo(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Miteren IP Switcher\\ProfileImages\\");
        /// <summary>
        /// Empty until CreateXml sets it; every profile read and write in this class loads from
        /// this path.
        /// </summary>
        public static string GetXmlPath = string.Empty;

        #endregion

        #region "Methods"

        #region "Show Settings Notifier"
        public static void ShowNotifier()
        {
            try
            {
                // Opens a new notifier window, sets 1000 ms for opening and 5000 ms for staying
                // open, hides it again and only then calls Notify, so both timings are in place
                // before Notify runs.
                ExampleTaskbarNotifier popup = new ExampleTaskbarNotifier();
                popup.Show();
                popup.OpeningMilliseconds = 1000;
                popup.StayOpenMilliseconds = 5000;
                popup.Hide();
                popup.Notify();
            }
            catch (Exception ex)
            {
                Log.AddLog(" Class - CommonMethods,  Method - ShowNotifier() - " + ex.Message, ERROR);
            }
        }
        #endregion "Show Settings Notifier"

        #region Button Hover Drop animation
        /// <summary>
        /// Setting drop shadow animation for enter event in stack panels
        /// </summary>
        /// <returns>returns DropShadow</returns>
        public static DropShadowBitmapEffect DropShadowEffect_Enter()
        {
            // The effect is created before the try, so even if a setter throws, the caller still
            // receives an effect holding whatever values were set up to that point.
            var myDropShadowEffect = new DropShadowBitmapEffect();            
            try
            {
                // Color of the Drop Effect
                myDropShadowEffect.Color = new Color() { ScA = 2, ScB = 0, ScG = 0, ScR = 0 };

                // Direction of the Drop Effect
                myDropShadowEffect.Direction = 340;

                // Depth of the Drop Effect
                myDropShadowEffect.ShadowDepth = 25;

                // Softness of the Drop Effect
                myDropShadowEffect.Softness = 1;

                // How deep the drop shadow shoud preside
                myDropShadowEffect.Opacity = 0.1;
            }
            catch (Exception ex)
            {
                Log.AddLog(" Class - CommonMethods,  Method - DropShadowEffect_Enter() - " + ex.Message, ERROR);
            }
            return myDropShadowEffect;
        }
        /// <summary>
        /// Setting drop shadow animation for leave event in stack panels
        /// </summary>
        /// <returns>returns DropShadow</returns>
        public static DropShadowBitmapEffect DropShadowEffect_Leave()
        {            
            // Every property is zero here, including the colour's alpha and the opacity, so the
            // returned effect draws no visible shadow and replaces the look set by
            // DropShadowEffect_Enter.
            var myDropShadowEffect = new DropShadowBitmapEffect();            
            try
            {
                // Color of the Drop Effect
                myDropShadowEffect.Color = new Color() { ScA = 0, ScB = 0, ScG = 0, ScR = 0 };

                // Direction of the Drop Effect
                myDropShadowEffect.Direction = 0;

                // Depth of the Drop Effect
                myDropShadowEffect.ShadowDepth = 0;

                // Softness of the Drop Effect
                myDropShadowEffect.Softness = 0;

                // How deep the drop shadow shoud preside
                myDropShadowEffect.Opacity = 0;
            }
            catch (Exception ex)
            {
                Log.AddLog(" Class - CommonMethods,  Method - DropShadowEffect_Leave() - " + ex.Message, ERROR);
            }
            return myDropShadowEffect;
        }
        #endregion Button Hover Drop animation

        #region Data Handling
        /// <summary>
        /// Created Xml File for storing the values of IP,Subnet,Gateway,DNS,Network Card and Image Path.
        /// </summary>
        public static string CreateXml()
        {
            // Stays empty if anything before the file path is built throws, so callers then
            // receive an empty string instead of a path.
            string xmlPath = string.Empty;
            try
            {
                string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                 appDataPath = appDataPath + "\\Miteren IP Switcher\\xml";
                if (!Directory.Exists(appDataPath))
                {
                    Directory.CreateDirectory(appDataPath);
                }

                xmlPath = appDataPath + "\\ProfileDetails.xml";
                // An existing file is left untouched, so saved profiles survive restarts; only a
                // missing file gets the declaration and the empty Profiles root that the readers
                // search for Profile elements.
                if (!File.Exists(xmlPath))
                {
                    XDocument xDoc = new XDocument(new XDeclaration("1.0", "UTF-8", "yes"),
                                   new XElement("Profiles"));
                    xDoc.Save(xmlPath);
                }
                // Shared state: the readers and the activate and deactivate methods all load from
                // this path, and within this class it is assigned nowhere else.
                CommonMethods.GetXmlPath = xmlPath;
                // A new profile-icon folder starts with the default icons shipped beside the program.
                if (!Directory.Exists(ImgDirInfo.FullName))
                {
                    ImgDirInfo.Create();
                    // GetPath returns the program folder with a trailing backslash, so the
                    // subfolder name is appended without a separator; the copy runs only when the
                    // icon folder is missing, so icons later removed from it are not restored.
                    foreach (string icon in Directory.GetFiles(GetPath() + "ProfileImages"))
                    {
                        // Copying without overwrite is enough here because the target folder was
                        // created empty just above.
                        File.Copy(icon, Path.Combine(ImgDirInfo.FullName, Path.GetFileName(icon)));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Class - CommonMethods,  Method - CreateXml() - " + ex.Message, CommonMethods.ERROR);
            }
            return xmlPath;

        }
        #endregion Data Handling

        #region Global Paths
        /// <summary>
        /// Get the application startup path
        /// </summary>
        /// <returns>returns startup path</returns>
        public static String GetPath()
        {
            try
            {
                // The result is also stored in the static path field; if a step throws, the method
                // returns the value from the last successful call, or an empty string on the first
                // call.
                path = Assembly.GetExecutingAssembly().Location;
                // Keeps everything up to and including the last backslash, e.g. C:\Tools\app.exe
                // becomes C:\Tools\.
                path = path.Substring(0, path.LastIndexOf('\\') + 1);
            }
            catch (Exception ex)
            {
                Log.AddLog("Class - CommonMethods,  Method - GetPath() - " + ex.Message, ERROR);
            }
            return path;
        }
        #endregion Global Paths

        #region Button Hover Animation

        /// <summary>
        /// Zoom in animation in profile list box item
        /// </summary>
        /// <param name="sender">Profile Primary panel as control</param>
        public static void StkPnlMouseEnter(object sender)
        {
            try
            {
                StackPanel primPanel = sender as StackPanel;
                // Multiplying by 1.04 pairs with the division in StkPnlMouseLeave, so a panel of
                // height 100 goes to 104 and back to 100 (up to rounding); a panel with no
                // explicit height holds NaN and stays NaN. A sender that is not a StackPanel
                // becomes null, and the resulting exception is only logged.
                primPanel.Height = primPanel.Height * 1.04;
            }
            catch (Exception ex)
            {
                Log.AddLog(" Class - CommonMethods,  Method - StkPnlMouseEnter() - " + ex.Message, ERROR);
            }
        }
        /// <summary>
        /// Zoom out animation in profile list box item
        /// </summary>
        /// <param name="sender">Profile Primary panel as control</param>
        public static void StkPnlMouseLeave(object sender)
        {
            try
            {
                StackPanel primPanel = sender as StackPanel;
                // Must run once per StkPnlMouseEnter call; an unmatched enter or leave leaves the
                // panel taller or shorter, and repeats compound, e.g. two enters give 100 × 1.04 ×
                // 1.04 = 108.16.
                primPanel.Height = primPanel.Height / 1.04;
            }
            catch (Exception ex)
            {
                Log.AddLog(" Class - CommonMethods,  Method - StkPnlMouseLeave() - " + ex.Message, ERROR);
            }
        }
        #endregion Button Hover Animation

        /// <summary>
        /// Display the message box with the specified color
        /// </summary>
        /// <param name="colorCode">Hexa decimal color code</param>
        /// <param name="alertMsg">text</param>
        /// <param name="window">window on which the msg needs to be shown</param>
        public static void DisplayMsgBox(string colorCode, string alertMsg, Window window)
        {
            try
            {
                CommonMsgBox msgBox = new CommonMsgBox();
                BrushConverter brushconvertor = new BrushConverter();
                // BrushConverter parses hex text such as the values in the Color Code region; an
                // unparsable code throws here, before the box appears, so the message only reaches
                // the log.
                msgBox.imgHeader.Background = (Brush)brushconvertor.ConvertFrom(colorCode);
                msgBox.TxtMsgBox.Text = alertMsg;
                msgBox.Owner = window;
                // ShowDialog blocks the caller until the box is closed.
                msgBox.ShowDialog();
            }
            catch (Exception ex)
            {
                Log.AddLog(" Class - CommonMethods,  Method - DisplayMsgBox() - " + ex.Message, ERROR);
            }
        }

        /// <summary>
        /// Returns the selected profile object from profile list
        /// </summary>
        /// <param name="profileId"></param>
        /// <returns>Profile object</returns>
        public static Profile GetSelectedProfileObjectFromProfileList(string profileId)
        {
            Profile selectedProfileObject = null;
            try
            {


                // The whole file is read on each call, so the result reflects the last save rather
                // than any profile object held in memory; Descendants matches Profile elements at
                // any depth.
                var xmlDoc = XDocument.Load(CommonMethods.GetXmlPath);
                var profiles = xmlDoc.Descendants("Profile");
                // Non-matching elements map to null and are filtered out; because Select and where
                // are lazy, FirstOrDefault stops at the first element whose ProfileID equals
                // profileId and later elements are never built. With no match the result is null,
                // and an earlier element lacking a ProfileID child throws, which also returns
                // null.
                selectedProfileObject = (from x in profiles.ToList().Select(x =>
                 {
                     Profile obj = null;
                     if (x.Element(ProfileID).Value == profileId)
                     {
                         obj = new Profile();

                         obj.ProfileID = x.Element(ProfileID).Value;
                         obj.ProfileName = x.Element(ProfileName).Value;
                         obj.ProfilePicture = x.Element(ProfilePicture).Value;
                         obj.NetworkCard = x.Element(NetworkCard).Value;
                         obj.IPAddress = x.Element(IPAddress).Value;
                         obj.SubnetMask = x.Element(SubnetMask).Value;
                         obj.Gateway = x.Element(Gateway).Value;
                         obj.PreferredDNS = x.Element(PreferredDNS).Value;
                         obj.AuxilaryDNS = x.Element(AuxilaryDNS).Value;
                         // Convert.ToBoolean ignores case, so the True and False written by
                         // AddingValueToExistingProfile and the true and false written by the
                         // activate and deactivate loops both parse; any other text throws and the
                         // lookup returns null.
                         obj.IsActive = Convert.ToBoolean(x.Element(IsActive).Value);
                         obj.IsAutoIP = Convert.ToBoolean(x.Element(IsAutoIP).Value);
                         obj.IsAutoDNS = Convert.ToBoolean(x.Element(IsAutoDNS).Value);

                     }
                     return obj;
                 }) where x != null
                                                       select x).FirstOrDefault();

            }
            catch (Exception ex)
            {
                Log.AddLog(" Class - CommonMethods,  Method - GetSelectedProfileObjectFromProfileList() - " + ex.Message, ERROR);
            }
            return selectedProfileObject;
        }

        /// <summary>
        /// Sets the background for Active profile
        /// </summary>
        public static void SetBackgroundsForActiveProfiles(bool isActive, Profile profile)
        {
            try
            {
                // An inactive profile is left as it is: borderColor and ActivatedColor are never
                // reset here, so an object that was once styled active keeps the green look until
                // those properties are replaced.
                if (isActive == true)
                {
                    LinearGradientBrush background = new LinearGradientBrush();
                    // Relative coordinates from top centre to bottom centre give a vertical
                    // gradient: GhostWhite at the top, Linen in the middle and LightGreen at the
                    // bottom.
                    background.StartPoint = new Point(0.5, 0);
                    background.EndPoint = new Point(0.5, 1);
                    background.GradientStops.Add(new GradientStop(Colors.GhostWhite, 0.0));
                    background.GradientStops.Add(new GradientStop(Colors.Linen, 0.5));
                    background.GradientStops.Add(new GradientStop(Colors.LightGreen, 1.0));

                    profile.borderColor = Brushes.LightGreen;
                    profile.ActivatedColor = background;

                }
            }
            catch (Exception ex)
            {
                Log.AddLog(" Class - CommonMethods,  Method - SetBackgroundsForActiveProfiles() - " + ex.Message, ERROR);
            }
        }

        /// <summary>
        /// Returns the background for Selected profile
        /// </summary>
        public static System.Windows.Media.LinearGradientBrush GetBackgroundsForSelectedProfiles()
        {
            LinearGradientBrush background = new LinearGradientBrush();
            try
            {

                background.StartPoint = new Point(0.5, 0);
                background.EndPoint = new Point(0.5, 1);
                // All three stops are SkyBlue, so the brush paints a solid fill even though it is
                // a gradient.
                background.GradientStops.Add(new GradientStop(Colors.SkyBlue, 0.0));
                background.GradientStops.Add(new GradientStop(Colors.SkyBlue, 0.5));
                background.GradientStops.Add(new GradientStop(Colors.SkyBlue, 1.0));

                DropShadowEffect_Enter();
            }
            catch (Exception ex)
            {
                Log.AddLog(" Class - CommonMethods,  Method - SetBackgroundsForActiveProfiles() - " + ex.Message, ERROR);
            }
            return background;
        }

        /// <summary>
        /// Reads the Data from xml file add the values as list of object & returns.
        /// </summary>
        public static List<Profile> ReadXmlForNotification()
        {
            List<Profile> profileDetails = null;
            try
            {
                GetPath();               
                // Builds a lighter profile than ReadXmlAndFillListProfiles, reading only ID,
                // active flag, picture and name; any malformed element makes the whole call return
                // null, not a partial or empty list.
                profileDetails = (from x in XDocument.Load(CommonMethods.GetXmlPath).Descendants("Profile").ToList().Select(x =>
                 {
                     var obj = new Profile();
                     obj.ProfileID = x.Element("ProfileID").Value;
                     obj.IsActive = Convert.ToBoolean(x.Element("IsActive").Value);
                     obj.ProfilePicture = x.Element("ProfilePicture").Value;
                     // Must follow the IsActive assignment, because the background is chosen from
                     // that flag.
                     CommonMethods.SetBackgroundsForActiveProfiles(obj.IsActive, obj);
                     obj.ProfileName = x.Element("ProfileName").Value;
                     return obj;
                 })
                                  select x).ToList();

            }
            catch (Exception ex)
            {
                Log.AddLog(" Class - CommonMethods,  Method - ReadXmlForNotification() - " + ex.Message, ERROR);
            }
            return profileDetails;
        }

        /// <summary>
        /// Sets the background for active profile
        /// </summary>
        /// <param name="activateProfile"></param>
        public static void SetProfileValues(Profile activateProfile)
        {
            try
            {
                // Forcing the flag to true before styling means the object gets the active
                // brushes, and ActivateProfile relies on this so the element it rebuilds from the
                // object is saved with IsActive True.
                activateProfile.IsActive = true;

                SetBackgroundsForActiveProfiles(activateProfile.IsActive, activateProfile);
            }
            catch (Exception ex)
            {
                Log.AddLog(" Class - CommonMethods,  Method - SetProfileValues() - " + ex.Message, ERROR);
            }
        }

        /// <summary>
        /// Addeds the value to existing profile.
        /// </summary>
        /// <param name="profile">The profile.</param>
        /// <param name="newProfileElement">The new profile element.</param>
        public static void AddingValueToExistingProfile(Profile profile, System.Xml.XmlElement newProfileElement)
        {
            try
            {
                // Replaces the element's entire content with twelve child elements whose names
                // match the constants the readers look up. Strings pass through EscapeXml so
                // characters such as & or < cannot break the markup, and booleans are written by
                // bool.ToString as True or False. A null string adds nothing, so that element is
                // written empty and reads back as an empty string, not null.
                newProfileElement.InnerXml = "<ProfileID>" + EscapeXml(profile.ProfileID) + "</ProfileID>" +
                                            "<ProfileName>" + EscapeXml(profile.ProfileName) + "</ProfileName>" +
                                            "<ProfilePicture>" + EscapeXml(profile.ProfilePicture) + "</ProfilePicture>" +
                                            "<IsActive>" + profile.IsActive + "</IsActive>" +
                                            "<IsAutoIP>" + profile.IsAutoIP + "</IsAutoIP>" +
                                            "<IsAutoDNS>" + profile.IsAutoDNS + "</IsAutoDNS>" +
                                            "<NetworkCard>" + EscapeXml(profile.NetworkCard) + "</NetworkCard>" +
                                            "<IPAddress>" + EscapeXml(profile.IPAddress) + "</IPAddress>" +
                                            "<SubnetMask>" + EscapeXml(profile.SubnetMask) + "</SubnetMask>" +
                                            "<Gateway>" + EscapeXml(profile.Gateway) + "</Gateway>" +
                                            "<PreferredDNS>" + EscapeXml(profile.PreferredDNS) + "</PreferredDNS>" +
                                            "<AuxilaryDNS>" + EscapeXml(profile.AuxilaryDNS) + "</AuxilaryDNS>";
            }
            catch (Exception ex)
            {
                Log.AddLog(" Class - CommonMethods,  Method - AddingValueToExistingProfile() - " + ex.Message, ERROR);
            }
        }

        /// <summary>
        /// Escapes the characters that are not allowed in xml text.
        /// </summary>
        private static string EscapeXml(string value)
        {
            // Replaces the five XML special characters with entities, e.g. A&B becomes A&amp;B;
            // null is passed through unchanged.
            return value == null ? null : System.Security.SecurityElement.Escape(value);
        }

        /// <summary>
        /// Refreshes the item source profile.
        /// </summary>
        /// <returns></returns>
        public static List<Profile> RefreshItemSourceProfile()
        {
            List<Profile> listProfile = null;
            try
            {
                // Starting from an empty list matters: ReadXmlAndFillListProfiles returns its
                // argument unchanged when reading fails, so the caller gets an empty list rather
                // than null.
                listProfile = new List<Profile>();
                listProfile = ReadXmlAndFillListProfiles(listProfile);
            }
            catch (Exception ex)
            {
                Log.AddLog(" Class - CommonMethods,  Method - RefreshItemSourceProfile() - " + ex.Message, ERROR);
            }
            return listProfile;
        }

        /// <summary>
        /// Activates the profile.
        /// </summary>
        /// <param name="activateProfile">The activate profile.</param>        
        public static void ActivateProfile(Profile activateProfile)
        {
            try
            {

                //set selected profile Id                
                String selectedProfileId = activateProfile.ProfileID;
                var xmlDoc = XDocument.Load(CommonMethods.GetXmlPath);
                //Setting the values and active profile in the xml file                
                if (activateProfile.IsAutoIP == true)
                {
                    // With automatic IP the adapter is switched to DHCP; DNS is then set
                    // explicitly only when IsAutoDNS is false, as the preferred and auxiliary
                    // values joined by a comma.
                    WMIHelper.SetDHCP(activateProfile.NetworkCard);
                    if (!activateProfile.IsAutoDNS)
                        WMIHelper.SetDNS(activateProfile.NetworkCard, activateProfile.PreferredDNS + "," + activateProfile.AuxilaryDNS);
                }
                else
                {
                    // A static profile passes address, mask, gateway and the comma-joined DNS pair
                    // in one call. The adapter is changed before the file is touched, so if the
                    // XML steps below throw, the network is already switched while the file still
                    // marks the earlier profile active.
                    WMIHelper.SetIP(activateProfile.NetworkCard, activateProfile.IPAddress, activateProfile.SubnetMask, activateProfile.Gateway, activateProfile.PreferredDNS + "," + activateProfile.AuxilaryDNS);
                }

                XmlDocument xdoc = new XmlDocument();
                //Load xml document that's going to get 'EDITED'
                xdoc.Load(CommonMethods.GetXmlPath);
                //Get all nodes in xml file that match Profile
                XmlNodeList nodelist = xdoc.GetElementsByTagName("Profile");              

                //Loop over each node that matches Profile
                foreach (XmlNode node in nodelist)
                {
                    // Marks the chosen ID active and every other profile inactive, so after the
                    // save only that ID is flagged active; a Profile element missing ProfileID or
                    // IsActive throws and stops the save.
                    if (node.SelectSingleNode("ProfileID").InnerText == selectedProfileId)
                    {
                        node.SelectSingleNode("IsActive").InnerText = "true";
                    }
                    else
                    {
                        node.SelectSingleNode("IsActive").InnerText = "false";
                    }
                }
                //Now get a matching node that has the matching Profile we are looking for
                {
                    {
                        XmlNode node = null;
                        XmlElement root = xdoc.DocumentElement;
                        //Find matching Profile node to update
                        node = root.SelectSingleNode("/Profiles/Profile[ProfileID='" + activateProfile.ProfileID + "']");
                        {
                            XmlElement newProfileElement = xdoc.CreateElement("Profile");
                            // SetProfileValues must run before the element is built, so the
                            // object's IsActive is true and the rebuilt element agrees with the
                            // loop; otherwise a stale false on the object would overwrite the flag
                            // just set.
                            SetProfileValues(activateProfile);
                            AddingValueToExistingProfile(activateProfile, newProfileElement);
                            root.ReplaceChild(newProfileElement, node);
                            // One save at the end writes the flag loop and the replacement
                            // together; an exception before this line leaves the file as it was.
                            xdoc.Save(CommonMethods.GetXmlPath);
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                Log.AddLog(" Class - CommonMethods,  Method - ActivateProfile() - " + ex.Message, ERROR);
            }
        }

        /// <summary>
        /// Deactivates the profile.
        /// </summary>
        /// <param name="deactivateProfile">The deactivate profile.</param>
        public static void DeactivateProfile(Profile deactivateProfile)
        {
            // The adapter goes back to DHCP whatever the profile's IsAutoIP or stored addresses,
            // and this happens before the file is edited, so a later XML failure leaves DHCP in
            // place while the file still marks the profile active.
            try
            {
                //set selected profile Id                
                String selectedProfileId = deactivateProfile.ProfileID;
                var xmlDoc = XDocument.Load(CommonMethods.GetXmlPath);

                // Setting Dynamic IP                 
                WMIHelper.SetDHCP(deactivateProfile.NetworkCard);

                XmlDocument xdoc = new XmlDocument();
                //Load xml document that's going to get 'EDITED'
                xdoc.Load(CommonMethods.GetXmlPath);
                //Get all nodes in xml file that match Profile
                XmlNodeList nodelist = xdoc.GetElementsByTagName("Profile");

                //Changing the selected Profile status as out of Active mode                               

                //Loop over each node that matches Profile
                foreach (XmlNode node in nodelist)
                {
                    // Only the first element with the ID is touched; other profiles keep their
                    // flags. What matters afterwards is the object update, because the node edited
                    // here is replaced below by an element rebuilt from the object, so the
                    // object's IsActive must already be false.
                    if (node.SelectSingleNode("ProfileID").InnerText == selectedProfileId)
                    {
                        node.SelectSingleNode("IsActive").InnerText = "false";
                        deactivateProfile.IsActive = false;
                        break;
                    }
                }
                //Now get a matching node that has the matching Profile we are looking for
                {
                    {
                        // If no element has the ID, node stays null, ReplaceChild throws and
                        // nothing is saved, although the adapter already uses DHCP.
                        XmlNode node = null;
                        XmlElement root = xdoc.DocumentElement;
                        //Find matching Profile node to update
                        node = root.SelectSingleNode("/Profiles/Profile[ProfileID='" + deactivateProfile.ProfileID + "']");
                        {
                            XmlElement newProfileElement = xdoc.CreateElement("Profile");

                            AddingValueToExistingProfile(deactivateProfile, newProfileElement);

                            root.ReplaceChild(newProfileElement, node);
                            xdoc.Save(CommonMethods.GetXmlPath);
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                Log.AddLog(" Class - CommonMethods,  Method - DeactivateProfile() - " + ex.Message, ERROR);
            }
        }

        /// <summary>
        /// Displaies the MSG for delete activate.
        /// </summary>
        /// <param name="colorCode">The color code.</param>
        /// <param name="alertMsg">The alert MSG.</param>
        /// <param name="window">The window.</param>
        /// <returns></returns>
        public static bool? DisplayMsgForDeleteActivate(string colorCode, string alertMsg, Window window)
        {
            // Null is returned when anything throws before or while the box is shown; otherwise
            // the value is ShowDialog's result, which can itself be null if the box closes without
            // a dialog result.
            bool? res = null;
            try
            {

                IPqucikswitcherMsgBox msgBox = new IPqucikswitcherMsgBox();
                BrushConverter brushconvertor = new BrushConverter();
                msgBox.stkHeader.Background = (Brush)brushconvertor.ConvertFrom(colorCode);
                msgBox.TxtMsgBox.Text = alertMsg;
                msgBox.Owner = window;
                res = msgBox.ShowDialog();
            }
            catch (Exception ex)
            {
                Log.AddLog(" Class - CommonMethods,  Method - DisplayMsgForDeleteActivate() - " + ex.Message, ERROR);
            }
            return res;

        }

        /// <summary>
        /// Sets the Today's date for License Validation
        /// </summary>
        public static void SetTodaysDate(string Date)
        {
            string result = string.Empty, loginDecrypt = string.Empty;
            try
            {
                // The path comes from CreateRegistryDateFile, which also makes sure the folder and
                // file exist; if that step failed and returned an empty string, the FileStream
                // constructor throws and the error is logged.
                result = CreateRegistryDateFile(result);

                // FileMode.Create truncates an existing file, so the file holds only the latest
                // Date line; a StreamWriter with Encoding.UTF8 also writes a byte-order mark at
                // the start.
                using (FileStream fs = new FileStream(result, FileMode.Create))
                {
                    using (StreamWriter writer = new StreamWriter(fs, Encoding.UTF8))
                    {
                        writer.WriteLine(Date);
                        writer.Close();
                    }
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Class - CommonMethods,  Method - SetTodaysDate() - " + ex.Message.ToString(), Constants.ERROR);
            }
        }

        /// <summary>
        /// Creates the registry of time file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public static string CreateRegistryDateFile(string fileName)
        {
            fileName = string.Empty;
            try
            {
                // When no exception occurs the result is Constants.LoginDateFilePath; an existing
                // file is returned as it is, without being opened or changed.
                fileName = Constants.LoginDateFilePath;

                if (!File.Exists(fileName))
                {
                    // The folder is the text up to and including the last backslash, e.g.
                    // C:\Data\app\date.txt gives C:\Data\app\.
                    var folder = fileName.Substring(0, fileName.LastIndexOf('\\') + 1);
                    if (!Directory.Exists(folder))
                    {
                        Directory.CreateDirectory(folder);
                    }

                    if (!File.Exists(fileName))
                    {
                        // File.Create returns an open stream; closing it at once releases the file
                        // so SetTodaysDate can open it for writing.
                        File.Create(fileName).Close();
                    }

                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Class - CommonMethods,  Method - CreateRegistryDateFile() - " + ex.Message.ToString(), Constants.ERROR);
            }
            return fileName;
        }

        /// <summary>
        /// Reads the XML and fill list profiles.
        /// </summary>
        /// <param name="lstProfile">The LST profile.</param>        
        /// <returns></returns>
        public static List<Profile> ReadXmlAndFillListProfiles(List<Profile> lstProfile)
        {
            try
            {
                // The assignment happens only after ToList finishes, so if any element is
                // malformed the caller's list comes back unchanged and none of the parsed profiles
                // are kept.
                lstProfile = (from x in XDocument.Load(CommonMethods.GetXmlPath).Descendants("Profile").ToList().Select(x =>
                 {
                     Profile obj = new Profile();
                     obj.ProfileID = x.Element(ProfileID).Value;
                     obj.IPAddress = x.Element(IPAddress).Value;
                     obj.SubnetMask = x.Element(SubnetMask).Value;
                     obj.Gateway = x.Element(Gateway).Value;
                     obj.PreferredDNS = x.Element(PreferredDNS).Value;
                     obj.AuxilaryDNS = x.Element(AuxilaryDNS).Value;
                     obj.ProfileName = x.Element(ProfileName).Value;
                     obj.IsActive = Convert.ToBoolean(x.Element(IsActive).Value);
                     // ProfileImagePath and ProfilePicture both receive the stored picture path.
                     // IsAutoIP and IsAutoDNS are not read in this method, so these objects carry
                     // whatever Profile gives them by default;
                     // GetSelectedProfileObjectFromProfileList is the reader that fills them.
                     obj.ProfileImagePath = x.Element(ProfilePicture).Value;
                     obj.ProfilePicture = x.Element(ProfilePicture).Value;
                     obj.NetworkCard = x.Element(NetworkCard).Value;
                     SetBackgroundsForActiveProfiles(obj.IsActive, obj);
                     return obj;
                 })
                                select x).ToList();

            }
            catch (Exception ex)
            {
                Log.AddLog(" Class - CommonMethods,  Method - ReadXmlAndFillListProfiles() - " + ex.Message, ERROR);
            }
            return lstProfile;
        }

        /// <summary>
        /// Binds the text to the textbox which is currently connected with application
        /// </summary>
        /// <param name="lstProfile">profilelist</param>
        /// <param name="activeProfileName"></param>
        public static void BindCurrentlyConnectedTo(List<Profile> lstProfile, TextBlock activeProfileName, Image activeProfilePicture)
        {
            string currentlyActiveProfile = "";
            string image = "";
            try
            {
                // The first active profile wins and the loop stops there. Each inactive profile
                // before it clears name and picture, so a list of inactive then active ends
                // showing the second profile, a list with none active ends cleared, and an empty
                // list leaves the controls as they were.
                foreach (Profile profiles in lstProfile)
                {
                    if (profiles.IsActive == true)
                    {
                        currentlyActiveProfile = profiles.ProfileName;
                        image = profiles.ProfilePicture;
                        activeProfileName.Text = currentlyActiveProfile;
                        // new Uri needs an absolute path; an empty or relative picture value
                        // throws here after the name was already set, so the name shows without a
                        // picture.
                        activeProfilePicture.Source = new BitmapImage(new Uri(image));
                        break;
                    }
                    else
                    {
                        currentlyActiveProfile = "";
                        image = "";
                        activeProfileName.Text = "";
                        activeProfilePicture.Source = null;
                    }
                }

            }
            catch (Exception ex)
            {
                Log.AddLog("Class - CommonMethods,  Method - BindCurrentlyConnectedTo() - " + ex.Message, "ERROR");
            }
        }
        /// <summary>
        /// Setting the text of ststic details column and a line of text for profile details
        /// </summary>
        /// <param name="prof">profile list</param>
        /// <param name="gdProfileDetails">grid</param>
        /// <param name="stkNoProfileDetails"></param>
        /// <param name="NetworkCardValue"></param>
        /// <param name="IPAddressValue"></param>
        /// <param name="SubnetMaskValue"></param>
        /// <param name="GatewayValue"></param>
        /// <param name="PreferedDnsValue"></param>
        /// <param name="AlternateDnsValue"></param>
        /// <param name="imgNetwork"></param>
        public static void SetValuesToNetwork(List<Profile> prof, Grid gdProfileDetails, StackPanel stkNoProfileDetails, ref string NetworkCardValue, ref string IPAddressValue, ref string SubnetMaskValue, ref string GatewayValue, ref string PreferedDnsValue, ref string AlternateDnsValue, Image imgNetwork)
        {
            try
            {
                // The visibility switch happens before the list is read, so an empty list, which
                // throws on prof[0], still shows the details grid while the ref values keep their
                // old contents.
                gdProfileDetails.Visibility = System.Windows.Visibility.Visible;
                stkNoProfileDetails.Visibility = System.Windows.Visibility.Collapsed;
                // Only the first profile is used; the ref parameters write straight into the
                // caller's variables, and a null field throws on ToString, leaving the values
                // after it unassigned.
                NetworkCardValue = prof[0].NetworkCard.ToString();
                IPAddressValue = prof[0].IPAddress.ToString();
                SubnetMaskValue = prof[0].SubnetMask.ToString();
                GatewayValue = prof[0].Gateway.ToString();
                PreferedDnsValue = prof[0].PreferredDNS.ToString();
                AlternateDnsValue = prof[0].AuxilaryDNS.ToString();
                // The picture is replaced only when the file exists; otherwise the image keeps
                // whatever it showed before.
                if (File.Exists(prof[0].ProfilePicture.ToString()))
                {
                    imgNetwork.Source = new BitmapImage(new Uri(prof[0].ProfilePicture.ToString()));
                }
            }
            catch (Exception ex)
            {
                Log.AddLog("Class - CommonMethods,  Method - SetValuesToNetwork() - " + ex.Message, "ERROR");
            }
        }

        /// <summary>
        /// Provides the Culture info for the date passed as parameter
        /// </summary>
        /// <param name="date">datetime value in string</param>
        /// <returns>DateTime object</returns>
        public static DateTime GetDateCulture(string date)
        {
            // A null date is not equal to string.Empty, so it reaches TryParse, which returns
            // false for null; both null and empty input therefore give DateTime.MinValue.
            if (date != string.Empty)
            {
                CultureInfo myCI = CultureInfo.InvariantCulture;
                DateTime res = DateTime.MinValue;
                // On failure TryParse leaves res at DateTime.MinValue, so text it cannot parse
                // returns MinValue, the same as the empty case.
                if (DateTime.TryParse(date, out res) == true)
                    return res;
                else
                    return res;
            }
            else
                return DateTime.MinValue;
        }
        #endregion Methods

        #region "Resource"
        /// <summary>
        /// Both are static, so one resource manager and one culture are shared across the program;
        /// they stay null until assigned.
        /// </summary>
        public static System.Resources.ResourceManager ResMgr;
        public static System.Globalization.CultureInfo CulInfo;
        #endregion "Resource"

        #region "Confirmation Message"
        /// <summary>
        /// As in the Global Variables region, each of these values equals the name of its own
        /// field.
        /// </summary>
        public static string AlertDeleteMsg = "AlertDeleteMsg";
        public static string AlertActivateMsg = "AlertActivateMsg";
        public static string AlertDeactivateMsg = "AlertDeactivateMsg";
        public static string AlertEditMsg = "AlertEditMsg";
        public static string DeleteSuccessMsg = "DeleteSuccessMsg";
        public static string NewProfileCreatedMsg = "NewProfileCreatedMsg";
        public static string EditProfileMsg = "EditProfileMsg";
        public static string ProfileMsgBox = "ProfileMsgBox";
        public static string ActivatedSuccessMsg = "ActivatedSuccessMsg";
        public static string DeactivatedSuccessMsg = "DeactivatedSuccessMsg";
        public static string ActivatedConfirmMsg = "ActivatedConfirmMsg";
        public static string ExitConfirmMsg = "ExitConfirmMsg";
        public static string DeactivatedConfirmMsg = "DeactivatedConfirmMsg";
        public static string DeleteConfirmMsg = "DeleteConfirmMsg";
        /// <summary>
        /// Passed as the level argument of Log.AddLog by most catch blocks in this class;
        /// BindCurrentlyConnectedTo and SetValuesToNetwork pass the same text as a literal, and
        /// SetTodaysDate and CreateRegistryDateFile use Constants.ERROR.
        /// </summary>
        public static string ERROR = "ERROR";
        #endregion "Confirmation Message"

        #region "Profile Xml variables"

        /// <summary>
        /// Child element names of a stored profile; the readers look children up by these, and
        /// AddingValueToExistingProfile writes tags with the same spellings, so renaming one side
        /// alone stops saved profiles from reading back.
        /// </summary>
        public static string ProfileID = "ProfileID";
        public static string ProfileName = "ProfileName";
        public static string ProfilePicture = "ProfilePicture";
        public static string NetworkCard = "NetworkCard";
        public static string IPAddress = "IPAddress";
        public static string SubnetMask = "SubnetMask";
        public static string Gateway = "Gateway";
        public static string PreferredDNS = "PreferredDNS";
        public static string AuxilaryDNS = "AuxilaryDNS";
        public static string IsActive = "IsActive";
        public static string IsAutoIP = "IsAutoIP";
        public static string IsAutoDNS = "IsAutoDNS";
        /// <summary>
        /// Unlike the element names above, this holds the text true rather than a name.
        /// </summary>
        public static string IsSelected = "true";
        #endregion "Profile Xml variables"

        #region "Color Code"
        /// <summary>
        /// Hex #RRGGBB strings in the form BrushConverter accepts for the colorCode of
        /// DisplayMsgBox and DisplayMsgForDeleteActivate; ProfileColorCode and NewProfileColorCode
        /// share one value.
        /// </summary>
        public static string EditColorCode = "#EA9320";
        public static string DeleteColorCode = "#D74F39";
        public static string ProfileColorCode = "#54709F";
        public static string ActivateColorCode = "#029EC6";
        public static string NewProfileColorCode = "#54709F";
        public static string ExitColorCode = "#666B65"; 
        #endregion "Color Code"
    }
}
