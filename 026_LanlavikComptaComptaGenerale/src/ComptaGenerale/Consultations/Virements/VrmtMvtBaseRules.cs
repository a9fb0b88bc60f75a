using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Compta.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements
{
    /// <summary>
    /// Methodes Métier pour les virements de mouvements
    /// </summary>
    public static class VrmtMvtBaseRules
    {
        /// <summary>
        /// Taille max pour un lot
        /// </summary>
        public static readonly int TailleMaxLot = 100;

        /// <summary>
        /// Vérifie la liste des exerices id. Quand plusieurs exercices sont présents la règle va retourner une erreur.
        /// </summary>
        /// <param name="listeExerciceId">Liste des exercices id</param>
        /// <returns>Résultat métier.</returns>
        public static BusinessResult VerifierListeExercices(IEnumerable<Guid> listeExerciceId)
        {
            var result = new BusinessResult();

            // Duplicates are ignored: only two different years give an error, and an empty list
            // passes.
            if (listeExerciceId.Distinct().HasMoreOneElement())
            {
                result.AddError(BusinessErrorKindsCompta.VirmtMvtSurJnl.ExerciceNonUnique,
                                BusinessErrorResCompta.VirmtMvtSurJnl.ExerciceNonUnique);
            }

            return result;
        }

        /// <summary>
        /// Vérifie l'exercice id. Si idExercice diffère de exerciceIdEcri la règle va retourner une erreur.
        /// </summary>
        /// <param name="exerciceIdEcri">Exercice id des écritures</param>
        /// <param name="idExercice">Exercice</param>
        /// <returns>Résultat métier.</returns>
        public static BusinessResult VerifierExercice(Guid exerciceIdEcri, Guid idExercice)
        {
            var result = new BusinessResult();
            // Uses the same year error as the list check, so a transfer never crosses financial
            // years.
            if (!exerciceIdEcri.IsEqual(idExercice))
            {
                result.AddError(BusinessErrorKindsCompta.VirmtMvtSurJnl.ExerciceNonUnique,
                                BusinessErrorResCompta.VirmtMvtSurJnl.ExerciceNonUnique);
            }

            return result;
        }

        /// <summary>
        /// Vérifie que la période choisie n'est pas visée. Si elle l'est, la règle va retourner une erreur.
        /// </summary>
        /// <param name="estVisee">Vrai si la periode choisi est visé</param>
        /// <returns>Résultat métier.</returns>
        public static BusinessResult EstPeriodeViseeRules(Boolean estVisee)
        {
            var result = new BusinessResult();
            // A transfer into an approved (visée) period is refused.
            if (estVisee)
            {
                result.AddError(BusinessErrorKindsCompta.VirmtMvt.VrmtImpPeriodeVisee,
                                BusinessErrorResCompta.VirmtMvt.VrmtImpPeriodeVisee);
            }

            return result;
        }
    }
}
