/*
 * Holds application-wide string values as static members. Most are keys passed to a
 * ResourceManager to fetch localized text; the rest are browser and process names, comma-separated
 * browser identifier lists, dialog fragments, fixed web and support addresses, and two AppData
 * paths. Nothing here is looked up or checked, so a key works only if a resource entry with
 * exactly that name exists. The static fields are plain mutable strings read when used, whereas
 * the const members are copied into calling code at compile time, so changing a const requires
 * rebuilding its callers.
 */
using System;

namespace IPqucikswitcher.Classes
{
    public class Constants
    {
        /// <summary>
        /// Every member is static or const, so an instance created here carries no state; callers
        /// use the type name instead.
        /// </summary>
        public Constants()
        {
            
        }
        public static string Blue = "Blue";
        public static string Green = "Green";
        public static string Red = "Red";
        public static string Black = "Black";
        /// <summary>
        /// Comma-separated lists in which every entry ends with an underscore; splitting on commas
        /// keeps the underscore on each entry, giving for example "FIREFOX.EXE_" and "FIREFOX_".
        /// </summary>
        public static string FirefoxInstalled = "FIREFOX.EXE_,FIREFOX_,MOZILLA FIREFOX_,MOZILLA_,MOZILLA.EXE_";
        /// <summary>
        /// Same format as FirefoxInstalled; entries are matched as written, including their case.
        /// </summary>
        public static string ChromeInstalled = "Google Chrome.E5L2ULWP7JDVHZYNE57P2IDAUA_,Google_,Chrome_,Google Chrome_";
        public static string IEInstalled = "IEXPLORE.EXE_,IE_,IE.EXE_,INTERNET EXPLORER_,INTERNET EXPLORER.EXE_";
        public static string OperaInstalled = "OperaStable_,Opera_,Opera.exe_,OperaStable.exe_";
        public static string SafariInstalled = "Safari.exe_,Safari_,Apple Safari_,Apple Safari_,Apple Safari.exe_";
        public static string ERROR = "ERROR";
        public static string Alert = "Alert";
        /// <summary>
        /// Unlike the neighbouring key-style values, ScanningAborted holds display text with spaces
        /// and punctuation.
        /// </summary>
        public static string ScanningAborted = "Scanning Aborted!";
        /// <summary>
        /// Many values below repeat their field name exactly; for example, BrowzerSettingKey holds
        /// "BrowzerSettingKey". Where a value serves as a resource key, only the value has to match
        /// the resource entry, and ResourceManager matches case-sensitively by default. A field can
        /// therefore be renamed freely, but a value cannot change on its own.
        /// </summary>
        public static string BrowzerSettingKey = "BrowzerSettingKey";
        public static string RegisterRegistered = "RegisterRegistered";
        public static string Deleted = "DELETED";
        public static string FileDeletedText = "FileDeletedText";
        /// <summary>
        /// Both paths are built once, when the type is first used, from the current user's roaming
        /// application-data folder. LogFilePath is the folder and LoginDateFilePath a text file
        /// inside the same folder; only strings are built here, and no folder is created.
        /// </summary>
        public static string LoginDateFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Miteren IP Switcher" + "\\MiterenRegistry.txt";
        public static string LogFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData).ToString() + "\\Miteren IP Switcher";
        public static string TaskbarNotifierRunTime = "TaskbarNotifierRunTime";
        public static string TaskbarNotifierTestedFiles = "TaskbarNotifierTestedFiles";
        public static string TaskbarNotifierJunkFiles = "TaskbarNotifierJunkFiles";
        public static string TaskbarNotifierAnalysisFiles = "TaskbarNotifierAnalysisFiles";
        public static string ScanCompleted = "ScanCompleted";
        public static string SCANSTATUS = "SCANSTATUS";
        public static string InternetHistory = "InternetHistory";
        public static string Cache = "Cache";
        public static string Session = "Session";
        public static string SitePreferences = "SitePreferences";
        public static string Password = "Password";
        public static string DownloadHistory = "DownloadHistory";
        public static string WebformInfo = "WebformInfo";
        public static string Cookies = "Cookies";
        /// <summary>
        /// ClickheretoMaximize, LogoutSuccessfully and Doesnotexists hold literal English text; the
        /// last two begin with a space, so they read correctly when appended straight after another
        /// word.
        /// </summary>
        public static string ClickheretoMaximize = "Click here to Maximize";
        public static string LogoutSuccessfully = " Logout Successfully!";
        public static string Status = "Status";
        public static string IssuesFound = "IssuesFound";
        public static string loadingFile = "loadingFile";
        public static string Doesnotexists = " Does not exists!";
        public static string Nofiletoclean = "Nofiletoclean";
        public static string SelectAnyFileToClean = "SelectAnyFileToClean";
        public static string ClickHere = "ClickHere";
        public static string RegisterVersion = "RegisterVersion";
        public static string FooterCopyrightDescription = "FooterCopyrightDescription";
        public static string FooterCopyrightDescriptionCalbeRel = "FooterCopyrightDescriptionCalbeRel";
        public static string FooterTollFreeNumber = "FooterTollFreeNumber";
        public static string SelectForClean = "SelectForClean";
        public static string RegistrationExpiryNotifierTrialVersion = "RegistrationExpiryNotifierTrialVersion";
        /// <summary>
        /// From here to OperaProcess the members are const. The first six are browser display
        /// names, and the Process values are executable names without the .exe extension.
        /// </summary>
        public const string All_Browser = "All";
        public const string Mozilla_Firefox = "Mozilla Firefox";
        public const string Internet_Explorer = "Internet Explorer";
        public const string Google_Chrome = "Google Chrome";
        public const string Safari = "Safari";
        public const string Opera = "Opera";
        public const string IEProcess = "iexplore";
        public const string ChromeProcess = "chrome";
        public const string FirefoxProcess = "firefox";
        public const string SafariProcess = "Safari";
        public const string OperaProcess = "opera";
        /// <summary>
        /// Both confirmations start in lower case and stop mid-sentence, so they read correctly
        /// only when joined with other text before and after them.
        /// </summary>
        public const string confirmationHomePageSearchProvider = "must be closed to view or change search provider or homepage. Would you like to close all";
        public const string confirmationToClean = "must be closed for cleanning. Would you like to close all";
        public static string REGISTERED = "REGISTERED";
        public static string ACTIVATED = "ACTIVATED";
        public static string EXPIREDIN = "EXPIREDIN";
        public static string TRIAL = "TRIAL";
        public static string UnableToConnectRemoteServer = "UnableToConnectRemoteServer";
        public static string EXPIRED = "EXPIRED";
        public static string RegistrationError = "RegistrationError";
        public static string RegistrationExpiryNotifierCallUs = "RegistrationExpiryNotifierCallUs";
        public static string RegistrationFailed = "RegistrationFailed";
        public static string InvalidKey = "InvalidKey";
        /// <summary>
        /// PleaseInsertKey and Pleaseinsertkey further down hold the same value, so either one
        /// names the same resource entry.
        /// </summary>
        public static string PleaseInsertKey = "Pleaseinsertkey";
        public static string PurchaseLicenseCopy = "PurchaseLicenseCopy";
        public static string Upgrade = "Upgrade";
        public static string RegistrationExpiryNotifierRegistrationExpired = "RegistrationExpiryNotifierRegistrationExpired";
        public static string RegistrationExpiryNotifierActivationSuccessful = "RegistrationExpiryNotifierActivationSuccessful";
        public static string RegistrationExpiryNotifierActivateLicence = "RegistrationExpiryNotifierActivateLicence";
        public static string RegistrationExpiryNotifierActivateLicenceCopy = "RegistrationExpiryNotifierActivateLicenceCopy";
        public static string AboutUs = "AboutUs";
        public static string AboutUsCompanyDescription = "AboutUsCompanyDescription";
        /// <summary>
        /// The About window reads AboutUsCompanyDescriptionCalbeRel and
        /// FooterCopyrightDescriptionCalbeRel for only one CompanyName, while it reads
        /// AboutUsCompanyDescription again on every opening after branding is applied.
        /// </summary>
        public static string AboutUsCompanyDescriptionCalbeRel = "AboutUsCompanyDescriptionCalbeRel";
        public static string AboutUsSupportDescription = "AboutUsSupportDescription";
        public static string AboutUsThnxDescription = "AboutUsThnxDescription";
        public static string AboutUsCopyrightDescription = "AboutUsCopyrightDescription";
        public static string RegisterTrialVersion = "RegisterTrialVersion";
        public static string RegisterThankTouMsg = "RegisterThankTouMsg";
        public static string RegisterNeedLicKey = "RegisterNeedLicKey";
        public static string RegisterAlreadyLicKey = "RegisterAlreadyLicKey";
        public static string LicenseKey = "LicenseKey";
        public static string RegisterCurrentStatus = "RegisterCurrentStatus";
        public static string Register = "Register";
        public static string RegisterRegisteredBox = "RegisterRegisteredBox";
        public static string RegisterRegisteredUser = "RegisterRegisteredUser";
        public static string Pleaseinsertkey = "Pleaseinsertkey";
        public static string RegisterDescription = "RegisterDescription";
        public static string Setting = "Setting";
        /// <summary>
        /// Unlike the keys, these five hold web and support addresses. The About window writes the
        /// same addresses as literals instead of reading these fields, so editing them here does
        /// not change that window.
        /// </summary>
        public static string CalbeRel = "www.resellertwo.example";
        public static string CalbeRelSupport = "support@resellertwo.example";
        public static string DradetixSupport = "support@resellerone.example";
        public static string Miteren = "www.ipvendor.example";
        public static string MiterenSupport = "support@ipvendor.example";
        public static string RegisterRegisterbuttonOn = "RegisterRegisterbuttonOn";
        public static string RegisterRegisterbutton = "RegisterRegisterbutton";
        public static string RegisteruserClickmsg = "RegisteruserClickmsg";
        public static string SaveSettingSuccess = "SaveSettingSuccess";
        public static string FileDeleted = "FileDeleted";
        public static string DataGridName = "DataGridName";
        public static string DataGridLocation = "DataGridLocation";
        public static string DataGridSize = "DataGridSize";
        public static string RegisterInformation = "RegisterInformation";
        public static string RegisterInfoCurrentRegExpireDate = "RegisterInfoCurrentRegExpireDate";
        public static string RegisterInfoRegDate = "RegisterInfoRegDate";
        public static string RegisterInfoDaysremaining = "RegisterInfoDaysremaining";
         public static string ProfileTitle = "ProfileTitle";
        public static string ProfileName = "ProfileName";
        public static string ProfileIcon = "ProfileIcon";
        /// <summary>
        /// Footer key used by the About window for the "Miteren" company.
        /// </summary>
        public static string CopyrightMsg = "CopyrightMsg";
        public static string EditProfile = "EditProfile";
        public static string ActivateProfile = "ActivateProfile";
        public static string InactivateProfile = "InactivateProfile";
        public static string CallUs = "CallUs";
        public static string NewProfile = "NewProfile";
        public static string DeleteProfile = "DeleteProfile";
        public static string Exit = "Exit";
        public static string Profile = "Profile";
        public static string CurrentlyConnectedIPAdd = "CurrentlyConnectedIPAdd";
        public static string AvailableIPNetwork = "AvailableIPNetwork";
        public static string OpenSwitcher = "OpenSwitcher";
    }
}
