using System;
using System.Runtime.InteropServices;

namespace Lanlavik.Progiciel.Deployment.Patch.Utils
{
    /// <summary>
    /// Processus créé par CreateProcessAsUser : ses handles et ses identifiants.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct PROCESS_INFORMATION
    {
        public IntPtr hProcess;
        public IntPtr hThread;
        public uint dwProcessId;
        public uint dwThreadId;
    }
}
