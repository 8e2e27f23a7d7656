/*
 * Bundles the player and the components a card receives when it is added, so EffectEngine.Apply
 * gets a single object, and lets operations pick a target component by TargetKind through Resolve.
 */
namespace ThemedMayhem
{
    internal sealed class CardContext
    {
        internal readonly Player Player;
        internal readonly Gun Gun;
        internal readonly GunAmmo Ammo;
        internal readonly CharacterData Data;
        internal readonly HealthHandler Health;
        internal readonly Gravity Gravity;
        internal readonly Block Block;
        internal readonly CharacterStatModifiers Character;

        internal CardContext(Player player, Gun gun, GunAmmo ammo, CharacterData data, HealthHandler health, Gravity gravity, Block block, CharacterStatModifiers character)
        {
            Player = player;
            Gun = gun;
            Ammo = ammo;
            Data = data;
            Health = health;
            Gravity = gravity;
            Block = block;
            Character = character;
        }

        /// <summary>
        /// Returns null for any value outside the five named members, such as a cast integer.
        /// Player, Data and Health have no TargetKind, so operations can only reach them through
        /// the fields.
        /// </summary>
        internal object Resolve(TargetKind target)
        {
            switch (target)
            {
                case TargetKind.Gun: return Gun;
                case TargetKind.Ammo: return Ammo;
                case TargetKind.Character: return Character;
                case TargetKind.Gravity: return Gravity;
                case TargetKind.Block: return Block;
                default: return null;
            }
        }
    }
}
