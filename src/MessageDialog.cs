using System;

namespace BuildAndRun.wp8
{
    public class MessageDialog
    {
        public static void ShowMessage(Action<bool> callback, string message, string caption)
        {
        }

        public static void ShowMessage(string message, string caption, bool okCancel, ref bool clickedResult)
        {
        }

        public static void ShowMessage(string message)
        {
        }
    }

}
