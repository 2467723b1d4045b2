/*
 * Walks up the visual tree from an element, the element itself included, to the first element of
 * type T that passes the optional predicate. Returns null when the walk reaches the root or a
 * parent that is not a FrameworkElement.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace FENROZA.Common.Utility
{
    public static class FENROZAVisualTreeHelpers
    {
        public static T GetParent<T>(FrameworkElement baseControl, Func<FrameworkElement, bool> predicate = null) where T: FrameworkElement
        {
            if (baseControl == null)
            {
                return null;
            }
            if (baseControl is T)
            {
                if (predicate == null || predicate(baseControl))
                {
                    return baseControl as T;
                }
            }

            return GetParent<T>(VisualTreeHelper.GetParent(baseControl) as FrameworkElement, predicate);
        }
    }
}
