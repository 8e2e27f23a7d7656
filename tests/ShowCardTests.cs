/*
 * Checks that building Railspike copies its definition into CardInfo (description, rarity, theme,
 * formatted stats, repeat flag, empty art and mod name) and that Terminal Velocity is once only.
 */
using System.Linq;
using UnboundLib.Cards;
using Xunit;

namespace ThemedMayhem.Tests
{
    public class ShowCardTests
    {
        [Fact]
        public void BuiltCardShowsItsDefinition()
        {
            CustomCard railspike = Mod.Card("Railspike");
            CardInfo info = railspike.cardInfo;

            Assert.Equal("A brutal slow slug: enormous impact, reduced muzzle velocity.", info.cardDescription);
            Assert.Equal(CardInfo.Rarity.Common, info.rarity);
            Assert.Equal(CardThemeColor.CardThemeColorType.DestructiveRed, info.colorTheme);
            // Stats are formatted as the example's listing prints them: sign, name, then amount.
            Assert.Equal(new[] { "+ Damage +60%", "+ Knockback +50%", "- Projectile speed -25%" },
                info.cardStats.Select(stat => (stat.positive ? "+ " : "- ") + stat.stat + " " + stat.amount));
            Assert.True(info.allowMultiple);
            Assert.Null(info.cardArt);
            Assert.Equal("TMC", railspike.GetModName());
            Assert.False(Mod.Card("Terminal Velocity").cardInfo.allowMultiple);
        }
    }
}
