using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace IPqucikswitcher.UserControl
{
    /// <summary>
    /// Address box of the profile dialog: only digits and dots can be typed. Text set from code,
    /// such as a stored profile's value, is taken as it is.
    /// </summary>
    public class IPAddressMaskedTextBox : TextBox
    {
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            e.Handled = e.Text.Any(c => (c < '0' || c > '9') && c != '.');
            base.OnPreviewTextInput(e);
        }
    }
}
