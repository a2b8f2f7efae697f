/*
 * Maps the platform and version number from Environment.OSVersion to a fixed set of Windows
 * releases, and from there to a display name. OSVersion tests the cases in order and falls back to
 * Unknown. OSName switches on that result, so a release outside the enum gets an empty name.
 * Is64Bit stands apart and checks only the pointer size.
 */
using System;

namespace LanmeVo
{
    class OS_Version
    {
        public enum OSVersionEnum
        {
            Unknown = 0, Win95 = 1, Win98 = 2, WinME = 3, WinNT4 = 4, Win2000 = 5, WinXP = 6, Win2003 = 7, WinVista = 8, Win7 = 9
        };


        public static OSVersionEnum OSVersion
        {
            get
            {
                OperatingSystem OS = Environment.OSVersion;

                // Within the Win32Windows family the minor version decides: 0 is Windows 95, 1 to
                // 89 is Windows 98, and 90 and up is Windows ME. For NT, every major version up to
                // 4 counts as NT 4.
                if (OS.Platform == PlatformID.Win32Windows &&
                    OS.Version.Major >= 4 && OS.Version.Minor == 0)
                    return OSVersionEnum.Win95;

                else if (OS.Platform == PlatformID.Win32Windows &&
                    OS.Version.Major >= 4 && OS.Version.Minor > 0 && OS.Version.Minor < 90)
                    return OSVersionEnum.Win98;

                else if (OS.Platform == PlatformID.Win32Windows &&
                    OS.Version.Major >= 4 && OS.Version.Minor >= 90)
                    return OSVersionEnum.WinME;

                else if (OS.Platform == PlatformID.Win32NT &&
                    OS.Version.Major <= 4)
                    return OSVersionEnum.WinNT4;

                else if (OS.Platform == PlatformID.Win32NT &&
                    OS.Version.Major == 5 && OS.Version.Minor == 0)
                    return OSVersionEnum.Win2000;

                else if (OS.Platform == PlatformID.Win32NT &&
                    OS.Version.Major == 5 && OS.Version.Minor == 1)
                    return OSVersionEnum.WinXP;

                else if (OS.Platform == PlatformID.Win32NT &&
                    OS.Version.Major == 5 && OS.Version.Minor == 2)
                    return OSVersionEnum.Win2003;

                else if (OS.Platform == PlatformID.Win32NT &&
                    OS.Version.Major == 6 && OS.Version.Minor == 0)
                    return OSVersionEnum.WinVista;

                else if (OS.Platform == PlatformID.Win32NT &&
                    OS.Version.Major == 6 && OS.Version.Minor == 1)
                    return OSVersionEnum.Win7;

                // Reached for other platforms and for NT versions past 6.1, such as 6.2 or 10.0.
                return OSVersionEnum.Unknown;
            }
        }


        public static bool Is64Bit
        {
            // Pointer size reflects the running process, so a 32-bit process on 64-bit Windows
            // reports false.
            get { return (IntPtr.Size == 8); }
        }


        public static string OSName
        {
            get
            {
                switch (OSVersion)
                {
                    case OSVersionEnum.Win95: return "Windows 95";
                    case OSVersionEnum.Win98: return "Windows 98";
                    case OSVersionEnum.WinME: return "Windows ME";
                    case OSVersionEnum.WinNT4: return "Windows NT 4";
                    case OSVersionEnum.Win2000: return "Windows 2000";
                    case OSVersionEnum.WinXP: return "Windows XP";
                    case OSVersionEnum.Win2003: return "Windows Server 2003";
                    case OSVersionEnum.WinVista: return "Windows Vista";
                    case OSVersionEnum.Win7: return "Windows 7";
                }
                // Unknown has no case and gets an empty string.
                return "";
            }
        }
    }
}
