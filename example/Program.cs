using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using ThemedMayhem.Example;
using UnboundLib.Cards;

// With no arguments, lists the pool as the choice screen shows it; otherwise each argument is a
// card title that player 0 picks, in order, with the player's stats printed after each pick.
ModHost.StartMod();

if (args.Length == 0)
{
    foreach (CustomCard card in CustomCard.BuiltCards)
    {
        CardInfo info = card.cardInfo;
        Console.WriteLine(info.cardName + " [" + info.rarity + ", " + info.colorTheme + ", " + (info.allowMultiple ? "may be taken more than once" : "once only") + ", " + card.GetModName() + "]");
        Console.WriteLine("  " + info.cardDescription);
        foreach (CardInfoStat stat in info.cardStats)
        {
            Console.WriteLine("  " + (stat.positive ? "+ " : "- ") + stat.stat + " " + stat.amount);
        }
    }
    return;
}

GamePlayer player = new GamePlayer();
foreach (string title in args)
{
    CustomCard card = ModHost.FindCard(title);
    if (card == null)
    {
        Console.WriteLine("No card titled \"" + title + "\".");
        continue;
    }
    ModHost.Pick(card, player);
    object[] components = { player.Gun, player.GunAmmo, player.Stats, player.Gravity, player.Block };
    Console.WriteLine(title + ": " + string.Join(" ", components.SelectMany(component => component.GetType()
        .GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)
        .Select(field => field.Name + "=" + Convert.ToString(field.GetValue(component), CultureInfo.InvariantCulture)))));
}
