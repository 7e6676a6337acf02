/*
 * Declares two P/Invoke overloads of the Windows VirtualProtect function, which changes memory
 * page protection.
 */
using System;
using System.Runtime.InteropServices;

internal class Module1
{
    /// <summary>
    /// The pointer overload needs unsafe code enabled.
    /// </summary>
    [DllImport("kernel32.dll")]
    internal static extern unsafe bool VirtualProtect(byte* lpAddress, int dwSize, uint flNewProtect, out uint lpflOldProtect);

	[DllImport("kernel32.dll")]
	internal static extern bool VirtualProtect(nint lpAddress, uint dwSize, uint flNewProtect, out uint lpflOldProtect);
}
