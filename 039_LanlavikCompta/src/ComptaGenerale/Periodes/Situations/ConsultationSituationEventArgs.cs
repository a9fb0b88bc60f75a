using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Situations
{
    /// <summary>
    /// Arguments pour l'événement de consultation
    /// </summary>
    public class ConsultationSituationEventArgs : EventArgs
    {
        /// <summary>
        /// Identifiant de la période
        /// </summary>
        public Guid PeriodeId { get; set; }        
    }
}
