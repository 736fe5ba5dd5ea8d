using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        /// <summary>Forms to translate again when the current language's texts change.</summary>
        public static List<Form> TranslateForms { get; } = new List<Form>();

        /// <summary>Records the line with its category on standard error.</summary>
        public static void Debug(string message, string category)
        {
            Console.Error.WriteLine($"[{category}] {message}");
        }
    }
}
