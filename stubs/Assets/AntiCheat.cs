// Stand-in for the OPS.AntiCheat detector namespace, which the scripts only name (Asset Store package; it can't be had here).
namespace OPS.AntiCheat.Detector
{
    public static class SpeedHackDetector { }
}
