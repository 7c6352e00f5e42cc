/*
 * Gives view models property-change notification plus two app-wide settings, theme and flow
 * direction, that every derived view model inherits. Both properties keep the application resource
 * dictionary keys "ThemeApp" and "DirectionApp" in step with the user settings. Getters copy the
 * saved setting into resources before answering. Setters write resources and settings, save, then
 * raise PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using IxraTra.Util.ExtensionMethods;

namespace IxraTra.ViewModels.Base
{
    public class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] String propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns false and raises no event when Object.Equals finds the values equal, so bindings
        /// refresh only on a real change.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] String propertyName = null)
        {
            if (Object.Equals(storage, value))
                return false;

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }
        private bool _IsDarkTheme;
        public bool IsDarkTheme
        {
            get
            {
                // Each read overwrites the resource with the saved setting, so the result follows
                // the settings rather than the backing field.
                Application.Current.Resources["ThemeApp"] = Properties.Settings.Default.isDarkTeme;
                return Application.Current.Resources["ThemeApp"].CastTo<bool>();
            }
            set
            {
                Application.Current.Resources["ThemeApp"] = value;
                _IsDarkTheme = value;

                Properties.Settings.Default.isDarkTeme = value;
                // Saving on every set persists the choice immediately.
                Properties.Settings.Default.Save();

                OnPropertyChanged(nameof(IsDarkTheme));
            }
        }

        private FlowDirection _Direction;
        public FlowDirection Direction
        {
            get
            {
                Application.Current.Resources["DirectionApp"] = Properties.Settings.Default.direction;
                // Any stored string other than "rtl", including an empty one, yields LeftToRight.
                if (Properties.Settings.Default.direction == "rtl")
                    return FlowDirection.RightToLeft;
                return FlowDirection.LeftToRight;
            }
            set
            {
                // Since FlowDirection has two values, RightToLeft maps to "rtl", matching the
                // string the getter tests for.
                Application.Current.Resources["DirectionApp"] = value == FlowDirection.LeftToRight ? "ltr" : "rtl";
                
                _Direction = value;

                Properties.Settings.Default.direction = value == FlowDirection.LeftToRight ? "ltr" : "rtl";
                Properties.Settings.Default.Save();

                OnPropertyChanged(nameof(Direction));
            }
        }
    }
}
