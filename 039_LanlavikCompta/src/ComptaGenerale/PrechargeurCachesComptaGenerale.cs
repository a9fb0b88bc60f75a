/*
 * Preloads cached data for the dossier selected in the shared UI context. Lancer resolves each
 * data provider from the given object provider and loads the dossier. It passes the dossier's
 * account-number length and the default currency's rounding precision to the shared dossier
 * helper, clears both view caches, and, when asked, starts loads of accounts, intervals, periods,
 * VAT, journals and automatic labels. Each step's BusinessResult is merged into one running
 * result, and a failed dossier load ends the run before any cache is cleared or filled.
 */
using System;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.DataProvider;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using ComptaGeneraleUIContext = Lanlavik.Compta.Common.EntreeComptaUIContext;

namespace Lanlavik.Compta.ComptaGenerale
{
    /// <summary>
    /// Precharge les caches de Compta
    /// </summary>
    public class PrechargeurCachesComptaGenerale : IPrechargeurCaches
    {
        /// <summary>
        /// Private, so instances are obtained only through CreateInstance.
        /// </summary>
        private PrechargeurCachesComptaGenerale()
        {
        }

        /// <summary>
        /// Crée une instance de PrechargeurCachesComptaGenerale
        /// </summary>
        /// <returns>Renvoi une instance de PrechargeurCachesComptaGenerale</returns>
        public static PrechargeurCachesComptaGenerale CreateInstance()
        {
            // The class holds no fields, so each instance carries no state between calls to
            // Lancer.
            return new PrechargeurCachesComptaGenerale();
        }

        #region IPrechargeurCaches Members

