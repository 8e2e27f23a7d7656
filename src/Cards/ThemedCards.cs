/*
 * Declares one concrete card class per database entry, each overriding only DefinitionIndex so
 * that ThemedCardBase does all the work. The number in each class name is one above its index, so
 * the classes cover indices 0 to 99 in order, and CardDatabase.All needs at least 100 entries.
 */
namespace ThemedMayhem.Cards
{
    /// <summary>
    /// Card001 reads CardDatabase.All[0]. Moving an entry in that collection changes which title,
    /// stats and effects this class shows and applies. Two classes returning the same index would
    /// behave as one card under two names.
    /// </summary>
    public sealed class Card001_Railspike : ThemedCardBase { protected override int DefinitionIndex { get { return 0; } } }
    public sealed class Card002_PinballProtocol : ThemedCardBase { protected override int DefinitionIndex { get { return 1; } } }
    public sealed class Card003_RecoilReactor : ThemedCardBase { protected override int DefinitionIndex { get { return 2; } } }
    public sealed class Card004_ScatterCrown : ThemedCardBase { protected override int DefinitionIndex { get { return 3; } } }
    public sealed class Card005_NeedleStorm : ThemedCardBase { protected override int DefinitionIndex { get { return 4; } } }
    public sealed class Card006_HeavyOrbit : ThemedCardBase { protected override int DefinitionIndex { get { return 5; } } }
    public sealed class Card007_KineticBattery : ThemedCardBase { protected override int DefinitionIndex { get { return 6; } } }
    public sealed class Card008_RicochetDividend : ThemedCardBase { protected override int DefinitionIndex { get { return 7; } } }
    public sealed class Card009_ZeroPointKick : ThemedCardBase { protected override int DefinitionIndex { get { return 8; } } }
    public sealed class Card010_TerminalVelocity : ThemedCardBase { protected override int DefinitionIndex { get { return 9; } } }
    public sealed class Card011_SplitSecond : ThemedCardBase { protected override int DefinitionIndex { get { return 10; } } }
    public sealed class Card012_BorrowedTime : ThemedCardBase { protected override int DefinitionIndex { get { return 11; } } }
    public sealed class Card013_StasisMagazine : ThemedCardBase { protected override int DefinitionIndex { get { return 12; } } }
    public sealed class Card014_ChronoShield : ThemedCardBase { protected override int DefinitionIndex { get { return 13; } } }
    public sealed class Card015_Afterimage : ThemedCardBase { protected override int DefinitionIndex { get { return 14; } } }
    public sealed class Card016_TheLongNow : ThemedCardBase { protected override int DefinitionIndex { get { return 15; } } }
    public sealed class Card017_TimeDilation : ThemedCardBase { protected override int DefinitionIndex { get { return 16; } } }
    public sealed class Card018_FastForward : ThemedCardBase { protected override int DefinitionIndex { get { return 17; } } }
    public sealed class Card019_SecondHand : ThemedCardBase { protected override int DefinitionIndex { get { return 18; } } }
    public sealed class Card020_ParadoxEngine : ThemedCardBase { protected override int DefinitionIndex { get { return 19; } } }
    public sealed class Card021_EmberCore : ThemedCardBase { protected override int DefinitionIndex { get { return 20; } } }
    public sealed class Card022_FrostGlass : ThemedCardBase { protected override int DefinitionIndex { get { return 21; } } }
    public sealed class Card023_StormCell : ThemedCardBase { protected override int DefinitionIndex { get { return 22; } } }
    public sealed class Card024_Stoneheart : ThemedCardBase { protected override int DefinitionIndex { get { return 23; } } }
    public sealed class Card025_TidalChamber : ThemedCardBase { protected override int DefinitionIndex { get { return 24; } } }
    public sealed class Card026_SolarFlare : ThemedCardBase { protected override int DefinitionIndex { get { return 25; } } }
    public sealed class Card027_StaticBloom : ThemedCardBase { protected override int DefinitionIndex { get { return 26; } } }
    public sealed class Card028_Permafrost : ThemedCardBase { protected override int DefinitionIndex { get { return 27; } } }
    public sealed class Card029_MagmaPressure : ThemedCardBase { protected override int DefinitionIndex { get { return 28; } } }
    public sealed class Card030_AuroraPrism : ThemedCardBase { protected override int DefinitionIndex { get { return 29; } } }
    public sealed class Card031_EventHorizon : ThemedCardBase { protected override int DefinitionIndex { get { return 30; } } }
    public sealed class Card032_NullPoint : ThemedCardBase { protected override int DefinitionIndex { get { return 31; } } }
    public sealed class Card033_AbyssalMagazine : ThemedCardBase { protected override int DefinitionIndex { get { return 32; } } }
    public sealed class Card034_BlackStar : ThemedCardBase { protected override int DefinitionIndex { get { return 33; } } }
    public sealed class Card035_VacuumStep : ThemedCardBase { protected override int DefinitionIndex { get { return 34; } } }
    public sealed class Card036_EntropyTax : ThemedCardBase { protected override int DefinitionIndex { get { return 35; } } }
    public sealed class Card037_Unmake : ThemedCardBase { protected override int DefinitionIndex { get { return 36; } } }
    public sealed class Card038_DarkMatter : ThemedCardBase { protected override int DefinitionIndex { get { return 37; } } }
    public sealed class Card039_SingularityDividend : ThemedCardBase { protected override int DefinitionIndex { get { return 38; } } }
    public sealed class Card040_RedShift : ThemedCardBase { protected override int DefinitionIndex { get { return 39; } } }
    public sealed class Card041_Autoloader : ThemedCardBase { protected override int DefinitionIndex { get { return 40; } } }
    public sealed class Card042_BurstCompiler : ThemedCardBase { protected override int DefinitionIndex { get { return 41; } } }
    public sealed class Card043_Overclock : ThemedCardBase { protected override int DefinitionIndex { get { return 42; } } }
    public sealed class Card044_SafetyInterlock : ThemedCardBase { protected override int DefinitionIndex { get { return 43; } } }
    public sealed class Card045_Gyroscope : ThemedCardBase { protected override int DefinitionIndex { get { return 44; } } }
    public sealed class Card046_DuplexBarrel : ThemedCardBase { protected override int DefinitionIndex { get { return 45; } } }
    public sealed class Card047_CapacitorBank : ThemedCardBase { protected override int DefinitionIndex { get { return 46; } } }
    public sealed class Card048_AdaptiveChassis : ThemedCardBase { protected override int DefinitionIndex { get { return 47; } } }
    public sealed class Card049_WorkshopWarranty : ThemedCardBase { protected override int DefinitionIndex { get { return 48; } } }
    public sealed class Card050_RecursiveUpgrade : ThemedCardBase { protected override int DefinitionIndex { get { return 49; } } }
    public sealed class Card051_ThickHide : ThemedCardBase { protected override int DefinitionIndex { get { return 50; } } }
    public sealed class Card052_HollowBones : ThemedCardBase { protected override int DefinitionIndex { get { return 51; } } }
    public sealed class Card053_AdrenalGland : ThemedCardBase { protected override int DefinitionIndex { get { return 52; } } }
    public sealed class Card054_VenomSac : ThemedCardBase { protected override int DefinitionIndex { get { return 53; } } }
    public sealed class Card055_RegenerativeTissue : ThemedCardBase { protected override int DefinitionIndex { get { return 54; } } }
    public sealed class Card056_CompoundEyes : ThemedCardBase { protected override int DefinitionIndex { get { return 55; } } }
    public sealed class Card057_MuscleMemory : ThemedCardBase { protected override int DefinitionIndex { get { return 56; } } }
    public sealed class Card058_ParasiticChamber : ThemedCardBase { protected override int DefinitionIndex { get { return 57; } } }
    public sealed class Card059_ChitinPlating : ThemedCardBase { protected override int DefinitionIndex { get { return 58; } } }
    public sealed class Card060_ApexMutation : ThemedCardBase { protected override int DefinitionIndex { get { return 59; } } }
    public sealed class Card061_FalsePositive : ThemedCardBase { protected override int DefinitionIndex { get { return 60; } } }
    public sealed class Card062_LoadedDice : ThemedCardBase { protected override int DefinitionIndex { get { return 61; } } }
    public sealed class Card063_SmokeScreen : ThemedCardBase { protected override int DefinitionIndex { get { return 62; } } }
    public sealed class Card064_DecoyRound : ThemedCardBase { protected override int DefinitionIndex { get { return 63; } } }
    public sealed class Card065_SleightofHand : ThemedCardBase { protected override int DefinitionIndex { get { return 64; } } }
    public sealed class Card066_CrookedBarrel : ThemedCardBase { protected override int DefinitionIndex { get { return 65; } } }
    public sealed class Card067_MirrorMatch : ThemedCardBase { protected override int DefinitionIndex { get { return 66; } } }
    public sealed class Card068_MisfireInsurance : ThemedCardBase { protected override int DefinitionIndex { get { return 67; } } }
    public sealed class Card069_HouseEdge : ThemedCardBase { protected override int DefinitionIndex { get { return 68; } } }
    public sealed class Card070_VanishingPoint : ThemedCardBase { protected override int DefinitionIndex { get { return 69; } } }
    public sealed class Card071_CompoundInterest : ThemedCardBase { protected override int DefinitionIndex { get { return 70; } } }
    public sealed class Card072_BulkDiscount : ThemedCardBase { protected override int DefinitionIndex { get { return 71; } } }
    public sealed class Card073_DiversifiedPortfolio : ThemedCardBase { protected override int DefinitionIndex { get { return 72; } } }
    public sealed class Card074_LiquidAssets : ThemedCardBase { protected override int DefinitionIndex { get { return 73; } } }
    public sealed class Card075_HostileTakeover : ThemedCardBase { protected override int DefinitionIndex { get { return 74; } } }
    public sealed class Card076_InsurancePolicy : ThemedCardBase { protected override int DefinitionIndex { get { return 75; } } }
    public sealed class Card077_VentureCapital : ThemedCardBase { protected override int DefinitionIndex { get { return 76; } } }
    public sealed class Card078_Cashback : ThemedCardBase { protected override int DefinitionIndex { get { return 77; } } }
    public sealed class Card079_Monopoly : ThemedCardBase { protected override int DefinitionIndex { get { return 78; } } }
    public sealed class Card080_GoldenRatio : ThemedCardBase { protected override int DefinitionIndex { get { return 79; } } }
    public sealed class Card081_BloodPrice : ThemedCardBase { protected override int DefinitionIndex { get { return 80; } } }
    public sealed class Card082_EmptyChamber : ThemedCardBase { protected override int DefinitionIndex { get { return 81; } } }
    public sealed class Card083_LeadFeet : ThemedCardBase { protected override int DefinitionIndex { get { return 82; } } }
    public sealed class Card084_GlassEngine : ThemedCardBase { protected override int DefinitionIndex { get { return 83; } } }
    public sealed class Card085_BrokenShield : ThemedCardBase { protected override int DefinitionIndex { get { return 84; } } }
    public sealed class Card086_SmallOffering : ThemedCardBase { protected override int DefinitionIndex { get { return 85; } } }
    public sealed class Card087_BurntheReserve : ThemedCardBase { protected override int DefinitionIndex { get { return 86; } } }
    public sealed class Card088_OathofSilence : ThemedCardBase { protected override int DefinitionIndex { get { return 87; } } }
    public sealed class Card089_MartyrsDividend : ThemedCardBase { protected override int DefinitionIndex { get { return 88; } } }
    public sealed class Card090_OneWayDoor : ThemedCardBase { protected override int DefinitionIndex { get { return 89; } } }
    public sealed class Card091_WeakLink : ThemedCardBase { protected override int DefinitionIndex { get { return 90; } } }
    public sealed class Card092_StrongLink : ThemedCardBase { protected override int DefinitionIndex { get { return 91; } } }
    public sealed class Card093_Equalizer : ThemedCardBase { protected override int DefinitionIndex { get { return 92; } } }
    public sealed class Card094_Counterweight : ThemedCardBase { protected override int DefinitionIndex { get { return 93; } } }
    public sealed class Card095_LoadBalancer : ThemedCardBase { protected override int DefinitionIndex { get { return 94; } } }
    public sealed class Card096_EnvironmentalSuit : ThemedCardBase { protected override int DefinitionIndex { get { return 95; } } }
    public sealed class Card097_PredatorAlgorithm : ThemedCardBase { protected override int DefinitionIndex { get { return 96; } } }
    public sealed class Card098_Redundancy : ThemedCardBase { protected override int DefinitionIndex { get { return 97; } } }
    public sealed class Card099_EvolutionaryLeap : ThemedCardBase { protected override int DefinitionIndex { get { return 98; } } }
    /// <summary>
    /// This is the highest index, 99. A new card needs a subclass here returning 100 and a matching
    /// entry at that position in CardDatabase.All.
    /// </summary>
    public sealed class Card100_PerfectForm : ThemedCardBase { protected override int DefinitionIndex { get { return 99; } } }
}
