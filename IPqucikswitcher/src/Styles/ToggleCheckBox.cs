#region Namespace
using System.Windows;
using System.Windows.Media;

#endregion

namespace IPqucikswitcher.Styles
{
    /// <summary>
    /// this class will contains all the dependency properties to give additional functionality for ToggleCheckBox control.
    /// </summary>
    public class ToggleCheckBox
    {

        /// <summary>
        /// This dependency property will be used to hold cheked text of toggle check box.
        /// </summary>
        public static readonly DependencyProperty CheckedTextProperty =
            DependencyProperty.RegisterAttached("CheckedText", typeof(string), typeof(ToggleCheckBox), new FrameworkPropertyMetadata("ON"));

        /// <summary>
        /// Sets value for CheckedTextProperty
        /// </summary>
        /// <param name="element"></param>
        /// <param name="value"></param>
        public static void SetCheckedText(UIElement element, string value)
        {
            element.SetValue(CheckedTextProperty, value);
        }

        /// <summary>
        /// Gets value for CheckedTextProperty
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public static string GetCheckedText(UIElement element)
        {
            return (string)element.GetValue(CheckedTextProperty);
        }
        /// <summary>
        /// ToggleCheckBox>> This dependency property will be used to hold UnChecked text of toggle check box.
        /// </summary>
        public static readonly DependencyProperty UncheckedTextProperty =
            DependencyProperty.RegisterAttached("UncheckedText", typeof(string), typeof(ToggleCheckBox), new FrameworkPropertyMetadata("OFF"));

        /// <summary>
        /// Sets value for UncheckedTextProperty
        /// </summary>
        /// <param name="element"></param>
        /// <param name="value"></param>
        public static void SetUncheckedText(UIElement element, string value)
        {
            element.SetValue(UncheckedTextProperty, value);
        }

        /// <summary>
        /// Gets value for UncheckedTextProperty
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public static string GetUncheckedText(UIElement element)
        {
            return (string)element.GetValue(UncheckedTextProperty);
        }

        /// <summary>
        /// This dependency property will be used to hold Toggle width of toggle check box.
        /// </summary>
        public static readonly DependencyProperty ToggleWidthProperty =
            DependencyProperty.RegisterAttached("ToggleWidth", typeof(double), typeof(ToggleCheckBox), new FrameworkPropertyMetadata(20.0));

        /// <summary>
        /// Sets value for ToggleWidthProperty
        /// </summary>
        /// <param name="element"></param>
        /// <param name="value"></param>
        public static void SetToggleWidth(UIElement element, double value)
        {
            element.SetValue(ToggleWidthProperty, value);
        }

        /// <summary>
        /// Gets value for ToggleWidthProperty
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public static double GetToggleWidth(UIElement element)
        {
            return (double)element.GetValue(ToggleWidthProperty);
        }

        /// <summary>
        /// This dependency property will be used to hold cheked foreground of toggle check box.
        /// </summary>
        public static readonly DependencyProperty CheckedForegroundProperty =
            DependencyProperty.RegisterAttached("CheckedForeground", typeof(Brush), typeof(ToggleCheckBox), new PropertyMetadata(Brushes.White));

        /// <summary>
        /// Sets value for CheckedForegroundProperty
        /// </summary>
        /// <param name="element"></param>
        /// <param name="value"></param>
        public static void SetCheckedForeground(UIElement element, Brush value)
        {
            element.SetValue(CheckedForegroundProperty, value);
        }

        /// <summary>
        /// Gets value for CheckedForegroundProperty
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public static Brush GetCheckedForeground(UIElement element)
        {
            return (Brush)element.GetValue(CheckedForegroundProperty);
        }

        /// <summary>
        /// This dependency property will be used to hold Unchecked foreground of toggle check box.
        /// </summary>

        public static readonly DependencyProperty UncheckedForegroundProperty =
            DependencyProperty.RegisterAttached("UncheckedForeground", typeof(Brush), typeof(ToggleCheckBox), new PropertyMetadata(Brushes.Gray));

        /// <summary>
        /// Sets value for UncheckedForegroundProperty
        /// </summary>
        /// <param name="element"></param>
        /// <param name="value"></param>
        public static void SetUncheckedForeground(UIElement element, Brush value)
        {
            element.SetValue(UncheckedForegroundProperty, value);
        }

        /// <summary>
        /// Gets value for UncheckedForegroundProperty
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public static Brush GetUncheckedForeground(UIElement element)
        {
            return (Brush)element.GetValue(UncheckedForegroundProperty);
        }

