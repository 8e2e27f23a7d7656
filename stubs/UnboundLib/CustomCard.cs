// Stand-in for the card library's UnboundLib assembly: CustomCard and its BuildCard, which makes a
// card, fills its CardInfo from the card's overrides and keeps both in the game's card pool.
using System.Collections.Generic;
using UnityEngine;

namespace UnboundLib.Cards
{
    public abstract class CustomCard : MonoBehaviour
    {
        /// <summary>
        /// Every card built so far, each with its CardInfo: the pool the game offers cards from.
        /// </summary>
        public static readonly List<CustomCard> BuiltCards = new List<CustomCard>();

        public CardInfo cardInfo;

        public static void BuildCard<T>() where T : CustomCard, new()
        {
            T card = new T();
            CardInfo info = new CardInfo();
            card.cardInfo = info;
            card.SetupCard(info, new Gun(), new ApplyCardStats(), new CharacterStatModifiers(), new Block());
            info.cardName = card.GetTitle();
            info.cardDescription = card.GetDescription();
            info.rarity = card.GetRarity();
            info.colorTheme = card.GetTheme();
            info.cardStats = card.GetStats();
            info.cardArt = card.GetCardArt();
            BuiltCards.Add(card);
        }

        public abstract void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block);
        public abstract void OnAddCard(Player player, Gun gun, GunAmmo gunAmmo, CharacterData data, HealthHandler health, Gravity gravity, Block block, CharacterStatModifiers characterStats);
        public abstract void OnRemoveCard();
        protected abstract string GetTitle();
        protected abstract string GetDescription();
        protected abstract GameObject GetCardArt();
        protected abstract CardInfo.Rarity GetRarity();
        protected abstract CardInfoStat[] GetStats();
        protected abstract CardThemeColor.CardThemeColorType GetTheme();
        public abstract string GetModName();
    }
}
