using System;
using System.Windows.Forms;

namespace homecust
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        private static void Main()
        {
            // Runs the message loop until the main form closes.
            Application.Run(new homecust());
        }
    }
}
