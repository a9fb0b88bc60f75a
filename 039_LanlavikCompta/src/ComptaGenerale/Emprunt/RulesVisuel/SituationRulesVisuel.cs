using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Exceptions;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel
{
    /// <summary>
    /// Classe de static Rules visuel pour les comportement sur les situations des emprunts 
    /// </summary>
    public static class SituationRulesVisuel
    {
        #region Méthodes
        /// <summary>
        /// Vérifie que l'emprunt apparait bien dans la situation
        /// </summary>
        /// <param name="dateRealisation">La date de réalisation de l'emprunt</param>
        /// <param name="typeDiffere">Le type de différé choisi pour l'emprunt</param>
        /// <param name="montantEmpruntNouveauxFinancements">Le montant emprunté dans le cas d'un emprunt "Nouveau financements" </param>
        /// <param name="montantDernierDeblocageCapitalPeriode">Montant du dernier déblocage de capital</param>
        /// <param name="indexSituationCourante">Index de la situation courante</param>
        /// <param name="filtresGlobaux">Les filtres globaux actifs</param>
        /// <returns><c>true</c> si l'affichage de l'emprunt est autorisé dans la situation suivant la date de réalisation de l'emprunt.</returns>
        public static bool EmpruntDansSituation(System.DateTime dateRealisation, EnumTypeDiffereEmprunt typeDiffere, decimal montantEmpruntNouveauxFinancements, decimal montantDernierDeblocageCapitalPeriode, int indexSituationCourante, FiltresConsultationEmprunt filtresGlobaux)
        {
            // The index selects the report column: 0 previous, 1 current period, 2 later, 3 final.
            // Any other value throws, so callers must stay within 0 to 3.
            switch (indexSituationCourante)
            {
                // The test is strict, so a loan realised exactly on DateDebut belongs to the
                // period, not to the previous situation.
                case 0:
                    // Situation antérieure
                    return dateRealisation.IsLessThan(filtresGlobaux.DateDebut);
                // There are three independent ways in: realised inside [DateDebut, DateFin] with
                // both bounds inclusive; realised earlier with a total deferral and a
                // non-zero new-financing amount; or any non-zero last capital release, whatever
                // the date.
                case 1:
                    // Situation sur la période
                    return (dateRealisation.IsGreaterThanOrEqualTo(filtresGlobaux.DateDebut) && dateRealisation.IsLessThanOrEqualTo(filtresGlobaux.DateFin)) || ((dateRealisation.IsLessThan(filtresGlobaux.DateDebut)) && (typeDiffere == EnumTypeDiffereEmprunt.Total) && (montantEmpruntNouveauxFinancements != 0)) || (montantDernierDeblocageCapitalPeriode != 0);
                // Only the end date is tested, so earlier loans also appear here. For example,
                // with a period of 1 Jan to 31 Dec, a loan realised the previous March appears
                // both in situation 0 and here.
                case 2:
                    // Situation postérieure
                    return dateRealisation.IsLessThanOrEqualTo(filtresGlobaux.DateFin);
                // Every loan appears in the final situation, whatever the dates or amounts.
                case 3:
                    // Situation finale
                    return true;
                default:
                    throw new EnumException(indexSituationCourante);
            }
        }

        /// <summary>
        /// Vérifie que l'emprunt apparait bien dans la situation
        /// </summary>
        /// <param name="emprunt">L'emprunt à tester</param>
        /// <param name="filtres">Les filtres globaux actifs</param>
        /// <param name="indexSituation">Index de la situation à tester</param>
        /// <returns><c>true</c> si l'affichage de l'emprunt est autorisé dans la situation suivant la date de réalisation de l'emprunt.</returns>
        /// <remarks>Surcharge de <see cref="EmpruntDansSituation(System.DateTime, EnumTypeDiffereEmprunt, decimal, decimal, int, FiltresConsultationEmprunt)"/></remarks>
        public static bool EmpruntDansSituation(EmpruntConsultationVisuel emprunt, FiltresConsultationEmprunt filtres, int indexSituation)
        {
            // Entry 1 of CumulMontantParSituation is the current-period cumulative, so that
            // collection needs at least two entries. A null last release counts as 0 and so never
            // forces the loan into the period.
            return SituationRulesVisuel.EmpruntDansSituation(emprunt.DateRealisation, emprunt.TypeDiffere, emprunt.CumulMontantParSituation[1].CumulEmprunt, emprunt.MontantDernierDeblocageCapitalPeriode.GetValueOrDefault(), indexSituation, filtres);
        }
        #endregion
    }
}
