using System;
using System.IO;
using ThemedMayhem.Example;

namespace ThemedMayhem.Tests
{
    /// <summary>
    /// Starts the mod once per test run through the start's host class, and keeps what it logged. The card pool
    /// is static, so a second start would register every card twice.
    /// </summary>
    internal static class Mod
    {
        internal static readonly string StartLog;

        static Mod()
        {
            TextWriter console = Console.Out;
            StringWriter log = new StringWriter();
            Console.SetOut(log);
            try
            {
                ModHost.StartMod();
            }
            finally
            {
                Console.SetOut(console);
            }
            StartLog = log.ToString();
        }
    }
}