        /// <summary>
        /// This dependency property will be used to hold Checked Background of toggle check box.
        /// </summary>

        public static readonly DependencyProperty CheckedBackgroundProperty =
            DependencyProperty.RegisterAttached("CheckedBackground",
                typeof(Brush), typeof(ToggleCheckBox),
                new PropertyMetadata(new LinearGradientBrush()
                    {
                        EndPoint = new Point(0, 1),
                        StartPoint = new Point(0, 0),
                        GradientStops = new GradientStopCollection() {
                            new GradientStop (Color.FromRgb (0x00, 0x60, 0xB6), 0.0),
                            new GradientStop (Color.FromRgb (0x00, 0x74, 0xE0), 0.1),
                            new GradientStop (Color.FromRgb (0x00, 0x7B, 0xED), 0.5),
                            new GradientStop (Color.FromRgb (0x00, 0x83, 0xFB), 0.5),
                            new GradientStop (Color.FromRgb (0x00, 0x84, 0xFF), 1.0)
                        }
                    }));

        /// <summary>
        /// Sets value for CheckedBackgroundProperty
        /// </summary>
        /// <param name="element"></param>
        /// <param name="value"></param>
        public static void SetCheckedBackground(UIElement element, Brush value)
        {
            element.SetValue(CheckedBackgroundProperty, value);
        }

        /// <summary>
        /// Gets value for CheckedBackgroundProperty
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public static Brush GetCheckedBackground(UIElement element)
        {
            return (Brush)element.GetValue(CheckedBackgroundProperty);
        }

        /// <summary>
        /// This dependency property will be used to hold UnChecked Background of toggle check box.
        /// </summary>
        public static readonly DependencyProperty UncheckedBackgroundProperty =
            DependencyProperty.RegisterAttached("UncheckedBackground",
                typeof(Brush), typeof(ToggleCheckBox),
                new PropertyMetadata(new LinearGradientBrush()
                    {
                        EndPoint = new Point(0, 1),
                        StartPoint = new Point(0, 0),
                        GradientStops = new GradientStopCollection() {
                            new GradientStop (Color.FromRgb (0xB5, 0xB5, 0xB5), 0.0),
                            new GradientStop (Color.FromRgb (0xDE, 0xDE, 0xDE), 0.1),
                            new GradientStop (Color.FromRgb (0xEE, 0xEE, 0xEE), 0.5),
                            new GradientStop (Color.FromRgb (0xFA, 0xFA, 0xFA), 0.5),
                            new GradientStop (Color.FromRgb (0xFE, 0xFE, 0xFE), 1.0)
                        }
                    }));

        /// <summary>
        /// Sets value for UncheckedBackgroundProperty
        /// </summary>
        /// <param name="element"></param>
        /// <param name="value"></param>
        public static void SetUncheckedBackground(UIElement element, Brush value)
        {
            element.SetValue(UncheckedBackgroundProperty, value);
        }

        /// <summary>
        /// Gets value for UncheckedBackgroundProperty
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public static Brush GetUncheckedBackground(UIElement element)
        {
            return (Brush)element.GetValue(UncheckedBackgroundProperty);
        }

        /// <summary>
        /// This dependency property will be used to hold Toggle Background of toggle check box.
        /// </summary>

        public static readonly DependencyProperty ToggleBackgroundProperty =
            DependencyProperty.RegisterAttached("ToggleBackground",
                typeof(Brush), typeof(ToggleCheckBox),
                new PropertyMetadata(new LinearGradientBrush()
                    {
                        EndPoint = new Point(0, 1),
                        StartPoint = new Point(0, 0),
                        GradientStops = new GradientStopCollection() {
                            new GradientStop (Color.FromRgb(0xF0,0xF0,0xF0), 0.0),
                            new GradientStop (Color.FromRgb(0xCD,0xCD,0xCD), 0.1),
                            new GradientStop (Color.FromRgb (0xFB, 0xFB, 0xFB), 1.0)
                        }
                    }));

        /// <summary>
        /// Sets value for ToggleBackgroundProperty
        /// </summary>
        /// <param name="element"></param>
        /// <param name="value"></param>
        public static void SetToggleBackground(UIElement element, Brush value)
        {
            element.SetValue(ToggleBackgroundProperty, value);
        }

        /// <summary>
        /// Gets value for ToggleBackgroundProperty
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public static Brush GetToggleBackground(UIElement element)
        {
            return (Brush)element.GetValue(ToggleBackgroundProperty);
        }
    }
}
