using System.Linq;
using System.Reflection;
using UnboundLib.Cards;

namespace ThemedMayhem.Example
{
    /// <summary>
    /// The host's part, done on the stand-ins: the mod loader creates the plugin and the engine
    /// calls its private Start; the game hands a picked card the player's components and then adds
    /// the card to the player's held cards.
    /// </summary>
    public static class ModHost
    {
        public static void StartMod()
        {
            ThemedMayhemPlugin plugin = new ThemedMayhemPlugin();
            typeof(ThemedMayhemPlugin).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plugin, null);
        }

        /// <summary>
        /// The card in the pool with this title, or null.
        /// </summary>
        public static CustomCard FindCard(string title)
        {
            return CustomCard.BuiltCards.FirstOrDefault(card => card.cardInfo.cardName == title);
        }

        public static void Pick(CustomCard card, GamePlayer player)
        {
            card.OnAddCard(player.Player, player.Gun, player.GunAmmo, player.Data, player.Health, player.Gravity, player.Block, player.Stats);
            player.Data.currentCards.Add(card.cardInfo);
        }
    }

    /// <summary>
    /// One player's components, as the game holds them.
    /// </summary>
    public sealed class GamePlayer
    {
        public readonly Player Player = new Player();
        public readonly Gun Gun = new Gun();
        public readonly GunAmmo GunAmmo = new GunAmmo();
        public readonly CharacterData Data = new CharacterData();
        public readonly HealthHandler Health = new HealthHandler();
        public readonly Gravity Gravity = new Gravity();
        public readonly Block Block = new Block();
        public readonly CharacterStatModifiers Stats = new CharacterStatModifiers();
    }
}
