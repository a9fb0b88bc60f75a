using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Lanlavik.Exceptions
{
    /// <summary>
    /// Qualifie les exceptions : une exception critique laisse le processus dans un état où il ne
    /// doit pas continuer (mémoire épuisée, pile débordée, thread interrompu...).
    /// </summary>
    public class ExceptionQualifier
    {
        /// <summary>
        /// Indique si <paramref name="exception"/> (ou une exception qu'elle enveloppe) est critique.
        /// </summary>
        public bool IsCriticalException(Exception exception)
        {
            for (Exception current = exception; current != null; current = current.InnerException)
            {
                if (current is NotCriticalException) return false;
                if (current is OutOfMemoryException
                    || current is StackOverflowException
                    || current is ThreadAbortException
                    || current is AccessViolationException
                    || current is SEHException
                    || current is AppDomainUnloadedException
                    || current is BadImageFormatException
                    || current is InvalidProgramException)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
