using Lanlavik.Diagnostics;

namespace Lanlavik.Data.Backup
{
    /// <summary>
    /// Suivi d'une sauvegarde ou d'une restauration écrit dans la trace de l'application, et sur la console sauf sans affichage.
    /// </summary>
    public class OutputLogBackupProcessMonitor : CommandLineBackupProcessMonitor
    {
        private readonly bool _withoutDisplay;

        /// <summary>
        /// Suivi écrit dans la trace ; <paramref name="withoutDisplay"/> retire l'écriture sur la console.
        /// </summary>
        public OutputLogBackupProcessMonitor(bool withoutDisplay)
        {
            _withoutDisplay = withoutDisplay;
        }

        /// <summary>
        /// Ecrit une ligne du suivi.
        /// </summary>
        protected override void Write(string message)
        {
            if (string.IsNullOrEmpty(message))
            {
                return;
            }

            Trace.WriteLine(message);
            if (!_withoutDisplay)
            {
                base.Write(message);
            }
        }
    }
}
