/*
 * Data holder for one network profile. It carries the profile's identity and images, the adapter's
 * IP, mask, gateway and DNS values, flags for automatic IP, automatic DNS and the active profile,
 * and brushes used when the profile is displayed. The constructor sets neutral defaults: flags
 * off, a light-gray border and a white fill.
 */
#region Using Directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Media;

#endregion

namespace IPqucikswitcher
{
    public class Profile : INotifyPropertyChanged
    {
        public string ProfileImagePath { get; set; }

        public string ProfileCheckImagePath { get; set; }

        public string ProfileID { get; set; }

        public string ProfileName { get; set; }

        public string ProfilePicture { get; set; }

        public string NetworkCard { get; set; }
        public string IPAddress { get; set; }
        public string SubnetMask { get; set; }
        public string Gateway { get; set; }
        public string PreferredDNS { get; set; }
        public string AuxilaryDNS { get; set; }
        public Boolean IsAutoIP { get; set; }
        public Boolean IsAutoDNS { get; set; }
        public Boolean IsActive { get; set; }
        public SolidColorBrush borderColor { get; set; }

        /// <summary>
        /// Untyped ArrayList created with the object, so it is never null but can hold items of any
        /// type.
        /// </summary>
        public ArrayList NICProfiles = new ArrayList();

        public LinearGradientBrush ActivatedColor { get; set; }

        /// <summary>
        /// Defaults mark the profile as static IP, static DNS and inactive until a caller sets the
        /// values.
        /// </summary>
        public Profile()
        {
            IsAutoIP = false;
            IsAutoDNS = false;
            IsActive = false;
            borderColor = Brushes.LightGray;
            // A vertical gradient from top (0.5,0) to bottom (0.5,1), with white at both stops, so
            // ActivatedColor draws as plain white until it is replaced.
            LinearGradientBrush linear = new LinearGradientBrush();
            linear.StartPoint = new System.Windows.Point(0.5, 0);
            linear.EndPoint = new System.Windows.Point(0.5, 1);
            linear.GradientStops.Add(new GradientStop(Colors.White, 0));
            linear.GradientStops.Add(new GradientStop(Colors.White, 1));
            ActivatedColor = linear;

        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
