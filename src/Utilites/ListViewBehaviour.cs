/*
 * Registers an attached bool property, AutoCopy, that XAML can set on any DependencyObject through
 * the static GetAutoCopy/SetAutoCopy pair; every change invokes AutoCopyChanged.
 */
using System.Windows;
using System.Windows.Controls;

namespace Valdeto.Anketa.Utilites
{
    public static class ListViewBehaviour
    {
        public static bool GetAutoCopy(DependencyObject obj_)
        {
            return (bool)obj_.GetValue(AutoCopyProperty);
        }
        public static void SetAutoCopy(DependencyObject obj_, bool value_)
        {
            obj_.SetValue(AutoCopyProperty, value_);
        }

        /// <summary>
        /// No default value is passed, so an unset AutoCopy reads as false, the default for bool,
        /// and the cast in GetAutoCopy succeeds.
        /// </summary>
        public static readonly DependencyProperty AutoCopyProperty =
            DependencyProperty.RegisterAttached(
            "AutoCopy",
            typeof(bool),
            typeof(ListViewBehaviour),
            new UIPropertyMetadata(AutoCopyChanged)
        );

        private static void AutoCopyChanged(DependencyObject obj_, DependencyPropertyChangedEventArgs e_)
        {
        }
    }
}
