/*
 * Receives string commands through CallFromNativeWorld and sends each one to a handler by
 * comparing e.Command with the private constants near the end of the class. Handlers answer by
 * writing a string to e.Result, such as a serialized object, a ';'-joined list of codes,
 * "true"/"false" or "1"/"0", or by writing errors to e.BusinessResult; some answer on neither.
 * Most lookup handlers follow one sequence: deserialize the parameter object from e.Arguments,
 * store it in a public static Filtre* property, subscribe a static Initialize handler that copies
 * that property into the lookup filter, preselect keys, show the dialog, and serialize the keys
 * the user picked. The other handlers pass work to services from ServiceProviderHelper, such as
 * preference loads, IPA import, index and statistics maintenance, GED updates and exercice
 * harmonization. State shared across calls is the static filter properties and a lazily created
 * ObjectContext behind Context.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers.GED;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.Ged;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.Common.EmailsNotification;
using Lanlavik.Compta.Common.EmailsNotification.EnvoyeursMailNotification;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Interop;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Interop;
using Lanlavik.Compta.ComptaGenerale.Editions.Listes;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.Interop;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Preferences.Constantes;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Interop;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Lookup;
using Lanlavik.GI.External.Streaming;
using Lanlavik.Progiciel.Data.PostalAddress;
using Lanlavik.Progiciel.PostalAddress;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.Platform;

using Lanlavik.Compta.Menus;using Lanlavik.Progiciel.Data.Licence;using Lanlavik.Progiciel.ServiceModel;
using Dossier = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier;
using IDossierService = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService;
namespace Lanlavik.Compta.ComptaGenerale.Common.Interop
{
    public partial class CommonInteropServiceReceiver : CONativeObjectBase
    {
        /// <summary>
        /// Single entry point for native calls: the first branch whose constant equals e.Command
        /// runs and returns. If no constant matches, the method ends without touching e, so the
        /// caller gets no result and no error. A branch may fill e.Result, e.BusinessResult, both,
        /// or neither.
        /// </summary>
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            // Starts as null and is handed to RenumeroterDossier and OuvrirLookUpCommune. Those
            // methods reassign their own copy of the parameter, so this variable stays null for
            // them; only the last branch assigns it here.
            BusinessResult businessResult = null;

            // The two-argument string.Equals is ordinal and case-sensitive, so
            // "renumeroterdossier" would not match. Only the branches given
            // StringComparison.OrdinalIgnoreCase accept other casings.
            if (string.Equals(e.Command, commandRenumDossier))
            {
                // Errors reach the caller only through e.BusinessResult, which RenumeroterDossier
                // sets on failure.
                this.RenumeroterDossier(e, businessResult);
                return;
            }
            else if(string.Equals(e.Command, commandExecuterIPACollaboratif, StringComparison.Ordinal))
            {
                // The command is checked with CanExecute first, so when the menu command is
                // unavailable the call does nothing and sets no error.
                if (CommandMenuManager.ImportAutreLogicielCommand.CanExecute(null))
                {
                    CommandMenuManager.ImportAutreLogicielCommand.Execute(null);
                }
                return;
            }
            else if (string.Equals(e.Command, commandOuvrirListeCommunes))
            {
                this.OuvrirLookUpCommune(e, businessResult);
                return;
            }
            else if (string.Equals(e.Command, commandOuvrirListeEtat))
            {
                OuvrirLookupEtat(e);
                return;
            }
            else if (string.Equals(e.Command, commandOuvrirListeForme))
            {
                OuvrirLookupForme(e);
                return;
            }
            else if (string.Equals(e.Command, commandOuvrirListeEtatForme))
            {
                OuvrirLookupEtatForme(e);
                return;
            }
            else if (string.Equals(e.Command, commandOuvrirListeDictionnaire))
            {
                this.OuvrirLookupDictionnaire(e);
                return;
            }
            else if (string.Equals(e.Command, commandOuvrirListeVariableDictionnaire))
            {
                OuvrirLookupVariableDico(e);
                return;
            }
            else if (string.Equals(e.Command, commandOuvrirListeVariableListe))
            {
                OuvrirLookupVariableListe(e);
                return;
            }
            else if (string.Equals(e.Command, commandOuvrirListeElementVariableListe))
            {
                OuvrirLookupElementVariableListe(e);
                return;
            }
            else if (string.Equals(e.Command, CommonInteropServiceReceiver.commandInvaliderCacheListeEdition))
            {
                this.InvaliderCacheListeEdition(e.Arguments);
                return;
            }
            else if (string.Equals(e.Command, commandSelectionVariableListe))
            {
                OuvrirSelectionVariable(e);
                return;
            }
            else if (string.Equals(e.Command, commandOuvrirListeEntreprise))
            {
                // The selected company codes come back joined with ';'. A cancelled dialog returns
                // an empty string.
                e.Result = OuvrirListeEntrepriseNet(e);
                return;
            }
            else if (string.Equals(e.Command, commandOuvrirListeEntreprisePourMoulinetteEnLot))
            {
                // Takes no arguments: the batch lookup always opens multi-selection on companies
                // with no preselection.
                e.Result = OuvrirListeEntreprisePourMoulinetteEnLot();
                return;
            }
            else if (string.Equals(e.Command, CommonInteropServiceReceiver.CommandImporterReleveBancaire))
            {
                ImporterReleveBancaire(e);
                return;
            }
            else if (string.Equals(e.Command, commandValiderMotDePasse))
            {
                // e.Arguments must be a GUID string, or the Guid constructor throws
                // FormatException. bool.ToString gives "True" or "False", with a capital letter.
                e.Result = ValiderMotDePasse(new System.Guid(e.Arguments)).ToString();
                return;
            }
            else if (string.Equals(e.Command, CommonInteropServiceReceiver.commandIntegreFichierPic))
            {
                IntegreFichierPic(e);
                return;
            }
            else if (string.Equals(e.Command, CommonInteropServiceReceiver.commandIntegreFichierGvu))
            {
                IntegreFichierGvu(e);
                return;
            }
            else if (string.Equals(e.Command, commandTraiterMessageNotificationEcriture))
            {
                TraiterMessageNotificationEcriture();
                return;
            }
            else if (string.Equals(e.Command, CommonInteropServiceReceiver.commandPosteConfigurePourTransfert, StringComparison.Ordinal))
            {
                // Returns the lowercase strings "true"/"false" built inside the method, not
                // bool.ToString output.
                e.Result = this.EstPosteConfigurePourTransfert();
                return;
            }
            else if (string.Equals(e.Command, CommonInteropServiceReceiver.commandObtenirPrefSauvegardeAuto))
            {
                // ObtenirPrefSauvegardeAuto returns null when the preferences fail to load, and
                // that null is what gets serialized here.
                e.Result = SoapFormater.Serialize(this.ObtenirPrefSauvegardeAuto());
                return;
            }
            else if (string.Equals(e.Command, CommonInteropServiceReceiver.commandNotifierMoulinetteV13Effectuee))
            {
                // Only the business result is returned. e.Arguments is taken as the dossier code.
                e.BusinessResult = NotifierMoulinetteV13Effectuee(e.Arguments);
                return;
            }
            else if (string.Equals(e.Command, CommonInteropServiceReceiver.commandTraitementPostRemonteeSvg))
            {
                // Harmonizes the exercices and then updates the dossier identifier. The second
                // step runs only if the first succeeds.
                e.BusinessResult = TraitementPostRemonteeSvg(e.Arguments);
                return;
            }
            else if (string.Equals(e.Command, CommonInteropServiceReceiver.commandEnvoyerMailSauvegardeAuto))
            {
                // Mail failures are not reported back: the handler returns nothing, and e is left
                // unchanged.
                this.EnvoyerMailSauvegardeAuto(e.Arguments);
                return;
            }
            else if (string.Equals(e.Command, CommonInteropServiceReceiver.commandObtenirListeDicoExclusPourRSVG))
            {
                e.Result = ObtenirListeDicoExclusPourRSVG();
                return;
            }
            else if (string.Equals(e.Command, CommonInteropServiceReceiver.commandeReconstruireIndexBDDSiPossible, StringComparison.OrdinalIgnoreCase))
            {
                // This branch and the following maintenance branches compare with
                // OrdinalIgnoreCase, so any casing of the command name is accepted.
                ReconstruireIndexBDDSiPossible();
                return;
            }
            else if (string.Equals(e.Command, CommonInteropServiceReceiver.commandReconstruireIndexBddSiNecessaire))
            {
                // Work goes to a new FournisseurPiloteCoMigrationTraitementEntreeDossier instance.
                // No result or error is written to e.
                new FournisseurPiloteCoMigrationTraitementEntreeDossier().ReconstruireIndexBddSiNecessaireEnThreadSecondaire();
                return;
            }
            else if (string.Equals(e.Command, CommonInteropServiceReceiver.commandeReconstruireUpdateStats, StringComparison.OrdinalIgnoreCase))
            {
                UpdateStats();
                return;
            }
            else if (string.Equals(e.Command, CommonInteropServiceReceiver.commandDropRolesParasites, StringComparison.OrdinalIgnoreCase))
            {
                DropRolesParasites();
                return;
            }
                      
            else if (string.Equals(e.Command, CommonInteropServiceReceiver.commandImporterSituation, StringComparison.OrdinalIgnoreCase))
            {
                ImporterSituations(e);
                return;
            }

            else if (string.Equals(e.Command, CommonInteropServiceReceiver.commandTraitementPostSuppressionDossier, StringComparison.OrdinalIgnoreCase))
            {
                TraitementPostSuppressionDossier(e.Arguments);
                return;
            }
            else if (string.Equals(e.Command, CommonInteropServiceReceiver.commandRecupererInfoTiers, StringComparison.OrdinalIgnoreCase))
            {
                RecupererListeInfoTiers(e);
                return;
            }
            else if (string.Equals(e.Command, CommonInteropServiceReceiver.commandMiseAJourClientDansGED, StringComparison.OrdinalIgnoreCase))
            {
                this.MiseAJourClientDansGED(e);
                return;
            }
            else if (string.Equals(e.Command, CommonInteropServiceReceiver.commandMiseAJourCollaborateurDansGED, StringComparison.OrdinalIgnoreCase))
            {
                // The business result and a string form of its boolean Value are both returned.
                // The Value is "True" only after a successful GED user update.
                var bc = MiseAJourCollaborateurDansGED(e.Arguments);
                e.BusinessResult = bc;
                e.Result = bc.Value.ToString();
                return;
            }
            else if (string.Equals(e.Command, CommonInteropServiceReceiver.commandRedimensionnerBDD, StringComparison.OrdinalIgnoreCase))
            {
                // The argument is parsed with the invariant culture, so "2048" gives 2048 whatever
                // the user's locale. Non-numeric text throws FormatException before any service
                // call.
                e.BusinessResult = RedimensionnerBDD(Convert.ToInt32(e.Arguments, CultureInfo.InvariantCulture));
                return;
            }
            else if (string.Equals(e.Command, CommonInteropServiceReceiver.commandObtenirIndicateurDossierGestion))
            {
                // A fresh result is created and the indicator's result merged into it. e.Result
                // gets the raw "1"/"0" string, or null if the preference load failed.
                e.BusinessResult = new BusinessResult();
                var bc = CommonInteropServiceReceiver.ObtenirIndicateurDossierGestion();
                ((BusinessResult)e.BusinessResult).Merge(bc);
                e.Result = bc.Value;
                return;
            }
            else if (string.Equals(e.Command, CommonInteropServiceReceiver.commandRemonterSauvegardeIPA, StringComparison.Ordinal))
            {
                // e.Arguments is the path of the exchange file to import.
                e.BusinessResult = ImporterInterface(e.Arguments);
                return;
            }
            else if (string.Equals(e.Command, commandGererAfficherMessageAvertissement, StringComparison.OrdinalIgnoreCase))
            {
                // e.Arguments is compared with "-1" to decide the new warning flag.
                e.BusinessResult = GererAfficherMessageAvertissement(e.Arguments);
                return;
            }
            else if (string.Equals(e.Command, CommonInteropServiceReceiver.commandSauvegarderDocumentsAssocies))
            {
                businessResult = new BusinessResult();
                // The backup preference synthesis is loaded for the current machine name, so each
                // workstation can answer differently.
                var br = ServiceModel.ServiceProviderHelper<ISauvegardePrefService>.Instance.ChargerSynthesePreferenceValeur(Environment.MachineName);
                businessResult.Merge(br);
                if (businessResult.IsSuccess)
                {
                    // e.Result is set to "1" or "0" only when the preference has a value. When it
                    // is unset, or the load failed, e.Result stays untouched and only the business
                    // result is returned.
                    if (br.Value.SvgDocumentsAssocies.HasValue)
                    {
                        e.Result = br.Value.SvgDocumentsAssocies.Value ? "1" : "0";
                    }
                }
                e.BusinessResult = businessResult;
            }
        }

        /// <summary>
        /// Only the exact text "-1" turns warning messages on. Any other value, including "1" or
        /// null, turns them off.
        /// </summary>
        static BusinessResult GererAfficherMessageAvertissement(string value)
        {
            var br = new BusinessResult();

            // The default UI context is cloned and the clone is changed, so the live context
            // changes only through TryChangeContext, whose result is merged and returned.
            var newContext = UIContextBase<EntreeComptaUIContext>.DefaultContext.Clone();
            newContext.AfficherMessageAvertissement = string.Equals(value, "-1");

            br.Merge(EntreeComptaUIContext.TryChangeContext(newContext));
            return br;
        }
        
        /// <summary>
        /// Returns an error without running anything when the file is not a valid IPA interface
        /// exchange file. Otherwise the whole import runs synchronously through an integrator, and
        /// its notification result is passed back.
        /// </summary>
        private static Lanlavik.Data.BusinessResult ImporterInterface(string nomFichierAImporter)
        {
            Data.BusinessResult br = new Lanlavik.Data.BusinessResult();

            // The file is checked against the IPA interface exchange identifier. A file built for
            // another exchange is rejected here.
            if (RulesEchangeBasique.EstFichierEchangeValide(nomFichierAImporter, EchangesRules.IdentifiantEchangeIpaInterface))
            {
                // A new GUID ties the UI report and the integrator to the same run.
                Guid idTraitement = Guid.NewGuid();

                DefinitionEchangeIpa definitionIpa = new DefinitionEchangeIpa
                {
                    IdentifiantEchange = EchangesRules.IdentifiantEchangeIpaInterface,
                    CodeUtilisateur = Progiciel.ServiceModel.ClientContext.Current.AuthenticatedUser.Login,
                    TitreRapport = Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesIpa.EchangesIpaMessages.RapportTitreImportInterfaceParametrable", CultureInfo.CurrentUICulture),
                    TypeRapport = EnumTreatmentType.IpaInterface,
                    CheminFichierEchange = nomFichierAImporter
                };

                // The report object is built before the integrator because the integrator receives
                // it and reports progress through it.
                RapportNotificationUIEchangeBasique<NotificationEchangeBasique> rapportUINotification = new RapportNotificationUIEchangeBasique<NotificationEchangeBasique>(idTraitement, definitionIpa);

                var integrateur = EchangeBasiqueHelper.CreerIntegrateur<DefinitionEchangeIpa, NotificationEchangeBasique, ParametreRetourEchangeBasique>(idTraitement, rapportUINotification, definitionIpa);

                // Subscribes the provider of the remote service before LancerTraitement. The
                // integrator asks for the service through this event while the run is in progress.
                integrateur.AddServiceDistant += Integrateur_AddServiceDistant;
                integrateur.LancerTraitement();

                // The integrator's own outcome is merged into the result returned to the native
                // caller.
                br.Merge(integrateur.Notifiable.BusinessResult);
                if (integrateur.Notifiable.BusinessResult.IsSuccess)
                {
                    // The perimeter cache is reset only after a successful import that reports it
                    // needs a refresh. A failed import leaves the cache as it was.
                    if (integrateur.ParametreRetour.NeedRaffraichissementCachePerimetre)
                    {
                        var objectContext = new ObjectContext(null);
                        // Setting the cache state to Empty on a new ObjectContext's
                        // VuePerimetreDataProvider makes the next reader reload the perimeter.
                        objectContext.InstanceFor<VuePerimetreDataProvider>(VuePerimetreDataProvider.DataProviderDescription).PerimetreCache.State = CacheState.Empty;
                    }
                }
            }
            else
            {
                // The rejected file name is passed as the message argument, so the error shows
                // which file was refused.
                br.AddError(BusinessErrorKinds.Empty, "Common.Echange.ExtractionIntegration.Basique.Message.ErreurFichierEchangeNonValide", nomFichierAImporter);
            }

            return br;
        }

        /// <summary>
        /// Donne le service distant d'import IPA.
        /// </summary>
        private static Func<ContexteEchangeBasique<FournisseurSupportFichierEchangeBasique, FournisseurSupportSQLEchangeBasique, DefinitionEchangeIpa>, Guid, BusinessResult<ParametreRetourEchangeBasique>> Integrateur_AddServiceDistant()
        {
            // Returns the service method as a delegate without calling it. The integrator calls
            // ImporterIpa later with its exchange context and run GUID.
            return ServiceModel.ServiceProviderHelper<IEchangesIpaService>.Instance.ImporterIpa;
        }

        /// <summary>
        /// Redimensionner la BDD à la taille nécessaire
        /// </summary>
        /// <param name="tailleNecessaire">Taille nécessaire</param>
        /// <returns>Résultat</returns>
        private static Lanlavik.Data.BusinessResult RedimensionnerBDD(int tailleNecessaire)
        {
            // The requested size comes from the native argument already parsed in the dispatcher.
            // The migration service does the resizing and returns its result unchanged.
            return ServiceModel.ServiceProviderHelper<Lanlavik.Compta.Common.MigrationBase.IMoulinetteService>.Instance.RedimensionnerBDD(tailleNecessaire);
        }

        /// <summary>
        /// Màj des stats de la BDD
        /// </summary>
        private static void UpdateStats()
        {
            var service = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes.ISauvegardeService>.Instance;
            // The terminal-server flag is passed on, and the service decides whether updating
            // statistics is allowed on this setup.
            service.MajStatBDDSiPossible(OSHelper.IsTerminalServerInstalled);
        }

        /// <summary>
        /// piecesJointes is a '|'-separated list of file paths: "a.log|b.log" gives two
        /// attachments. No mail is sent, and nothing is reported, if the preferences fail to load
        /// or no sender can be created.
        /// </summary>
        private void EnvoyerMailSauvegardeAuto(string piecesJointes)
        {
            // The backup preferences supply the recipient list used below.
            var br = Context
                    .InstanceFor<SauvegardePrefDataProvider>(PreferenceDataProviderBase<SauvegardePrefDataProvider, CO_PrefSvg, PrefSauvegardeAttribute, PrefSauvegarde, string>.Description)
                    .ChargerSynthese();

            if (br.IsSuccess)
            {
                // The factory may fail or return null, so it is checked with IsSuccessAndNotNull
                // before use.
                var envoyeur = FabriqueEnvoyeurNotification.CreerEnvoyeurMailNotification();

                if (envoyeur.IsSuccessAndNotNull)
                {
                    // Recipients are also split on '|': "x@a|y@b" gives two addresses. The subject
                    // and body come from localized resources in the current UI culture, and the
                    // body is sent as plain text.
                    envoyeur.Value
                        .EnvoyerMail(
                            Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Common.Mail.SVGAutoSujetMail", CultureInfo.CurrentUICulture),
                            Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Common.Mail.SVGAutoCorpsMail", CultureInfo.CurrentUICulture),
                            br.Value.DestinatairesRapportBatch.Split(new char[] { '|' }),
                            TypeFormatCorpsEmail.TexteBrut,
                            piecesJointes.Split(new char[] { '|' }));
                }
            }
        }

        private static BusinessResult NotifierMoulinetteV13Effectuee(string codeDossier)
        {
            // Finishing a V13 migration only harmonizes the list of exercices for the dossier code
            // passed in.
            return HarmoniserListeExercicesEnGI(codeDossier);
        }


        /// <summary>
        /// Loads the dossier by code at Base level and, if it exists, updates its NGUID variables
        /// through the DP company service. Nothing is updated in FAH mode or when no dossier is
        /// found.
        /// </summary>
        private static BusinessResult MettreAJourIdentifiantDP(string codeDossier)
        {

            var br = new BusinessResult();
            // Base content level is enough here because only the dossier entity is passed to the
            // update.
            var dossierResult = ServiceModel.ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParCode(codeDossier, NiveauContenuDossier.Base);
            br.Merge(dossierResult);

            // A successful load can still return null. That case, like FAH mode, returns the load
            // result without updating anything.
            if (br.IsSuccess && dossierResult.Value != null && !ApplicationHelper.EstModeFAH)
            {
                // br is replaced, not merged, so after this line the result holds only the
                // update's outcome.
                br = ServiceModel.ServiceProviderHelper<Compta.Common.GestionEntreprises.IDPEntrepriseService>.Instance.MettreAJourVariablesNGUID(dossierResult.Value);
            }

            return br;
        }
        /// <summary>
        /// Post-restore steps run in order: exercices first, then the NGUID update.
        /// </summary>
        private static BusinessResult TraitementPostRemonteeSvg(string codeDossier)
        {

            var br = HarmoniserListeExercicesEnGI(codeDossier);

            //on met à jour le NGUID du dossier qui vient d'être restauré.
            if (br.IsSuccess)
            {
               // The NGUID update runs only after harmonization succeeded, and its result is
               // merged into the same result.
               br.Merge(MettreAJourIdentifiantDP(codeDossier));
            }
            return br;
        }

        /// <summary>
        /// Sends an empty list of exercices for the deleted dossier's company and shows any failure
        /// in a warning box instead of returning it.
        /// </summary>
        private static void TraitementPostSuppressionDossier(string codeDossier)
        {
            BusinessResult businessResult = new BusinessResult();

            // The company ID from the UI context is used first. The dossier code is used to look
            // up the client only when that ID is null or empty.
            Guid idEntreprise = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise;
            if (GuidHelper.IsNullOrEmpty(idEntreprise))
            {
                // If the client lookup fails, idEntreprise stays empty and the harmonization step
                // below is skipped.
                var entrepriseResult = ServiceModel.ServiceProviderHelper<IClientService>.Instance.LireClient(codeDossier);
                businessResult.Merge(entrepriseResult);

                if (businessResult.IsSuccess)
                {
                    idEntreprise = entrepriseResult.Value.TiersId;
                }
            }

            if (businessResult.IsSuccess)
            {
                // An empty List<ExerciceV1> is passed, so the company's exercices are harmonized
                // against no exercices.
                Data.SimpleBusinessResultV2 result = ServiceModel.ServiceProvider.Instance.GetService<Lanlavik.GI.External.GestionInterne.Tiers.Exercices.IExercicesServiceV1>()
                    .HarmoniserListeExercices(ExternalServicesHelper.ExternalContextV1, idEntreprise, new List<Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1>());
                businessResult.Merge(BusinessResultHelper.CreateFrom(result, BusinessErrorKindsCompta.Entreprise.ErreurRecuperationEntrepriseGI));
            }

            if (!businessResult.IsSuccess)
            {
                // Errors are shown to the user and not returned. The dispatcher branch does not
                // set e.BusinessResult.
                DialogBox.Warning(businessResult.GetAllViolationMessages());
            }

        }

        /// <summary>
        /// Shared by the V13, post-restore and post-backup-upload commands. It delegates to the
        /// exercice service with the dossier code.
        /// </summary>
        private static BusinessResult HarmoniserListeExercicesEnGI(string codeDossier)
        {
            return ServiceModel.ServiceProviderHelper<IExerciceService>.Instance.HarmoniserListeExercicesGI(codeDossier);
        }

        /// <summary>
        /// Returns the lowercase text "true" or "false", ready for e.Result.
        /// </summary>
        private string EstPosteConfigurePourTransfert()
        {
            var result = "false";

            var businessResult = Context
                .InstanceFor<TransfertsPosteServeurPrefDataProvider>(PreferenceDataProviderBase<TransfertsPosteServeurPrefDataProvider, CO_PrefTransfPS, PrefTransfertsPosteServeurAttribute, PrefTransfertsPosteServeur, string>.Description)
                .ChargerSynthese();

            if (businessResult.IsSuccess)
            {
                // A workstation counts as configured when its transfer preference has any
                // TypePoste value. A failed load or a missing value gives "false".
                if (businessResult.Value.TypePoste.HasValue)
                {
                    result = "true";
                }
            }

            return result;
        }

        /// <summary>
        /// Checks whether the dossier opens with an empty password. When that attempt fails with
        /// DonneeIncorrecte, the password form is shown and the result depends on it. Any other
        /// outcome leaves the result at true.
        /// </summary>
        private static bool ValiderMotDePasse(Guid dossierId)
        {
            bool bResult = true;

            // The empty string is passed through CryptPassword, so it is compared in the same
            // encrypted form as a stored password.
            BusinessResult<EntiteChoixEntreprise> entiteResult = ServiceModel.ServiceProviderHelper<IChoixEntrepriseService>.Instance.ObtientEntiteChoixEntrepriseMotDePasse(dossierId, Lanlavik.Security.PasswordHelper.CryptPassword(string.Empty));
            // Only a failure that carries DonneeIncorrecte leads to the password prompt.
            if (!entiteResult.IsSuccess && entiteResult.HasViolations(BusinessErrorKindsCompta.Common.DonneeIncorrecte))
            {
                entiteResult.Clear(BusinessErrorKindsCompta.Common.DonneeIncorrecte);
                // The modal form returns non-null when the user gets through it. A null return,
                // for example a cancel, gives false.
                bResult = UIFormProxy<MotPasseDossierEtsFormProxy>.Instance.ShowModal(dossierId) != null;
            }

            return bResult;
        }

        /// <summary>
        /// Clears the lookup cache named by nomListe, which is one of the exact, case-sensitive
        /// values "etat", "forme", "etatForme", "dictionnaire", "variable" or "liste". Any other
        /// name, including null, does nothing.
        /// </summary>
        private void InvaliderCacheListeEdition(string nomListe)
        {
            switch (nomListe)
            {
                case "etat":
                    // A NotSupportedException from the query cache is caught and ignored, so an
                    // invalidation request never fails the native call.
                    try
                    {
                        this.Context.InstanceFor<CEtatQueryDataProvider>(CEtatQueryDataProvider.Description).QueriesCache.Clear();
                    }
                    catch (NotSupportedException) { }
                    break;
                case "forme":
                    // Some lists are cleared through static InvaliderCache methods, others through
                    // a provider instance from Context.
                    CFormeDataProvider.InvaliderCache();
                    break;
                case "etatForme":
                    CEtatFormeQueryDataProvider provider = this.Context.InstanceFor<CEtatFormeQueryDataProvider>(CEtatFormeQueryDataProvider.Description);
                    provider.ClearCache();
                    break;
                case "dictionnaire":
                    DictionnaireDataProvider.InvaliderCache();
                    break;
                case "variable":
                    try
                    {
                        this.Context.InstanceFor<VariableDicoQueryDataProvider>(VariableDicoQueryDataProvider.Description).QueriesCache.Clear();
                    }
                    catch (NotSupportedException) { }
                    break;

                case "liste":
                    // "liste" clears two caches: the variable lists, then the element query cache.
                    VariableListeDataProvider.InvaliderCache();
                    try
                    {
                        this.Context.InstanceFor<ElementVariableListeQueryDataProvider>(ElementVariableListeQueryDataProvider.Description).QueriesCache.Clear();
                    }
                    catch (NotSupportedException) { }
                    break;
            }
        }

        #region Paramètres ouvertures des lookups

        /// <summary>
        /// Filtre externe passé par le natif sur l'ouverture du lookup d'entreprise.
        /// </summary>
        public static ParamSelectionEntreprise FiltreLookupEntreprise { get; set; }
        
        #region Lookup liste des entreprises

        /// <summary>
        /// Deserializes the company filter from e.Arguments, preselects the companies whose codes
        /// it lists, and returns the picked codes joined with ';'. The same string is also written
        /// back into the static filter.
        /// </summary>
        private string OuvrirListeEntrepriseNet(CallBackEventArgs e)
        {
            string result = "";

            LookupHelper helper = LookupHelper.CreateHelper();
            helper.KindId = "CO.ChoixEntreprise.ChoixEntrepriseLookupKind";

            // Stored in the static property because CommonInteropServiceReceiver_Initialize reads
            // it when the lookup initializes. It must therefore be set before the dialog is shown.
            FiltreLookupEntreprise = SerializeHelper.Deserialize<ParamSelectionEntreprise>(e.Arguments);

            // Single or multiple selection follows the native filter's MultiSelection flag.
            helper.IsMultiSelection = FiltreLookupEntreprise.MultiSelection;
            // Subscribes through LookupEvents keyed by this helper instance, so the handler
            // applies to this lookup's initialization.
            ChoixEntrepriseLookupModule.LookupEvents[helper].Initialize += CommonInteropServiceReceiver_Initialize;

            // With no codes in ListeEntreprise, the lookup opens with nothing preselected.
            if ((!string.IsNullOrEmpty(FiltreLookupEntreprise.ListeEntreprise)))
            {
                // Codes are split on ';': "E1;E2" gives two codes. Each code is loaded through
                // DossierDataProvider so its ID can be preselected.
                string[] tableauCodeEts = FiltreLookupEntreprise.ListeEntreprise.Split(';').ToList<String>().ToArray();


                for (int i = 0; i < tableauCodeEts.Length; i = i + 1)
                {
                    var codeEntreprise = tableauCodeEts[i];
                    // A code that fails to load or has no dossier is skipped silently, and the
                    // others are still preselected.
                    var dossierResult = this.Context.InstanceFor<Compta.ComptaGenerale.Administrations.Dossiers.DossierDataProvider>(Compta.ComptaGenerale.Administrations.Dossiers.DossierDataProvider.Description).ChargerDossierParCode(codeEntreprise);

                    if (dossierResult.IsSuccess && dossierResult.Value != null)
                    {
                        helper.SelectedKeys.Add(dossierResult.Value.Id);
                    }
                }
            }

            // A cancelled dialog returns "" and leaves the static filter's ListeEntreprise as
            // deserialized.
            if (helper.ShowDialog() == DialogResult.OK)
            {

                // The selected keys are dossier IDs, which are converted back to codes.
                result = this.FournitListeCodesEntreprisesSelectionnees(helper.SelectedKeys);

                // Written back so the static filter holds the codes that were finally picked.
                FiltreLookupEntreprise.ListeEntreprise = result;
            }

            return result;
        }

        /// <summary>
        /// Fills the lookup's dossier type from the static filter. Only the Etalon value selects
        /// étalon dossiers; every other value, such as 99, loads companies.
        /// </summary>
        private static void CommonInteropServiceReceiver_Initialize(object sender, Windows.Lookups.InitializeLookupModuleEventArgs<ChoixEntrepriseFiltre> e)
        {
            // Entreprise is the default, so the first check below changes nothing. Only the second
            // can switch to Etalon.
            TypeDossierChoixEntreprise typeDossier = TypeDossierChoixEntreprise.Entreprise;
            if(FiltreLookupEntreprise.TypeDossier == (int)TypeDossierChoixEntreprise.Entreprise)
            {
                typeDossier = TypeDossierChoixEntreprise.Entreprise;
            }
            if (FiltreLookupEntreprise.TypeDossier == (int)TypeDossierChoixEntreprise.Etalon)
            {
                typeDossier = TypeDossierChoixEntreprise.Etalon;
            }
            // Written into the lookup's filter parameters before it loads, so the list shows only
            // the chosen dossier type.
            e.Params.TypeDossierACharger = typeDossier;
        }

        /// <summary>
        /// Ouvrir le lookup des entreprises pour la moulinette en lot
        /// </summary>
        private string OuvrirListeEntreprisePourMoulinetteEnLot()
        {
            // Returns "" when the dialog is cancelled.
            string result = "";

            LookupHelper helper = LookupHelper.CreateHelper();
            helper.KindId = "CO.ChoixEntreprise.ChoixEntrepriseLookupKind";

            // Batch migration works on several dossiers, so multi-selection is always on and no
            // native filter is read.
            helper.IsMultiSelection = true;
            // An inline handler is used because the settings are fixed and need no static filter.
            // It limits the list to companies and enables the version column, external selection,
            // Excel copy, paging and the collaborative-dossier filter.
            ChoixEntrepriseLookupModule.LookupEvents[helper].Initialize += (sender, filtreLookup) =>
            {
                filtreLookup.Params.TypeDossierACharger = TypeDossierChoixEntreprise.Entreprise;
                filtreLookup.Params.AfficherColonneVersion = true;
                filtreLookup.Params.AutoriserSelectionExterne = true;
                filtreLookup.Params.AfficherCopieVersExcel = true; //On autorise l'export vers excel. 
                filtreLookup.Params.GererPagination = true; //On active la pagination.
                filtreLookup.Params.AfficherFiltreDossierLieesAuCollaboratif = true;
            };

            // The picked IDs are turned into a ';'-joined list of codes, just as in the
            // interactive lookup.
            if (helper.ShowDialog() == DialogResult.OK)
            {
                result = this.FournitListeCodesEntreprisesSelectionnees(helper.SelectedKeys);
            }

            return result;
        }

        /// <summary>
        /// Fourni la liste des codes entreprises sélectionnées (séparés par des ;)
        /// </summary>
        /// <param name="listeIdEntreprise">Id des entreprises sélectionnées.</param>
        /// <returns>La liste des codes entreprises sélectionnées (séparés par des ;)</returns>
        private string FournitListeCodesEntreprisesSelectionnees(System.Collections.IList listeIdEntreprise)
        {
            // Builds the string by appending codes. Each ID is read through the choix-entreprise
            // data provider, and IDs whose entity fails to load or is null are skipped.
            string result = string.Empty;
            // Each element of the IList is cast to Guid. The keys must be dossier GUIDs, or the
            // cast throws InvalidCastException.
            foreach (Guid id in listeIdEntreprise)
            {
                var entiteResult = this.Context.InstanceFor<IChoixEntrepriseDataProvider>(ChoixEntrepriseDataProviderHelper.ChoixEntrepriseDataProviderDescription)
                    .LireEntiteChoixEntreprise(id);

                if (entiteResult.IsSuccess && entiteResult.Value != null)
                {
                    // A separator is added only once result holds text: codes "A", "B" give "A;B"
                    // with no leading or trailing ';'.
                    if (!Lanlavik.StringHelper.IsNullOrEmpty(result))
                    {
                        result += ";";
                    }

                    result += entiteResult.Value.Code;
                }
            }
            return result;
        }

        #endregion Lookup liste des entreprises

        #region Lookup des villes

        /// <summary>
        /// Opens the single-selection city lookup, preselecting the city whose postal code is in
        /// e.Arguments. On OK it serializes a CommuneInterop with INSEE code, postal code, name and
        /// country ISO code into e.Result. Errors go to e.BusinessResult only when a result exists
        /// and failed.
        /// </summary>
        private void OuvrirLookUpCommune(CallBackEventArgs e, BusinessResult businessResult)
        {
            LookupHelper helper = LookupHelper.CreateHelper();

            helper.KindId = "CityKind";
            helper.IsMultiSelection = false;

            Lanlavik.Progiciel.Windows.Controls.PostalAddress.LookupCityModule.LookupEvents[helper].Initialize += LookupCityModule_Initialize;
            City selectedCity = null;

            // The CFGIP address provider is reached through the helper and serves both city
            // lookups and the level-2 region lookup below.
            LocationDataProviderBase dataProvider = helper.InstanceFor<Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider>(Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider.AppDescription);

            // With empty arguments, businessResult keeps the null passed by the dispatcher, and
            // the dialog opens with nothing preselected.
            if (!string.IsNullOrEmpty(e.Arguments))
            {
                // The out parameter replaces businessResult with the result of the lookup by
                // postal code.
                selectedCity = dataProvider.GetCity(new LocationFilter() { PostalCode = e.Arguments }, out businessResult);
                if (businessResult.IsSuccess && selectedCity != null)
                {
                    // SelectedKeys is replaced by a new list holding just the found city's ID.
                    helper.SelectedKeys = new System.Collections.Generic.List<string>();
                    helper.SelectedKeys.Add(selectedCity.Id);
                }
            }

            // A failed postal code search skips the dialog completely. A null result means no
            // search was made, so the dialog still opens.
            if (businessResult == null || businessResult.IsSuccess)
            {
                if (helper.ShowDialog() == DialogResult.OK)
                {
                    if (helper.SelectedKeys.Count > 0)
                    {
                        // The city is reloaded by its selected ID, because the dialog returns only
                        // keys.
                        selectedCity = dataProvider.GetCity(new LocationFilter() { CityId = helper.SelectedKeys[0].ToString() }, out businessResult);
                        if (businessResult.IsSuccess)
                        {
                            // The country comes from the city's level-2 region, looked up by
                            // RegionLevel2Code. Only the region result carries CountryCodeIso.
                            var regionChoisie = dataProvider.GetRegionLevel2(new LocationFilter() { RegionLevel2Code = selectedCity.RegionLevel2Code});
                            businessResult.Merge(regionChoisie);
                            if (businessResult.IsSuccess && regionChoisie.Value != null)
                            {
                                CommuneInterop commune = new CommuneInterop()
                                {
                                    CodeInsee = selectedCity.Code,
                                    CodePostal = selectedCity.PostalCode,
                                    Nom = selectedCity.Name,
                                    Pays = regionChoisie.Value.CountryCodeIso
                                };

                                // e.Result is set only when both the city and its region were
                                // found. Otherwise e.Result stays unset.
                                e.Result = SoapFormater.Serialize(commune);
                            }

                        }
                    }
                }
            }
            // Errors are reported only when a lookup actually ran and failed. A cancel sets
            // nothing on e.
            if (businessResult != null && !businessResult.IsSuccess)
            {
                e.BusinessResult = businessResult;
            }
        }

        private void LookupCityModule_Initialize(object sender, Windows.Lookups.InitializeLookupModuleEventArgs<LocationFilter> e)
        {
            // The city lookup is initialized with the fixed country code "FR" and two empty
            // strings, so the native caller cannot choose another country.
            Progiciel.Windows.Controls.PostalAddress.LocationHelper.LookupCityInitialize(this.Context, "FR", string.Empty, string.Empty, e.Params);
        }

        #endregion Lookup des villes

        #region Lookup liste des états

        /// <summary>
        /// Filtre externe passé par le natif sur l'ouverture du lookup des états.
        /// </summary>
        public static ParamLookupEtatInterop FiltreLookupEtat { get; set; }

        /// <summary>
        /// Lookup de liste des états.
        /// </summary>
        /// <param name="e">Arguments.</param>
        private static void OuvrirLookupEtat(CallBackEventArgs e)
        {
            // Opens the report lookup using the ParamLookupEtatInterop deserialized from
            // e.Arguments, preselecting its ListeEtat items. On OK the chosen reports are
            // serialized into e.Result with SerializeHelper.
            LookupHelper helper = LookupHelper.CreateHelper();
            helper.KindId = "CO.Common.EtatLookupKind";

            // Deserialization happens before the argument check below, so the parameter object is
            // used even for the IsMultiSelection setting.
            ParamLookupEtatInterop paramEtatInterop = SerializeHelper.Deserialize<ParamLookupEtatInterop>(e.Arguments);
            helper.IsMultiSelection = paramEtatInterop.EstMultiSelection;
            // Assigned before subscribing LookupEtat_Initialize, which reads this static to build
            // the lookup filter.
            FiltreLookupEtat = paramEtatInterop;

            CEtatLookupModule.LookupEvents[helper].Initialize += LookupEtat_Initialize;

            // Preselection runs only when the native side sent at least one report.
            if (!(string.IsNullOrEmpty(e.Arguments)) && (paramEtatInterop.ListeEtat.Items).Count > 0)
            {
                var listeEtats = new List<EntityKey>();

                foreach (var etatInteropItem in (paramEtatInterop.ListeEtat.Items))
                {
                    // A CEtat is built just to form its EntityKey. Only Code, Propriete and, when
                    // TypeEdi is given, TypeEtat are set, and these are the fields read back from
                    // the keys below.
                    var etat = new CEtat();
                    etat.Code = etatInteropItem.Code;
                    etat.Propriete = EnumHelper.GetValueOfEnum<TypePropriete>(etatInteropItem.Propriete);

                    // Without TypeEdi, TypeEtat keeps the CEtat default value in the key.
                    if (!EnumerableHelper.IsNullOrEmpty(etatInteropItem.TypeEdi))
                    {
                        etat.TypeEtat = TypeEtatRules.DonnerValeurEnumTypeEtat(etatInteropItem.TypeEdi);
                    }

                    // EntityKey.Create builds the key from the entity, the same form the lookup
                    // uses for SelectedKeys.
                    EntityKey key = EntityKey.Create(etat);
                    listeEtats.Add(key);
                }

                helper.SelectedKeys = listeEtats;
            }

            // Cancelling leaves e.Result unset.
            if (helper.ShowDialog() == DialogResult.OK)
            {
                ListeEtatInteropCollectionContainer listeEtatInteropCollect = new ListeEtatInteropCollectionContainer();

                foreach (EntityKey entityKey in helper.SelectedKeys)
                {
                    EtatInterop etatInterop = new EtatInterop();
                    etatInterop.Code = (string)entityKey["Code"];
                    // Each key's fields are read by name and converted back to the native codes:
                    // Propriete through GetDataValue, TypeEtat through DonnerCodeEnumTypeEtat.
                    etatInterop.Propriete = Data.EnumHelper.GetDataValue<TypePropriete>((TypePropriete)entityKey["Propriete"]);
                    etatInterop.TypeEdi = TypeEtatRules.DonnerCodeEnumTypeEtat((TypeEtat)entityKey["TypeEtat"]);
                    (listeEtatInteropCollect.Items).Add(etatInterop);
                }

                // The serialized container is the only output; no business result is set.
                e.Result = SerializeHelper.Serialize(listeEtatInteropCollect);
            }
        }
        
        private static void LookupEtat_Initialize(object sender, Windows.Lookups.InitializeLookupModuleEventArgs<CEtatFiltreQuery> e)
        {
            // Copies the native report filter into the lookup query: active reports only, a report
            // to exclude, and module-rights filtering.
            e.Params.AvecJusteEtatActif = FiltreLookupEtat.AvecJusteEtatActif;
            e.Params.EtatAExclure = FiltreLookupEtat.EtatAExclure;
            e.Params.FiltrageDroitModules = FiltreLookupEtat.FiltrageDroitModule;

            if (!StringHelper.IsNullOrEmpty(FiltreLookupEtat.TypeEtat))
            {
                // TypeEtat is a ';'-separated list: "A;B" gives two TypeEtat values, each
                // converted by TypeEtatRules. Without it, ListeTypeEtat is left as the query had
                // it.
                string[] tableauTypeEtat = FiltreLookupEtat.TypeEtat.Split(';');
                e.Params.ListeTypeEtat = new List<TypeEtat>();
                foreach (var typeEtat in tableauTypeEtat)
                {
                    e.Params.ListeTypeEtat.Add(TypeEtatRules.DonnerValeurEnumTypeEtat(typeEtat));
                }
            }

            // Operating mode, collaborator code and agricultural flag come from the application
            // and the default UI context, not from the native filter.
            e.Params.ModeFonctionnement = ApplicationHelper.ModeFonctionnement;
            e.Params.CodeCollaborateur = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
            e.Params.SpecificitesAgricoles = UIContextBase<EntreeComptaUIContext>.DefaultContext.CollaGereSpecificiteAgricole;
        }

        #endregion Lookup liste des états

        #region Lookup liste des états formes

        /// <summary>
        /// Filtre externe passé par le natif sur l'ouverture du lookup des états formes.
        /// </summary>
        public static ParamLookupEtatFormeInterop FiltreLookupEtatForme { get; set; }

        /// <summary>
        /// Lookup de liste états formes.
        /// </summary>
        /// <param name="e">Arguments.</param>
        private static void OuvrirLookupEtatForme(CallBackEventArgs e)
        {
            // Opens the report-form lookup for one report, always with multiple selection. It
            // preselects either every matching form or the forms the native side lists, and
            // returns the picked forms sorted by NrOrd.
            LookupHelper helper = LookupHelper.CreateHelper();
            helper.KindId = "CO.Common.EtatFormeLookupKind";

            // Deserialized into a local object, then stored in FiltreLookupEtatForme for
            // LookupEtatForme_Initialize.
            ParamLookupEtatFormeInterop paramEtatInterop = SerializeHelper.Deserialize<ParamLookupEtatFormeInterop>(e.Arguments);

            // Unlike the other lookups, the native parameters cannot turn multi-selection off
            // here.
            helper.IsMultiSelection = true;

            FiltreLookupEtatForme = paramEtatInterop;

            CEtatFormeLookupModule.LookupEvents[helper].Initialize += LookupEtatForme_Initialize;

            // ToutSelectionner takes precedence: when it is set, any ListeEtatForme sent is
            // ignored and the query result is preselected.
            if (paramEtatInterop.ToutSelectionner)
            {
                //Récupérer les états formes en cas de sélection de toutes les occurrences.
                CEtatFormeFiltreQuery filtre = new CEtatFormeFiltreQuery();
                filtre.CodeEtat = paramEtatInterop.CodeEtat;
                filtre.FlGrille = paramEtatInterop.FlGrille;
                filtre.Proprietee = EnumHelper.GetValueOfEnum<TypePropriete>(paramEtatInterop.Proprietee);
                filtre.TypeEdie = TypeEtatRules.DonnerValeurEnumTypeEtat(paramEtatInterop.TypeEdie);
                filtre.FiltrageDroitModules = paramEtatInterop.FiltrageDroitModule;
                filtre.CodeCollaborateur = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
                filtre.ModeFonctionnement = ApplicationHelper.ModeFonctionnement;
                filtre.SpecificitesAgricoles = UIContextBase<EntreeComptaUIContext>.DefaultContext.CollaGereSpecificiteAgricole;

                // The query filter repeats the parameters that LookupEtatForme_Initialize gives
                // the lookup, so the preselection matches the rows the lookup shows. .Value is
                // read directly, without checking IsSuccess.
                List<CEtatForme> ListeEtatForme = helper.InstanceFor<CEtatFormeQueryDataProvider>(CEtatFormeQueryDataProvider.Description).GetEntities(filtre).Value.ToList();

                var listeEtatFormes = new List<EntityKey>();
                EntityKey key;
                foreach (var etatForme in ListeEtatForme)
                {
                    // Keys combine the report code, property, type and grid flag from the native
                    // parameters with each row's NrOrd, so only NrOrd varies between them.
                    key = EntityKey.Create(new CEtatForme { Etat = paramEtatInterop.CodeEtat, Proprietee = EnumHelper.GetValueOfEnum<TypePropriete>(paramEtatInterop.Proprietee), TypEdie= TypeEtatRules.DonnerValeurEnumTypeEtat(paramEtatInterop.TypeEdie), FlGrille= paramEtatInterop.FlGrille, NrOrd= etatForme.NrOrd });
                    listeEtatFormes.Add(key);
                }

                helper.SelectedKeys = listeEtatFormes;
            }
            else if (paramEtatInterop.ListeEtatForme != null && (paramEtatInterop.ListeEtatForme.Items).Count > 0)
            {
                // Keys for an explicit list are built the same way, from the shared report fields
                // and each item's NrOrd.
                var listeEtatFormes = new List<EntityKey>();

                EntityKey key;
                foreach (var etatFormeInterop in (paramEtatInterop.ListeEtatForme.Items))
                {
                    key = EntityKey.Create(new CEtatForme { Etat = paramEtatInterop.CodeEtat, Proprietee = EnumHelper.GetValueOfEnum<TypePropriete>(paramEtatInterop.Proprietee), TypEdie = TypeEtatRules.DonnerValeurEnumTypeEtat(paramEtatInterop.TypeEdie), FlGrille = paramEtatInterop.FlGrille, NrOrd = etatFormeInterop.NrOrd});

                    listeEtatFormes.Add(key);
                }

                helper.SelectedKeys = listeEtatFormes;
            }

            // A cancel leaves e.Result unset.
            if (helper.ShowDialog() == DialogResult.OK)
            {
                ListeEtatFormeInteropCollectionContainer listeEtatFormeInteropCollectSorted = new ListeEtatFormeInteropCollectionContainer() ;
                EtatFormeInterop etatFormeInterop;
                ListeEtatFormeInteropCollectionContainer listeEtatFormeInteropCollect = new ListeEtatFormeInteropCollectionContainer();
                // Each selected key is turned back into an EtatFormeInterop, with the property and
                // type converted to native codes.
                foreach (EntityKey entityKey in helper.SelectedKeys)
                {
                    etatFormeInterop = new EtatFormeInterop();
                    etatFormeInterop.CodeEtat = (string)entityKey["Etat"];
                    etatFormeInterop.Propriete = Data.EnumHelper.GetDataValue<TypePropriete>((TypePropriete)entityKey["Proprietee"]);
                    etatFormeInterop.TypeEdi = TypeEtatRules.DonnerCodeEnumTypeEtat((TypeEtat)entityKey["TypEdie"]);
                    etatFormeInterop.NrOrd = (int)entityKey["NrOrd"];
                    (listeEtatFormeInteropCollect.Items).Add(etatFormeInterop);
                }
                // The selection order depends on the lookup, so the items are re-sorted by NrOrd:
                // picks with NrOrd 3, 1, 2 come out as 1, 2, 3.
                foreach (var et in listeEtatFormeInteropCollect.Items.OrderBy(et => et.NrOrd)) 
                {
                    (listeEtatFormeInteropCollectSorted.Items).Add(et);
                }                  

                // The sorted container, not the unsorted one, is what gets serialized.
                e.Result = SerializeHelper.Serialize(listeEtatFormeInteropCollectSorted);
            }
        }

        /// <summary>
        /// Copies every field of the static FiltreLookupEtatForme into the lookup query and adds
        /// the operating mode and the UI-context collaborator settings.
        /// </summary>
        private static void LookupEtatForme_Initialize(object sender, Windows.Lookups.InitializeLookupModuleEventArgs<CEtatFormeFiltreQuery> e)
        {
            e.Params.FlGrille = FiltreLookupEtatForme.FlGrille;
            e.Params.Proprietee = EnumHelper.GetValueOfEnum<TypePropriete>(FiltreLookupEtatForme.Proprietee);
            e.Params.TypeEdie = TypeEtatRules.DonnerValeurEnumTypeEtat(FiltreLookupEtatForme.TypeEdie);
            e.Params.CodeEtat = FiltreLookupEtatForme.CodeEtat;
            e.Params.FiltrageDroitModules = FiltreLookupEtatForme.FiltrageDroitModule;
            e.Params.ModeFonctionnement = ApplicationHelper.ModeFonctionnement;
            e.Params.SpecificitesAgricoles = UIContextBase<EntreeComptaUIContext>.DefaultContext.CollaGereSpecificiteAgricole; 
            e.Params.CodeCollaborateur = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
        }

        #endregion Lookup liste des états formes

        #region Lookup liste des formes

        /// <summary>
        /// Filtre externe passé par le natif sur l'ouverture du lookup des formes.
        /// </summary>
        public static ParamLookupFormeInterop FiltreLookupForme { get; set; }

        /// <summary>
        /// Lookup de liste des formes.
        /// </summary>
        /// <param name="e">Arguments.</param>
        private static void OuvrirLookupForme(CallBackEventArgs e)
        {
            // Opens the form lookup, preselecting complete items from ListeForme, and serializes
            // the chosen forms into e.Result on OK.
            LookupHelper helper = LookupHelper.CreateHelper();
            helper.KindId = "CO.Common.FormeLookupKind";

            // Stored in FiltreLookupForme below, for LookupForme_Initialize.
            ParamLookupFormeInterop paramFormeInterop = SerializeHelper.Deserialize<ParamLookupFormeInterop>(e.Arguments);
            helper.IsMultiSelection = paramFormeInterop.EstMultiSelection;
            FiltreLookupForme = paramFormeInterop;

            CFormeLookupModule.LookupEvents[helper].Initialize += LookupForme_Initialize;

            // Preselection runs only when arguments were sent and ListeForme has items.
            if (!(string.IsNullOrEmpty(e.Arguments)) && (paramFormeInterop.ListeForme.Items).Count > 0)
            {
                var listeFormes = new List<EntityKey>();

                foreach (var formeInteropItem in (paramFormeInterop.ListeForme.Items))
                {
                    // Items missing a code, property or type are skipped, because all three are
                    // needed to build the key.
                    if (!StringHelper.IsNullOrEmpty(formeInteropItem.Code) && !StringHelper.IsNullOrEmpty(formeInteropItem.Propriete) && !StringHelper.IsNullOrEmpty(formeInteropItem.TypeEdi))
                    {
                        var forme = new CForme();
                        forme.Code = formeInteropItem.Code;
                        forme.Propriete = EnumHelper.GetValueOfEnum<TypePropriete>(formeInteropItem.Propriete);

                        // TypeEdi is converted with TypeFormeRules, which maps between the native
                        // code and the TypeForme enum, here and on the way back.
                        forme.TypeForme = TypeFormeRules.DonnerValeurEnumTypeForme(formeInteropItem.TypeEdi);

                        EntityKey key = EntityKey.Create(forme);
                        listeFormes.Add(key);
                    }
                }

                helper.SelectedKeys = listeFormes;
            }

            if (helper.ShowDialog() == DialogResult.OK)
            {
                ListeFormeInteropCollectionContainer listeFormeInteropCollect = new ListeFormeInteropCollectionContainer();

                foreach (EntityKey entityKey in helper.SelectedKeys)
                {
                    FormeInterop formeInterop = new FormeInterop();
                    formeInterop.Code = (string)entityKey["Code"];
                    formeInterop.Propriete = Data.EnumHelper.GetDataValue<TypePropriete>((TypePropriete)entityKey["Propriete"]);

                    // The key field is "TypeForme", matching the property set on CForme before
                    // EntityKey.Create.
                    formeInterop.TypeEdi = TypeFormeRules.DonnerCodeEnumTypeForme((TypeForme)entityKey["TypeForme"]);

                    (listeFormeInteropCollect.Items).Add(formeInterop);
                }

                e.Result = SerializeHelper.Serialize(listeFormeInteropCollect);
            }
        }

        private static void LookupForme_Initialize(object sender, Windows.Lookups.InitializeLookupModuleEventArgs<CFormeFiltre> e)
        {
            e.Params.TypeUtilisateur = FiltreLookupForme.TypeUtilisateur;
            e.Params.TypeStructure = FiltreLookupForme.TypeStructure;

            // TypeEdition is a ';'-separated list: "X;Y" gives two TypeForme values. When it is
            // empty, ListeTypeForme is left unchanged.
            if (!StringHelper.IsNullOrEmpty(FiltreLookupForme.TypeEdition))
            {
                string[] tableauTypeForme = FiltreLookupForme.TypeEdition.Split(';');
                e.Params.ListeTypeForme = new List<TypeForme>();
                foreach (var typeForme in tableauTypeForme)
                {
                    e.Params.ListeTypeForme.Add(TypeFormeRules.DonnerValeurEnumTypeForme(typeForme));
                }
            }

            // The native property is FiltrageDroitModules but the target is FiltrageDroitModule;
            // both names are used as they stand.
            e.Params.FiltrageDroitModule = FiltreLookupForme.FiltrageDroitModules;
        }


        #endregion Lookup liste des formes

        #region Lookup liste des dictionnaires

        /// <summary>
        /// Filtre externe passé par le natif sur l'ouverture du lookup des dictionnaires.
        /// </summary>
        public static ParamLookupDictionnaireInterop FiltreLookupDictionnaire { get; set; }

        /// <summary>
        /// Opens the dictionary lookup, preselecting dictionaries from the ';'-separated
        /// ListeCodeDicoSelect. On OK it returns the chosen codes joined with ';'.
        /// </summary>
        private void OuvrirLookupDictionnaire(CallBackEventArgs e)
        {
            LookupHelper helper = LookupHelper.CreateHelper();
            helper.KindId = "CO.Common.DictionnaireLookupKind";

            // Stored in FiltreLookupDictionnaire so LookupDictionnaire_Initialize can build the
            // filter.
            ParamLookupDictionnaireInterop paramDictionnaireInterop = SerializeHelper.Deserialize<ParamLookupDictionnaireInterop>(e.Arguments);

            helper.IsMultiSelection = paramDictionnaireInterop.EstMultiSelection;

            FiltreLookupDictionnaire = paramDictionnaireInterop;

            DictionnaireLookupModule.LookupEvents[helper].Initialize += LookupDictionnaire_Initialize;

            // With no codes requested, no preselection is made and SelectedKeys keeps the helper's
            // default.
            if (!string.IsNullOrEmpty(paramDictionnaireInterop.ListeCodeDicoSelect))
            {
                List<string> selectedDictionnaire = new List<string>();
                // All dictionaries are loaded once, so each requested code can be matched against
                // the full list.
                var dictionnaires = Context.InstanceFor<Compta.ComptaGenerale.AccesValeursDico.DictionnaireDataProvider>(Compta.ComptaGenerale.AccesValeursDico.DictionnaireDataProvider.Description).GetEntities();

                // If the load fails, the empty list is still assigned below, so nothing is
                // preselected.
                if (dictionnaires.IsSuccess && dictionnaires.Value != null)
                {
                    // Split on ';', with empty pieces skipped: "AB;;CD" is tried as "AB" and "CD".
                    string[] tableauCodesDictionnaire = paramDictionnaireInterop.ListeCodeDicoSelect.Split(';');
                    for (int i = 0; i < tableauCodesDictionnaire.Length; i = i + 1)
                    {
                        var codeDictionnaire = tableauCodesDictionnaire[i];
                        if (!StringHelper.IsNullOrEmpty(codeDictionnaire))
                        {
                            // Matching is by prefix, ignoring case in the current culture, and the
                            // first match wins: "ab" selects "ABC" if "ABC" comes before "ABD" in
                            // the loaded list. The full code of the match is preselected.
                            var dictionnaireTrouve = dictionnaires.Value.FirstOrDefault(dico => dico.Code.StartsWith(codeDictionnaire, StringComparison.CurrentCultureIgnoreCase));
                            if (dictionnaireTrouve != null)
                            {
                                selectedDictionnaire.Add(dictionnaireTrouve.Code);
                            }
                        }
                    }
                }

                // The lookup's keys are dictionary codes, so plain strings are assigned.
                helper.SelectedKeys = selectedDictionnaire;
            }

            if (helper.ShowDialog() == DialogResult.OK)
            {
                // Keys are joined with ';' through ListToString.
                e.Result = ListToString(helper.SelectedKeys, ";");
            }
        }

        /// <summary>
        /// Each filter entry from the native side is applied only when it is non-empty, so absent
        /// entries leave the lookup's defaults in place.
        /// </summary>
        private static void LookupDictionnaire_Initialize(object sender, Windows.Lookups.InitializeLookupModuleEventArgs<Compta.ComptaGenerale.AccesValeursDico.DictionnaireFiltre> e)
        {
            if (!StringHelper.IsNullOrEmpty(FiltreLookupDictionnaire.TypeDico))
            {
                // TypeDico holds a single type, so the list always has exactly one element.
                e.Params.ListeTypeDico = new List<TypeDictionnaire>{ EnumHelper.GetValueOfEnum<TypeDictionnaire>(FiltreLookupDictionnaire.TypeDico)};
            }

            // Accepted target objects are ';'-separated enum names, each converted with
            // EnumHelper.GetValueOfEnum.
            if (!StringHelper.IsNullOrEmpty(FiltreLookupDictionnaire.ListeObjetAccepte))
            {
                e.Params.ListeObjetAccepte = new List<CibleDictionnaire>();
                foreach (var objet in FiltreLookupDictionnaire.ListeObjetAccepte.Split(';').ToList<string>())
                {
                    e.Params.ListeObjetAccepte.Add(EnumHelper.GetValueOfEnum<CibleDictionnaire>(objet));
                }
            }

            if (!StringHelper.IsNullOrEmpty(FiltreLookupDictionnaire.ListeObjetRejete))
            {
                e.Params.ListeObjetRejete = new List<CibleDictionnaire>();
                foreach (var objet in FiltreLookupDictionnaire.ListeObjetRejete.Split(';').ToList<string>())
                {
                    e.Params.ListeObjetRejete.Add(EnumHelper.GetValueOfEnum<CibleDictionnaire>(objet));
                }
            }

            if (!StringHelper.IsNullOrEmpty(FiltreLookupDictionnaire.EstTableau))
            {
                // Only "1" means an array dictionary. Any other non-empty value, such as "0" or
                // "true", sets false.
                e.Params.EstTableau = string.Equals(FiltreLookupDictionnaire.EstTableau, "1", StringComparison.Ordinal);
            }

            // Restricts the lookup to the listed dictionary codes, split on ';'.
            if (!StringHelper.IsNullOrEmpty(FiltreLookupDictionnaire.ListeCodeDicoFiltre))
            {
                e.Params.ListeCodeDictionnaire = FiltreLookupDictionnaire.ListeCodeDicoFiltre.Split(';').ToList<string>();
            }
        }

        #endregion Lookup liste des dictionnaires

        #region Lookup liste des variables dico

        /// <summary>
        /// Filtre externe passé par le natif sur l'ouverture du lookup des variables.
        /// </summary>
        public static ParamLookupVariableInterop FiltreLookupVariableDico { get; set; }

        /// <summary>
        /// Opens the dictionary-variable lookup, preselecting the codes from ListeVariableSelect,
        /// and returns the chosen codes joined with ';'.
        /// </summary>
        private static void OuvrirLookupVariableDico(CallBackEventArgs e)
        {
            LookupHelper helper = LookupHelper.CreateHelper();
            helper.KindId = "CO.Common.VariableDicoLookupKind";

            ParamLookupVariableInterop paramVariableInterop = SerializeHelper.Deserialize<ParamLookupVariableInterop>(e.Arguments);

            helper.IsMultiSelection = paramVariableInterop.EstMultiSelection;

            // Set before the dialog opens because LookupVariableDico_Initialize reads it.
            FiltreLookupVariableDico = paramVariableInterop;

            VariableDicoLookupModule.LookupEvents[helper].Initialize += LookupVariableDico_Initialize;
            if (!string.IsNullOrEmpty(paramVariableInterop.ListeVariableSelect))
            {
                // The codes are passed straight through as keys: "V1;V2" preselects V1 and V2.
                helper.SelectedKeys = paramVariableInterop.ListeVariableSelect.Split(';').ToList<string>();
            }

            if (helper.ShowDialog() == DialogResult.OK)
            {
                e.Result = ListToString(helper.SelectedKeys, ";");
            }
        }

        private static void LookupVariableDico_Initialize(object sender, Windows.Lookups.InitializeLookupModuleEventArgs<Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre> e)
        {
            // Each ';'-separated entry becomes a TypeVariable through EnumHelper.GetValueOfEnum.
            if (!StringHelper.IsNullOrEmpty(FiltreLookupVariableDico.ListeTypeVariable))
            {
                var listeTypeVariableSelect = FiltreLookupVariableDico.ListeTypeVariable.Split(';').ToList<string>();

                if (listeTypeVariableSelect != null)
                {
                    e.Params.ListeTypeVariable = new List<TypeVariable>();
                    foreach (string typeVariable in listeTypeVariableSelect)
                    {
                        e.Params.ListeTypeVariable.Add(EnumHelper.GetValueOfEnum<TypeVariable>(typeVariable));
                    }
                }
            }

            // Copied without a check, unlike the string filters around it.
            e.Params.EstChoixDicoAutorise = FiltreLookupVariableDico.EstChoixDicoAutorise;

            // Restricts the variables to the given dictionary codes, split on ';'.
            if (!StringHelper.IsNullOrEmpty(FiltreLookupVariableDico.ListeCodeDico))
            {
                e.Params.ListeCodeDictionnaire = FiltreLookupVariableDico.ListeCodeDico.Split(';').ToList<string>();
            }
        }

        #endregion Lookup liste des variables

        #region Lookup liste des parametre de liste des variables

        /// <summary>
        /// Liste des variables.
        /// </summary>
        /// <param name="e">Arguments.</param>
        private static void OuvrirLookupVariableListe(CallBackEventArgs e)
        {
            // Opens the list-variable lookup. No static filter and no Initialize handler are used,
            // so only the selection mode and the preselection come from the native side.
            LookupHelper helper = LookupHelper.CreateHelper();
            helper.KindId = "CO.Common.VariableListeLookupKind";

            ParamLookupVariableListeInterop paramListeInterop = SerializeHelper.Deserialize<ParamLookupVariableListeInterop>(e.Arguments);
            helper.IsMultiSelection = paramListeInterop.EstMultiSelection;

            // "L1;L2" preselects two list variables by code.
            if (!string.IsNullOrEmpty(paramListeInterop.ListeCodeVariable))
            {
                helper.SelectedKeys = paramListeInterop.ListeCodeVariable.Split(';').ToList<string>();
            }

            if (helper.ShowDialog() == DialogResult.OK)
            {
                e.Result = ListToString(helper.SelectedKeys, ";");
            }
        }

        #endregion Lookup liste des parametre de liste des variables

        #region Lookup liste des éléments de variables listes

        /// <summary>
        /// Filtre externe passé par le natif sur l'ouverture du lookup des éléments de variables listes.
        /// </summary>
        public static ParamLookupElementVariableListeInterop FiltreLookupElementVariableListe { get; set; }

        /// <summary>
        /// Opens the list-element lookup, restricted to one list variable, and returns the chosen
        /// element codes joined with ';'.
        /// </summary>
        private static void OuvrirLookupElementVariableListe(CallBackEventArgs e)
        {
            LookupHelper helper = LookupHelper.CreateHelper();
            helper.KindId = "CO.Common.ElementVariableListeLookupKind";

            ParamLookupElementVariableListeInterop paramElementInterop = SerializeHelper.Deserialize<ParamLookupElementVariableListeInterop>(e.Arguments);

            helper.IsMultiSelection = paramElementInterop.EstMultiSelection;
            // Read by LookupElementVariableListe_Initialize to fill CodeVariable.
            FiltreLookupElementVariableListe = paramElementInterop;

            ElementVariableListeLookupModule.LookupEvents[helper].Initialize += LookupElementVariableListe_Initialize;

            // Element codes are preselected as plain strings split on ';'.
            if (!string.IsNullOrEmpty(paramElementInterop.ListeCodeElement))
            {
                helper.SelectedKeys = paramElementInterop.ListeCodeElement.Split(';').ToList<string>();
            }

            if (helper.ShowDialog() == DialogResult.OK)
            {
                e.Result = ListToString(helper.SelectedKeys, ";");
            }
        }

        private static void LookupElementVariableListe_Initialize(object sender, Windows.Lookups.InitializeLookupModuleEventArgs<Compta.ComptaGenerale.AccesValeursDico.ElementListeVariableFiltre> e)
        {
            // With no CodeVariableListe, CodeVariable is not set and the lookup is not narrowed to
            // one variable.
            if (!StringHelper.IsNullOrEmpty(FiltreLookupElementVariableListe.CodeVariableListe))
            {
                e.Params.CodeVariable = FiltreLookupElementVariableListe.CodeVariableListe;
            }
        }

        #endregion Lookup liste des éléments de variables listes

        #endregion Paramètres ouvertures des lookups

        #region Lookup variable edition spécifiqueListe

        /// <summary>
        /// Converts the native selection parameters into a ParamSelectionVariable, shows the
        /// variable selection form, and returns the chosen variable on OK.
        /// </summary>
        private static void OuvrirSelectionVariable(CallBackEventArgs e)
        {
            // The ';'-separated text fields of the native object become typed lists below. Empty
            // fields leave the matching list unset.
            ParamSelectionVariableInterop paramSelectionVariableInterop = SerializeHelper.Deserialize<ParamSelectionVariableInterop>(e.Arguments);

            ParamSelectionVariable paramSelectionVariable = new ParamSelectionVariable();

            // Dictionary codes are copied as strings, without any lookup.
            if (!StringHelper.IsNullOrEmpty(paramSelectionVariableInterop.ListeDico))
            {
                paramSelectionVariable.ListeCodeDico = new List<string>();
                foreach (var codeDico in paramSelectionVariableInterop.ListeDico.Split(';').ToList<string>())
                {
                    paramSelectionVariable.ListeCodeDico.Add(codeDico);
                }
            }

            if (!StringHelper.IsNullOrEmpty(paramSelectionVariableInterop.ListeTypeDico))
            {
                paramSelectionVariable.ListeTypeDico = new List<TypeDictionnaire>();
                foreach (var codeTypeDico in paramSelectionVariableInterop.ListeTypeDico.Split(';').ToList<string>())
                {
                    paramSelectionVariable.ListeTypeDico.Add(EnumHelper.GetValueOfEnum<TypeDictionnaire>(codeTypeDico));
                }
            }

            if (!StringHelper.IsNullOrEmpty(paramSelectionVariableInterop.ListeTypePeriodiciteDico))
            {
                paramSelectionVariable.ListeTypePeriodicite = new List<TypePeriodicite>();
                foreach (var codeTypePeriodiciteDico in paramSelectionVariableInterop.ListeTypePeriodiciteDico.Split(';').ToList<string>())
                {
                    // Only the exact, case-sensitive code "pe" means Periodique. Every other
                    // entry, including "PE", becomes NonPeriodique: "pe;np" gives Periodique then
                    // NonPeriodique.
                    if (string.Equals(codeTypePeriodiciteDico, "pe", StringComparison.Ordinal))
                    {
                        paramSelectionVariable.ListeTypePeriodicite.Add(TypePeriodicite.Periodique);
                    }
                    else
                    {
                        paramSelectionVariable.ListeTypePeriodicite.Add(TypePeriodicite.NonPeriodique);
                    }
                }
            }

            if (!StringHelper.IsNullOrEmpty(paramSelectionVariableInterop.ListeTypeObjet))
            {
                paramSelectionVariable.ListeTypeObjet = new List<CibleDictionnaire>();
                foreach (var codeTypeObjetDico in paramSelectionVariableInterop.ListeTypeObjet.Split(';').ToList<string>())
                {
                    paramSelectionVariable.ListeTypeObjet.Add(EnumHelper.GetValueOfEnum<CibleDictionnaire>(codeTypeObjetDico));
                }
            }

            if (!StringHelper.IsNullOrEmpty(paramSelectionVariableInterop.ListeTypeVariable))
            {
                paramSelectionVariable.ListeTypeVariable = new List<TypeVariable>();
                foreach (var codeTypeObjetDico in paramSelectionVariableInterop.ListeTypeVariable.Split(';').ToList<string>())
                {
                    paramSelectionVariable.ListeTypeVariable.Add(EnumHelper.GetValueOfEnum<TypeVariable>(codeTypeObjetDico));
                }
            }

            if (!StringHelper.IsNullOrEmpty(paramSelectionVariableInterop.TypeTableauDico))
            {
                // "1" sets true and any other non-empty text sets false. Empty text leaves
                // TypeTableauDico at its default.
                if (string.Equals(paramSelectionVariableInterop.TypeTableauDico, "1", StringComparison.Ordinal))
                {
                    paramSelectionVariable.TypeTableauDico = true;
                }
                else
                {
                    paramSelectionVariable.TypeTableauDico = false;
                }
            }

            paramSelectionVariable.MontrerChoixPeriode = paramSelectionVariableInterop.MontrerChoixPeriode;
            paramSelectionVariable.MontrerIndice = paramSelectionVariableInterop.MontrerIndice;
            paramSelectionVariable.PossibiliteConsidererVarCommeDico = paramSelectionVariableInterop.PossibiliteConsidererVarCommeDico;
            paramSelectionVariable.MultiObjet = paramSelectionVariableInterop.MultiObjet;
            // The current variable is passed in so the form opens on it. The result is read back
            // from this same property.
            paramSelectionVariable.Variable = paramSelectionVariableInterop.Variable;

            // The same object is given to the dialog and read afterwards, so the returned Variable
            // is whatever the form left in it.
            if (UIFormProxy<SelectionVariableFormProxy>.Instance.ShowDialog(paramSelectionVariable) == DialogResult.OK)
            {
                // A cancel leaves e.Result unset, so the native side keeps its own value.
                e.Result = paramSelectionVariable.Variable;
            }
        }

        #endregion Lookup variable edition spécifique

        #region Renumérotation d'un dossier
        /// <summary>
        /// Deserializes a RenumDossierInterop and recodes the dossier with NewCode, through the
        /// étalon service for étalon dossiers and through the tiers service otherwise.
        /// e.BusinessResult is set only on failure.
        /// </summary>
        private void RenumeroterDossier(CallBackEventArgs e, BusinessResult businessResult)
        {
            // Stays null if the SOAP text does not deserialize to the expected type. In that case
            // nothing happens and e is not touched.
            RenumDossierInterop renumParam = null;
            SoapFormater.DeserializeString(e.Arguments, out renumParam);
            if (renumParam != null)
            {
                // Assigning the parameter creates a new result for this method only. The
                // dispatcher's variable is not affected.
                businessResult = new BusinessResult();
                // EntrepriseId is a GUID string, and the Guid constructor throws FormatException
                // if it is malformed.
                var idDossier = new Guid(renumParam.EntrepriseId);
                // The Etalon content level is requested so that EstEtalon is available for the
                // choice below.
                BusinessResult<Dossier> dossierResult = ServiceModel.ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(idDossier, NiveauContenuDossier.Etalon);
                businessResult.Merge(dossierResult);
                // The étalon service is used only when the load succeeded, returned a dossier, and
                // that dossier is an étalon.
                if (businessResult.IsSuccess && dossierResult.Value != null && dossierResult.Value.EstEtalon)
                { 
                    businessResult.Merge(ServiceModel.ServiceProviderHelper<IDossierEtalonService>.Instance.RecodifierDossierEtalon(idDossier, renumParam.NewCode));
                }
                else
                {
                    // Every other outcome goes to the tiers service, which adds its errors to the
                    // same result through the ref parameter.
                    ServiceModel.ServiceProviderHelper<CFGIP.General.Tiers.ITiersService>.Instance.RecodifierDossier(idDossier,renumParam.NewCode, ref businessResult);
                }
                // Success is checked with BusinessResultHelperCompta.IsSuccess. A successful
                // renumbering returns nothing on e.
                if (!BusinessResultHelperCompta.IsSuccess(businessResult))
	            {
                    e.BusinessResult = businessResult;
	            }
            }
        }

        #endregion Renumérotation d'un dossier
        #region méthodes annexes

        /// <summary>
        /// Joins the items with the separator, adding it only once result is non-empty: ["A","B"]
        /// with ";" gives "A;B". Because of that test, leading empty codes add nothing: ["","B"]
        /// gives "B". Each item is cast to string.
        /// </summary>
        private static string ListToString(System.Collections.IList liste, string separateur)
        {
            string result = "";
            foreach (string code in liste)
            {
                if (!StringHelper.IsNullOrEmpty(result))
                {
                    result += separateur;
                }

                result += code;
            }

            return result;
        }

        #endregion

        #region Import des relevés bancaires

        /// <summary>
        /// Imports the bank statement files listed in e.Arguments into the current dossier and
        /// shows the report. Nothing is returned on e.
        /// </summary>
        private void ImporterReleveBancaire(CallBackEventArgs e)
        {
            // The target dossier comes from the context's current dossier, not from the arguments.
            Dossier dossierCourant = Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant;

            ListeFichierATraiterInterop listeFichiers;
            // The arguments are a SOAP-serialized ListeFichierATraiterInterop holding the file
            // list and a report ID.
            SoapFormater.DeserializeString(e.Arguments, out listeFichiers);

            List<string> fichiersATraiter = new List<string>();
            // Each ListeChainesInterop wrapper carries one path in Item, and the paths are
            // collected in order.
            foreach (ListeChainesInterop fichier in listeFichiers.ListeATraiter.Items)
            {
                fichiersATraiter.Add(fichier.Item);
            }

            // The functional report ID from the native side is passed on so the report can be tied
            // to that request.
            TraitementIntegrationFichiersBancairesUI.ImporterReleveBancaireAvecAffichageRapport(dossierCourant, fichiersATraiter, listeFichiers.IdFonctionnelRapport);
        }

        #endregion

        #region Constants private

        // Renumérotation d'un dossier
        private const string commandRenumDossier = "RenumeroterDossier";

        // Field couches métiers - Lookup.
        /// <summary>
        /// OuvrirListeCommunes        
        /// </summary>
        private const string commandOuvrirListeCommunes = "OuvrirListeCommunes";
        /// <summary>
        /// OuvrirListeEtat
        /// </summary>
        private const string commandOuvrirListeEtat = "OuvrirListeEtat";

        /// <summary>
        /// commandOuvrirListeForme
        /// </summary>
        private const string commandOuvrirListeForme = "OuvrirListeForme";

        /// <summary>
        /// commandOuvrirListeEtatForme
        /// </summary>
        private const string commandOuvrirListeEtatForme = "OuvrirListeEtatForme";

        /// <summary>
        /// commandOuvrirListeDictionnaire
        /// </summary>
        private const string commandOuvrirListeDictionnaire = "OuvrirListeDictionnaire";

        /// <summary>
        /// commandOuvrirListeVariableDictionnaire
        /// </summary>
        private const string commandOuvrirListeVariableDictionnaire = "OuvrirListeVariableDictionnaire";

        /// <summary>
        /// commandOuvrirListeVariableListe
        /// </summary>
        private const string commandOuvrirListeVariableListe = "OuvrirListeVariableListe";

        /// <summary>
        /// commandOuvrirListeElementVariableListe
        /// </summary>
        private const string commandOuvrirListeElementVariableListe = "OuvrirListeElementVariableListe";

        /// <summary>
        /// commandSelectionVariableListe
        /// </summary>
        private const string commandSelectionVariableListe = "OuvrirSelectionVariable";

        /// <summary>
        /// InvaliderCacheListeEdition
        /// </summary>
        private const string commandInvaliderCacheListeEdition = "InvaliderCacheListeEdition";

        /// <summary>
        /// commandOuvrirListeEntreprise
        /// </summary>
        private const string commandOuvrirListeEntreprise = "OuvrirListeEntreprise";

        /// <summary>
        /// OuvrirListeEntreprisePourMoulinetteEnLot
        /// </summary>
        private const string commandOuvrirListeEntreprisePourMoulinetteEnLot = "OuvrirListeEntreprisePourMoulinetteEnLot";

        /// <summary>
        /// The command strings below are the names the native side sends. The dispatcher compares
        /// e.Command with these values, not with the constant names.
        /// </summary>
        private const string CommandImporterReleveBancaire = "ImporterReleveBancaire";
        /// <summary>
        /// commandIntegrateFichierPic
        /// </summary>
        private const string commandIntegreFichierPic = "IntegreFichierPIC";

        /// <summary>
        /// commandIntegrateFichierGvu
        /// </summary>
        private const string commandIntegreFichierGvu = "IntegreFichierGVU";

        /// <summary>
        /// ValiderMotDePasse
        /// </summary>
        private const string commandValiderMotDePasse = "ValiderMotDePasse";

        /// <summary>
        /// Traiter Notification Ecriture
        /// </summary>
        private const string commandTraiterMessageNotificationEcriture = "TraiterMessageNotificationEcriture";

        /// <summary>
        /// EstPosteConfigurePourTransfert
        /// </summary>
        private const string commandPosteConfigurePourTransfert = "EstPosteConfigurePourTransfert";

        private const string commandTraitementPostRemonteeSvg = "TraitementPostRemonteeSvg";

        private const string commandNotifierMoulinetteV13Effectuee = "NotifierMoulinetteV13Effectuee";

        /// <summary>
        /// ObtenirPrefSauvegardeAuto
        /// </summary>
        private const string commandObtenirPrefSauvegardeAuto = "ObtenirPrefSauvegardeAuto";

        /// <summary>
        /// EnvoyerMailSauvegardeAuto
        /// </summary>
        private const string commandEnvoyerMailSauvegardeAuto = "EnvoyerMailSauvegardeAuto";

        /// <summary>
        /// ObtenirListeDicoExclusPourRSVG
        /// </summary>
        private const string commandObtenirListeDicoExclusPourRSVG = "ObtenirListeDicoExclusPourRSVG";
        
        /// <summary>
        /// ReconstruireIndexBDDSiPossible
        /// </summary>
        private const string commandeReconstruireIndexBDDSiPossible = "ReconstruireIndexBDDSiPossible";

        /// <summary>
        /// ReconstruireIndexBddSiNecessaire
        /// </summary>
        private const string commandReconstruireIndexBddSiNecessaire = "ReconstruireIndexBddSiNecessaire";

        /// <summary>
        /// UpdateStats
        /// </summary>
        private const string commandeReconstruireUpdateStats = "UpdateStats";
        /// <summary>
        /// commandImporterSituation
        /// </summary>
        private const string commandImporterSituation = "ImporterSituation";
        /// <summary>
        /// Traitement post suppression d'un dossier
        /// </summary>
        private const string commandTraitementPostSuppressionDossier = "TraitementPostSuppressionDossier";
        /// <summary>
        /// Récupération des informations des tiers
        /// </summary>
        private const string commandRecupererInfoTiers = "RecupererInfoTiers";     
        /// <summary>
        /// Mise à jour du client dans la GED
        /// </summary>
        private const string commandMiseAJourClientDansGED = "MiseAJourClientDansGED";
        /// <summary>
        /// The wire value "MiseAJourCollaDansGED" differs from the constant's name, and the native
        /// side must send this exact value.
        /// </summary>
        private const string commandMiseAJourCollaborateurDansGED = "MiseAJourCollaDansGED";
        /// <summary>
        /// commandRedimensionnerBDD
        /// </summary>
        private const string commandRedimensionnerBDD = "RedimensionnerBDD";
        /// <summary>
        /// commandObtenirIndicateurDossierGestion
        /// </summary>
        private const string commandObtenirIndicateurDossierGestion = "ObtenirIndicateurDossierGestion";

        /// <summary>
        /// Compared ordinally, so the casing must match exactly.
        /// </summary>
        private const string commandExecuterIPACollaboratif = "ExecuterIPACollaboratif";

        private const string commandGererAfficherMessageAvertissement = "GererAfficherMessageAvertissement";

        /// <summary>
        /// RemonterSauvegardeIPA
        /// </summary>
        private const string commandRemonterSauvegardeIPA = "RemonterSauvegardeIPA";

        /// <summary>
        /// DropRolesParasites
        /// </summary>
        private const string commandDropRolesParasites = "DropRolesParasites";
        /// <summary>
        /// Compared without a StringComparison argument, so the match is ordinal and
        /// case-sensitive.
        /// </summary>
        private const string commandSauvegarderDocumentsAssocies = "SauvegarderDocumentsAssocies";

        #endregion

        #region Gestion de contexte

        /// <summary>
        /// Created on first access through Context and reused afterwards by the instance handlers
        /// that read providers from it.
        /// </summary>
        private Lanlavik.ComponentModel.ObjectContext _contexte;

        private ObjectContext Context
        {
            get
            {
                // Lazy creation: the first handler that reads Context creates an ObjectContext
                // with a null parent, and later calls reuse it.
                if (this._contexte == null)
                {
                    this._contexte = new ObjectContext(null);
                }

                return this._contexte;
            }
        }

        #endregion

        /// <summary>
        /// Sends the PIC file named in e.Arguments to the GI parameter streaming service. This
        /// happens only on a back-office licence that also has the GI licence registered.
        /// </summary>
        private static void IntegreFichierPic(CallBackEventArgs e)
        {

            // The installed licence of the current client session decides whether anything is
            // done.
            var licInfo = ClientContext.Current.InstalledLicence;
            var clientKind = licInfo.ClientKind;
            BusinessResult br = new BusinessResult();
            // e.BusinessResult is set before any early return, so a non-back-office client gets
            // back an empty result with no error.
            e.BusinessResult = br;
            //Ne rien faire si la licence communiquée pendant la session diffère de celle renseignée dans le back
            if (clientKind != ClientKind.BackOffice)
            {
                return;
            }

            // Without the registered GI licence, the file is not read and an AucuneLicenceGI error
            // is added to the result.
            if (Compta.Common.COApplication.EstLicenceCalreLixEnregistree)
            {
                var parameters = new StreamParametersGIExterne();

                // The external context and the default UI context's collaborator ID go with the
                // stream, so the import runs for that collaborator.
                parameters.Context = ExternalServicesHelper.ExternalContextV1;
                // The whole file is copied into memory, so the file handle is released before the
                // service call.
                parameters.InStream = new MemoryStream();
                parameters.CollaborateurId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdCollaborateur;
               

                // FileMode.Open requires the file to exist and throws FileNotFoundException
                // otherwise. The using block closes the file once the copy is done.
                using (FileStream filestreamstream = new FileStream(e.Arguments, FileMode.Open))
                {
                    filestreamstream.Position = 0;
                    filestreamstream.CopyTo(parameters.InStream);
                }
                // The MemoryStream is rewound after the copy, which leaves its position at the
                // end. Without this, the service would read nothing.
                parameters.InStream.Position = 0;

                ResponseGIBaseExterne result = ServiceModel.ServiceProvider.Instance.GetService<Lanlavik.GI.External.GestionInterne.Parametres.IParametresStreamingServiceV1>().ImporterFichierPIC(parameters);
                // The service's own result is converted, with ErreurInattendue as its error kind,
                // and merged into the result already on e.
                br.Merge(BusinessResultHelper.CreateFrom(result.Br, BusinessErrorKindsCompta.Common.ErreurInattendue));
                
            }
            else
            {
                // br is passed by ref, and it is the same object already assigned to
                // e.BusinessResult, so the added violation reaches the caller.
                BusinessResultHelperCompta.AddViolation(
                   ref br,
                   BusinessErrorKindsCompta.Common.AucuneLicenceGI,
                   BusinessViolationLevel.Error,
                   CommonErrorsCodes.ErreurLicenceGINonActivee);
            }

            return;
        }

        /// <summary>
        /// Same sequence as IntegreFichierPic, but for a GVU file, through ImporterFichierGVU.
        /// </summary>
        private static void IntegreFichierGvu(CallBackEventArgs e)
        {
            var licInfo = ClientContext.Current.InstalledLicence;
            var clientKind = licInfo.ClientKind;
            BusinessResult br = new BusinessResult();
            // Set first so that the early return for non-back-office clients still returns a
            // result.
            e.BusinessResult = br;
            //Ne rien faire si la licence communiquée pendant la session diffère de celle renseignée dans le back
            if (clientKind != ClientKind.BackOffice)
            {
                return;
            }
            // The GI licence is checked before the file is opened, so a missing licence never
            // touches the file.
            if (Compta.Common.COApplication.EstLicenceCalreLixEnregistree)
            {
                var parameters = new StreamParametersGIExterne();

                parameters.Context = ExternalServicesHelper.ExternalContextV1;
                parameters.InStream = new MemoryStream();
                parameters.CollaborateurId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdCollaborateur; ;
              

                // The file is copied into memory and closed before the service call.
                using (FileStream filestreamstream = new FileStream(e.Arguments, FileMode.Open))
                {
                    filestreamstream.Position = 0;
                    filestreamstream.CopyTo(parameters.InStream);
                }
                // Rewinds the stream so the service reads from the first byte.
                parameters.InStream.Position = 0;

                // Only the service method differs from the PIC case.
                ResponseGIBaseExterne result = ServiceModel.ServiceProvider.Instance.GetService<Lanlavik.GI.External.GestionInterne.Parametres.IParametresStreamingServiceV1>().ImporterFichierGVU(parameters);
                br.Merge(BusinessResultHelper.CreateFrom(result.Br, BusinessErrorKindsCompta.Common.ErreurInattendue));
               
            }
            else
            {
                // Added by ref to the result already on e.
                BusinessResultHelperCompta.AddViolation(
                   ref br,
                   BusinessErrorKindsCompta.Common.AucuneLicenceGI,
                   BusinessViolationLevel.Error,
                   CommonErrorsCodes.ErreurLicenceGINonActivee);
            }
            return;

        }

        /// <summary>
        /// Sends the EcrituresModifiees notification message through a PassePlatNotification.
        /// </summary>
        private static void TraiterMessageNotificationEcriture()
        {
            // The using block disposes the PassePlatNotification right after the message is sent.
            using (PassePlatNotification passePlat = new PassePlatNotification())
            {
                passePlat.EnvoyerMessage(TypeMessageNotification.EcrituresModifiees);
            }
        }

        /// <summary>
        /// Returns the non-integrated dictionaries from the transfer preferences, each followed by
        /// ';'. An empty string is returned when the load fails or the list is null or empty.
        /// </summary>
        private string ObtenirListeDicoExclusPourRSVG()
        {
            string listeDicoExclus = string.Empty;

            // The transfer preferences loaded here are the same ones
            // EstPosteConfigurePourTransfert reads.
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefTransfPS> brPref = Context.InstanceFor<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.TransfertsPosteServeurPrefDataProvider>(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.TransfertsPosteServeurPrefDataProvider.Description).ChargerSynthese();

            // Null and empty lists are both treated as "no exclusions".
            if (brPref.IsSuccess && brPref.Value.DictionnaireNonIntegres != null && brPref.Value.DictionnaireNonIntegres.Count > 0)
            {
                var listeString = new StringBuilder();
                foreach (var dico in brPref.Value.DictionnaireNonIntegres)
                {
                    // Every entry gets a trailing ';': ["D1","D2"] gives "D1;D2;", unlike the
                    // ListToString joins.
                    listeString.Append(dico + ";");
                }
                listeDicoExclus = listeString.ToString();
            }


            return listeDicoExclus;
        }

        /// <summary>
        /// Builds the backup settings for the native side from the backup preferences, filling in
        /// defaults for unset values. Returns null when the preferences fail to load.
        /// </summary>
        private PrefSvgAutoInterop ObtenirPrefSauvegardeAuto()
        {
            // Stays null on a failed load, and the dispatcher serializes that null.
            PrefSvgAutoInterop result = null;

            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg> preferenceRepertoireSauvegardeAuto = Context.InstanceFor<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.SauvegardePrefDataProvider>(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.SauvegardePrefDataProvider.Description).ChargerSynthese();

            if (preferenceRepertoireSauvegardeAuto.IsSuccess)
            {
                // The configured local backup folder is used as is when it is present.
                result = new PrefSvgAutoInterop() { SvgRepertoireLocal = preferenceRepertoireSauvegardeAuto.Value.SvgRepertoireLocal };

                // With no folder configured, a default is built from the current dossier's folder.
                if (string.IsNullOrEmpty(result.SvgRepertoireLocal))
                {
                    ObjectContext objectContext = new ObjectContext(null);

                    // A new ObjectContext gives the UI context that supplies the current dossier
                    // ID.
                    var dossierRequest = ServiceModel.ServiceProviderHelper<IDossierService>.Instance.ObtenirRepertoireDossierParId(UIContextBase<EntreeComptaUIContext>.GetContext(objectContext).DossierId);

                    if (dossierRequest.IsSuccess)
                    {
                        // The dossier folder is first resolved by ApplicationHelper from the
                        // service's value, then refined just below.
                        result.SvgRepertoireLocal = ApplicationHelper.ObtenirRepertoireDossier(dossierRequest.Value);

                        // A non-empty folder from the service goes through
                        // ObtientCheminParDefautSauvegarde. An empty one gets
                        // SousRepertoireSauvegarde appended with Path.Combine.
                        if (!string.IsNullOrEmpty(dossierRequest.Value))
                        {
                            result.SvgRepertoireLocal = SauvegardeHelper.ObtientCheminParDefautSauvegarde(result.SvgRepertoireLocal);
                        }
                        else
                        {
                            // Path.Combine adds the directory separator only when it is needed
                            // between the two parts.
                            result.SvgRepertoireLocal = Path.Combine(result.SvgRepertoireLocal, SauvegardeHelper.SousRepertoireSauvegarde); 
                        }
                        
                    }
                }

                // An unset sub-folder option is sent as -1. A set option is sent as its enum's
                // integer value.
                if (preferenceRepertoireSauvegardeAuto.Value.SvgSousRepertoire != null)
                {
                    result.SvgSousRepertoire = ((int)preferenceRepertoireSauvegardeAuto.Value.SvgSousRepertoire);
                }
                else
                {
                    result.SvgSousRepertoire = -1;
                }

                if (preferenceRepertoireSauvegardeAuto.Value.SvgDossiers != null)
                {
                    foreach (var type in preferenceRepertoireSauvegardeAuto.Value.SvgDossiers)
                    {
                        // Each dossier type becomes its integer followed by ';', formatted with
                        // the invariant culture: types 0 and 2 give "0;2;".
                        result.SvgDossiers += ((int)type).ToString(System.Globalization.CultureInfo.InvariantCulture) + ";";
                    }
                }

                result.DestinatairesRapportBatch = preferenceRepertoireSauvegardeAuto.Value.DestinatairesRapportBatch;
                // An unset "associated documents" option defaults to false.
                result.SvgDocumentsAssocies = preferenceRepertoireSauvegardeAuto.Value.SvgDocumentsAssocies != null ? (bool)preferenceRepertoireSauvegardeAuto.Value.SvgDocumentsAssocies : false;
                // An unset "modified dossiers since last backup" option defaults to true, unlike
                // the previous flag.
                result.SvgDossiersModifiesDepuisDerniere = preferenceRepertoireSauvegardeAuto.Value.SvgDossiersModifiesDepuisDerniere != null ? (bool)preferenceRepertoireSauvegardeAuto.Value.SvgDossiersModifiesDepuisDerniere : true;
            }

            return result;
        }

        /// <summary>
        /// Reconstruire les indexes de la BDD si prossible.
        /// </summary>
        public static void ReconstruireIndexBDDSiPossible()
        {
            // Passes the terminal-server flag, and the service decides whether rebuilding the
            // indexes is allowed on this setup.
            ServiceModel.ServiceProviderHelper<Compta.ComptaGenerale.Transverses.Sauvegardes.ISauvegardeService>.Instance.ReconstruireIndexBDDSiPossible(OSHelper.IsTerminalServerInstalled);
        }

        public static void DropRolesParasites()
        {
            // Delegates role cleanup to the utility service and returns nothing, so the dispatcher
            // gives the native side no result.
            ServiceModel.ServiceProviderHelper<Compta.ComptaGenerale.Utilitaires.IUtilitaireService>.Instance.NettoyerRolesParasites();
        }

        /// <summary>
        /// Expects "importFolder;exportFolder" in e.Arguments and runs the automatic situation
        /// import on the current dossier. The outcome always ends up in e.BusinessResult.
        /// </summary>
        private static void ImporterSituations(CallBackEventArgs e)
        {
            BusinessResult businessResult = new BusinessResult();
            string arguments = e.Arguments;
            // Split on ';': "C:\in;C:\out" gives the import and export folders. Pieces after the
            // second are ignored.
            string[] argumentsTab = arguments.Split(new char[] { ';' });
            // With fewer than two pieces, for example "C:\in" alone, a DonneeIncorrecte error is
            // added and no import is tried.
            if (argumentsTab.Count() < 2)
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.RepertoiresSourceEtDestinationNonRenseignes");
            }

            if (businessResult.IsSuccess)
            {
                // A new ObjectContext serves both the dossier load and the import rules that
                // receive it.
                ObjectContext context = new ObjectContext(null);

                //récupérer le dossier courant.
                var guidDossierCourant = UIContextBase<EntreeComptaUIContext>.GetContext(context).DossierId;
                // The current dossier is loaded from the UI context's dossier ID, and the import
                // runs only if that load succeeds.
                BusinessResult<Dossier> dossierResult = context.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(guidDossierCourant);
                businessResult.Merge(dossierResult);
                if (businessResult.IsSuccess)
                {

                    // The first piece is the import folder and the second the export folder, in
                    // that order.
                    string repImportSituation = argumentsTab[0];

                    string repExportSituation = argumentsTab[1];

                    var resultImportAutomatique = ImportSituationUIRules.ImportationAutomatique(dossierResult.Value, repImportSituation, repExportSituation, context);

                    businessResult.Merge(resultImportAutomatique);
                }                
            }


            
            // Set in every case, so a successful import returns an empty success result.
            e.BusinessResult = businessResult;
            return;

        }

        /// <summary>
        /// Splits e.Arguments on ',' into external account IDs, reads the tiers information for
        /// them in batches through the tiers service, and returns the combined list serialized with
        /// SOAP along with the merged result.
        /// </summary>
        private static void RecupererListeInfoTiers(CallBackEventArgs e)
        {
           

            BusinessResult br = new BusinessResult();
            
            // Separated by ',' here, unlike the ';' used by the other commands.
            List<string> listeComptesIdExterne = e.Arguments.Split(new char[] { ',' }).ToList();

            var listeInfosTiers = new BusinessResult<List<InfoTiersEdition>>();

            var listeResult = new InfoTiersEditionInteropCollectionContainer();
            // Items is initialized so that an empty or failed read still serializes an empty list.
            listeResult.Items = new List<InfoTiersEdition>();


            // Si la liste de comptes à traiter est supérieure à 300, on la coupe (problèmes de performance).
            foreach (var listeComptes in listeComptesIdExterne.Partition(300).ToList())
            {
                // One service call per batch from Partition(300), all for the dossier of the
                // default UI context.
                listeInfosTiers = ServiceModel.ServiceProviderHelper<Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.ITiersService>.Instance.LireInfoTiersEditionPourListeCompte(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, listeComptes);
                // Results build up in br. After one batch fails, br stays failed, so later batches
                // are still requested but no longer added.
                br.Merge(listeInfosTiers);
                // Only batches read while br is still successful add their entries, in batch
                // order.
                if (br.IsSuccess)
                {
                    foreach (InfoTiersEdition infoTiers in listeInfosTiers.Value)
                    {
                        listeResult.Items.Add(infoTiers);
                    }
                }
            }

            // Serialized even after a failure, so the native side gets whatever entries were
            // collected along with the errors.
            e.Result = SoapFormater.Serialize(listeResult);
            e.BusinessResult = br;
        }

        /// <summary>
        /// Copies the GED client folder for the company GUID in e.Arguments from the GI service
        /// into the GED, but only when GED is active and configured. Empty arguments do nothing and
        /// set no result.
        /// </summary>
        private void MiseAJourClientDansGED(CallBackEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.Arguments))
            {
                Data.BusinessResult br = new Data.BusinessResult();

                // Vérifier si l'appli GED est installée ainsi que son service
                var jalneNorParametree = Context.InstanceFor<JalneNorBusinessDataProvider>(JalneNorBusinessDataProvider.Description).VerifierJalneNorActiveEtParametree();
                // The activation check's result is merged first, so a failed check is reported.
                br.Merge(jalneNorParametree);

                // A successful check that returns false ends the method with a success result and
                // no update.
                if (br.IsSuccess && jalneNorParametree.Value)
                {
                    // e.Arguments must be a GUID string, or the Guid constructor throws
                    // FormatException.
                    Guid idEntreprise = new Guid(e.Arguments);

                    // The current collaborator ID and date come from the default UI context.
                    // IdCollaborateur.Value requires that ID to be set, or it throws
                    // InvalidOperationException.
                    var brGetDossierClientGED = ServiceModel.ServiceProvider.Instance.GetService<Lanlavik.GI.External.GestionInterne.Tiers.GED.ITiersGEDV1>().DonneDossierClientGED(ExternalServicesHelper.ExternalContextV1, idEntreprise, UIContextBase<EntreeComptaUIContext>.DefaultContext.IdCollaborateur.Value, UIContextBase<EntreeComptaUIContext>.DefaultContext.DateJour);

                    if (brGetDossierClientGED.IsSuccess)
                    {
                        CFGIP.General.Tiers.GED.DossierClientGED dossierClientGED = new CFGIP.General.Tiers.GED.DossierClientGED();
                        // The GI result is copied field by field into the CFGIP type that the GED
                        // provider takes.
                        dossierClientGED.Id = brGetDossierClientGED.Value.Id;
                        dossierClientGED.Code = brGetDossierClientGED.Value.Code;
                        dossierClientGED.LibelleDossier = brGetDossierClientGED.Value.LibelleDossier;

                        // Each user with rights is copied with its ID and code only.
                        dossierClientGED.ListeUtilisateursAyantDroit = new List<CFGIP.General.Tiers.GED.UtilisateurDossierClientGED>();
                        foreach (var utilisateur in brGetDossierClientGED.Value.ListeUtilisateursAyantDroit)
                        {
                            dossierClientGED.ListeUtilisateursAyantDroit.Add(new CFGIP.General.Tiers.GED.UtilisateurDossierClientGED() { Id = utilisateur.Id, Code = utilisateur.Code });
                        }

                        // The remoting properties are handed over as they are.
                        dossierClientGED.RemotingProprietes = brGetDossierClientGED.Value.RemotingProprietes;

                        // The GED update's outcome is merged into the result returned to the
                        // native side.
                        br.Merge(Context.InstanceFor<GEDBusinessDataProvider>(CFGIP.Common.BusinessDataProvider.BusinessDataProviderApplicationBase<GEDBusinessDataProvider>.DefaultDescription).MiseAJourDossierClientDansGED(dossierClientGED));
                    }
                }
                // Set only when arguments were given. Empty arguments leave e unchanged.
                e.BusinessResult = br;
            }            
        }

        /// <summary>
        /// Copies the GED user for the collaborator GUID in id into the GED, when GED is active and
        /// configured. Value is true only after a successful update, otherwise it keeps bool's
        /// default false.
        /// </summary>
        private Data.BusinessResult<bool> MiseAJourCollaborateurDansGED(string id)
        {
            Data.BusinessResult<bool> br = new Data.BusinessResult<bool>();

            // Null or empty id returns a result with no error and Value false.
            if (!string.IsNullOrEmpty(id))
            {
                // Vérifier si l'appli GED est installée ainsi que son service
                var jalneNorParametree = Context.InstanceFor<JalneNorBusinessDataProvider>(JalneNorBusinessDataProvider.Description).VerifierJalneNorActiveEtParametree();
                br.Merge(jalneNorParametree);

                // A GED that is inactive or not configured returns without an update, and Value
                // stays false.
                if (br.IsSuccess && jalneNorParametree.Value)
                {
                    // id must be a GUID string, or the Guid constructor throws FormatException.
                    Guid idCollab = new Guid(id);

                    // Uses the default UI context's collaborator and date. IdCollaborateur must be
                    // set for .Value to succeed.
                    var brGetUtilisateurGED = ServiceModel.ServiceProvider.Instance.GetService<Lanlavik.GI.External.GestionInterne.Tiers.GED.ITiersGEDV1>().DonneUtilisateurGED(ExternalServicesHelper.ExternalContextV1, idCollab, UIContextBase<EntreeComptaUIContext>.DefaultContext.IdCollaborateur.Value, UIContextBase<EntreeComptaUIContext>.DefaultContext.DateJour);

                    if (brGetUtilisateurGED.IsSuccess)
                    {
                        CFGIP.General.Tiers.GED.UtilisateurGED utilisateurGED = new CFGIP.General.Tiers.GED.UtilisateurGED();
                        utilisateurGED.Id = brGetUtilisateurGED.Value.Id;
                        utilisateurGED.Code = brGetUtilisateurGED.Value.Code;
                        utilisateurGED.MotDePasse = brGetUtilisateurGED.Value.MotDePasse;

                        // Converts the password type from the GI enum to the CFGIP enum value with
                        // the same name. An unlisted value leaves TypeMotDePasse at its default.
                        switch (brGetUtilisateurGED.Value.TypeMotDePasse)
                        {
                            case  (Lanlavik.GI.External.GestionInterne.Tiers.GED.TypeMotDePasseGEDV1.Crypte) :
                                utilisateurGED.TypeMotDePasse = (Lanlavik.CFGIP.General.Tiers.GED.TypeMotDePasseGED.Crypte);
                                break;
                            case  (Lanlavik.GI.External.GestionInterne.Tiers.GED.TypeMotDePasseGEDV1.Clair) :
                                utilisateurGED.TypeMotDePasse = (Lanlavik.CFGIP.General.Tiers.GED.TypeMotDePasseGED.Clair);
                                break;
                            case  (Lanlavik.GI.External.GestionInterne.Tiers.GED.TypeMotDePasseGEDV1.Encode) :
                                utilisateurGED.TypeMotDePasse = (Lanlavik.CFGIP.General.Tiers.GED.TypeMotDePasseGED.Encode);
                                break;
                        }

                        // The update is requested with RemotingTypeAcces.CSharp, and its result is
                        // merged.
                        br.Merge(Context.InstanceFor<GEDBusinessDataProvider>(CFGIP.Common.BusinessDataProvider.BusinessDataProviderApplicationBase<GEDBusinessDataProvider>.DefaultDescription).MiseAJourUtilisateursDansGED(utilisateurGED, CFGIP.General.Tiers.GED.RemotingTypeAcces.CSharp));

                        // Value reflects the merged result, so an earlier error still gives false.
                        br.Value = br.IsSuccess;
                    }
                }                
            }
            return br;
        }

        /// <summary>
        /// Reads the management journal flag from the general preferences of the current dossier
        /// and returns "1" when it is true. False or unset gives "0", and a failed load leaves
        /// Value null.
        /// </summary>
        private static BusinessResult<string> ObtenirIndicateurDossierGestion()
        {
            // The string value becomes e.Result in the dispatcher as is.
            BusinessResult<string> result = new BusinessResult<string>();

            // L'indicateur dossier de gestion est lu à partir des préférences générales.
            var contextePref = new ContextePreference()
            {
                EstDossierCourantEtalon = false,
                EstDossierCourantEtalonStandard = false,
                IdDossierCourant = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                ModeFonctionnement = ModeFonctionnementPreference.MoulinetteV,
                ContextePrefTransfPS = null
            };

            // Preferences are loaded in MoulinetteV mode for the current dossier, treated as a
            // non-étalon dossier, with no transfer preference context.
            var brGenerale = ServiceModel.ServiceProviderHelper<IPrefGeneraleService>.Instance.ChargerSynthesePreferenceValeur(contextePref, CstIdCategoriesPreference.CategoriePreferenceGenerale);
            result.Merge(brGenerale);

            // A successful load with a null synthesis also leaves Value null.
            if (result.IsSuccess && brGenerale.Value != null)
            {
                // An unset JnlGestion is reported as "0", the same as false.
                if (brGenerale.Value.JnlGestion.HasValue)
                {
                    if (brGenerale.Value.JnlGestion.Value)
                    {
                        result.Value = "1";
                    }
                    else
                    {
                        result.Value = "0";
                    }
                }
                else
                {
                    result.Value = "0";
                }
            }
            return result;
        }
    }
}
