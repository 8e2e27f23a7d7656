/*
 * Adapts a CardDefinition to the UnboundLib card API. Each subclass supplies only an index into
 * CardDatabase.All, and every override reads its title, description, rarity, stats, color and
 * multiple-pick flag from that entry. When a player takes the card, OnAddCard packs the player's
 * components into a new CardContext and passes it with the definition to EffectEngine.Apply.
 */
using System;
using UnboundLib.Cards;
using UnityEngine;

namespace ThemedMayhem.Cards
{
    public abstract class ThemedCardBase : CustomCard
    {
        protected abstract int DefinitionIndex { get; }

        /// <summary>
        /// Looked up on every access rather than cached, so each override reads whatever entry
        /// currently sits at DefinitionIndex.
        /// </summary>
        private CardDefinition Definition { get { return CardDatabase.All[DefinitionIndex]; } }

        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            cardInfo.allowMultiple = Definition.AllowMultiple;
        }

        public override void OnAddCard(Player player, Gun gun, GunAmmo gunAmmo, CharacterData data, HealthHandler health, Gravity gravity, Block block, CharacterStatModifiers characterStats)
        {
            EffectEngine.Apply(Definition, new CardContext(player, gun, gunAmmo, data, health, gravity, block, characterStats));
        }

        public override void OnRemoveCard() { }

        protected override string GetTitle() { return Definition.Title; }
        protected override string GetDescription() { return Definition.Description; }
        protected override GameObject GetCardArt() { return null; }
        protected override CardInfo.Rarity GetRarity() { return Definition.Rarity; }

        protected override CardInfoStat[] GetStats()
        {
            // Builds one CardInfoStat per StatLine, in the same order, so an empty Stats array
            // gives an empty result.
            CardInfoStat[] result = new CardInfoStat[Definition.Stats.Length];
            for (int i = 0; i < result.Length; i++)
            {
                StatLine line = Definition.Stats[i];
                result[i] = new CardInfoStat
                {
                    positive = line.Positive,
                    stat = line.Stat,
                    amount = line.Amount,
                    simepleAmount = CardInfoStat.SimpleAmount.notAssigned
                };
            }
            return result;
        }

        protected override CardThemeColor.CardThemeColorType GetTheme()
        {
            CardThemeColor.CardThemeColorType color;
            // Any casing of a member name matches; a null or unrecognized name falls back to
            // DestructiveRed.
            if (Enum.TryParse(Definition.ThemeColor, true, out color)) return color;
            return CardThemeColor.CardThemeColorType.DestructiveRed;
        }

        public override string GetModName() { return "TMC"; }
    }
}
