/*
 * A BepInEx plugin for the game executable that registers this mod's cards with UnboundLib when it
 * starts. Start first stores the plugin logger in a static property, so the effect engine can
 * report members it cannot find, and then builds each card type through CustomCard.BuildCard. The
 * two dependency attributes make the plugin require those plugins before it loads. The counts in
 * the startup message are fixed text, not computed from the registrations.
 */
using System;
using BepInEx;
using BepInEx.Logging;
using ThemedMayhem.Cards;
using UnboundLib.Cards;

namespace ThemedMayhem
{
    /// <summary>
    /// Because these are hard dependencies, BepInEx loads them before this plugin and skips this
    /// plugin when either one is missing.
    /// </summary>
    [BepInDependency("com.willis.rounds.unbound", BepInDependency.DependencyFlags.HardDependency)]
    [BepInDependency("pykess.rounds.plugins.cardchoicespawnuniquecardpatch", BepInDependency.DependencyFlags.HardDependency)]
    [BepInProcess("Rounds.exe")]
    [BepInPlugin(ModId, ModName, Version)]
    public sealed class ThemedMayhemPlugin : BaseUnityPlugin
    {
        /// <summary>
        /// Other plugins would use this string in their own dependency attributes, so changing it
        /// breaks those references.
        /// </summary>
        public const string ModId = "modmaker.rounds.themedmayhemcards";
        public const string ModName = "Themed Mayhem Cards";
        public const string Version = "1.0.0";

        /// <summary>
        /// Log is static, so EffectEngine can log without holding a plugin instance; it stays null
        /// until Start runs, and LogMissing checks for that.
        /// </summary>
        internal static ManualLogSource Log { get; private set; }

        private void Start()
        {
            // Log is assigned before the cards are built, so any warning from the engine after
            // this point has a logger to go to.
            Log = Logger;
            RegisterCards();
            // The message is fixed text; adding or removing a BuildCard call does not change it.
            Logger.LogInfo("Registered 100 cards across 10 themes.");
        }

