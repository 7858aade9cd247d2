using System;

namespace Sybenia.Mobile.Core.Helpers
{
    public static class PrintConsoleHelper
    {
        public static void PrintConsole(string message)
        {
            Console.WriteLine(message);
        }

        /// <summary>
        /// Prints the message, then its details on the next line.
        /// </summary>
        public static void PrintConsole(string message, string details)
        {
            Console.WriteLine(message + Environment.NewLine + details);
        }
    }
}
