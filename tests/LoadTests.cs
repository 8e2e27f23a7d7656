/*
 * Checks that one start of the mod pools 100 cards with distinct titles and logs that count.
 */
using System.Linq;
using UnboundLib.Cards;
using Xunit;

namespace ThemedMayhem.Tests
{
    public class LoadTests
    {
        [Fact]
        public void StartRegistersEveryCardOnceAndSaysSo()
        {
            // Reading StartLog runs Mod's static constructor, which starts the mod.
            string log = Mod.StartLog;

            Assert.Equal(100, CustomCard.BuiltCards.Count);
            Assert.Equal(100, CustomCard.BuiltCards.Select(card => card.cardInfo.cardName).Distinct().Count());
            Assert.Contains("Registered 100 cards across 10 themes.", log);
        }
    }
}
