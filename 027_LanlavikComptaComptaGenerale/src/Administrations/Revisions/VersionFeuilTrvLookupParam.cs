using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// VersionFeuilTrvLookupParam est la classe contenant les parametres secondaires envoyé 
    /// à la liste 'Versions de la feuille de travail'
    /// </summary>
    public class VersionFeuilTrvLookupParam
    {
        /// <summary>
        /// Identifiant de la feuille de travail
        /// </summary>
        public Guid FeuilTrvId { get; set; }

        /// <summary>
        /// Entier représentant le domaine sur lequel travaille l'utilisateur
        /// </summary>
        public int DomaineId { get; set; }

        /// <summary>
        /// Liste VersionFeuilTrv non vide & enrichi 
        /// </summary>
        public List<VersionFeuilTrv> ListeVersionFeuilTrv { get; set; }
    }
}
