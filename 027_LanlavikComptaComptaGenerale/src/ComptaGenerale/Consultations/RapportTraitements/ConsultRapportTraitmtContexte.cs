using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements
{
    /// <summary>
    /// Contexte de la fenetre de consultation de rapports de traitement.
    /// </summary>
    public class ConsultRapportTraitmtContexte
    {
        /// <summary>
        /// Id du contexte de la vm.
        /// </summary>
        [Key]
        public Guid Key { get; set; }

        /// <summary>
        /// Titre de la fenetre de consultation.
        /// </summary>
        public string Titre { get; set; }

        /// <summary>
        /// Contenu du rapport.
        /// </summary>
        public string Rapport { get; set; }
    }
}
