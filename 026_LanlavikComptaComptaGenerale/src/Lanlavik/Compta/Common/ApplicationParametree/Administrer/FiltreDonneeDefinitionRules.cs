/*
 * Checks a data-definition search filter. One method tells whether each paired criterion keeps at
 * least one side selected. The other tells whether the filter differs from its default state. Both
 * only read the filter.
 */
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public static class FiltreDonneeDefinitionRules
    {
        /// <summary>
        /// For each of the eight opposite pairs (calculated or entered, obsolete or not obsolete,
        /// and so on), at least one flag must be true. Clearing both sides of any pair makes the
        /// filter incoherent and returns false.
        /// </summary>
        public static bool VerifierCoherence(FiltreDonneeDefinition filtre)
        {
            bool result = false;
            // A null filter leaves result false, so it is reported as coherent.
            if (filtre is not null)
            {
                result = !(((filtre.EstDonneeCalculee || filtre.EstDonneeSaisie) &&
                            (filtre.EstDonneeObsolete || filtre.EstDonneeNonObsolete) &&
                            (filtre.EstPlanComptableAgricole || filtre.EstPlanComptableGeneral) &&
                            (filtre.EstSurchargeableDomaine || filtre.EstNonSurchargeableDomaine) &&
                            (filtre.EstSurchargeableDossier || filtre.EstNonSurchargeableDossier) &&
                            (filtre.EstForcable || filtre.EstNonForcable) &&
                            (filtre.EstUnique || filtre.EstNonUnique) &&
                            (filtre.EstDecomposable || filtre.EstNonDecomposable)));
            }
            return !result;
        }

        /// <summary>
        /// Returns false only for the default filter. That means blank text fields and no
        /// modification dates. Both sides of every pair are checked, except that obsolete is
        /// unchecked and not obsolete is checked. The version equals versionEnCoursId, every id
        /// list is empty and no user is set. Any single change returns true.
        /// </summary>
        public static bool EstRenseigne(FiltreDonneeDefinition filtre, Guid versionEnCoursId)
        {
            return
                !(string.IsNullOrWhiteSpace(filtre.CodeMetier) &&
                  string.IsNullOrWhiteSpace(filtre.Format) &&
                  string.IsNullOrWhiteSpace(filtre.Libelle) &&
                  !filtre.DateModificationDebut.HasValue &&
                  !filtre.DateModificationFin.HasValue &&
                  filtre.EstDonneeCalculee &&
                  filtre.EstDonneeSaisie &&
                  !filtre.EstDonneeObsolete &&
                  filtre.EstDonneeNonObsolete &&
                  filtre.EstPlanComptableAgricole &&
                  filtre.EstPlanComptableGeneral &&
                  filtre.EstSurchargeableDomaine &&
                  filtre.EstNonSurchargeableDomaine &&
                  filtre.EstSurchargeableDossier &&
                  filtre.EstNonSurchargeableDossier &&
                  filtre.EstForcable &&
                  filtre.EstNonForcable &&
                  filtre.EstUnique &&
                  filtre.EstNonUnique &&
                  filtre.EstDecomposable &&
                  filtre.EstNonDecomposable &&
                  GuidHelper.IsEqual(filtre.VersionId, versionEnCoursId) &&
                  filtre.ListeClasseMetierId.IsNullOrEmpty() &&
                  filtre.ListePerimetreId.IsNullOrEmpty() &&
                  filtre.ListeNupleId.IsNullOrEmpty() &&
                  filtre.ListeTypeDonnee.IsNullOrEmpty() &&
                  filtre.ListeProcessusId.IsNullOrEmpty() &&
                  string.IsNullOrWhiteSpace(filtre.UtilisateurId));
        }
    }
}
