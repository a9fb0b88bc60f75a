using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Periodes
{
    /// <summary>
    /// UIEntity d'une période de situation (consultation et saisie des situations)
    /// </summary>
    public class SituationUI
    {
        /// <summary>
        /// Clé de la ligne dans la liste des situations
        /// </summary>
        public Guid Key { get; set; }

        /// <summary>
        /// Identifiant de la période de situation
        /// </summary>
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Identifiant fonctionnel de la période
        /// </summary>
        public Guid? IdFonctionnel { get; set; }

        /// <summary>
        /// Libellé de la situation
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Commentaire de la situation
        /// </summary>
        public string Commentaire { get; set; }

        /// <summary>
        /// Date de début de la situation
        /// </summary>
        public DateTime? DateDebut { get; set; }

        /// <summary>
        /// Date de fin de la situation
        /// </summary>
        public DateTime? DateFin { get; set; }

        /// <summary>
        /// Etat de la période
        /// </summary>
        public EtatPeriode EtatPeriode { get; set; }

        /// <summary>
        /// Etat du visa de la période (null si la période n'a pas de visa)
        /// </summary>
        public EtatVisa? EtatVisa { get; set; }

        /// <summary>
        /// Mode d'alimentation de la situation (calcul ou saisie)
        /// </summary>
        public ModeAlimentationSituation ModeAlimentation { get; set; }

        /// <summary>
        /// Nombre d'écritures de la situation
        /// </summary>
        public int? NbEcriture { get; set; }

        /// <summary>
        /// Indique si la situation provient d'une harmonisation
        /// </summary>
        public bool? EstHarmonisation { get; set; }
    }
}