        /// <summary>
        /// Builds 100 card types, one UnboundLib BuildCard call per CustomCard subclass, in the
        /// numeric order of their class names; a new card needs its own line here, or it is never
        /// registered.
        /// </summary>
        private static void RegisterCards()
        {
            // BuildCard<T> takes the card type as a generic argument, so each class must derive
            // from CustomCard and be visible to this assembly.
            CustomCard.BuildCard<Card001_Railspike>();
            CustomCard.BuildCard<Card002_PinballProtocol>();
            CustomCard.BuildCard<Card003_RecoilReactor>();
            CustomCard.BuildCard<Card004_ScatterCrown>();
            CustomCard.BuildCard<Card005_NeedleStorm>();
            CustomCard.BuildCard<Card006_HeavyOrbit>();
            CustomCard.BuildCard<Card007_KineticBattery>();
            CustomCard.BuildCard<Card008_RicochetDividend>();
            CustomCard.BuildCard<Card009_ZeroPointKick>();
            CustomCard.BuildCard<Card010_TerminalVelocity>();
            CustomCard.BuildCard<Card011_SplitSecond>();
            CustomCard.BuildCard<Card012_BorrowedTime>();
            CustomCard.BuildCard<Card013_StasisMagazine>();
            CustomCard.BuildCard<Card014_ChronoShield>();
            CustomCard.BuildCard<Card015_Afterimage>();
            CustomCard.BuildCard<Card016_TheLongNow>();
            CustomCard.BuildCard<Card017_TimeDilation>();
            CustomCard.BuildCard<Card018_FastForward>();
            CustomCard.BuildCard<Card019_SecondHand>();
            CustomCard.BuildCard<Card020_ParadoxEngine>();
            CustomCard.BuildCard<Card021_EmberCore>();
            CustomCard.BuildCard<Card022_FrostGlass>();
            CustomCard.BuildCard<Card023_StormCell>();
            CustomCard.BuildCard<Card024_Stoneheart>();
            CustomCard.BuildCard<Card025_TidalChamber>();
            CustomCard.BuildCard<Card026_SolarFlare>();
            CustomCard.BuildCard<Card027_StaticBloom>();
            CustomCard.BuildCard<Card028_Permafrost>();
            CustomCard.BuildCard<Card029_MagmaPressure>();
            CustomCard.BuildCard<Card030_AuroraPrism>();
            CustomCard.BuildCard<Card031_EventHorizon>();
            CustomCard.BuildCard<Card032_NullPoint>();
            CustomCard.BuildCard<Card033_AbyssalMagazine>();
            CustomCard.BuildCard<Card034_BlackStar>();
            CustomCard.BuildCard<Card035_VacuumStep>();
            CustomCard.BuildCard<Card036_EntropyTax>();
            CustomCard.BuildCard<Card037_Unmake>();
            CustomCard.BuildCard<Card038_DarkMatter>();
            CustomCard.BuildCard<Card039_SingularityDividend>();
            CustomCard.BuildCard<Card040_RedShift>();
            CustomCard.BuildCard<Card041_Autoloader>();
            CustomCard.BuildCard<Card042_BurstCompiler>();
            CustomCard.BuildCard<Card043_Overclock>();
            CustomCard.BuildCard<Card044_SafetyInterlock>();
            CustomCard.BuildCard<Card045_Gyroscope>();
            CustomCard.BuildCard<Card046_DuplexBarrel>();
            CustomCard.BuildCard<Card047_CapacitorBank>();
            CustomCard.BuildCard<Card048_AdaptiveChassis>();
            CustomCard.BuildCard<Card049_WorkshopWarranty>();
            CustomCard.BuildCard<Card050_RecursiveUpgrade>();
            CustomCard.BuildCard<Card051_ThickHide>();
            CustomCard.BuildCard<Card052_HollowBones>();
            CustomCard.BuildCard<Card053_AdrenalGland>();
            CustomCard.BuildCard<Card054_VenomSac>();
            CustomCard.BuildCard<Card055_RegenerativeTissue>();
            CustomCard.BuildCard<Card056_CompoundEyes>();
            CustomCard.BuildCard<Card057_MuscleMemory>();
            CustomCard.BuildCard<Card058_ParasiticChamber>();
            CustomCard.BuildCard<Card059_ChitinPlating>();
            CustomCard.BuildCard<Card060_ApexMutation>();
            CustomCard.BuildCard<Card061_FalsePositive>();
            CustomCard.BuildCard<Card062_LoadedDice>();
            CustomCard.BuildCard<Card063_SmokeScreen>();
            CustomCard.BuildCard<Card064_DecoyRound>();
            CustomCard.BuildCard<Card065_SleightofHand>();
            CustomCard.BuildCard<Card066_CrookedBarrel>();
            CustomCard.BuildCard<Card067_MirrorMatch>();
            CustomCard.BuildCard<Card068_MisfireInsurance>();
            CustomCard.BuildCard<Card069_HouseEdge>();
            CustomCard.BuildCard<Card070_VanishingPoint>();
            CustomCard.BuildCard<Card071_CompoundInterest>();
            CustomCard.BuildCard<Card072_BulkDiscount>();
            CustomCard.BuildCard<Card073_DiversifiedPortfolio>();
            CustomCard.BuildCard<Card074_LiquidAssets>();
            CustomCard.BuildCard<Card075_HostileTakeover>();
            CustomCard.BuildCard<Card076_InsurancePolicy>();
            CustomCard.BuildCard<Card077_VentureCapital>();
            CustomCard.BuildCard<Card078_Cashback>();
            CustomCard.BuildCard<Card079_Monopoly>();
            CustomCard.BuildCard<Card080_GoldenRatio>();
            CustomCard.BuildCard<Card081_BloodPrice>();
            CustomCard.BuildCard<Card082_EmptyChamber>();
            CustomCard.BuildCard<Card083_LeadFeet>();
            CustomCard.BuildCard<Card084_GlassEngine>();
            CustomCard.BuildCard<Card085_BrokenShield>();
            CustomCard.BuildCard<Card086_SmallOffering>();
            CustomCard.BuildCard<Card087_BurntheReserve>();
            CustomCard.BuildCard<Card088_OathofSilence>();
            CustomCard.BuildCard<Card089_MartyrsDividend>();
            CustomCard.BuildCard<Card090_OneWayDoor>();
            CustomCard.BuildCard<Card091_WeakLink>();
            CustomCard.BuildCard<Card092_StrongLink>();
            CustomCard.BuildCard<Card093_Equalizer>();
            CustomCard.BuildCard<Card094_Counterweight>();
            CustomCard.BuildCard<Card095_LoadBalancer>();
            CustomCard.BuildCard<Card096_EnvironmentalSuit>();
            CustomCard.BuildCard<Card097_PredatorAlgorithm>();
            CustomCard.BuildCard<Card098_Redundancy>();
            CustomCard.BuildCard<Card099_EvolutionaryLeap>();
            // This is the last of the 100 calls; a card class that is not listed here does not
            // exist in the game.
            CustomCard.BuildCard<Card100_PerfectForm>();
        }
    }
}
