/*
 * Plain data types describe card effects for the effect engine. StatLine pairs a sign with stat
 * and amount text. EffectOp is one direct change to a named member on a resolved target. StatRef
 * names a member together with a baseline, which lets raw values be compared as ratios. EffectRule
 * is a tagged record whose factory methods fill only the fields that its RuleKind reads.
 */
namespace ThemedMayhem
{
    internal sealed class StatLine
    {
        internal readonly bool Positive; internal readonly string Stat; internal readonly string Amount;
        internal StatLine(bool positive, string stat, string amount){Positive=positive;Stat=stat;Amount=amount;}
    }
    internal sealed class EffectOp
    {
        /// <summary>
        /// Theme is read only by the per-theme modes; when it is left null, the theme count is 0,
        /// so those modes change nothing.
        /// </summary>
        internal readonly TargetKind Target; internal readonly string Member; internal readonly OpMode Mode; internal readonly float Value; internal readonly string Theme;
        internal EffectOp(TargetKind target,string member,OpMode mode,float value,string theme=null){Target=target;Member=member;Mode=mode;Value=value;Theme=theme;}
    }
    internal sealed class StatRef
    {
        /// <summary>
        /// Baseline is the divisor that turns a read value into a ratio; a baseline of 0 makes the
        /// engine use the raw value instead.
        /// </summary>
        internal readonly TargetKind Target; internal readonly string Member; internal readonly float Baseline;
        internal StatRef(TargetKind target,string member,float baseline){Target=target;Member=member;Baseline=baseline;}
    }
    internal sealed class EffectRule
    {
        /// <summary>
        /// Only Kind is readonly; the factories set the other fields through object initializers,
        /// and fields a kind does not use stay null or 0.
        /// </summary>
        internal readonly RuleKind Kind; internal StatRef A,B; internal StatRef[] Stats; internal float Value,Threshold; internal string Theme; internal EffectOp[] TrueOps,FalseOps; internal EffectOp[][] Packages;
        private EffectRule(RuleKind kind){Kind=kind;}
        /// <summary>
        /// The inverse flag selects ConvertInverse, which divides the target by the multiplier
        /// instead of multiplying it.
        /// </summary>
        internal static EffectRule Convert(StatRef source,StatRef target,float value,bool inverse=false){return new EffectRule(inverse?RuleKind.ConvertInverse:RuleKind.Convert){A=source,B=target,Value=value};}
        internal static EffectRule Swap(StatRef a,StatRef b){return new EffectRule(RuleKind.Swap){A=a,B=b};}
        internal static EffectRule Extreme(RuleKind kind,StatRef[] stats,float value){return new EffectRule(kind){Stats=stats,Value=value};}
        internal static EffectRule Random(EffectOp[][] packages){return new EffectRule(RuleKind.RandomPackage){Packages=packages};}
        /// <summary>
        /// The kind passed in is expected to be StatThreshold, which compares the baseline ratio,
        /// or RawThreshold, which compares the raw value.
        /// </summary>
        internal static EffectRule WhenThreshold(RuleKind kind,StatRef stat,float threshold,EffectOp[] trueOps,EffectOp[] falseOps){return new EffectRule(kind){A=stat,Threshold=threshold,TrueOps=trueOps,FalseOps=falseOps};}
        internal static EffectRule ThemeThreshold(string theme,float threshold,EffectOp[] trueOps,EffectOp[] falseOps){return new EffectRule(RuleKind.ThemeThreshold){Theme=theme,Threshold=threshold,TrueOps=trueOps,FalseOps=falseOps};}
        internal static EffectRule Compare(StatRef a,StatRef b,EffectOp[] trueOps,EffectOp[] falseOps){return new EffectRule(RuleKind.Compare){A=a,B=b,TrueOps=trueOps,FalseOps=falseOps};}
    }
}
