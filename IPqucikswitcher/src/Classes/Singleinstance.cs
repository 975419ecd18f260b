using System;
using System.Threading;

namespace IPqucikswitcher.Classes
{
    /// <summary>
    /// Keeps the program to one running instance per user session.
    /// </summary>
    public static class Singleinstance
    {
        /// <summary>
        /// Held for the life of the process; the first instance owns it.
        /// </summary>
        private static Mutex instanceMutex;

        /// <summary>
        /// Ends this process at once when another instance is already running; otherwise returns.
        /// </summary>
        public static void Make()
        {
            bool createdNew;
            instanceMutex = new Mutex(true, "Miteren IP Switcher", out createdNew);
            if (!createdNew)
            {
                Environment.Exit(0);
            }
        }
    }
}
