/*
 * Contract for showing messages under a caption, with or without a MessageBoxImage icon.
 */
using System.Windows;

namespace CommonResources.Services
{
    public interface IMessageService
    {
        string Caption { get; }

        void ShowMessage(string message);

        void ShowMessage(string message, MessageBoxImage messageBoxImage);
    }
}
