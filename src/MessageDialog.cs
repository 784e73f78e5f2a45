/*
 * Wraps the blocking MessageBox.Show in three forms that report whether OK was pressed through a
 * callback, a ref flag, or not at all.
 */
using System;
using System.Windows;

namespace BuildAndRun.wp8
{
    public class MessageDialog
    {
        public static void ShowMessage(Action<bool> callback, string message, string caption)
        {
            // The box blocks, so the callback runs on the calling thread after it closes.
            callback(MessageBox.Show(message, caption, MessageBoxButton.OKCancel) == MessageBoxResult.OK);
        }

        public static void ShowMessage(string message, string caption, bool okCancel, ref bool clickedResult)
        {
            clickedResult = MessageBox.Show(message, caption, okCancel ? MessageBoxButton.OKCancel : MessageBoxButton.OK) == MessageBoxResult.OK;
        }

        public static void ShowMessage(string message)
        {
            MessageBox.Show(message, "", MessageBoxButton.OK);
        }
    }

}
