/*
 * Registers attached double properties X and Y that any UIElement can carry, with static Get and
 * Set wrappers in the WPF attached-property pattern. Plain FrameworkPropertyMetadata gives no
 * explicit default, so an unset value reads as 0.0.
 */
using System.Windows;

namespace IPqucikswitcher.Controls.Packages
{
    public class Variables
    {
        public static readonly DependencyProperty XProperty = DependencyProperty.RegisterAttached("X", typeof(double), typeof(Variables), new FrameworkPropertyMetadata());
        public static void SetX(UIElement element, double value)
        {
            element.SetValue(XProperty, value);
        }

        public static double GetX(UIElement element)
        {
            return (double)element.GetValue(XProperty);
        }
        public static readonly DependencyProperty YProperty = DependencyProperty.RegisterAttached("Y", typeof(double), typeof(Variables), new FrameworkPropertyMetadata());

        public static void SetY(UIElement element, double value)
        {
            element.SetValue(YProperty, value);
        }

        public static double GetY(UIElement element)
        {
            return (double)element.GetValue(YProperty);
        }
    }
}
