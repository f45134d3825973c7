/*
 * Tree search helpers: GetVisualChild searches the visual subtree and returns the first descendant
 * of type T. GetVisualParent and GetLogicalParent climb the visual or logical tree and return the
 * nearest ancestor of type T. Each returns null when nothing matches.
 */
using System.Windows;
using System.Windows.Media;

namespace CommonResources.Helpers
{
    public static class VisualHelper
    {
        public static T GetVisualChild<T>(DependencyObject parent) where T : DependencyObject
        {
            if (parent == null) return null;

            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                // The search is depth-first: a child's whole subtree is searched before its next
                // sibling, so a deep match under an earlier child wins over a direct match in a
                // later one.
                if (child is T match)
                {
                    return match;
                }

                T result = GetVisualChild<T>(child);
                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

        public static T GetVisualParent<T>(DependencyObject child) where T: DependencyObject
        {
            // The starting element itself is never tested; only its ancestors are.
            DependencyObject parent = VisualTreeHelper.GetParent(child);

            if (parent == null) return null;

            T result = parent as T;
            if (result != null)
            {
                return result;
            }

            return GetVisualParent<T>(parent);
        }

        public static T GetLogicalParent<T>(DependencyObject child) where T: DependencyObject
        {
            // This is the same climb as GetVisualParent, but over logical parents, whose chain can
            // differ from the visual one.
            DependencyObject parent = LogicalTreeHelper.GetParent(child);
            if (parent == null) return null;

            T result = parent as T;
            if (result != null)
            {
                return result;
            }

            return GetLogicalParent<T>(parent);
        }
    }
}
