// Stand-in for the outside WPFTaskbarNotifier library, which no package registry serves. It holds
// only the members that IP Switcher calls, written from those callers: a popup window that rises
// at the bottom right of the desktop's work area, stays up for a while, then hides. Closing it
// only hides it, so the same window can be raised again; the application's shutdown still closes it.
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace WPFTaskbarNotifier
{
    /// <summary>
    /// Popup window at the bottom right of the work area, raised by Notify.
    /// </summary>
    public class TaskbarNotifier : Window
    {
        private readonly DispatcherTimer stayOpenTimer = new DispatcherTimer();

        public TaskbarNotifier()
        {
            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.NoResize;
            SizeToContent = SizeToContent.WidthAndHeight;
            ShowInTaskbar = false;
            Topmost = true;
            stayOpenTimer.Tick += (sender, e) => ForceHidden();
        }

        /// <summary>
        /// Time in milliseconds that the popup takes to rise into place.
        /// </summary>
        public int OpeningMilliseconds { get; set; }

        /// <summary>
        /// Time in milliseconds that the popup stays up before it hides.
        /// </summary>
        public int StayOpenMilliseconds { get; set; }

        /// <summary>
        /// Brings the popup up at the bottom right of the work area over OpeningMilliseconds,
        /// leaves it up for StayOpenMilliseconds, then hides it.
        /// </summary>
        public void Notify()
        {
            stayOpenTimer.Stop();
            Show();
            UpdateLayout();
            Rect workArea = SystemParameters.WorkArea;
            Left = workArea.Right - ActualWidth;
            var rise = new DoubleAnimation(workArea.Bottom, workArea.Bottom - ActualHeight,
                                           TimeSpan.FromMilliseconds(OpeningMilliseconds));
            rise.Completed += (sender, e) =>
            {
                stayOpenTimer.Interval = TimeSpan.FromMilliseconds(StayOpenMilliseconds);
                stayOpenTimer.Start();
            };
            BeginAnimation(TopProperty, rise);
        }

        /// <summary>
        /// Hides the popup at once (Visibility Hidden).
        /// </summary>
        public void ForceHidden()
        {
            stayOpenTimer.Stop();
            BeginAnimation(TopProperty, null);
            Hide();
        }

        /// <summary>
        /// Cancels the close and hides the popup instead, so a later Notify raises the same window.
        /// WPF ignores the cancel when the application shuts down, and the window closes then.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            e.Cancel = true;
            ForceHidden();
            base.OnClosing(e);
        }
    }
}
