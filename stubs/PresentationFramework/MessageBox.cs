// Stand-in for WPF's System.Windows.MessageBox, so that the library runs under Mono, which has no
// WPF. It holds only what the library calls and writes the message to standard error.
using System;

namespace System.Windows
{
    public enum MessageBoxResult
    {
        None = 0,
        OK = 1
    }

    public sealed class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText)
        {
            Console.Error.WriteLine(messageBoxText);
            return MessageBoxResult.OK;
        }
    }
}
