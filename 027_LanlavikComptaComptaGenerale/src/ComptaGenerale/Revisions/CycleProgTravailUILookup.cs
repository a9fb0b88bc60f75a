using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// Classe permettant de récupérer une cycle de programme de travail valide et contenant uniquement les propriétés necessaires à l'ui.
    /// </summary>
    public class CycleProgTravailUILookup
    {
        /// <summary>
        /// Identifiant technique du programme de travail
        /// </summary>
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Libellé de la branche
        /// </summary>
        public String Libelle { get; set; }

        /// <summary>
        /// Code d'affichage permettant de grouper les branches
        /// </summary>
        public String CodeAffichage { get; set; }

        /// <summary>
        /// Le status de la branche pour gérer l'affichage en couleur
        /// </summary>
        public String StatutBranche { get; set; }

    }
}
