/*
 * Defines attached properties that let any page carry badge settings for its tab: an enabled flag,
 * text, badge and text colours, and a margin. Static Get/Set pairs expose them to XAML and code.
 * The extension methods find which page holds the badge for a tab: the tab page itself, or the
 * root page when the tab is a NavigationPage. By default the badge is disabled, its text is null
 * and both colours are purple.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;

namespace EvdeVik.Models
{
    public static class BadgedTabItem
    {
        /// <summary>
        /// The value is stored on the target object, not on this static class.
        /// </summary>
        public static BindableProperty BadgeEnabledProperty = BindableProperty.CreateAttached("BadgeEnabled", typeof(bool), typeof(BadgedTabItem), false);

        public static bool GetBadgeEnabled(BindableObject view)
        {
             return (bool)view.GetValue(BadgeEnabledProperty);
        }

        public static void SetBadgeEnabled(BindableObject view, bool value)
        {
            view.SetValue(BadgeEnabledProperty, value);
        }

        public static BindableProperty BadgeTextProperty = BindableProperty.CreateAttached("BadgeText", typeof(string), typeof(BadgedTabItem), null);

        public static string GetBadgeText(BindableObject view)
        {
            return (string)view.GetValue(BadgeTextProperty);
        }

        public static void SetBadgeText(BindableObject view, string value)
        {
            view.SetValue(BadgeTextProperty, value);
        }

        public static BindableProperty BadgeColorProperty = BindableProperty.CreateAttached("BadgeColor", typeof(Color), typeof(BadgedTabItem), Colors.Purple);

        public static Color GetBadgeColor(BindableObject view)
        {
            return (Color)view.GetValue(BadgeColorProperty);
        }

        public static void SetBadgeColor(BindableObject view, Color value)
        {
            view.SetValue(BadgeColorProperty, value);
        }

        public static BindableProperty BadgeTextColorProperty = BindableProperty.CreateAttached("BadgeTextColor", typeof(Color), typeof(BadgedTabItem), Colors.Purple);

        public static Color GetBadgeTextColor(BindableObject view)
        {
            return (Color)view.GetValue(BadgeTextColorProperty);
        }

        public static void SetBadgeTextColor(BindableObject view, Color value)
        {
            view.SetValue(BadgeTextColorProperty, value);
        }

        /// <summary>
        /// The default margin comes from DefaultMargins once, when the property is created, so it
        /// reflects the platform the app started on.
        /// </summary>
        public static BindableProperty BadgeMarginProperty =
            BindableProperty.CreateAttached("BadgeMargin", typeof(Thickness), typeof(BadgedTabItem), DefaultMargins);

        public static Thickness GetBadgeMargin(BindableObject view)
        {
            return (Thickness)view.GetValue(BadgeMarginProperty);
        }

        public static void SetBadgeMargin(BindableObject view, Thickness value)
        {
            view.SetValue(BadgeMarginProperty, value);
        }

        public static Thickness DefaultMargins
        {
            get
            {
                // Compares the platform's string form with the member names. On Android the badge
                // gets Thickness(-10, -5), which is -10 left and right and -5 top and bottom. iOS
                // and every other platform get zero margins.
                switch (DeviceInfo.Current.Platform.ToString())
                {
                    case nameof(DevicePlatform.Android):
                        return new Thickness(-10, -5);
                    case nameof(DevicePlatform.iOS):
                        return new Thickness(0, 0);
                    default:
                        return new Thickness(0);
                }
            }
        }


        /// <summary>
        /// Returns the page carrying the badge for the numbered tab of this TabbedPage - the tab itself or the root page of its navigation page, otherwise null
        /// </summary>
        public static Page GetChildPageWithBadge(this TabbedPage parentTabbedPage, int tabIndex) => GetPageWithBadge(parentTabbedPage.Children[tabIndex]);

        /// <summary>
        /// Returns this page if its badge is enabled, otherwise the root page of a navigation page with the badge enabled, otherwise null
        /// </summary>
        public static Page GetPageWithBadge(this Page element)
        {
            // The page's own flag wins, and a navigation page's root is checked only when this
            // flag is off.
            if (GetBadgeEnabled(element)) return element;
            // Only the root page is checked, not the page currently on top of the navigation
            // stack.
            if (element is NavigationPage navPage && GetBadgeEnabled(navPage.RootPage)) return navPage.RootPage;

            return null;
        }

    }
}
