/*
 * Lists processor models with explicit values; NotRecognized is zero, the default.
 */
namespace BravaRex.Common
{
    /// <summary>
    /// Same names carry different numbers than in ProcessorFamily, such as SandyBridge being 5 here
    /// and 2 there, so the two enums do not convert by cast.
    /// </summary>
    public enum ProcessorModel
    {
        NotRecognized = 0,
        NehalemClarksfield = 1,
        NehalemBloomfield = 2,
        WestmereGulftown = 3,
        WestmereClarkdale = 4,
        SandyBridge = 5,
        SandyBridgeE = 6,
        IvyBridge = 7,
        IvyBridgeE = 8,
        Haswell = 9,
        HaswellUlt = 10,
        HaswellCrystalWell = 11,
        HaswellE = 12,
        Broadwell = 13,
        BroadwellE = 14,
        BroadwellBrystalWell = 15,
        SkylakeUlt = 16,
        SkylakeDtHalo = 17,
        KabylakeUlt = 18,
        KabylakeHalo = 19,
        SkylakeE = 20,
    }
}
