/*
 * Applies a card definition's effects to live game objects through reflection. Apply runs every
 * rule first and then every flat operation. Each step resolves a target object through
 * CardContext, finds a numeric member by its logical name through an alias table and a walk up the
 * base types, computes a new value, and writes it back through WriteClamped, which floors the
 * value and converts it to the member's type. Some modes scale by the number of cards held, the
 * cards of one theme or the distinct themes, all counted from the currentCards member of the
 * context data. A member that cannot be found is skipped, with a warning logged once per type and
 * member.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using ThemedMayhem.Cards;

namespace ThemedMayhem
{
    internal static class EffectEngine
    {
        /// <summary>
        /// NonPublic is included so that private fields of game classes are found; static members
        /// are never matched.
        /// </summary>
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Holds "TypeFullName.member" keys so that each missing member is warned about only once
        /// for as long as the process runs.
        /// </summary>
        private static readonly HashSet<string> MissingLogged = new HashSet<string>();
        /// <summary>
        /// Maps logical stat names to the member names tried in this order; a name that is not
        /// listed is looked up as written. WriteClamped and ApplyExtreme compare against these
        /// logical keys, so callers must pass the logical name.
        /// </summary>
        private static readonly Dictionary<string, string[]> Aliases = new Dictionary<string, string[]>
        {
            { "Damage", new[] { "damage" } },
            { "AttackSpeed", new[] { "attackSpeed" } },
            { "ProjectileSpeed", new[] { "projectileSpeed" } },
            { "Projectiles", new[] { "numberOfProjectiles" } },
            { "Spread", new[] { "spread" } },
            { "Knockback", new[] { "knockback" } },
            { "ProjectileSize", new[] { "projectileSize" } },
            { "Bounces", new[] { "reflects" } },
            { "BounceSpeed", new[] { "speedMOnBounce" } },
            { "BounceDamage", new[] { "dmgMOnBounce" } },
            { "MaxAmmo", new[] { "maxAmmo" } },
            { "ReloadTime", new[] { "reloadTime" } },
            { "Health", new[] { "health" } },
            { "MoveSpeed", new[] { "movementSpeed" } },
            { "Jump", new[] { "jump" } },
            { "Size", new[] { "sizeMultiplier" } },
            { "LifeSteal", new[] { "lifeSteal", "lifesteal" } },
            { "Gravity", new[] { "gravityForce" } },
            { "BlockCooldown", new[] { "cooldown" } },
            { "ExtraBlocks", new[] { "additionalBlocks" } }
        };

        /// <summary>
        /// All rules run first, then flat operations, so rules read the stats the player held
        /// before this card, as the card texts say ("existing", "current", "already had").
        /// </summary>
        internal static void Apply(CardDefinition definition, CardContext context)
        {
            foreach (EffectRule rule in definition.Rules)
            {
                // Threshold, compare and random rules write through ApplyPackage at once, so a
                // later rule in the list reads the values an earlier rule has already changed.
                ApplyRule(rule, definition, context);
            }

            foreach (EffectOp op in definition.Operations)
            {
                ApplyOperation(op, context);
            }
        }

        private static void ApplyOperation(EffectOp op, CardContext context)
        {
            // A null target makes TryRead fail, and the operation is skipped without a log entry.
            object target = context.Resolve(op.Target);
            float current;

            if (!TryRead(target, op.Member, out current))
            {
                return;
            }

            // All three counts are computed for every operation, even when the mode uses none of
            // them.
            int cards = CountCards(context);
            int theme = CountTheme(context, op.Theme);
            int distinct = CountDistinctThemes(context);
            float next = current;

            switch (op.Mode)
            {
                case OpMode.Multiply: next = current * op.Value; break;
                case OpMode.Add: next = current + op.Value; break;
                case OpMode.Set: next = op.Value; break;
                // Min sets a lower bound and Max sets an upper bound: with current 0.5, Min with 1
                // gives 1, and Max with 1 leaves 0.5.
                case OpMode.Min: next = Math.Max(current, op.Value); break;
                case OpMode.Max: next = Math.Min(current, op.Value); break;
                // The factor is floored at 0.05 so that it cannot go negative: Value -0.1 with 12
                // cards gives 1 - 1.2 = -0.2, so the stat is multiplied by 0.05.
                case OpMode.MultiplyPerCard: next = current * Math.Max(0.05f, 1f + op.Value * cards); break;
                case OpMode.AddPerCard: next = current + op.Value * cards; break;
                // Value is a per-card fraction that is floored: 0.25 with 7 cards adds floor(1.75)
                // = 1, and -0.25 with 7 cards adds floor(-1.75) = -2.
                case OpMode.AddPerCardGroup: next = current + (float)Math.Floor(cards * op.Value); break;
                // With no theme or no matching cards the count is 0, so the factor is exactly 1.
                case OpMode.MultiplyPerTheme: next = current * Math.Max(0.05f, 1f + op.Value * theme); break;
                case OpMode.AddPerThemeGroup: next = current + (float)Math.Floor(theme * op.Value); break;
                case OpMode.MultiplyPerDistinctTheme: next = current * Math.Max(0.05f, 1f + op.Value * distinct); break;
            }

            // The value is always written back, so the clamp can move a stat even in a mode that
            // leaves it unchanged.
            WriteClamped(target, op.Member, next);
        }

        private static void ApplyRule(EffectRule rule, CardDefinition definition, CardContext context)
        {
            switch (rule.Kind)
            {
                case RuleKind.Convert:
                case RuleKind.ConvertInverse:
                {
                    float source, targetValue;
                    if (!TryReadRef(context, rule.A, out source) || !TryReadRef(context, rule.B, out targetValue))
                    {
                        return;
                    }

                    // Example: baseline 100, source 150 gives ratio 1.5; with Value 0.2 the
                    // multiplier is 1.3, so a target of 10 becomes 13, or about 7.69 for
                    // ConvertInverse.
                    float sourceRatio = rule.A.Baseline == 0 ? source : source / rule.A.Baseline;
                    // A negative source ratio counts as 0, which leaves the multiplier at 1.
                    sourceRatio = Math.Max(0f, sourceRatio);
                    float multiplier = 1f + sourceRatio * rule.Value;
                    if (rule.Kind == RuleKind.ConvertInverse)
                    {
                        // The floor of 0.1 limits the inverse multiplier to at most 10.
                        multiplier = 1f / Math.Max(0.1f, multiplier);
                    }

                    WriteRef(context, rule.B, targetValue * multiplier);
                    break;
                }
                case RuleKind.Swap:
                {
                    float a, b;
                    if (!TryReadRef(context, rule.A, out a) || !TryReadRef(context, rule.B, out b))
                    {
                        return;
                    }

                    // Both ratios are read before either write, so the second write uses A's
                    // original ratio. Example: A at 150 with baseline 100 (1.5) and B at 1 with
                    // baseline 2 (0.5) become A 50 and B 3. A zero baseline writes 0, which
                    // WriteClamped then raises to its floor.
                    float aRatio = rule.A.Baseline == 0 ? a : a / rule.A.Baseline;
                    float bRatio = rule.B.Baseline == 0 ? b : b / rule.B.Baseline;
                    WriteRef(context, rule.A, rule.A.Baseline * bRatio);
                    WriteRef(context, rule.B, rule.B.Baseline * aRatio);
                    break;
                }
                case RuleKind.BoostLowest:
                case RuleKind.BoostStrongest:
                    ApplyExtreme(rule, context, rule.Kind == RuleKind.BoostStrongest);
                    break;
                case RuleKind.MirrorExtreme:
                    ApplyMirror(rule, context);
                    break;
                case RuleKind.Balance:
                    ApplyBalance(rule, context);
                    break;
                case RuleKind.RandomPackage:
                    if (rule.Packages == null || rule.Packages.Length == 0) return;
                    // The package is chosen deterministically from the card Id, the hand size and
                    // the player id. Example: Id 3, 2 cards, player 1 gives 23757 + 62 + 101 =
                    // 23920, and with 3 packages 23920 % 3 = 1, so the second package runs.
                    int selected = Math.Abs(definition.Id * 7919 + CountCards(context) * 31 + GetPlayerId(context.Player) * 101) % rule.Packages.Length;
                    ApplyPackage(rule.Packages[selected], context);
                    break;
                case RuleKind.ThemeThreshold:
                    // Threshold is a float, so a threshold of 2.5 needs 3 cards of the theme.
                    ApplyPackage(CountTheme(context, rule.Theme) >= rule.Threshold ? rule.TrueOps : rule.FalseOps, context);
                    break;
                case RuleKind.StatThreshold:
                {
                    float value;
                    if (!TryReadRef(context, rule.A, out value)) return;
                    // Example: baseline 100 and value 130 give 1.3, so a threshold of 1.2 picks
                    // TrueOps.
                    value = rule.A.Baseline == 0 ? value : value / rule.A.Baseline;
                    ApplyPackage(value >= rule.Threshold ? rule.TrueOps : rule.FalseOps, context);
                    break;
                }
                case RuleKind.RawThreshold:
                {
                    float value;
                    if (!TryReadRef(context, rule.A, out value)) return;
                    ApplyPackage(value >= rule.Threshold ? rule.TrueOps : rule.FalseOps, context);
                    break;
                }
                case RuleKind.Compare:
                {
                    float a, b;
                    if (!TryReadRef(context, rule.A, out a) || !TryReadRef(context, rule.B, out b)) return;
                    float aRatio = rule.A.Baseline == 0 ? a : a / rule.A.Baseline;
                    float bRatio = rule.B.Baseline == 0 ? b : b / rule.B.Baseline;
                    // Ties go to TrueOps; with both ratios at 1, TrueOps runs.
                    ApplyPackage(aRatio >= bRatio ? rule.TrueOps : rule.FalseOps, context);
                    break;
                }
            }
        }

        /// <summary>
        /// Finds the readable stat with the highest or lowest ratio and multiplies it by Value.
        /// Stats that cannot be read are ignored, and the strict comparisons mean the first stat
        /// listed wins a tie.
        /// </summary>
        private static void ApplyExtreme(EffectRule rule, CardContext context, bool strongest)
        {
            if (rule.Stats == null || rule.Stats.Length == 0) return;
            StatRef selected = null;
            float selectedRatio = strongest ? float.MinValue : float.MaxValue;
            foreach (StatRef stat in rule.Stats)
            {
                float value;
                if (!TryReadRef(context, stat, out value)) continue;
                float ratio = stat.Baseline == 0 ? value : value / stat.Baseline;
                // For these three members a lower raw value counts as stronger, so the ratio is
                // inverted; the floor limits the inverted ratio to 20.
                if (stat.Member == "AttackSpeed" || stat.Member == "ReloadTime" || stat.Member == "BlockCooldown") ratio = 1f / Math.Max(0.05f, ratio);
                if ((strongest && ratio > selectedRatio) || (!strongest && ratio < selectedRatio))
                {
                    selected = stat;
                    selectedRatio = ratio;
                }
            }
            if (selected == null) return;
            float current;
            if (!TryReadRef(context, selected, out current)) return;
            float multiplier = rule.Value;
            // For the same members the multiplier is inverted as well: Value 1.25 on ReloadTime
            // multiplies it by 0.8.
            if (selected.Member == "AttackSpeed" || selected.Member == "ReloadTime" || selected.Member == "BlockCooldown") multiplier = 1f / Math.Max(0.05f, multiplier);
            WriteRef(context, selected, current * multiplier);
        }

        /// <summary>
        /// Moves only the lowest-ratio stat toward the highest one, by a fraction set by Value and
        /// clamped to 0..1. Example: low 0.5, high 2 and Value 0.5 give 1.25, written as baseline ×
        /// 1.25.
        /// </summary>
        private static void ApplyMirror(EffectRule rule, CardContext context)
        {
            // At least two stats must be listed, but fewer may be readable; with only one readable
            // stat, low and high are the same stat, so its own ratio is written back.
            if (rule.Stats == null || rule.Stats.Length < 2) return;
            StatRef low = null, high = null;
            float lowRatio = float.MaxValue, highRatio = float.MinValue;
            foreach (StatRef stat in rule.Stats)
            {
                float value;
                if (!TryReadRef(context, stat, out value)) continue;
                float ratio = stat.Baseline == 0 ? value : value / stat.Baseline;
                if (ratio < lowRatio) { lowRatio = ratio; low = stat; }
                if (ratio > highRatio) { highRatio = ratio; high = stat; }
            }
            if (low == null || high == null) return;
            float mixed = lowRatio + (highRatio - lowRatio) * Mathf.Clamp01(rule.Value);
            WriteRef(context, low, low.Baseline * mixed);
        }

        /// <summary>
        /// Pulls every readable stat toward the geometric mean of their ratios. Example: ratios 0.5
        /// and 2 have a mean of 1, and strength 0.5 gives 0.75 and 1.5.
        /// </summary>
        private static void ApplyBalance(EffectRule rule, CardContext context)
        {
            if (rule.Stats == null || rule.Stats.Length == 0) return;
            List<Tuple<StatRef, float>> values = new List<Tuple<StatRef, float>>();
            double logSum = 0;
            foreach (StatRef stat in rule.Stats)
            {
                float value;
                if (!TryReadRef(context, stat, out value)) continue;
                // The floor of 0.05 keeps Math.Log finite when a ratio is 0 or negative.
                float ratio = Math.Max(0.05f, stat.Baseline == 0 ? value : value / stat.Baseline);
                values.Add(Tuple.Create(stat, ratio));
                logSum += Math.Log(ratio);
            }
            if (values.Count == 0) return;
            float geometric = (float)Math.Exp(logSum / values.Count);
            float strength = Mathf.Clamp01(rule.Value);
            foreach (Tuple<StatRef, float> item in values)
            {
                float mixed = Mathf.Lerp(item.Item2, geometric, strength);
                WriteRef(context, item.Item1, item.Item1.Baseline * mixed);
            }
        }

        private static void ApplyPackage(EffectOp[] package, CardContext context)
        {
            // A null package, such as a missing false branch, does nothing.
            if (package == null) return;
            foreach (EffectOp op in package)
            {
                ApplyOperation(op, context);
            }
        }

        private static int CountCards(CardContext context)
        {
            // A missing or non-enumerable currentCards gives 0; an ICollection is counted through
            // Count without enumerating it.
            object cards = ReadObject(context.Data, "currentCards");
            ICollection collection = cards as ICollection;
            if (collection != null) return collection.Count;
            int count = 0;
            IEnumerable enumerable = cards as IEnumerable;
            if (enumerable != null) foreach (object card in enumerable) count++;
            return count;
        }

        private static int CountTheme(CardContext context, string theme)
        {
            // A null or empty theme counts as 0, which turns the per-theme modes into no-ops.
            if (string.IsNullOrEmpty(theme)) return 0;
            object cards = ReadObject(context.Data, "currentCards");
            int count = 0;
            IEnumerable enumerable = cards as IEnumerable;
            if (enumerable != null)
            {
                foreach (object card in enumerable)
                {
                    // The title comes from cardName, or from name when cardName is not a string;
                    // the theme match is an exact, case-sensitive string comparison.
                    string title = ReadObject(card, "cardName") as string ?? ReadObject(card, "name") as string;
                    string cardTheme;
                    if (title != null && CardDatabase.ThemeByTitle.TryGetValue(title, out cardTheme) && cardTheme == theme) count++;
                }
            }
            return count;
        }

        private static int CountDistinctThemes(CardContext context)
        {
            HashSet<string> themes = new HashSet<string>();
            IEnumerable enumerable = ReadObject(context.Data, "currentCards") as IEnumerable;
            if (enumerable != null)
            {
                foreach (object card in enumerable)
                {
                    string title = ReadObject(card, "cardName") as string ?? ReadObject(card, "name") as string;
                    string theme;
                    // Cards whose titles have no theme entry are not counted.
                    if (title != null && CardDatabase.ThemeByTitle.TryGetValue(title, out theme)) themes.Add(theme);
                }
            }
            return themes.Count;
        }

        private static int GetPlayerId(Player player)
        {
            // An int playerID is preferred; otherwise the Unity instance id is used, and a null
            // player gives 0.
            object id = ReadObject(player, "playerID");
            if (id is int) return (int)id;
            // The cast compares the reference itself rather than going through Unity's overloaded
            // equality.
            return (object)player == null ? 0 : player.GetInstanceID();
        }

        private static bool TryReadRef(CardContext context, StatRef stat, out float value)
        {
            return TryRead(context.Resolve(stat.Target), stat.Member, out value);
        }

        private static void WriteRef(CardContext context, StatRef stat, float value)
        {
            WriteClamped(context.Resolve(stat.Target), stat.Member, value);
        }

        private static bool TryRead(object target, string member, out float value)
        {
            // On any failure value stays 0 and false is returned; a value that Convert.ToSingle
            // rejects also counts as a failure.
            value = 0f;
            if (target == null) return false;
            MemberInfo info = FindMember(target.GetType(), member);
            if (info == null) { LogMissing(target.GetType(), member); return false; }
            object raw = info is FieldInfo ? ((FieldInfo)info).GetValue(target) : ((PropertyInfo)info).GetValue(target, null);
            try { value = Convert.ToSingle(raw); return true; } catch { return false; }
        }

        private static void WriteClamped(object target, string member, float value)
        {
            if (target == null) return;
            MemberInfo info = FindMember(target.GetType(), member);
            if (info == null) { LogMissing(target.GetType(), member); return; }
            // The floors are keyed by logical name: Projectiles and MaxAmmo at least 1, the four
            // count-like stats at least 0, and every other stat at least 0.05.
            if (member == "Projectiles" || member == "MaxAmmo") value = Math.Max(1f, value);
            else if (member == "Bounces" || member == "ExtraBlocks" || member == "LifeSteal" || member == "Spread") value = Math.Max(0f, value);
            else value = Math.Max(0.05f, value);
            Type type = info is FieldInfo ? ((FieldInfo)info).FieldType : ((PropertyInfo)info).PropertyType;
            object converted;
            // int and long values are rounded with Math.Round's default to-even rule, so 2.5
            // becomes 2; any other member type is left unwritten.
            if (type == typeof(int)) converted = (int)Math.Round(value);
            else if (type == typeof(float)) converted = value;
            else if (type == typeof(double)) converted = (double)value;
            else if (type == typeof(long)) converted = (long)Math.Round(value);
            else return;
            if (info is FieldInfo) ((FieldInfo)info).SetValue(target, converted);
            else { PropertyInfo property = (PropertyInfo)info; if (property.CanWrite) property.SetValue(target, converted, null); }
        }

        private static MemberInfo FindMember(Type type, string logicalName)
        {
            string[] names;
            if (!Aliases.TryGetValue(logicalName, out names)) names = new[] { logicalName };
            // The walk starts at the most derived type; at each level every alias is tried, a
            // field before a property, and the first match wins.
            for (Type current = type; current != null; current = current.BaseType)
            {
                foreach (string name in names)
                {
                    FieldInfo field = current.GetField(name, Flags);
                    if (field != null) return field;
                    PropertyInfo property = current.GetProperty(name, Flags);
                    if (property != null) return property;
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike FindMember, this takes the raw member name with no alias lookup and accepts any
        /// member type.
        /// </summary>
        private static object ReadObject(object target, string member)
        {
            if (target == null) return null;
            for (Type current = target.GetType(); current != null; current = current.BaseType)
            {
                FieldInfo field = current.GetField(member, Flags);
                if (field != null) return field.GetValue(target);
                PropertyInfo property = current.GetProperty(member, Flags);
                if (property != null && property.CanRead) return property.GetValue(target, null);
            }
            return null;
        }

        private static void LogMissing(Type type, string member)
        {
            string key = type.FullName + "." + member;
            // The warning is skipped when the plugin logger has not been set yet, but the key is
            // still recorded.
            if (MissingLogged.Add(key) && ThemedMayhemPlugin.Log != null)
            {
                ThemedMayhemPlugin.Log.LogWarning("Could not find stat field for " + key + "; that modifier was skipped.");
            }
        }
    }
}
