using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// Classe permettant de récupérer un cycle de programme de travail par son identifiant fonctionnel
    /// </summary>
    public class CycleProgTrvUILookupIdFonct
    {
        /// <summary>
        /// Gets or sets the identifiant technique du programme de travail.
        /// </summary>
        /// <value>
        /// The identifiant technique du programme de travail.
        /// </value>
        [Key]
        public Guid? IdFonctionnel { get; set; }
        
        /// <summary>
        /// Gets or sets the code d'affichage permettant de grouper les branches.
        /// </summary>
        /// <value>
        /// The code d'affichage permettant de grouper les branches.
        /// </value>
        public String CodeAffichage { get; set; }

        /// <summary>
        /// Gets or sets the libellé de la branche.
        /// </summary>
        /// <value>
        /// The libellé de la branche.
        /// </value>
        public String Libelle { get; set; }

    }
}
