/*
 * Shows addin message boxes through WPF's MessageBox with no icon, optionally owned by a given
 * window, or shows text in a plain window that does not block.
 */
using System.Windows;

namespace MetroTwit.Extensibility
{
    /// <summary>
    /// Shows the addins' message dialogs, so that they act native to MetroTwit.
    /// </summary>
    public class MessageDialogService : IMessageDialogService
    {
        public MessageBoxResult InvokeShow(string messageBoxText, string caption, MessageBoxButton button, MessageBoxResult defaultResult)
        {
            return MessageBox.Show(messageBoxText, caption, button, MessageBoxImage.None, defaultResult);
        }

        public MessageBoxResult InvokeShow(Window owner, string messageBoxText, string caption, MessageBoxButton button, MessageBoxResult defaultResult)
        {
            return MessageBox.Show(owner, messageBoxText, caption, button, MessageBoxImage.None, defaultResult);
        }

        public void InvokeShowNonModal(string messageBoxText, string caption)
        {
            // Show returns at once, so nothing comes back to the caller; the window sizes itself
            // to the text set as its content.
            new Window { Title = caption, Content = messageBoxText, SizeToContent = SizeToContent.WidthAndHeight }.Show();
        }
    }
}
