using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Diagnostics;

namespace Lanlavik
{
    /// <summary>
    /// Class containing all the methods of put in contract on method's parameters. 
    /// </summary>
    /// <remarks>Not allow construct of the class for use. Put in contract mean check the parameters before call users methods (Microsoft Code Analysis curious).</remarks>
    public static class Requires
    {
        /// <summary>
        /// Verifies the object are not null
        /// </summary>
        /// <typeparam name="T">Any Class.</typeparam>
        /// <param name="value">The contained value.</param>
        /// <param name="parameterName">The parameter name.</param>
        [DebuggerStepThrough]
        public static void NotNull<T>([ValidatedNotNull] T value, string parameterName)
            where T : class
        {
            // DebuggerStepThrough makes the debugger step over these checks, so a failure shows at
            // the caller. The class constraint keeps value types, which cannot be null, out of
            // this overload.
            if (value == null)
            {
                // Only the parameter name is passed, so the message is ArgumentNullException's
                // default text.
                throw new ArgumentNullException(parameterName);
            }
        }

        /// <summary>
        /// Verifies if the string is not null or empty.
        /// </summary>
        /// <param name="value">The parameter value.</param>
        /// <param name="parameterName">The parameter name.</param>
        /// <exception cref="ArgumentNullException">If the parameter its not set.</exception>
        /// <exception cref="ArgumentException">if the parameter is an empty string</exception>
        [DebuggerStepThrough]
        public static void NotNullOrEmpty([ValidatedNotNull] string value, string parameterName)
        {
            if (value == null)
            {
                throw new ArgumentNullException(parameterName);
            }

            // Only an empty string or one starting with '\0' is rejected: "\0abc" fails, while
            // whitespace such as " " passes.
            if (value.Length == 0 || value[0] == '\0')
            {
                throw new ArgumentException(
                    String.Format(CultureInfo.InvariantCulture,
                    "'{0}' cannot be an empty string(\") or start with the null character.",
                    parameterName),
                    parameterName);
            }
        }

        /// <summary>
        /// Verifies if the byte array is not null or empty.
        /// </summary>
        /// <param name="value">The parameter value.</param>
        /// <param name="parameterName">The parameter name.</param>
        /// <exception cref="ArgumentNullException">If the parameter its not set.</exception>
        /// <exception cref="ArgumentException">if the parameter is an empty byte array</exception>
        [DebuggerStepThrough]
        public static void NotNullOrEmpty([ValidatedNotNull] byte[] value, string parameterName)
        {
            if (value == null)
            {
                throw new ArgumentNullException(parameterName);
            }

            if (value.Length == 0)
            {
                // parameterName goes both into the message and into ParamName.
                throw new ArgumentException(
                    String.Format(CultureInfo.InvariantCulture,
                    "'{0}' cannot be an empty byte array.",
                    parameterName),
                    parameterName);
            }
        }

        /// <summary>
        /// Verify if the string its not null and its not an empty collection.
        /// </summary>
        /// <typeparam name="T">Any Class.</typeparam>
        /// <param name="value">The parameter value.</param>
        /// <param name="parameterName">The parameter name.</param>
        /// <exception cref="ArgumentNullException">If the parameter its not set.</exception>
        /// <exception cref="ArgumentException">if the parameter is an empty collection</exception>
        [DebuggerStepThrough]
        public static void NotNullOrEmpty<T>([ValidatedNotNull] Collection<T> value, string parameterName)
        {
            if (value == null)
            {
                throw new ArgumentNullException(parameterName);
            }

            // Any() stops at the first element, so this costs the same for any collection size.
            if (!value.Any())
            {
                throw new ArgumentException(
                    String.Format(CultureInfo.InvariantCulture,
                    "'{0}' cannot be an empty collection.",
                    parameterName),
                    parameterName);
            }
        }
    }
}
