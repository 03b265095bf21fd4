/*
 * Forces a full garbage collection and trims the process working set on Windows NT, and reports
 * the process's private memory in kilobytes.
 */
using System;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace Valdeto.Anketa.Utilites
{
    public static class MemoryManagement
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int SetProcessWorkingSetSize(IntPtr process, int minimumWorkingSetSize, int maximumWorkingSetSize);

        public static void FlushMemory()
        {
            // Flush the first
            GC.Collect();
            // Wait all clear
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // Passing -1 for both sizes asks Windows to page out as much of the working set as
                // it can.
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
        }

        public static long ViewMemory()
        {
            Process proc = Process.GetCurrentProcess();
            // Integer division truncates: 1,536,500 bytes gives 1500.
            return proc.PrivateMemorySize64 / 1024;
        }
    }
}
