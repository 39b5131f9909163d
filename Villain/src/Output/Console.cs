using System;

namespace Villain.Output
{
    /// <summary>
    /// Wrapper around the system console.
    /// </summary>
    public static class Console
    {
        /// <summary>
        /// Console title.
        /// </summary>
        public static string Title { set => System.Console.Title = value; get => System.Console.Title; }

        /// <summary>
        /// Default text color.
        /// </summary>
        public static ConsoleColor DefaultColor = ConsoleColor.White;

        /// <summary>
        /// Read the console text.
        /// </summary>
        public static string ReadLine()
        {
            return System.Console.ReadLine();
        }

        /// <summary>
        /// Writes in the console.
        /// </summary>
        public static void Write(string message)
        {
            System.Console.Write(message);
        }

        /// <summary>
        /// Writes in the console with a colored font.
        /// </summary>
        public static void Write(string message, ConsoleColor consoleColor)
        {
            // Colour is reset to DefaultColor rather than the previous colour, so any colour set
            // elsewhere is lost after this call.
            System.Console.ForegroundColor = consoleColor;
            Write(message);
            System.Console.ForegroundColor = DefaultColor;
        }

        /// <summary>
        /// Writes a line in the console.
        /// </summary>
        public static void WriteLine(string message)
        {
            System.Console.WriteLine(message);
        }

        /// <summary>
        /// Writes a colored line in the console.
        /// </summary>
        public static void WriteLine(string message, ConsoleColor consoleColor)
        {
            // Same reset rule as Write: the foreground always ends as DefaultColor, not whatever
            // it was before.
            System.Console.ForegroundColor = consoleColor;
            WriteLine(message);
            System.Console.ForegroundColor = DefaultColor;
        }
    }
}
