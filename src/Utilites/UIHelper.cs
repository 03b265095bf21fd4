using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Valdeto.Anketa.Utilites
{
    /// <summary>
    /// Walks the logical tree, which holds the content of every tab, shown or not.
    /// </summary>
    public static class UIHelper
    {
        /// <summary>
        /// The first element below the parent, depth first, that is a T with this name; null when
        /// there is none.
        /// </summary>
        public static T FindChild<T>(DependencyObject parent, string childName) where T : FrameworkElement
        {
            foreach (object _child in LogicalTreeHelper.GetChildren(parent))
            {
                DependencyObject _element = _child as DependencyObject;
                if (_element == null)
                {
                    continue;
                }
                T _found = _element as T;
                if (_found == null || _found.Name != childName)
                {
                    _found = FindChild<T>(_element, childName);
                }
                if (_found != null)
                {
                    return _found;
                }
            }
            return null;
        }

        /// <summary>
        /// The logical children of the element: panels' children, content, a text block's runs.
        /// Plain strings and other non-elements are left out.
        /// </summary>
        public static IEnumerable<DependencyObject> GetChildObjects(FrameworkElement parent)
        {
            foreach (object _child in LogicalTreeHelper.GetChildren(parent))
            {
                if (_child is DependencyObject)
                {
                    yield return (DependencyObject)_child;
                }
            }
        }
    }

    /// <summary>
    /// Walks the visual tree, which holds the parts that templates generate.
    /// </summary>
    public static class VisualHelper
    {
        public static T FindVisualChild<T>(DependencyObject parent, string name) where T : FrameworkElement
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject _child = VisualTreeHelper.GetChild(parent, i);
                T _found = _child as T;
                if (_found == null || _found.Name != name)
                {
                    _found = FindVisualChild<T>(_child, name);
                }
                if (_found != null)
                {
                    return _found;
                }
            }
            return null;
        }
    }
}
