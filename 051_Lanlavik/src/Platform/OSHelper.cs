using System;
using System.Runtime.InteropServices;

namespace Lanlavik.Platform
{
    /// <summary>
    /// Informations sur le système d'exploitation du poste.
    /// </summary>
    public static class OSHelper
    {
        private const byte VER_NT_WORKSTATION = 1;
        private const ushort VER_SUITE_TERMINAL = 0x0010;
        private const ushort VER_SUITE_SINGLEUSERTS = 0x0100;
        private const uint NoSession = 0xFFFFFFFF;

        /// <summary>
        /// Prise en compte de la résolution de l'écran par le processus.
        /// </summary>
        public enum PROCESS_DPI_AWARENESS
        {
            PROCESS_DPI_UNAWARE = 0,
            PROCESS_SYSTEM_DPI_AWARE = 1,
            PROCESS_PER_MONITOR_DPI_AWARE = 2
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct OSVERSIONINFOEX
        {
            public int dwOSVersionInfoSize;
            public int dwMajorVersion;
            public int dwMinorVersion;
            public int dwBuildNumber;
            public int dwPlatformId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szCSDVersion;
            public ushort wServicePackMajor;
            public ushort wServicePackMinor;
            public ushort wSuiteMask;
            public byte wProductType;
            public byte wReserved;
        }

        [DllImport("ntdll.dll")]
        private static extern int RtlGetVersion(ref OSVERSIONINFOEX versionInfo);

        [DllImport("shcore.dll")]
        private static extern int SetProcessDpiAwareness(int value);

        [DllImport("kernel32.dll")]
        private static extern uint WTSGetActiveConsoleSessionId();

        private static OSVERSIONINFOEX? _versionInfo;

        /// <summary>
        /// Version exacte de Windows (null hors de Windows).
        /// </summary>
        private static OSVERSIONINFOEX? VersionInfo
        {
            get
            {
                if (_versionInfo == null && Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    OSVERSIONINFOEX info = new OSVERSIONINFOEX();
                    info.dwOSVersionInfoSize = Marshal.SizeOf(typeof(OSVERSIONINFOEX));
                    if (RtlGetVersion(ref info) == 0)
                    {
                        _versionInfo = info;
                    }
                }
                return _versionInfo;
            }
        }

        /// <summary>
        /// Système d'exploitation du poste.
        /// </summary>
        public static OSEnum OS
        {
            get
            {
                OSVERSIONINFOEX? info = VersionInfo;
                if (info == null) return OSEnum.Unknown;

                bool workstation = info.Value.wProductType == VER_NT_WORKSTATION;
                int major = info.Value.dwMajorVersion;
                int minor = info.Value.dwMinorVersion;
                if (major == 4) return OSEnum.WinNT;
                if (major == 5 && minor == 0) return OSEnum.W2K;
                if (major == 5 && minor == 1) return OSEnum.WSXP;
                if (major == 5 && minor == 2) return workstation ? OSEnum.WSXP : OSEnum.W2K3;
                if (major == 6 && minor == 0) return workstation ? OSEnum.WinVis : OSEnum.WS2K8;
                if (major == 6 && minor == 1) return workstation ? OSEnum.Win7 : OSEnum.WS2K8_3264;
                if (major >= 10) return OSEnum.Windows10;
                return OSEnum.Unknown;
            }
        }

        /// <summary>
        /// Version du système, au format « majeure.mineure.build ».
        /// </summary>
        public static string OSVersion
        {
            get
            {
                OSVERSIONINFOEX? info = VersionInfo;
                if (info == null) return Environment.OSVersion.Version.ToString();
                return String.Format("{0}.{1}.{2}", info.Value.dwMajorVersion, info.Value.dwMinorVersion, info.Value.dwBuildNumber);
            }
        }

        /// <summary>
        /// Architecture du système.
        /// </summary>
        public static OSPlatformEnum Platform
        {
            get { return Environment.Is64BitOperatingSystem ? OSPlatformEnum.X64 : OSPlatformEnum.X86; }
        }

        /// <summary>
        /// Indique si le poste est un serveur de terminaux (bureau à distance multi-utilisateur).
        /// </summary>
        public static bool IsTerminalServerInstalled
        {
            get
            {
                OSVERSIONINFOEX? info = VersionInfo;
                if (info == null) return false;

                ushort suite = info.Value.wSuiteMask;
                return (suite & VER_SUITE_TERMINAL) != 0 && (suite & VER_SUITE_SINGLEUSERTS) == 0;
            }
        }

        /// <summary>
        /// Fixe la prise en compte de la résolution de l'écran par le processus (Windows 8.1 et
        /// suivants ; <see cref="DllNotFoundException"/> sur les systèmes plus anciens).
        /// </summary>
        public static void SetProcessDpiAwareness(PROCESS_DPI_AWARENESS value)
        {
            SetProcessDpiAwareness((int)value);
        }

        /// <summary>
        /// Session de l'utilisateur connecté à la console, null s'il n'y en a pas.
        /// </summary>
        public static int? GetCurrentActiveUserSessionId()
        {
            uint session = WTSGetActiveConsoleSessionId();
            return session == NoSession ? (int?)null : (int)session;
        }
    }
}
