/*
 * Converts a ParamFiltreBalanceV2 query filter into the ParamCalculBalance used to compute the
 * balance, and checks a ResultatBalanceV2 for movements.
 * ConvertirParamFiltreBalanceV2EnParamCalculBalance builds the parameter object with its filters
 * and requested data. It then calls AffecterPeriodesParamCalculBalance, which maps each of the
 * seven periods from P+1 down to P-5 through
 * ConvertirPeriodeConsultationEnPeriodeIntervalleDateBalance, and converts the account ranges one
 * by one. Null periods and a null range list stay null in the output rather than being replaced by
 * empty values, and no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization.Json;
using Lanlavik;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.External.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.External.Common;
using Lanlavik.Data;
using Lanlavik.Compta.External.ComptaGenerale.Periodes;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Règles métier de la balance
    /// </summary>
    public static class BalanceRulesV2
    {

        #region Méthodes publiques

        /// <summary>
        /// Existe-t-il dans le résultat de la balance une période avec des mouvements ?
        /// </summary>
        /// <param name="resultat">Résultat</param>
        /// <returns><c>true</c> si une période avec mouvement existe dans le résultat, <c>false</c> sinon.</returns>
        public static Boolean ExistePeriodeAvecMouvement(ResultatBalanceV2 resultat)
        {
            // A null result counts as having no movement.
            if (resultat != null)
            {
                // Each of the seven periods, P+1 and then P down to P-5, is checked; a missing
                // period or a missing inner Resultat is skipped, and the first EstMouvemente set
                // to true ends the check, so a result where only ResultatPMoins2 has movements
                // gives true.
                if ((resultat.ResultatPPlus1 != null && resultat.ResultatPPlus1.Resultat != null && resultat.ResultatPPlus1.Resultat.EstMouvemente)
                    || (resultat.ResultatP != null && resultat.ResultatP.Resultat != null && resultat.ResultatP.Resultat.EstMouvemente)
                    || (resultat.ResultatPMoins1 != null && resultat.ResultatPMoins1.Resultat != null && resultat.ResultatPMoins1.Resultat.EstMouvemente)
                    || (resultat.ResultatPMoins2 != null && resultat.ResultatPMoins2.Resultat != null && resultat.ResultatPMoins2.Resultat.EstMouvemente)
                    || (resultat.ResultatPMoins3 != null && resultat.ResultatPMoins3.Resultat != null && resultat.ResultatPMoins3.Resultat.EstMouvemente)
                    || (resultat.ResultatPMoins4 != null && resultat.ResultatPMoins4.Resultat != null && resultat.ResultatPMoins4.Resultat.EstMouvemente)
                    || (resultat.ResultatPMoins5 != null && resultat.ResultatPMoins5.Resultat != null && resultat.ResultatPMoins5.Resultat.EstMouvemente))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Affecte les informations des périodes de <paramref name="paramFiltreBalance"/> à <paramref name="paramCalculBalance"/>
        /// </summary>
        /// <param name="paramFiltreBalance">Paramètres de filtre des périodes</param>
        /// <param name="paramCalculBalance">Paramètres de calcul</param>
        public static void AffecterPeriodesParamCalculBalance(ParamFiltreBalanceV2 paramFiltreBalance, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance paramCalculBalance)
        {
            // Both arguments are required, and paramCalculBalance.Filtres must already exist
            // because the period properties are written into it directly.
            Requires.NotNull(paramFiltreBalance, "paramFiltreBalance");
            Requires.NotNull(paramCalculBalance, "paramCalculBalance");

            // Every period slot is overwritten, so a null period in the filter clears any period
            // already set on the calculation parameters.
            paramCalculBalance.Filtres.PeriodePPlus1 = ConvertirPeriodeConsultationEnPeriodeIntervalleDateBalance(paramFiltreBalance.PeriodePPlus1);
            paramCalculBalance.Filtres.PeriodeP = ConvertirPeriodeConsultationEnPeriodeIntervalleDateBalance(paramFiltreBalance.PeriodeP);
            paramCalculBalance.Filtres.PeriodePMoins1 = ConvertirPeriodeConsultationEnPeriodeIntervalleDateBalance(paramFiltreBalance.PeriodePMoins1);
            paramCalculBalance.Filtres.PeriodePMoins2 = ConvertirPeriodeConsultationEnPeriodeIntervalleDateBalance(paramFiltreBalance.PeriodePMoins2);
            paramCalculBalance.Filtres.PeriodePMoins3 = ConvertirPeriodeConsultationEnPeriodeIntervalleDateBalance(paramFiltreBalance.PeriodePMoins3);
            paramCalculBalance.Filtres.PeriodePMoins4 = ConvertirPeriodeConsultationEnPeriodeIntervalleDateBalance(paramFiltreBalance.PeriodePMoins4);
            paramCalculBalance.Filtres.PeriodePMoins5 = ConvertirPeriodeConsultationEnPeriodeIntervalleDateBalance(paramFiltreBalance.PeriodePMoins5);
        }

        /// <summary>
        /// Converti une <paramref name="periodeConsultation"/> en <see cref="PeriodeIntervalleDateBalance"/>
        /// </summary>
        /// <param name="periodeConsultation">Période de consultation</param>
        /// <returns><see cref="PeriodeIntervalleDateBalance"/> créée</returns>
        public static PeriodeIntervalleDateBalance ConvertirPeriodeConsultationEnPeriodeIntervalleDateBalance(PeriodeConsultationV1 periodeConsultation)
        {
            // An absent consultation period gives no period at all, not an empty one.
            PeriodeIntervalleDateBalance periodeDateBalance = null;

            if (periodeConsultation != null)
            {
                // Only the start and end dates are carried over.
                periodeDateBalance = new PeriodeIntervalleDateBalance()
                {
                    DateDebut = periodeConsultation.DateDebut,
                    DateFin = periodeConsultation.DateFin
                };
            }

            return periodeDateBalance;
        }

        /// <summary>
        /// Converti une <paramref name="listeSourceIntervalleCompte"/> en <see cref="IntervalleCompteBalance"/>
        /// </summary>
        /// <param name="listeSourceIntervalleCompte"><see cref="IntervalleCompteBalance"/> à convertir</param>
        /// <returns>Converti <see cref="IntervalleCompteBalance"/></returns>
        public static List<IntervalleCompteBalance> ConvertirListeIntervalleCompteDetailEnListeIntervalleCompteBalance(List<IntervalleCompteDetailV1> listeSourceIntervalleCompte)
        {
            // A null source list yields null, not an empty list, while an empty source list gives
            // an empty list.
            List<IntervalleCompteBalance> listeDestinationIntervalleCompte = null;

            if (listeSourceIntervalleCompte != null)
            {
                listeDestinationIntervalleCompte = new List<IntervalleCompteBalance>();

                // Order and duplicates are kept: each source range gives one
                // IntervalleCompteBalance with the same first and last account.
                foreach (IntervalleCompteDetailV1 intervalleCompteDetail in listeSourceIntervalleCompte)
                {
                    listeDestinationIntervalleCompte.Add(
                        new IntervalleCompteBalance()
                        {
                            CompteDebut = intervalleCompteDetail.CompteDebut,
                            CompteFin = intervalleCompteDetail.CompteFin
                        }
                    );
                }
            }

            return listeDestinationIntervalleCompte;
        }

        /// <summary>
        /// Converti un <see cref="ParamFiltreBalanceV2"/> en <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance"/>
        /// </summary>
        /// <param name="paramFiltreBalance">Paramètres du filtes de la balance</param>
        /// <param name="tailleCompte">Taille du compte auxiliaire pour paramétrer le filtre</param>
        /// <returns><see cref="BusinessResult"/> contenant le <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance"/></returns>
        public static BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance> ConvertirParamFiltreBalanceV2EnParamCalculBalance(ParamFiltreBalanceV2 paramFiltreBalance, Int32 tailleCompte)
        {
            // Value is created with Filtres, an empty rubric and category filter and
            // DonneesDemandees already in place; the assignments below and
            // AffecterPeriodesParamCalculBalance write into these objects.
            BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance> businessResult =
                new BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance>()
                {
                    Value = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance()
                    {
                        Filtres = new FiltreBalance()
                        {
                            RubriqueEtCategorie = new FiltreRubriqueCategorieBalance()
                        },
                        DonneesDemandees = new DetailDonneesBalance()
                    }
                };

            // Account details, movement counts and debit/credit balances are requested in every
            // case, whatever the filter holds.
            businessResult.Value.DonneesDemandees.InclureInfosCompte = true;
            businessResult.Value.DonneesDemandees.InclureNbMouvements = true;
            businessResult.Value.DonneesDemandees.InclureSoldeDebitCredit = true;

            // DossierId is nullable, and reading Value throws InvalidOperationException when it
            // has none, so the filter must carry a dossier.
            businessResult.Value.Filtres.DossierId = paramFiltreBalance.DossierId.Value;
            // The account number length comes from the caller, not from the filter.
            businessResult.Value.TailleNumeroCompte = tailleCompte;
            businessResult.Value.EstCalculParMois = paramFiltreBalance.EstCalculDetailMensuel;

            // Must run after Filtres is created above, since it writes the seven periods into it.
            AffecterPeriodesParamCalculBalance(paramFiltreBalance, businessResult.Value);

            // The converted range list is used as is, so a null source list leaves ListeCompte
            // null.
            businessResult.Value.Filtres.Comptes = new FiltreIntervalleCompteBalance()
            {
                ListeCompte = ConvertirListeIntervalleCompteDetailEnListeIntervalleCompteBalance(paramFiltreBalance.ListeIntervalleCompte)
            };

            // No violations are added here; the result only carries the built parameters.
            return businessResult;
        }

        #endregion
    }
}
