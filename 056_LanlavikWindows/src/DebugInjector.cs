using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Lanlavik.Diagnostics;
// ReSharper disable InconsistentNaming

namespace Lanlavik.Windows
{
    /// <summary>
    /// Garde les méthodes relatives à l'injection de outils de développement.
    /// </summary>
    /// <remarks>Ne garde que les valeurs static pour pouvoir être géré par les Chargeur<see cref="AssemblyLoader"/>.</remarks>
    public static class DebugInjector
    {
        /// <summary>
        /// Name of the public static, parameterless method that is called on every type of each
        /// loaded add-in.
        /// </summary>
        internal const string S_GOBABYGO = "GoBabyGo";
        private static Dictionary<string, Action>? _commandExecuteRepository;

        /// <summary>
        /// Liste de corresponcance entre un nom d'une méthode libre identifié par une <see cref="ObsoleteProjectAttribute"/> et une action.
        /// </summary>
        public static Dictionary<string, Action> CommandExecuteRepository
        {
            get
            {
                // The dictionary is created on first access. The check is not synchronized between
                // threads.
                if (_commandExecuteRepository is null)
                    _commandExecuteRepository = new Dictionary<string, Action>();
                return _commandExecuteRepository;
            }
        }
        /// <summary>
        /// Traceur d'LANLAVIK.Trace
        /// </summary>
        public static ICustomTraceListener? TraceListener
        {
            get; set;
        }

        /// <summary>
        /// Evenement déclenché pour vérifier si l'ordinateur est connecté sur le réseau intranet en asynchrone puisqu'lanlavik.framework peut pas référencer System.Couplage fort
        /// Peut bloquer l'ui et rafraichir l'interface.
        /// </summary>
        public static event IsIntranetConnectedEventHandler? IntranetConnectedDetector;

        /// <summary>
        /// Chargement dynamique de l'ensemble des dll assemblantes du projet.
        /// </summary>
        public static void LoadAddIns()
        {
            // Nothing is loaded unless a detector handler reports a connection or IsValidBellatroCode
            // returns true.
            if (CanLoadAddins())
            {
                // Only files ending in ".Diagnostics.dll" in the application base folder are
                // candidates, and the subfolders are not searched.
                string[] AddinFiles = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.Diagnostics.dll");
                foreach (string file in AddinFiles)
                {
                    try
                    {
                        Assembly asblAddin = Assembly.LoadFrom(file);
                        // If the add-in contains this loader type, its Attach method is called
                        // before the add-in's types are enumerated, so its embedded references can
                        // be resolved.
                        Type? type = asblAddin.GetType("Costura.AssemblyLoader");
                        if (type != null)
                        {
                            MethodInfo? mi = type.GetMethod("Attach");
                            mi!.Invoke(type, null);
                        }
                        // GetTypes can throw ReflectionTypeLoadException; the catch below then
                        // skips the rest of that file.
                        foreach (Type otype in asblAddin.GetTypes())
                        {
                            var mi = otype.GetMethod(S_GOBABYGO, BindingFlags.Static | BindingFlags.Public);
                            // A method with this name is invoked on every type that declares it,
                            // in the order returned by GetTypes.
                            if (mi is not null) mi.Invoke(otype, null);
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure affects only the current file; the remaining add-ins are still
                        // tried.
                        Trace.WriteLine("Problème d'injection du fichier " + file + " : " + e.Message);
                    }
                }
            }
        }

        private static bool CanLoadAddins() => LanlavikConnected() || IsValidBellatroCode();

        /// <summary>
        /// Vérification supplémentaire indépendamment d'une connexion internet dans le cas où ^^
        /// </summary>
        /// <returns></returns>
        private static bool IsValidBellatroCode()
        {
            bool isValid = false;
            // The value is never changed, so this method returns false.
            return isValid;
        }

        private static bool LanlavikConnected()
        {
            // With no handler the machine is treated as not connected. With several handlers, the
            // last one to set IsConnected decides the result.
            if (IntranetConnectedDetector != null)
            {
                IsIntranetConnectedEventArgs eArgs = new IsIntranetConnectedEventArgs();
                // The handler runs synchronously on the calling thread, so a slow network check
                // blocks the caller.
                IntranetConnectedDetector(null, eArgs);
                return eArgs.IsConnected;
            }
            else
            {
                return false;
            }
        }
    }
}
