// Stand-in for the game's Assembly-CSharp assembly: the card and player component types that the
// mod reads and writes, with only the members that the mod, the card library and the start use.
// The stat members start at the baselines that CardDatabase assumes.
using System.Collections.Generic;
using UnityEngine;

public class CardInfo : MonoBehaviour
{
    public enum Rarity { Common, Uncommon, Rare }

    public string cardName;
    public string cardDescription;
    public Rarity rarity;
    public CardThemeColor.CardThemeColorType colorTheme;
    public CardInfoStat[] cardStats;
    public GameObject cardArt;
    public bool allowMultiple;
}

public class CardInfoStat
{
    public enum SimpleAmount { notAssigned }

    public bool positive;
    public string stat;
    public string amount;
    public SimpleAmount simepleAmount;
}

public class CardThemeColor
{
    public enum CardThemeColorType { DestructiveRed, TechWhite, FirepowerYellow, EvilPurple, PoisonGreen, MagicPink, DefensiveBlue }
}

public class Player : MonoBehaviour
{
    public int playerID;
}

public class Gun : MonoBehaviour
{
    public float damage = 1f;
    public float knockback = 1f;
    public float projectileSpeed = 1f;
    public float attackSpeed = 1f;
    public float projectileSize = 1f;
    public float spread = 0f;
    public int numberOfProjectiles = 1;
    public int reflects = 0;
    public float speedMOnBounce = 1f;
    public float dmgMOnBounce = 1f;
}

public class GunAmmo : MonoBehaviour
{
    public int maxAmmo = 3;
    public float reloadTime = 1f;
}

public class CharacterStatModifiers : MonoBehaviour
{
    public float health = 1f;
    public float movementSpeed = 1f;
    public float jump = 1f;
    public float sizeMultiplier = 1f;
    public float lifeSteal = 0f;
}

public class Gravity : MonoBehaviour
{
    public float gravityForce = 1f;
}

public class Block : MonoBehaviour
{
    public float cooldown = 1f;
    public int additionalBlocks = 0;
}

public class CharacterData : MonoBehaviour
{
    /// <summary>
    /// The cards the player holds, in the order they were picked.
    /// </summary>
    public List<CardInfo> currentCards = new List<CardInfo>();
}

public class HealthHandler : MonoBehaviour { }

public class ApplyCardStats : MonoBehaviour { }
