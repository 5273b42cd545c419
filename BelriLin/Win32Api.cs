/*
 * Declares the native GetNativeSystemInfo call and the SYSTEM_INFO struct it fills. The struct is
 * laid out sequentially, so its field order and widths must match the native definition, and its
 * IntPtr fields change size between 32- and 64-bit processes.
 */
using System;
using System.Runtime.InteropServices;

namespace BelriLin
{
    public class Win32Api
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct SYSTEM_INFO
        {
            public short wProcessorArchitecture;
            public short wReserved;
            public int dwPageSize;
            public IntPtr lpMinimumApplicationAddress;
            public IntPtr lpMaximumApplicationAddress;
            public IntPtr dwActiveProcessorMask;
            public int dwNumberOfProcessors;
            public int dwProcessorType;
            public int dwAllocationGranularity;
            public short wProcessorLevel;
            public short wProcessorRevision;
        }

        [DllImport("kernel32")]
        public static extern void GetNativeSystemInfo(out SYSTEM_INFO lpSystemInfo);
    }
}
