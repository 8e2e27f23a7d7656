using System;
using System.IO;
using ThemedMayhem.Example;
using UnboundLib.Cards;
using Xunit;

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

        internal static CustomCard Card(string title)
        {
            CustomCard card = ModHost.FindCard(title);
            Assert.NotNull(card);
            return card;
        }

        /// <summary>
        /// A fresh player who picks the titled cards in order.
        /// </summary>
        internal static GamePlayer Pick(params string[] titles) { return PickFor(new GamePlayer(), titles); }

        internal static GamePlayer PickFor(GamePlayer player, params string[] titles)
        {
            foreach (string title in titles) ModHost.Pick(Card(title), player);
            return player;
        }

        internal static void Near(double expected, float actual) { Assert.Equal(expected, actual, 4); }
    }
}
