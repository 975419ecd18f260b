/*
 * A Yes/No confirmation dialog whose heading text comes from application settings. The answer is
 * returned through DialogResult, so callers are expected to open it with ShowDialog and read the
 * returned value. The image hover handlers enlarge an image slightly and swap its drop shadow
 * while the pointer is over it. Every handler catches its own exceptions and writes them to the
 * log with the window and method name, so a failure leaves the dialog open instead of crashing the
 * application.
 */
#region Using directives

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using IPqucikswitcher.Classes;
using IPqucikswitcher.Properties;

#endregion

namespace IPqucikswitcher
{
    /// <summary>
    /// Interaction logic for IPqucikswitcherMsgBox.xaml
    /// </summary>
    public partial class IPqucikswitcherMsgBox : Window
    {
        #region Constructors

        /// <summary>
        /// The settings heading is assigned after InitializeComponent because tbHeader exists only
        /// once the XAML has been loaded; a failure here is logged and the dialog still opens.
        /// </summary>
        public IPqucikswitcherMsgBox()
        {
            try
            {
                InitializeComponent();
                tbHeader.Text = Settings.Default.MainHeading;
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - " + this.GetType().Name + ",  Constructor - IPqucikswitcherMsgBox() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        #endregion

        #region Button Click events

        /// <summary>
        /// Button Click event for No  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            // In WPF, setting DialogResult on a window that was not opened with ShowDialog throws
            // InvalidOperationException; it is caught below, so such a window stays open.
            try
            {
                // False tells the caller of ShowDialog that the user declined.
                DialogResult = false;
                Close();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - " + this.GetType().Name + ",  Method - btnNo_Click() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        /// Button Click event for Yes  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // True tells the caller of ShowDialog that the user confirmed.
                DialogResult = true;
                Close();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - " + this.GetType().Name + ",  Method - btnYes_Click() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        #endregion

        #region All MouseEvents

        /// <summary>
        /// All helps to show images when hover the mouse over the images.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void img_MouseEnter(object sender, MouseEventArgs e)
        {
            try
            {
                // The cast assumes the handler is attached only to Image elements; any other
                // sender throws and the error is only logged.
                Image img = (Image)sender;
                // The rendered height grows by 4%, so a 50-pixel image becomes 52.
                img.Height = img.ActualHeight * 1.04;
                img.BitmapEffect = CommonMethods.DropShadowEffect_Enter();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - " + this.GetType().Name + ",  Method - img_MouseEnter() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        /// <summary>
        /// Reverses img_MouseEnter by dividing the current Height by the same factor, so 52 returns
        /// to 50, and by applying the leave shadow.
        /// </summary>
        private void img_MouseLeave(object sender, MouseEventArgs e)
        {
            try
            {
                Image img = (Image)sender;
                img.Height = img.Height / 1.04;
                img.BitmapEffect = CommonMethods.DropShadowEffect_Leave();
            }
            catch (Exception ex)
            {
                Log.AddLog("Window - " + this.GetType().Name + ",  Method - img_MouseLeave() - " + ex.Message, CommonMethods.ERROR);
            }
        }

        #endregion
    }
}
