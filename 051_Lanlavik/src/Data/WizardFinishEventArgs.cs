using System;

namespace Lanlavik.Data
{
    /// <summary>
    /// Fin demandée d'un assistant ; Success faux la refuse et laisse l'assistant ouvert.
    /// </summary>
    public class WizardFinishEventArgs : EventArgs
    {
        public WizardFinishEventArgs()
        {
            Success = true;
        }

        public bool Success { get; set; }
    }
}
