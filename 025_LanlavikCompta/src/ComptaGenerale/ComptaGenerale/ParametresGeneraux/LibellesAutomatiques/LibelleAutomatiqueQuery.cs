using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Requête de chargement (mise en cache) des libellés automatiques d'un dossier.
    /// </summary>
    public class LibelleAutomatiqueQuery
    {
        /// <summary>
        /// Identifiant du domaine du dossier
        /// </summary>
        public int DomaineId { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Indique si les libellés des dossiers étalons sont chargés avec ceux du dossier
        /// </summary>
        public bool ChargeEtalon { get; set; }
    }
}
