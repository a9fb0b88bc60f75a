using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Lanlavik.Configuration
{
    /// <summary>
    /// Helper for handling environment variables.
    /// </summary>
    /// <remarks>
    /// This implementation also handles some concerns about environment variable cache and its scoping.
    /// </remarks>
    public static class EnvironmentVariableHelper
    {
        /// <summary>
        /// Process-wide snapshot keyed by upper-cased name, so lookups ignore case; it does not see
        /// changes made through Environment directly.
        /// </summary>
        private static Dictionary<string, string> EnvironmentVariables;

        private static Dictionary<EnvironmentVariableTarget, Dictionary<string, string>> EnvironmentVariablesByTarget;

        static EnvironmentVariableHelper()
        {
            Initialize();
        }

        private static void Initialize()
        {
            EnvironmentVariables = InitializeEnvironmentVariablesByTarget(Environment.GetEnvironmentVariables());

            EnvironmentVariablesByTarget = new Dictionary<EnvironmentVariableTarget, Dictionary<string, string>>();

            // One snapshot per target, so lookups need no enum check, but a value outside the enum
            // throws KeyNotFoundException.
            foreach (EnvironmentVariableTarget target in Enum.GetValues(typeof(EnvironmentVariableTarget)))
            {
                EnvironmentVariablesByTarget.Add(target, InitializeEnvironmentVariablesByTarget(Environment.GetEnvironmentVariables(target)));
            }
        }

        private static Dictionary<string, string> InitializeEnvironmentVariablesByTarget(IDictionary source)
        {
            var variablesForTarget = new Dictionary<string, string>();

            foreach (DictionaryEntry entry in source)
            {
                // Names differing only by case collapse to one entry; the last enumerated one
                // wins.
                variablesForTarget[entry.Key.ToString().ToUpperInvariant()] = entry.Value.ToString();
            }

            return variablesForTarget;
        }

        /// <summary>
        /// Set/replace the value for an environment variable.
        /// </summary>
        /// <param name="name">The name of the environment variable.</param>
        /// <param name="value">The new value for the environment variable.</param>
        /// <exception cref="ArgumentNullException"><paramref name="name"/> is null.</exception>
        /// <remarks>
        /// This method is CASE-INSENSITIVE. The specified environment variable will be set for the current process
        /// only.
        /// </remarks>
        public static void Set(string name, string value)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            if (value == null)
            {
                Remove(name);
            }
            else
            {
                // Updates the process environment and the process snapshots; the other target
                // snapshots stay stale until the next Initialize.
                Environment.SetEnvironmentVariable(name, value);
                EnvironmentVariables[name.ToUpperInvariant()] = value;
                EnvironmentVariablesByTarget[EnvironmentVariableTarget.Process][name.ToUpperInvariant()] = value;
            }
        }

        /// <summary>
        /// Set/replace the value for an environment variable with targeted scope.
        /// </summary>
        /// <param name="name">The name of the environment variable.</param>
        /// <param name="value">The new value for the environment variable.</param>
        /// <param name="target">The target scope for the environment variable.</param>
        /// <exception cref="ArgumentOutOfRangeException">Undefined <paramref name="target"/>.</exception>
        /// <remarks>
        /// This method is CASE-INSENSITIVE.
        /// </remarks>
        public static void Set(string name, string value, EnvironmentVariableTarget target)
        {
            // A full reload follows because any target may change what the process and other
            // targets see.
            Environment.SetEnvironmentVariable(name, value, target);
            Initialize();
        }

        /// <summary>
        /// Tells if the environment variable has been defined.
        /// </summary>
        /// <param name="name">The name of the environment variable.</param>
        /// <returns>
        /// True if the environment variable as actually been defined. Otherwise false.
        /// </returns>
        /// <exception cref="ArgumentNullException"><paramref name="name"/> is null.</exception>
        /// <remarks>
        /// This method is CASE-INSENSITIVE. This ignores whether the environment variable value is empty or not, only
        /// if it has actually been configured.
        /// </remarks>
        public static bool Has(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            return EnvironmentVariables.ContainsKey(name.ToUpperInvariant());
        }

        /// <summary>
        /// Tells if the environment variable has been defined by the specified targeted scope.
        /// </summary>
        /// <param name="name">The name of the environment variable.</param>
        /// <param name="target">The target scope.</param>
        /// <returns>
        /// True if the environment variable as actually been defined for the specified targeted scope. Otherwise false.
        /// </returns>
        /// <exception cref="ArgumentNullException"><paramref name="name"/> is null.</exception>
        /// <exception cref="KeyNotFoundException"><paramref name="target"/> is not defined.</exception>
        /// <remarks>
        /// This method is CASE-INSENSITIVE. This ignores whether the environment variable value is empty or not, only
        /// if it has actually been configured.
        /// </remarks>
        public static bool Has(string name, EnvironmentVariableTarget target)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            return EnvironmentVariablesByTarget[target].ContainsKey(name.ToUpperInvariant());
        }

        /// <summary>
        /// Tells if the environment variable is set to the specified value (using the default string comparison).
        /// </summary>
        /// <param name="name">The name of the environment variable.</param>
        /// <param name="value">The string value to compare to.</param>
        /// <returns>
        /// True if the environment variable is actually set to the specified value. Otherwise, false.
        /// </returns>
        /// <exception cref="ArgumentNullException"><paramref name="name"/> is null.</exception>
        /// <remarks>
        /// This method is CASE-INSENSITIVE for the environment variable name, but comparing values uses the default
        /// string comparison (typically ordinal).
        /// </remarks>
        public static bool Is(string name, string value)
        {
            return Is(name, value, StringComparison.Ordinal);
        }

        /// <summary>
        /// Tells if the environment variable is set to the specified value by the specified target (using the default
        /// string comparison).
        /// </summary>
        /// <param name="name">The name of the environment variable.</param>
        /// <param name="value">The string value to compare to.</param>
        /// <param name="target">The target scope.</param>
        /// <returns>
        /// True if the environment variable is actually set to the specified value by the specified target. Otherwise,
        /// false.
        /// </returns>
        /// <exception cref="ArgumentNullException"><paramref name="name"/> is null.</exception>
        /// <exception cref="KeyNotFoundException"><paramref name="target"/> is not defined.</exception>
        /// <remarks>
        /// This method is CASE-INSENSITIVE for the environment variable name, but comparing values uses the default
        /// string comparison (typically ordinal).
        /// </remarks>
        public static bool Is(string name, string value, EnvironmentVariableTarget target)
        {
            return Is(name, value, StringComparison.Ordinal, target);
        }

        /// <summary>
        /// Tells if the environment variable is set to the specified value (using the specified string comparison).
        /// </summary>
        /// <param name="name">The name of the environment variable.</param>
        /// <param name="value">The string value to compare to.</param>
        /// <param name="valueComparison">Kind of string comparison.</param>
        /// <returns>
        /// True if the environment variable is actually set to the specified value. Otherwise, false.
        /// </returns>
        /// <exception cref="ArgumentNullException"><paramref name="name"/> is null.</exception>
        /// <exception cref="ArgumentException">Invalid <paramref name="valueComparison"/>.</exception>
        /// <remarks>
        /// This method is CASE-INSENSITIVE for the environment variable name.
        /// </remarks>
        public static bool Is(string name, string value, StringComparison valueComparison)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            string variableValue;

            if (EnvironmentVariables.TryGetValue(name.ToUpperInvariant(), out variableValue))
            {
                return string.Equals(variableValue, value, valueComparison);
            }

            return false;
        }

        /// <summary>
        /// Tells if the environment variable is set to the specified value by the specified target (using the specified
        /// string comparison).
        /// </summary>
        /// <param name="name">The name of the environment variable.</param>
        /// <param name="value">The string value to compare to.</param>
        /// <param name="valueComparison">Kind of string comparison.</param>
        /// <param name="target">The target scope.</param>
        /// <returns>
        /// True if the environment variable is actually set to the specified value by the specified target. Otherwise,
        /// false.
        /// </returns>
        /// <exception cref="ArgumentNullException"><paramref name="name"/> is null.</exception>
        /// <exception cref="ArgumentException">Invalid <paramref name="valueComparison"/>.</exception>
        /// <exception cref="KeyNotFoundException"><paramref name="target"/> is not defined.</exception>
        /// <remarks>
        /// This method is CASE-INSENSITIVE for the environment variable name.
        /// </remarks>
        public static bool Is(string name, string value, StringComparison valueComparison, EnvironmentVariableTarget target)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            string variableValue;

            if (EnvironmentVariablesByTarget[target].TryGetValue(name.ToUpperInvariant(), out variableValue))
            {
                return string.Equals(variableValue, value, valueComparison);
            }

            return false;
        }

        /// <summary>
        /// Try to obtain the value of an environment variable.
        /// </summary>
        /// <param name="name">The name of the environment variable.</param>
        /// <param name="value">The variable that will receive its value, or an empty string.</param>
        /// <returns>True if it could obtain the expected value. Otherwise false.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="name"/> is null.</exception>
        /// <remarks>
        /// This method is CASE-INSENSITIVE.
        /// </remarks>
        public static bool TryGet(string name, out string value)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            return EnvironmentVariables.TryGetValue(name.ToUpperInvariant(), out value);
        }

        /// <summary>
        /// Try to obtain the value of an environment variable with the specified scope.
        /// </summary>
        /// <param name="name">The name of the environment variable.</param>
        /// <param name="value">The variable that will receive its value, or an empty string.</param>
        /// <param name="target">The targeted scope.</param>
        /// <returns>True if it could obtain the expected value. Otherwise false.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="name"/> is null.</exception>
        /// <exception cref="KeyNotFoundException"><paramref name="target"/> is not defined.</exception>
        /// <remarks>
        /// This method is CASE-INSENSITIVE.
        /// </remarks>
        public static bool TryGet(string name, out string value, EnvironmentVariableTarget target)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            return EnvironmentVariablesByTarget[target].TryGetValue(name.ToUpperInvariant(), out value);
        }

        /// <summary>
        /// Try to obtain the value of an environment variable, addressing only environment variable that caontains some
        /// value (which can not be blank).
        /// </summary>
        /// <param name="name">The name of the environment variable.</param>
        /// <param name="value">The variable that will receive its value, or an empty string.</param>
        /// <returns>True if it could obtain some non empty value. Otherwise false.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="name"/> is null.</exception>
        /// <remarks>
        /// This method is CASE-INSENSITIVE. False is also returned when an empty value is found for the environment
        /// variable.
        /// </remarks>
        public static bool TryGetNotEmpty(string name, out string value)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            if (EnvironmentVariables.TryGetValue(name.ToUpperInvariant(), out value))
            {
                return !string.IsNullOrEmpty(value);
            }

            return false;
        }

        /// <summary>
        /// Try to obtain the value of an environment variable with the specified scope, addressing only environment
        /// variable that caontains some value (which can not be blank).
        /// </summary>
        /// <param name="name">The name of the environment variable.</param>
        /// <param name="value">The variable that will receive its value, or an empty string.</param>
        /// <param name="target">The targeted scope.</param>
        /// <returns>True if it could obtain some non empty value. Otherwise false.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="name"/> is null.</exception>
        /// <exception cref="KeyNotFoundException"><paramref name="target"/> is not defined.</exception>
        /// <remarks>
        /// This method is CASE-INSENSITIVE. False is also returned when an empty value is found for the environment
        /// variable.
        /// </remarks>
        public static bool TryGetNotEmpty(string name, out string value, EnvironmentVariableTarget target)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            if (EnvironmentVariablesByTarget[target].TryGetValue(name.ToUpperInvariant(), out value))
            {
                return !string.IsNullOrEmpty(value);
            }

            return false;
        }

        /// <summary>
        /// Try to obtain the value of an environment variable, addressing only environment variable that caontains some
        /// value (other than white spaces).
        /// </summary>
        /// <param name="name">The name of the environment variable.</param>
        /// <param name="value">The variable that will receive its value, or an empty string.</param>
        /// <returns>True if it could obtain some non empty value. Otherwise false.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="name"/> is null.</exception>
        /// <remarks>
        /// This method is CASE-INSENSITIVE. False is also returned when an empty value is found for the environment
        /// variable.
        /// </remarks>
        public static bool TryGetWithContent(string name, out string value)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            if (EnvironmentVariables.TryGetValue(name.ToUpperInvariant(), out value))
            {
                return !string.IsNullOrWhiteSpace(value);
            }

            return false;
        }

        /// <summary>
        /// Try to obtain the value of an environment variable with the specified scope, addressing only environment
        /// variable that caontains some value (other than white spaces).
        /// </summary>
        /// <param name="name">The name of the environment variable.</param>
        /// <param name="value">The variable that will receive its value, or an empty string.</param>
        /// <param name="target">The targeted scope.</param>
        /// <returns>True if it could obtain some non empty value. Otherwise false.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="name"/> is null.</exception>
        /// <exception cref="KeyNotFoundException"><paramref name="target"/> is not defined.</exception>
        /// <remarks>
        /// This method is CASE-INSENSITIVE. False is also returned when an empty value is found for the environment
        /// variable.
        /// </remarks>
        public static bool TryGetWithContent(string name, out string value, EnvironmentVariableTarget target)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            if (EnvironmentVariablesByTarget[target].TryGetValue(name.ToUpperInvariant(), out value))
            {
                return !string.IsNullOrWhiteSpace(value);
            }

            return false;
        }

        /// <summary>
        /// Try to obtain a boolean value from an environment variable using a tri-state convention (blank, true, false).
        /// </summary>
        /// <param name="name">The name of the environment variable.</param>
        /// <param name="value">The boolean value that will be returned, or false if the environment variable could not
        /// be parsed as a boolean or could not be found.</param>
        /// <returns>True if the environment variable has been found and could be parsed as a boolean. Otherwise,
        /// false.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="name"/> is null.</exception>
        /// <remarks>
        /// This method is CASE-INSENSITIVE. If the environment variable exists but contains only white space, the
        /// method will return true and set <paramref name="value"/> to false.
        /// </remarks>
        public static bool TryGetBoolean(string name, out bool value)
        {
            string stringValue;

            // Empty values count as not found here, so value stays false and the result is false.
            if (TryGetNotEmpty(name, out stringValue))
            {
                return TryGetBooleanNonEmpty(stringValue, out value);
            }

            value = false;

            return false;
        }

        /// <summary>
        /// Try to obtain a boolean value from an environment variable using a tri-state convention (blank, true,
        /// false) for the specified targeted scope.
        /// </summary>
        /// <param name="name">The name of the environment variable.</param>
        /// <param name="value">The boolean value that will be returned, or false if the environment variable could not
        /// be parsed as a boolean or could not be found.</param>
        /// <param name="target">The targeted scope.</param>
        /// <returns>True if the environment variable has been found and could be parsed as a boolean. Otherwise,
        /// false.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="name"/> is null.</exception>
        /// <exception cref="KeyNotFoundException"><paramref name="target"/> is not defined.</exception>
        /// <remarks>
        /// This method is CASE-INSENSITIVE. If the environment variable exists but contains only white space, the
        /// method will return true and set <paramref name="value"/> to false.
        /// </remarks>
        public static bool TryGetBoolean(string name, out bool value, EnvironmentVariableTarget target)
        {
            string stringValue;

            if (TryGetNotEmpty(name, out stringValue, target))
            {
                return TryGetBooleanNonEmpty(stringValue, out value);
            }

            value = false;

            return false;
        }

        private static bool TryGetBooleanNonEmpty(string stringValue, out bool value)
        {
            value = false;

            // Trimmed so " true " parses; a whitespace-only value becomes empty, fails both parses
            // and still returns true with false.
            stringValue = stringValue.Trim();

            try
            {
                value = Convert.ToBoolean(stringValue, CultureInfo.InvariantCulture);
            }
            catch (FormatException) {
                int integerValue;
                
                // Numeric fallback: "0" gives false and any other integer, e.g. "2", gives true.
                if (int.TryParse(stringValue, out integerValue))
                {
                    try
                    {
                        value = Convert.ToBoolean(integerValue);
                    }
                    catch (FormatException)
                    {
                        return false;
                    }
                }
                else if (stringValue.Length != 0)
                {
                    return false;
                }
            }

            // Also reached for a whitespace-only value, which returns true with value false.
            return true;
        }

        /// <summary>
        /// Obtain the value of an environment variable, or returns null if no environment variable is defined with the
        /// specified name.
        /// </summary>
        /// <param name="name">The name of the environment variable.</param>
        /// <returns>The value of the environment variable, or null if no such variable exists.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="name"/> is null.</exception>
        /// <remarks>
        /// This method is CASE-INSENSITIVE.
        /// </remarks>
        public static string Get(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            string value;

            if (EnvironmentVariables.TryGetValue(name.ToUpperInvariant(), out value))
            {
                return value;
            }

            return null;
        }

        /// <summary>
        /// Obtain the value of an environment variable of a particular targeted environment variable data scope,
        /// or returns null if no environment variable is defined with the specified name.
        /// </summary>
        /// <param name="name">The name of the environment variable.</param>
        /// <param name="target">The targeted environment variable data scope.</param>
        /// <returns>The value of the environment variable in the specified targeted scope.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="name"/> is null.</exception>
        /// <exception cref="KeyNotFoundException"><paramref name="target"/> is not defined.</exception>
        /// <remarks>
        /// This method is CASE-INSENSITIVE.
        /// </remarks>
        public static string Get(string name, EnvironmentVariableTarget target)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            string value;
            
            if (EnvironmentVariablesByTarget[target].TryGetValue(name.ToUpperInvariant(), out value))
            {
                return value;
            }

            return null;
        }

        /// <summary>
        /// Get all the environment variables defined for the current process.
        /// </summary>
        /// <returns>A read-only key/value pair for each environment variable.</returns>
        public static IEnumerable<KeyValuePair<string, string>> GetAll()
        {
            // Reads the live environment each time, not the snapshot, and keeps the original name
            // case.
            foreach (DictionaryEntry entry in Environment.GetEnvironmentVariables())
            {
                yield return new KeyValuePair<string, string>((string)entry.Key, (string)entry.Value);
            }
        }

        /// <summary>
        /// Get all the environment variables defined for the specified targeted environment variable data scope.
        /// </summary>
        /// <param name="target">The targeted scope for environment variables.</param>
        /// <returns>A read-only key/value pair for each environment variable.</returns>
        /// <exception cref="KeyNotFoundException"><paramref name="target"/> is not defined.</exception>
        public static IEnumerable<KeyValuePair<string, string>> GetAll(EnvironmentVariableTarget target)
        {
            foreach (DictionaryEntry entry in Environment.GetEnvironmentVariables(target))
            {
                yield return new KeyValuePair<string, string>((string)entry.Key, (string)entry.Value);
            }
        }

        /// <summary>
        /// Delete an environment variable, using the current process environment account.
        /// </summary>
        /// <param name="name">The name of the environment variable.</param>
        /// <remarks>
        /// This method is CASE-INSENSITIVE. An exception will only be thrown, regardless of whether the environment
        /// variable exists and regardless of its value, if the name provided is null.
        /// </remarks>
        public static void Remove(string name)
        {
            // Setting null deletes the variable; the whole snapshot is then rebuilt.
            Environment.SetEnvironmentVariable(name, null);
            Initialize();
        }

        /// <summary>
        /// Delete an environment variable, using the specified targeted scope.
        /// </summary>
        /// <param name="name">The name of the environment variable.</param>
        /// <param name="target">The targeter scope.</param>
        /// <exception cref="KeyNotFoundException"><paramref name="target"/> is not defined.</exception>
        /// <remarks>
        /// This method is CASE-INSENSITIVE. An exception will only be thrown, regardless of whether the environment
        /// variable exists and regardless of its value, if the targeted scope isn't defined in the 
        /// <see cref="EnvironmentVariableTarget"/> enumeration, or if the name provided is null.
        /// </remarks>
        public static void Remove(string name, EnvironmentVariableTarget target)
        {
            Environment.SetEnvironmentVariable(name, null, target);
            Initialize();
        }
    }
}
