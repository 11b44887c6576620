// Stand-in for Unity's Screen and SystemInfo; the host may set their values (engine stand-in; Unity can't be had here).
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Screen
    {
        /// <summary>
        /// Plain settable fields here; in Unity width and height are read-only and change through
        /// Screen.SetResolution.
        /// </summary>
        public static int width = 1920, height = 1080;
        static void ResetStatics() { width = 1920; height = 1080; }
    }

    public static class SystemInfo
    {
        public static int processorCount, systemMemorySize, graphicsMemorySize, processorFrequency;

        static void ResetStatics()
        {
            processorCount = Environment.ProcessorCount;
            systemMemorySize = (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20);
            graphicsMemorySize = 0;
            processorFrequency = CpuMHz();
        }
        static SystemInfo() { ResetStatics(); }

        static int CpuMHz()
        {
            try
            {
                string line = File.ReadLines("/proc/cpuinfo").FirstOrDefault(l => l.StartsWith("cpu MHz"));
                return line == null ? 0 : (int)double.Parse(line.Split(':')[1], System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception) { return 0; }
        }
    }
}
