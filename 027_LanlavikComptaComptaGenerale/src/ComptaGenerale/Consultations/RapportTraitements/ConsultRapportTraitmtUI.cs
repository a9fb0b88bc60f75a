using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements
{
    /// <summary>
    /// UI de la fenêtre de consultation des rapports de traitement
    /// </summary>
    public class ConsultRapportTraitmtUI
    {
        /// <summary>
        /// Id du contexte de la vm.
        /// </summary>
        [Key]
        public Guid Key { get; set; }

        /// <summary>
        /// Titre de la fenetre de consultation.
        /// </summary>
        public string TitreFenetre { get; set; }

        /// <summary>
        /// Contenu du rapport.
        /// </summary>
        public string Rapport { get; set; }
    }
}
