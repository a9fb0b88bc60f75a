using System;
using System.Globalization;
using Lanlavik.Data.Internal;

namespace Lanlavik.Data.Backup
{
    /// <summary>
    /// Suivi d'une sauvegarde ou d'une restauration lancée en ligne de commande : les étapes sont écrites sur la console.
    /// </summary>
    public class CommandLineBackupProcessMonitor : IBackupProcessMonitor
    {
        /// <summary>
        /// Levé avant le démarrage du traitement.
        /// </summary>
        public event EventHandler Starting;

        /// <summary>
        /// Démarre le suivi du traitement <paramref name="label"/>.
        /// </summary>
        public void Start(string label)
        {
            EventHandler handler = Starting;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }

            Write(label);
        }

        /// <summary>
        /// Signale l'état <paramref name="message"/> du traitement.
        /// </summary>
        public void Progress(string message)
        {
            Write(message);
        }

        /// <summary>
        /// Termine le suivi avec le résultat <paramref name="result"/>.
        /// </summary>
        public void End(BusinessResult result)
        {
            if (result != null && !result.IsSuccess)
            {
                foreach (BusinessViolation violation in result.AllViolations())
                {
                    Write(string.Format(CultureInfo.CurrentCulture, "{0} : {1}", violation.ErrorKind, violation.Message));
                }
            }
        }

        /// <summary>
        /// Ecrit une ligne du suivi.
        /// </summary>
        protected virtual void Write(string message)
        {
            if (!string.IsNullOrEmpty(message))
            {
                Console.WriteLine(message);
            }
        }
    }
}
