// Stand-in for MahApps.Metro, which can't be had here: its message dialogs, shown with WPF's own
// MessageBox. The button texts and colour scheme of MetroDialogSettings are not drawn: the
// MessageBox shows Yes and No, or OK.
using System.Threading.Tasks;
using System.Windows;

namespace MahApps.Metro.Controls.Dialogs
{
    public enum MessageDialogStyle
    {
        Affirmative,
        AffirmativeAndNegative
    }

    public enum MessageDialogResult
    {
        Negative,
        Affirmative
    }

    public enum MetroDialogColorScheme
    {
        Theme,
        Inverted
    }

    public class MetroDialogSettings
    {
        public string AffirmativeButtonText { get; set; }
        public string NegativeButtonText { get; set; }
        public MetroDialogColorScheme ColorScheme { get; set; }
    }

    public static class DialogManager
    {
        /// <summary>
        /// Shows the message once the caller has gone on, as a dialog of the window, and returns
        /// the user's answer: Negative for No, else Affirmative.
        /// </summary>
        public static async Task<MessageDialogResult> ShowMessageAsync(this MetroWindow window, string title, string message, MessageDialogStyle style = MessageDialogStyle.Affirmative, MetroDialogSettings settings = null)
        {
            var buttons = style == MessageDialogStyle.AffirmativeAndNegative ? MessageBoxButton.YesNo : MessageBoxButton.OK;
            var answer = await window.Dispatcher.InvokeAsync(() => MessageBox.Show(window, message, title, buttons));
            return answer == MessageBoxResult.No ? MessageDialogResult.Negative : MessageDialogResult.Affirmative;
        }
    }
}