        /// <summary>
        /// Demarre le préchargement des caches pour Compta Genererale
        /// </summary>
        /// <param name="contexte">Liste des paramètres pour le chargement</param>
        /// <param name="chargerLesCachesAsync">Chargement des caches spécifiques</param>
        public void Lancer(Lanlavik.ComponentModel.IObjectProvider contexte, bool chargerLesCachesAsync)
        {
            // Collects every step's result through Merge; the dossier and currency checks read
            // this combined result, so the currency check also depends on what was merged before
            // it.
            BusinessResult resultatChargementChaine = new BusinessResult();

            // Returns without loading anything when the context's dossier id is null or empty
            // according to GuidHelper.
            if (GuidHelper.IsNullOrEmpty(ComptaGeneraleUIContext.DefaultContext.DossierId))
            {
                return;
            }

            //Chargement du cache de comptes
            CompteDataProvider compteProvider = (CompteDataProvider)contexte.InstanceFor
                <CompteDataProvider>(CompteDataProvider.Description);

            // Chargement du cache de dossier
            DossierDataProvider dossierProvider = (DossierDataProvider)contexte.InstanceFor
                <DossierDataProvider>(DossierDataProvider.Description);

            // The dossier must load first: its value supplies the account-number length and the
            // EstEntreprise flag used further down.
            BusinessResult<Dossier> resultDossier = dossierProvider.ChargerDossierCourant(ComptaGeneraleUIContext.DefaultContext.DossierId);
            resultatChargementChaine.Merge(resultDossier);

            // Stops on a failed load or a missing dossier because the steps below read
            // resultDossier.Value directly.
            if (!resultatChargementChaine.IsSuccess || resultDossier.Value == null)
            {
                // S'il n est pas possible de retrouver le dossier courant alors on sort
                return;
            }

            // Chargement des paramètres généraux
            short longueurCompte;
            // The dossier's account length is cast to short before it is handed to the shared
            // helper instance.
            longueurCompte = (short)resultDossier.Value.DossierParam.LongueurCompte;
            ContextDossierCourantHelper.Instance.ChangerTailleNumeroCompte(longueurCompte);

            // Chargement du cache de vue et du cache de devise
            VueDefautUtilisateurDataProvider vueDataProvider = (VueDefautUtilisateurDataProvider)contexte.InstanceFor
                <VueDefautUtilisateurDataProvider>(
                Lanlavik.Compta.ComptaGenerale.Transverses.Vues.VueDefautUtilisateurDataProvider.Description);

            // Both view caches are only cleared here, not refilled.
            vueDataProvider.ViderCache();

            VueUIDataProvider vueUIDataProvider = (VueUIDataProvider)contexte.InstanceFor
                <VueUIDataProvider>(VueUIDataProvider.Description);

            vueUIDataProvider.ViderCache();

            DevisesBusinessDataProvider deviseProvider = (DevisesBusinessDataProvider)contexte.InstanceFor
                   <DevisesBusinessDataProvider>(
                   DevisesBusinessDataProvider.DefaultDescription);

            // The default currency's result is merged before the test below, so the test covers
            // both the dossier and the currency loads.
            BusinessResult<Devise> deviseParDefaut = deviseProvider.LireDeviseParDefaut();

            resultatChargementChaine.Merge(deviseParDefaut);

            if (resultatChargementChaine.IsSuccess && deviseParDefaut.Value != null)
            {
                // PrecisionPu is turned into text and parsed back as a short with the current
                // culture; for example a PrecisionPu of 3 sets 3 rounding decimals. short.Parse
                // throws if that text is not a whole number within short range.
                ContextDossierCourantHelper.Instance.ChangerNombreDecimalesArrondiMontant(
                          short.Parse(deviseParDefaut.Value.PrecisionPu.ToString(
                          System.Globalization.CultureInfo.CurrentCulture),
                          System.Globalization.CultureInfo.CurrentCulture));
            }
            else
            {
                // Falls back to 2 decimals when the currency load failed, returned no value, or an
                // earlier merged result failed.
                ContextDossierCourantHelper.Instance.ChangerNombreDecimalesArrondiMontant(2);
            }

            // Chargement des données spécifiques :
            // .cache des comptes
            if (!ApplicationBase.IsRemoting && chargerLesCachesAsync)
            {
                Guid idExercice;

                // Reached only when caches are requested and ApplicationBase.IsRemoting is false.
                // The default fiscal year comes from the ContextDossierCourant in the same object
                // provider, and the account-load call's result is not checked.
                idExercice = contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;

                compteProvider.ChargerListeCompteAsync(
                    ComptaGeneraleUIContext.DefaultContext.DossierId,
                    idExercice);
            }

            // .Chargement des index entreprise
            if (resultDossier.Value.EstEntreprise && chargerLesCachesAsync)
            {
                // Reached only for enterprise dossiers when caches are requested; unlike the block
                // above, this branch does not test IsRemoting.
                ExerciceDataProvider exerciceDataProvider = (ExerciceDataProvider)contexte.InstanceFor<ExerciceDataProvider>(
                   ExerciceDataProvider.Description);

                BusinessResult<Exercice> resultatExercicePremierOuvert, resultatExerciceDernierOuvert;

                // on charge la periode avec le premier exercice ouvert
                resultatExercicePremierOuvert = exerciceDataProvider.ChargerPremierExerciceOuvert(
                    ComptaGeneraleUIContext.DefaultContext.DossierId);

                // on charge la periode avec le dernier exercice ouvert
                resultatExerciceDernierOuvert = exerciceDataProvider.ChargerDernierExerciceOuvert(
                    ComptaGeneraleUIContext.DefaultContext.DossierId);

                // These results join the running result, but the condition below tests the two
                // year results directly, so a failure in an earlier step does not block the loads
                // that follow.
                resultatChargementChaine.Merge(resultatExercicePremierOuvert);
                resultatChargementChaine.Merge(resultatExerciceDernierOuvert);

                // Both the first and the last open fiscal year must load, since their ids scope
                // the account and journal lists. When they are the same year, each of those lists
                // is requested twice with the same id.
                if (resultatExercicePremierOuvert.IsSuccess && resultatExerciceDernierOuvert.IsSuccess)
                {
                    compteProvider.ChargerListeCompteAsync(
                        ComptaGeneraleUIContext.DefaultContext.DossierId,
                        resultatExercicePremierOuvert.Value.Id);


                    compteProvider.ChargerListeCompteAsync(
                       ComptaGeneraleUIContext.DefaultContext.DossierId,
                        resultatExerciceDernierOuvert.Value.Id);

                    // The etalon account list takes only the dossier id, not a fiscal year.
                    compteProvider.ChargerListeCompteEtalonAsync(
                        ComptaGeneraleUIContext.DefaultContext.DossierId
                    );

                    IntervallesDataProvider intervalleDataProvider = 
                        (IntervallesDataProvider)contexte.InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description);

                    // Requests only the interval codes listed in
                    // IntervalleRules.ListeCodeIntervalleLesPlusUtilises, not every interval.
                    intervalleDataProvider.ChargerListeIntervalleAsync(
                        ComptaGeneraleUIContext.DefaultContext.DossierId, 
                        IntervalleRules.ListeCodeIntervalleLesPlusUtilises);

                    PeriodeDataProvider periodeDataProvider =
                        (PeriodeDataProvider)contexte.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description);

                    // Periods and working periods are requested by dossier id only.
                    periodeDataProvider.ChargerListePeriodeAsync(
                        ComptaGeneraleUIContext.DefaultContext.DossierId);

                    PeriodeTravailDataProvider periodeTravailDataProvider =
                        (PeriodeTravailDataProvider)contexte.InstanceFor<PeriodeTravailDataProvider>(PeriodeTravailDataProvider.Description);

                    periodeTravailDataProvider.ChargerListePeriodeTravailAsync(
                        ComptaGeneraleUIContext.DefaultContext.DossierId);

                    TVADataProvider tvaDataProvider =
                        (TVADataProvider)contexte.InstanceFor<TVADataProvider>(TVADataProvider.Description);

                    // One provider issues two VAT requests for the dossier, the etalon list and
                    // the entreprise list.
                    tvaDataProvider.ChargerListeTVAEtalonAsync(
                        ComptaGeneraleUIContext.DefaultContext.DossierId);

                    tvaDataProvider.ChargerListeTVAEntrepriseAsync(
                        ComptaGeneraleUIContext.DefaultContext.DossierId);

                    JournalDataProvider journalDataProvider =
                        (JournalDataProvider)contexte.InstanceFor<JournalDataProvider>(JournalDataProvider.Description);

                    journalDataProvider.ChargerListeJournalEtalonAsync(
                        ComptaGeneraleUIContext.DefaultContext.DossierId);

                    // Journals follow the same pattern as accounts: one etalon list for the
                    // dossier, then one list for each of the two open years.
                    journalDataProvider.ChargerListeJournalAsync(
                        ComptaGeneraleUIContext.DefaultContext.DossierId, resultatExercicePremierOuvert.Value.Id);

                    journalDataProvider.ChargerListeJournalAsync(
                        ComptaGeneraleUIContext.DefaultContext.DossierId, resultatExerciceDernierOuvert.Value.Id);

                    // Automatic labels load only when ApplicationRules reports FAH mode for the
                    // client's default configuration type; the call also passes the context's
                    // domain id and true.
                    if (ApplicationRules.EstConfigurationModeFAH(Configuration.SetupParameters.Default.Client.ConfigurationTypeDefault))
                    {
                        // Chargement des libellés automatiques pour FAH
                        LibelleAutomatiqueDataProvider libelleAutoDataProvider =
                            (LibelleAutomatiqueDataProvider)contexte.InstanceFor<LibelleAutomatiqueDataProvider>(LibelleAutomatiqueDataProvider.Description);

                        libelleAutoDataProvider.ChargerListeLibelleAutoAsync(
                            ComptaGeneraleUIContext.DefaultContext.IdDomaine,
                            ComptaGeneraleUIContext.DefaultContext.DossierId,
                            true);
                    }
                }
            }
        }


        #endregion
    }
}
