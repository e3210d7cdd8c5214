/*
 * Each method makes its own GetPerformanceInfo call, which reports memory in pages. The page count
 * is multiplied by PageSize and divided by 1048576 (2^20) to get MiB; for example, 2,097,152 pages
 * × 4096 bytes gives 8192 MiB.
 */
using System;
using System.Runtime.InteropServices;

namespace SystemDashboard
{
    /// <summary>
    /// Physical memory figures from psapi's GetPerformanceInfo, in MiB; 0 when the call fails.
    /// </summary>
    public static class PerformanceInfo
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct PerformanceInformation
        {
            public int Size;
            /// <summary>
            /// These fields are IntPtr because the native counts are pointer-sized, so the struct
            /// matches on 32-bit and 64-bit. The field order must stay as the native layout.
            /// </summary>
            public IntPtr CommitTotal, CommitLimit, CommitPeak, PhysicalTotal, PhysicalAvailable, SystemCache;
            public IntPtr KernelTotal, KernelPaged, KernelNonPaged, PageSize;
            public int HandlesCount, ProcessCount, ThreadCount;
        }

        [DllImport("psapi.dll", SetLastError = true)]
        private static extern bool GetPerformanceInfo(out PerformanceInformation performanceInformation, int size);

        public static long GetPhysicalAvailableMemoryInMiB()
        {
            PerformanceInformation pi;
            // The size passed is the marshalled size of the struct, which the API checks against
            // its own.
            return GetPerformanceInfo(out pi, Marshal.SizeOf<PerformanceInformation>())
                ? pi.PhysicalAvailable.ToInt64() * pi.PageSize.ToInt64() / 1048576 : 0;
        }

        public static long GetTotalMemoryInMiB()
        {
            PerformanceInformation pi;
            return GetPerformanceInfo(out pi, Marshal.SizeOf<PerformanceInformation>())
                ? pi.PhysicalTotal.ToInt64() * pi.PageSize.ToInt64() / 1048576 : 0;
        }
    }
}
