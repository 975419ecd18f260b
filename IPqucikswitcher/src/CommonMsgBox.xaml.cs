#region Using directives

using System;
using System.Windows;
using IPqucikswitcher.Classes;
using IPqucikswitcher.Properties;

#endregion

namespace IPqucikswitcher
{
    /// <summary>
    /// One-button message box: its callers set the message, the image and the header colour.
    /// </summary>
    public partial class CommonMsgBox : Window
    {
        #region Constructors

        public CommonMsgBox()
        {
            try
            {
                InitializeComponent();
                tbHeader.Text = Settings.Default.MainHeading;
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - " + this.GetType().Name + ",  Constructor - CommonMsgBox() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        #endregion

        #region Button Click events

        /// <summary>
        /// Button Click event for OK: closes the box.
        /// </summary>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - " + this.GetType().Name + ",  Method - btnOk_Click() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        #endregion
    }
}
