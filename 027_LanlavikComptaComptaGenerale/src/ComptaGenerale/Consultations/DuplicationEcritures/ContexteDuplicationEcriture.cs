using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DuplicationEcritures
{
    /// <summary>
    /// Classe contenant le contexte lors de la duplication des écritures depuis les écrans de consultations diverses (Liste des écritures, Consultation GL, Journaux, etc.).
    /// </summary>
    public class ContexteDuplicationEcriture
    {
        /// <summary>
        /// Id en clé du model
        /// </summary>
        [Data.Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Liste des écritures de consultations qui vont être dupliquées
        /// </summary>
        public List<Ecriture> ListeEcriture { get; set; }
    }
}
