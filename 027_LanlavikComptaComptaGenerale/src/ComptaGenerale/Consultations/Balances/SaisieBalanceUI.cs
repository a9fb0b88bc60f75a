using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Représentation d'une balance pour interagir avec l'IHM
    /// </summary>
    public class SaisieBalanceUI
    {
        /// <summary>
        /// Indicateur de saisie des quantités
        /// </summary>
        public bool SaisieQuantites { get; set; }

        /// <summary>
        /// Commentaire général portant sur la balance
        /// </summary>
        public String Commentaire { get; set; }

        /// <summary>
        /// L'identifiant de l'exercice associé
        /// </summary>
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// L'identifiant du dossier associé
        /// </summary>
        public Guid DossierId { get; set; }
        
        /// <summary>
        /// La période id de la balance.
        /// </summary>
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Indicateur de lecture seule
        /// </summary>
        public bool EstLectureSeule { get; set; }

        /// <summary>
        /// Read when the balance is classic; nothing here stops both this and InfoSituation from
        /// being set at once.
        /// </summary>
        public SaisieBalanceClassiqueUI InfosClassique { get; set; }

        /// <summary>
        /// Read when the balance is a situation; it may be null for a classic balance.
        /// </summary>
        public SaisieBalanceSituationUI InfoSituation { get; set; }

        /// <summary>
        /// Balance lines; null until assigned, so check for null before enumerating.
        /// </summary>
        public List<LigneBalanceUI> Ligne { get; set; }
    }
}
