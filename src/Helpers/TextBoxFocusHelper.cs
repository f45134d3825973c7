/*
 * Makes every TextBox select all its text when it gains keyboard focus or is double-clicked. The
 * first click into an unfocused TextBox only focuses it instead of placing the caret. The handlers
 * are registered for the TextBox class, so they apply to all text boxes in the application, and
 * each call to RegisterFocusHandlers adds another set. A separate helper gives a DataGrid a
 * current cell based on its selected item.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace CommonResources.Helpers
{
    public static class TextBoxFocusHelper
    {
        public static void RegisterFocusHandlers()
        {
            EventManager.RegisterClassHandler
            (
                typeof(TextBox),
                Control.PreviewMouseLeftButtonDownEvent,
                new MouseButtonEventHandler(SelectivelyIgnoreMouseButton)
            );
            EventManager.RegisterClassHandler
            (
                typeof(TextBox),
                Control.GotKeyboardFocusEvent,
                new RoutedEventHandler(SelectAllText)
            );
            EventManager.RegisterClassHandler
            (
                typeof(TextBox),
                Control.MouseDoubleClickEvent,
                new RoutedEventHandler(SelectAllText)
            );
        }

        /// <summary>
        /// Finds the TextBox that holds the clicked element. If that box is not yet focused, it
        /// focuses it and marks the click handled, so the mouse-down cannot clear the selection
        /// that SelectAllText just made.
        /// </summary>
        static void SelectivelyIgnoreMouseButton(object sender, MouseButtonEventArgs e)
        {
            // Find the TextBox
            DependencyObject parent = e.OriginalSource as UIElement;
            // If OriginalSource is not a UIElement, the cast gives null and the click passes
            // through untouched.
            while (parent != null && parent is not TextBox)
                parent = VisualTreeHelper.GetParent(parent);

            if (parent != null)
            {
                var textBox = (TextBox)parent;
                if (!textBox.IsKeyboardFocusWithin)
                {
                    // If the text box is not yet focused, give it the focus and stop further processing of this click event.
                    textBox.Focus();
                    e.Handled = true;
                }
            }
        }

        static void SelectAllText(object sender, RoutedEventArgs e)
        {
            // Checking OriginalSource limits the selection to events raised by a TextBox itself,
            // not by other elements routing the event.
            if (e.OriginalSource is TextBox tb)
                tb.SelectAll();
        }

        /// <summary>
        /// Acts only when CurrentCell is invalid and an item is selected. The assignment is
        /// deferred through the dispatcher and uses the first column, so the grid needs at least
        /// one column by then.
        /// </summary>
        public static void EnsureDataGridFocus(DataGrid grid)
        {
            // Check if the current cell is valid
            if (!grid.CurrentCell.IsValid)
            {
                // Set the selected item (or some designated cell) as the current cell
                if (grid.SelectedItem != null)
                {
                    grid.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grid.CurrentCell = new DataGridCellInfo(grid.SelectedItem, grid.Columns[0]);
                    }));
                }
            }
        }
    }
}
