// Stands in for the phone's message box, on the console.
namespace System.Windows
{
    public enum MessageBoxButton { OK, OKCancel }
    public enum MessageBoxResult { OK, Cancel }

    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            Console.WriteLine(caption);
            Console.WriteLine(messageBoxText);
            // Unlike the phone's tapped buttons, only a console line reading Cancel cancels.
            if (button == MessageBoxButton.OKCancel && Console.ReadLine() == "Cancel")
                return MessageBoxResult.Cancel;
            return MessageBoxResult.OK;
        }
    }
}
