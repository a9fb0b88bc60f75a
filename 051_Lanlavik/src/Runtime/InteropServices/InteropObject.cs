// The native world (the native forms library that the suite's host program ships, named by
// NativeFormManagers.DllName) is an outside system, not part of this library. This connector
// keeps the .NET side of the contract: it loads the library when it is installed, relays the calls
// that the native world makes (CallFromNativeWorld) and refuses the calls to it while no native
// host answers them.
using System;
using System.IO;
using System.Runtime.InteropServices;
using Lanlavik.ComponentModel;

namespace Lanlavik.Runtime.InteropServices
{
    /// <summary>
    /// Connecteur vers un type du monde natif (<see cref="TypeName"/>) d'une bibliothèque native (<see cref="DllName"/>).
    /// </summary>
    public class InteropObject : INativeWorldConnector, IDisposable
    {
        private IntPtr _library;

        /// <summary>
        /// Nom du type natif.
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// Nom de la bibliothèque native.
        /// </summary>
        public string DllName { get; set; }

        /// <summary>
        /// Indique si la bibliothèque native est chargée.
        /// </summary>
        public bool IsLoaded
        {
            get { return _library != IntPtr.Zero; }
        }

        /// <summary>
        /// Filigrane de licence limitée transmis au monde natif.
        /// </summary>
        public string LimitedLicenceWatermark { get; private set; }

        /// <summary>
        /// Appels venus du monde natif.
        /// </summary>
        public event EventHandler<CallBackEventArgs> CallFromNativeWorld;

        /// <summary>
        /// Charge la bibliothèque native lorsqu'elle est installée avec l'application.
        /// </summary>
        public void Load()
        {
            if (string.IsNullOrEmpty(TypeName))
            {
                throw new InvalidOperationException("Le type natif n'est pas défini.");
            }
            if (IsLoaded || string.IsNullOrEmpty(DllName) || Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return;
            }
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DllName);
            if (File.Exists(path))
            {
                _library = LoadLibrary(path);
                if (IsLoaded)
                {
                    DllInterop.Register(this);
                }
            }
        }

        /// <summary>
        /// Transmet un appel du monde natif aux abonnés et retourne leur résultat.
        /// </summary>
        public string RaiseCallFromNativeWorld(string command, string arguments)
        {
            CallBackEventArgs args = new CallBackEventArgs(command, arguments);
            EventHandler<CallBackEventArgs> handler = CallFromNativeWorld;
            if (handler != null)
            {
                handler(this, args);
            }
            return args.Result;
        }

        public void ExecuteToNativeWorld(string command, string arguments, ref string result)
        {
            object businessResult;
            ExecuteToNativeWorld(command, arguments, ref result, out businessResult);
        }

        public void ExecuteToNativeWorld(string command, string arguments, ref string result, out object businessResult)
        {
            throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "Le monde natif ({0}, {1}) ne répond pas : la commande '{2}' ne peut être exécutée.", DllName, TypeName, command));
        }

        public void SetLimitedLicenceWatermark(string watermark)
        {
            LimitedLicenceWatermark = watermark;
        }

        public void Dispose()
        {
            if (IsLoaded)
            {
                FreeLibrary(_library);
                _library = IntPtr.Zero;
                DllInterop.Unregister(this);
            }
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr LoadLibrary(string fileName);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool FreeLibrary(IntPtr module);
    }
}
