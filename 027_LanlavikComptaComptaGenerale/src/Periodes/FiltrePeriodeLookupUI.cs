using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes
{
    /// <summary>
    /// Paramètres du lookup des périodes
    /// </summary>
    public class FiltrePeriodeLookupUI
    {
        /// <summary>
        /// Identifiant du dossier dont les périodes sont proposées
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Indique si les périodes d'exercice sont proposées
        /// </summary>
        public bool EstPeriode { get; set; }

        /// <summary>
        /// Indique si les situations sont proposées
        /// </summary>
        public bool EstSituation { get; set; }

        /// <summary>
        /// Indique si le libellé affiche les dates de début et de fin de la période
        /// </summary>
        public bool EstAffichageDateDebutEtFin { get; set; }
    }
}
