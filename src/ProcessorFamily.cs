/*
 * Lists processor families with explicit values; None is zero, the default, and each new member
 * needs an unused number.
 */
namespace BravaRex.Common
{
    public enum ProcessorFamily
    {
        None = 0,
        Nehalem = 1,
        SandyBridge = 2,
        SandyBridgeE = 3,
        IvyBridge = 4,
        IvyBridgeE = 5,
        Haswell = 6,
        HaswellE = 7,
        Broadwell = 8,
        BroadwellE = 9,
        Skylake = 10,
        Kabylake = 11,
        SkylakeE = 12,
        CoffeeLake = 13,
        CannonLake = 14,
    }
}
