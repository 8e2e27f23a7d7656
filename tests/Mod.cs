using System;
using System.IO;
using System.Reflection;

namespace ThemedMayhem.Tests
{
    /// <summary>
    /// Starts the mod once per test run, as the engine does, and keeps what it logged. The card pool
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
                typeof(ThemedMayhemPlugin).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new ThemedMayhemPlugin(), null);
            }
            finally
            {
                Console.SetOut(console);
            }
            StartLog = log.ToString();
        }
    }
}
