using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// UIEntity de l'étape d'affectation du résultat de la clôture de l'exercice
    /// </summary>
    public class AffectationResultatUI
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice clôturé
        /// </summary>
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice dont les journaux sont proposés (exercice suivant s'il existe)
        /// </summary>
        public Guid ExerciceListeJournalId { get; set; }

        /// <summary>
        /// Indique si l'affectation du résultat est demandée
        /// </summary>
        public bool EstAffectationResultat { get; set; }

        /// <summary>
        /// Code du journal d'affectation du résultat fiscal
        /// </summary>
        public string CodeJournalResultatFiscal { get; set; }

        /// <summary>
        /// Code du journal d'affectation du résultat de gestion
        /// </summary>
        public string CodeJournalResultatGestion { get; set; }

        /// <summary>
        /// Code du journal d'affectation du résultat mixte
        /// </summary>
        public string CodeJournalResultatMixte { get; set; }
    }
}
