using System;
using System.IO;
using System.Reflection;

namespace Lanlavik
{
    /// <summary>
    /// Lecture des options de la ligne de commande du programme, de la forme <c>/nom</c>,
    /// <c>/nom=valeur</c> ou <c>/nom:valeur</c> (le préfixe <c>-</c> vaut <c>/</c>, le nom est
    /// comparé sans tenir compte de la casse).
    /// </summary>
    public static class CommandLineHelper
    {
        private static string[] _arguments;

        /// <summary>
        /// Arguments de la ligne de commande, sans le nom du programme.
        /// </summary>
        public static string[] Arguments
        {
            get
            {
                if (_arguments == null)
                {
                    string[] commandLine = Environment.GetCommandLineArgs();
                    string[] arguments = new string[Math.Max(0, commandLine.Length - 1)];
                    Array.Copy(commandLine, 1, arguments, 0, arguments.Length);
                    _arguments = arguments;
                }
                return _arguments;
            }
            set { _arguments = value; }
        }

        /// <summary>
        /// Chemin complet du programme lancé.
        /// </summary>
        public static string ExeName
        {
            get
            {
                Assembly entryAssembly = Assembly.GetEntryAssembly();
                if (entryAssembly != null && !String.IsNullOrEmpty(entryAssembly.Location))
                {
                    return entryAssembly.Location;
                }
                return Path.GetFullPath(Environment.GetCommandLineArgs()[0]);
            }
        }

        /// <summary>
        /// Valeur de l'option <paramref name="flag"/> : chaîne vide pour une option sans valeur,
        /// null si l'option est absente.
        /// </summary>
        public static string GetValueFlag(string flag)
        {
            return GetValueFlag(flag, null);
        }

        /// <summary>
        /// Valeur de l'option <paramref name="flag"/> : chaîne vide pour une option sans valeur,
        /// <paramref name="defaultValue"/> si l'option est absente.
        /// </summary>
        public static string GetValueFlag(string flag, string defaultValue)
        {
            if (String.IsNullOrEmpty(flag)) return defaultValue;

            foreach (string argument in Arguments)
            {
                if (argument == null || argument.Length < 2 || (argument[0] != '/' && argument[0] != '-')) continue;

                string option = argument.Substring(1);
                int separator = option.IndexOfAny(new[] { '=', ':' });
                string name = separator < 0 ? option : option.Substring(0, separator);
                if (String.Equals(name, flag, StringComparison.OrdinalIgnoreCase))
                {
                    return separator < 0 ? String.Empty : option.Substring(separator + 1).Trim('"');
                }
            }
            return defaultValue;
        }

        /// <summary>
        /// Indique si l'option <paramref name="flag"/> est active : présente sans valeur, ou avec une
        /// valeur vraie (<c>true</c>, <c>1</c>, <c>oui</c>) ; <paramref name="defaultValue"/> si elle est absente.
        /// </summary>
        public static bool GetBooleanFlag(string flag, bool defaultValue = false)
        {
            string value = GetValueFlag(flag, null);
            if (value == null) return defaultValue;
            if (value.Length == 0) return true;

            bool result;
            if (Boolean.TryParse(value, out result)) return result;
            return value == "1" || String.Equals(value, "oui", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Indique si l'application est lancée en mode debug (option DEBUG).
        /// </summary>
        public static bool IsDebugMode()
        {
            return GetBooleanFlag("DEBUG");
        }

        /// <summary>
        /// Indique si l'application est lancée en mode debugdev (option DEBUGDEV).
        /// </summary>
        public static bool IsDebugDevMode()
        {
            return GetBooleanFlag("DEBUGDEV");
        }
    }
}
