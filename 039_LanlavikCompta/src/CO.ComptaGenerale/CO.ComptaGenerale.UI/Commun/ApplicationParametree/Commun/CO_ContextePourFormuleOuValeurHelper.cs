using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Preferences;
using Lanlavik.Compta.Common.Contexte;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Compta.Common.Entities.Common.ApplicationParametree.Preferences;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
    /// <summary>
    /// Règles UI génériques permettant de réaliser diverses opérations pour pouvoir initialiser un contexte en prévision de l'évaluation d'une formule ou de la valeur d'un élément
    /// </summary>
    public static class ContextePourFormuleOuValeurUIRules
    {
        #region Constantes

        /// <summary>
        /// Code of the non-queried period that ObtenirPeriodeP looks for; the match is exact and
        /// case-sensitive through String.Equals.
        /// </summary>
        private const String _periodeP = "P";

        #endregion Constantes

        #region Methodes
        /// <summary>
        /// Loads the working periods of the current folder, then hands off to the overload with no
        /// entry class and no off-book flag. When that load fails, the failure is returned and
        /// nothing more is loaded.
        /// </summary>
        public static BusinessResult<ContextePourFormuleOuValeur> InitialiserContexte(IObjectProvider objectProvider)
        {
            BusinessResult<ContextePourFormuleOuValeur> result = new BusinessResult<ContextePourFormuleOuValeur>();

            ApplicationParametreeUIContext.CheckContext();

            var contextTravailResult = objectProvider.InstanceFor<PeriodeTravailDataProvider>(PeriodeTravailDataProvider.Description).ChargerListePeriodeTravail(ApplicationParametreeUIContext.DefaultContext.DossierId);
            result.Merge(contextTravailResult);
            if (result.IsSuccess)
            {
                result.MergeAll(InitialiserContexte(objectProvider, null, null, contextTravailResult.Value));
            }
            return result;
        }

        /// <summary>
        /// Loads fiscal years, then periods, each step only if the previous one succeeded. The
        /// working context is derived from the "P" working period before the full context is built.
        /// </summary>
        public static BusinessResult<ContextePourFormuleOuValeur> InitialiserContexte(IObjectProvider objectProvider, ClasseEcriture? typeEcriture, bool? estEcritureExtracomptable, List<PeriodeTravail> listePeriodeTravail)
        {
            BusinessResult<ContextePourFormuleOuValeur> result = new BusinessResult<ContextePourFormuleOuValeur>();
            BusinessResult<List<Exercice>> listeExercice = objectProvider.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(ApplicationParametreeUIContext.DefaultContext.DossierId);
            result.Merge(listeExercice);

            if (result.IsSuccess)
            {
                BusinessResult<List<Periode>> listePeriode = objectProvider.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerListePeriode(ApplicationParametreeUIContext.DefaultContext.DossierId);
                result.Merge(listePeriode);

                if (result.IsSuccess)
                {
                    ContexteTravail contexteTravail = ObtenirContexteTravail(listePeriodeTravail, listePeriode.Value, listeExercice.Value);
                    result.MergeAll(InitialiserContexte(objectProvider, contexteTravail, typeEcriture, estEcritureExtracomptable, listePeriodeTravail, listeExercice.Value, listePeriode.Value));
                }
            }

            return result;
        }

        /// <summary>
        /// Builds a context that covers a single day: start, end and the date to take into account
        /// are all the given date.
        /// </summary>
        public static ContexteTravail ObtenirContexteTravailPourDate(DateTime date)
        {
            ContexteTravail contexteTravail = new ContexteTravail
            {
                DateDebutPeriode = date,
                DateFinPeriode = date,
                DateAPrendreEnCompte = date,
                DossierDomaineId = ApplicationParametreeUIContext.DefaultContext.DomaineId,
                DossierId = ApplicationParametreeUIContext.DefaultContext.DossierId
            };

            return contexteTravail;
        }

        /// <summary>
        /// Order matters: preferences, then the refreshed working context, then the year ranking.
        /// Each later step needs the earlier one to have succeeded, and Value stays unset on any
        /// failure.
        /// </summary>
        public static BusinessResult<ContextePourFormuleOuValeur> InitialiserContexte(IObjectProvider objectProvider, ContexteTravail contexteTravail, ClasseEcriture? typeEcriture, bool? estEcritureExtracomptable, List<PeriodeTravail> listePeriodeTravail, List<Exercice> listeExercice, List<Periode> listePeriode)
        {
            BusinessResult<ContextePourFormuleOuValeur> result = new BusinessResult<ContextePourFormuleOuValeur>();
            ApplicationParametreeUIContext.CheckContext();

            BusinessResult<CO_PrefApplicationParametree> resultatPreferences = objectProvider.InstanceFor<ApplicationParametreePrefDataProvider>(ApplicationParametreePrefDataProvider.Description).ChargerSynthese(ApplicationParametreeUIContext.DefaultContext.DossierId);
            result.Merge(resultatPreferences);
            if (result.IsSuccess)
            {
                BusinessResult<DonneeParamCTXComptaMetierNonRequete> resultatContexteTravail = ServiceProviderHelper<Lanlavik.Compta.Common.GestionContexte.IDestinataireEDIService>.Instance.MettreAJourContexteTravailPourDossierPermanent(contexteTravail);
                result.Merge(resultatContexteTravail);

                if (result.IsSuccess)
                {
                    ContexteTravailEdition contexteEdition =
                            ContextePourFormuleOuValeurRules.RenseignerEntiteContexteTravailEdition(
                                listePeriodeTravail, listeExercice, listePeriode,
                                ApplicationParametreeUIContext.DefaultContext.CodeUtilisateur,
                                UIContextBase<EntreeComptaUIContext>.DefaultContext.DateJour,
                                UIContextBase<EntreeComptaUIContext>.DefaultContext.NomApplication,
                                Progiciel.Windows.Application.Current.ApplicationVersion,
                                ApplicationHelper.ProgramPath,
                                typeEcriture, estEcritureExtracomptable, resultatContexteTravail.Value);

                    // The current fiscal year is chosen by the end date of the context.
                    // DateFinPeriode.Value throws if that end date is null.
                    Exercice exoEnCours = ExerciceRules.ObtenirExerciceParDate(listeExercice, contexteTravail.DateFinPeriode.Value);
                    // When no fiscal year contains the end date, a null id is passed and the
                    // ranking is built without a current year.
                    BusinessResult<Dictionary<Int32, ExerciceContexte>> resultatDicoRangExercice = ContextePourFormuleOuValeurRules.ObtenirDicoRangExercice(listeExercice, (exoEnCours == null ? null : new Guid?(exoEnCours.Id)));
                    result.Merge(resultatDicoRangExercice);

                    if (result.IsSuccess)
                    {
                        // ListeExercice is ordered newest first by end date. A missing
                        // folder-override preference counts as false.
                        result.Value = new ContextePourFormuleOuValeur
                        {
                            DomaineId = ApplicationParametreeUIContext.DefaultContext.DomaineId,
                            DossierId = ApplicationParametreeUIContext.DefaultContext.DossierId,
                            ListePerimetreIdAutorise = ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                            PlanComptableAgricole = ApplicationParametreeUIContext.DefaultContext.EstPlanComptableAgricole,
                            PerimetreVersionId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif,
                            UtiliserVersionTest = ApplicationParametreeUIContext.DefaultContext.EstDossierDeTest,
                            EstDossierEtalon = ApplicationParametreeUIContext.DefaultContext.EstDossierEtalon,
                            ListeDossierEtalonId = ApplicationParametreeUIContext.DefaultContext.ListeDossierEtalonId,
                            SurchargeDossierAutorisee = resultatPreferences.Value.SurchargeDossierPossible.GetValueOrDefault(),
                            ContexteEdition = contexteEdition,
                            ListeExercice = listeExercice.Select(exo => ContextePourFormuleOuValeurRules.ConvertirEnExerciceContexte(exo)).OrderByDescending(exo => exo.DateFin).ToList(),
                            DicoRangExercice = resultatDicoRangExercice.Value,
                            DicoRangPeriodeTravail = ContextePourFormuleOuValeurRules.ObtenirDicoPeriodeTravail(listePeriodeTravail, listeExercice, listePeriode)
                        };
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Takes the period bounds from the "P" period of the editing context. With no such period,
        /// the start falls back to DateTime.MinValue and the end to the context's existing start
        /// date.
        /// </summary>
        public static BusinessResult AppliquerPeriodeSurContexte(ContextePourFormuleOuValeur contexte, EnumTypeDateApplication periodiciteProcessus,
            Func<EnumTypeDateApplication, BusinessResult<PeriodePourUtilisation>> obtenirPeriodePourPeriodicite)
        {
            DateTime dateDebutPeriode = ObtenirDateDebutPeriode(contexte.ContexteEdition) ?? DateTime.MinValue;
            DateTime dateFinPeriode = ObtenirDateFinPeriode(contexte.ContexteEdition) ?? contexte.DateDebutPeriode;

            return AppliquerPeriodeSurContexte(contexte, dateDebutPeriode, dateFinPeriode, periodiciteProcessus, obtenirPeriodePourPeriodicite);
        }

        public static BusinessResult AppliquerPeriodeSurContexte(ContextePourFormuleOuValeur contexte,
            DateTime dateDebutPeriode, DateTime dateFinPeriode, EnumTypeDateApplication periodiciteProcessus,
            Func<EnumTypeDateApplication, BusinessResult<PeriodePourUtilisation>> obtenirPeriodePourPeriodicite)
        {
            BusinessResult result = new BusinessResult();
            // Dates, vintage and periodicity are set before the callback runs, so they stay
            // changed even when the callback or the date computation fails.
            contexte.DateDebutPeriode = dateDebutPeriode;
            contexte.DateFinPeriode = dateFinPeriode;
            // The vintage is the calendar year of the end date, for example 2023 for a period
            // ending 31/03/2023, whatever the start year.
            contexte.Millesime = contexte.DateFinPeriode.Year;
            contexte.Periodicite = periodiciteProcessus;
            contexte.DateCalendaire = contexte.DateFinPeriode;

            BusinessResult<PeriodePourUtilisation> periodePetitDep = obtenirPeriodePourPeriodicite(periodiciteProcessus);
            result.Merge(periodePetitDep);
            if (result.IsSuccess)
            {
                contexte.PeriodeInstanceId = periodePetitDep.Value.PeriodeInstanceId;
                // The date for the process periodicity is computed from the bounds of the period
                // returned by the callback, not from the dates passed in.
                BusinessResult<DateTime> resultatDateCompte = InstanceClasseMetierRules.ObtenirDateAPrendreEnCompte(
                periodePetitDep.Value.DateDebut, periodePetitDep.Value.DateFin, contexte.Periodicite, contexte);

                result.Merge(resultatDateCompte);
                if (result.IsSuccess)
                {
                    contexte.DatePeriodiciteProcessus = resultatDateCompte.Value;
                }
            }
            return result;
        }

        /// <summary>
        /// With no period, start and end stay unset and the date to take into account is the local
        /// time now.
        /// </summary>
        public static ContexteTravail ObtenirContexteTravail(PeriodeContexte periodeP, Guid dossierId, Int32 domaineId)
        {
            ContexteTravail contexteTravail = new ContexteTravail();
            if (periodeP != null)
            {
                contexteTravail.DateDebutPeriode = periodeP.DateDebut;
                contexteTravail.DateFinPeriode = periodeP.DateFin;
                contexteTravail.DateAPrendreEnCompte = periodeP.DateFin;
            }
            else
            {
                contexteTravail.DateAPrendreEnCompte = DateTime.Now;
            }
            contexteTravail.DossierDomaineId = domaineId;
            contexteTravail.DossierId = dossierId;

            return contexteTravail;
        }

        /// <summary>
        /// Needs at least one working period of type Periode. If there is none, Find returns null
        /// and reading its DossierId throws.
        /// </summary>
        public static ContexteTravail ObtenirContexteTravail(List<PeriodeTravail> listePeriodeTravail, List<Periode> listePeriode, List<Exercice> listeExercice)
        {
            PeriodeTravail periodeTravailP = listePeriodeTravail.Find(p => p.TypePeriodeTravail.Equals(TypePeriodeTravail.Periode));
            return ObtenirContexteTravail(ContextePourFormuleOuValeurRules.ObtenirPeriodeContexte(periodeTravailP, listeExercice, listePeriode), periodeTravailP.DossierId, periodeTravailP.DomaineId);
        }

        /// <summary>
        /// Returns null when the editing context, its business context or its period list is
        /// missing, or when no entry has type "P".
        /// </summary>
        public static DonneeParamCTXPeriodeNonRequete ObtenirPeriodeP(ContexteTravailEdition contexteEdition)
        {
            DonneeParamCTXPeriodeNonRequete periodeP = null;
            if (contexteEdition != null && contexteEdition.ContexteComptaMetier != null && contexteEdition.ContexteComptaMetier.PeriodesNonRequetees != null)
            {
                periodeP = contexteEdition.ContexteComptaMetier.PeriodesNonRequetees.FirstOrDefault(c => String.Equals(c.TypePeriode, _periodeP));
            }
            return periodeP;
        }

        /// <summary>
        /// Null when there is no "P" period. Callers choose their own fallback.
        /// </summary>
        public static DateTime? ObtenirDateDebutPeriode(ContexteTravailEdition contexteEdition)
        {
            DateTime? dateDebutPeriode = null;
            DonneeParamCTXPeriodeNonRequete periodePourEditions = ObtenirPeriodeP(contexteEdition);
            if (periodePourEditions != null)
            {
                dateDebutPeriode = periodePourEditions.DateDebutCalcul;
            }
            return dateDebutPeriode;
        }
        public static DateTime? ObtenirDateFinPeriode(ContexteTravailEdition contexteEdition)
        {
            DateTime? dateFinPeriode = null;
            DonneeParamCTXPeriodeNonRequete periodePourEditions = ObtenirPeriodeP(contexteEdition);
            if (periodePourEditions != null)
            {
                dateFinPeriode = periodePourEditions.DateFinCalcul;
            }
            return dateFinPeriode;
        }


        /// <summary>
        /// Builds an active working period of type Periode with no folder or domain set.
        /// </summary>
        public static PeriodeTravail ConstruirePeriodeTravailP(DateTime dateDebut, DateTime dateFin)
        {
            return new PeriodeTravail
            {
                TypePeriodeTravail = TypePeriodeTravail.Periode,
                EstActive = true,
                DateDebut = dateDebut,
                DateFin = dateFin

            };
        }
        #endregion
    }
}
