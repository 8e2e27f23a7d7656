/*
 * Holds the fixed description of one card: display text, rarity, a theme color name, and three
 * arrays of stat lines, operations and rules. Also declares the enums those entries use to name a
 * target component, an arithmetic mode and a rule type. ThemedCardBase reads the display fields
 * and hands the whole definition to EffectEngine.Apply.
 */
using System;

namespace ThemedMayhem
{
    /// <summary>
    /// Each member matches one case of CardContext.Resolve, so a member added here without a case
    /// there resolves to null.
    /// </summary>
    internal enum TargetKind
    {
        Gun, Ammo, Character, Gravity, Block
    }

    internal enum OpMode
    {
        Multiply, Add, Set, Min, Max,
        MultiplyPerCard,
        AddPerCard,
        AddPerCardGroup,
        MultiplyPerTheme,
        AddPerThemeGroup,
        MultiplyPerDistinctTheme
    }

    internal enum RuleKind
    {
        Convert,
        ConvertInverse,
        Swap,
        BoostLowest,
        BoostStrongest,
        MirrorExtreme,
        Balance,
        RandomPackage,
        ThemeThreshold,
        StatThreshold,
        RawThreshold,
        Compare
    }

    internal sealed class CardDefinition
    {
        internal readonly int Id;
        internal readonly string Theme;
        internal readonly string Title;
        internal readonly string Description;
        internal readonly CardInfo.Rarity Rarity;
        internal readonly string ThemeColor;
        internal readonly bool AllowMultiple;
        internal readonly StatLine[] Stats;
        internal readonly EffectOp[] Operations;
        internal readonly EffectRule[] Rules;

        internal CardDefinition(
            int id,
            string theme,
            string title,
            string description,
            CardInfo.Rarity rarity,
            string themeColor,
            bool allowMultiple,
            StatLine[] stats,
            EffectOp[] operations,
            EffectRule[] rules)
        {
            Id = id;
            Theme = theme;
            Title = title;
            Description = description;
            Rarity = rarity;
            ThemeColor = themeColor;
            AllowMultiple = allowMultiple;
            // Null arrays become empty ones, so Stats, Operations and Rules are never null, and
            // loops over them such as GetStats simply do nothing.
            Stats = stats ?? new StatLine[0];
            Operations = operations ?? new EffectOp[0];
            Rules = rules ?? new EffectRule[0];
        }
    }
}
