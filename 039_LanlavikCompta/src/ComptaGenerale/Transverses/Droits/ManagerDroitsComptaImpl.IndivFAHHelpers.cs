/*
 * Computes and applies the client-side feature rights of the accounting application. Each
 * MiseAJourFonction call switches one feature identifier on or off through FunctionManagerHelper,
 * and ManagerDroitsCompta.Droit reads back a right that is already set. A static pass for the
 * IndivFAH mode switches off the asset, stock, loan and contract modules, partner exchanges,
 * interfaces and dossier backup or upload. A long instance pass recomputes composite rights from
 * the current dossier context and from flags the caller passes in. Other members read the feature
 * tree, caching the full tree in _arbreFonctionnaliteComplete, or list the features a user holds,
 * with a tree filter for the mock background-processing user. Some rights are computed from Droit
 * on other rights, so they take whatever value those rights hold when the call runs, which makes
 * the order of calls significant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.GI.External.GestionInterne.Parametres.Droits;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Preferences;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.EtatsFinanciers;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Transverses;
using Dossier = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier;
using System.Reflection;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Windows;
using Fonctionnalite = Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite;
using Lanlavik.Windows.Prototype;
using System.Linq.Expressions;
using System.ComponentModel;
using Lanlavik.Windows;
using Lanlavik.Compta.Common.CFGIP;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits.Interop;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
    public partial class ManagerDroitsComptaImpl : IManagerDroitsCompta
    {

        #region FONCTIONS PRIVEES
        #region Paramétrages individuels Sagit si PC externe

        /// <summary>
        /// Applies the rights for the IndivFAH mode. It sets the personal password-change composite
        /// from the user read back from IUtilisateursService, then forces off every listed feature
        /// of the asset, stock, loan and contract modules along with a set of composites. It forces
        /// GestionDossierSupport on, computes one support composite, and finally calls the two
        /// Desactiver helpers for exchanges, interfaces, backup and upload. It is static and keeps
        /// no state of its own: all effects go through FunctionManagerHelper.
        /// </summary>
        private static void MettreAJourDroitsIndivFAH()
        {
            // Reads only the identification part of the authenticated user's record.
            // ClientContext.Current and its AuthenticatedUser are dereferenced without a check, so
            // this needs a logged-in context.
            BusinessResult<Utilisateur> brLogin = ServiceProviderHelper<IUtilisateursService>.Instance.LireUtilisateur(ClientContext.Current.AuthenticatedUser.Id, ContenuUtilisateur.Identification);
            // When the read fails or returns no user, the password-change composite is not touched
            // at all and keeps its previous value; the rest of the method still runs.
            if (brLogin.IsSuccessAndNotNull)
            {
                // The password can be changed locally only for an account with no
                // AzureLanlavikObjectId.
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ChangementMotDePassePersonnelIndiv, brLogin.Value.Identification.AzureLanlavikObjectId == null);
            }
            //Module immo
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ControleAmortissements, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsCalculAmortissements, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsConsultation, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsConsultationPlusValues, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsControleEcarts, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsEditions, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsEtiquette, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsInterfaceEntree, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsOptions, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsParametres, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsPassageEcritures, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsPassageForfaitReel, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsPlanComptable, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsRenumerotation, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsSaisie, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsSimulation4Ans, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsSuiviDPI, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationSupport, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.NombreJoursRefCalcul, false);
            // Composite rights tied to the asset module are switched off along with it, not only
            // the module's own features.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.MigrationImmobilisationsVersWeb, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.MigrationImmobilisationsVersWebSupport, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.TransfertEcrituresImmobilisationsWeb, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ModuleImmobilisationsWeb, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ModuleImmobilisationsDelphi, false);
            //Module stocks 
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.SaisieStockAppro, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksAssolementInventaire, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksEditions, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsAnimauxGroupes, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsAnimauxIndividualises, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsAvanceTerre, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsPorcins, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsProduitsRecoltes, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsValorises, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksEtiquette, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksParametres, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksPassageEcritures, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksResultats, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksSaisieLignes, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StockSupport, false);
            //Module emprunt
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Emprunts.EmpruntEditions, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Emprunts.EmpruntsConsultation, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Emprunts.EmpruntsEtiquette, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Emprunts.EmpruntsImport, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Emprunts.EmpruntsPlanComptable, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Emprunts.EmpruntSupport, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Emprunts.Engagements, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Emprunts.SimulationEmprunt, false);
            //Modules contrats
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Contrats.ContratsConsultation, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Contrats.ContratsEditions, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Contrats.ContratsEtiquette, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Contrats.ContratsImport, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Contrats.ContratsPlanComptable, false);

            //gestion contextuelle via application commun a tous les IndivFAH
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.DeclotureImmo, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.DeclotureStock, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AnnulerTeletransmission, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Administration.AdministrationPreferencesGED, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AnnulerSuppressionDonneesModule, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.TypeConvention, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.SaisiePartenaires, false);
            //composites support
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.SupportEtEntreeHorsDossierNonFAHSaufIndivFAH,
                ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Divers.Support) && string.IsNullOrEmpty(UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier));
            // Unlike the surrounding calls, dossier management in support mode is forced on for
            // IndivFAH.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.GestionDossierSupport, true);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.DroitVehiculerClePI, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.SuppressionExerciceHorsEntreprise, false);
            // Both the composite right and the dossier-level right for exercise deletion are
            // switched off.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.SuppressionExerciceDossier, false);
            // These two helpers run last and only ever turn rights off, so they cannot re-enable
            // anything switched off above.
            DesactiverEchangesPrestEtInTerfacesIndivFAH();
            DesactiverSauvegardeRemonteeDossierIndivFAH();
        }
        /// <summary>
        /// Switches off every dossier backup right (manual, automatic, modified-dossier and batch),
        /// e-mail sending (also in support mode), upload and deletion. SauvegarderDossier and
        /// SauvegardeLotDossier exist under both Dossier and Composites; they are separate rights,
        /// and both copies are cleared.
        /// </summary>
        private static void DesactiverSauvegardeRemonteeDossierIndivFAH()
        {
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.ParametrerSauvegarde, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.EnvoyerDossierEmail, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.EnvoyerDossierEmailSupport, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.Sauvegarde, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.SauvegardeAutomatique, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.SauvegardeDossiersModifies, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.SauvegardeLotDossier, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.SauvegarderDossier, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.RemonterDossier, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.SauvegarderDossier, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.SauvegardeLotDossier, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.SupprimerDossier, false);
        }

        /// <summary>
        /// Switches off the partner-exchange label and history rights and the inbound, outbound and
        /// balance import/export interface rights. Balance import exists as both an Interfaces and
        /// a Composites identifier, and both are cleared.
        /// </summary>
        private static void DesactiverEchangesPrestEtInTerfacesIndivFAH()
        {
            //echanges
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.EchangesPrestataires.EchangesPrestatairesEtiquette, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.EchangesPrestataires.HistoriqueEchangesPrestataires, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.EchangesPrestataires.HistoriqueSynchronisations, false);
            // Interface
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.InterfaceEntree, false);
            //Intégration des fichiers dossiers
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.IntegrationFichiersDossier, false);
            //Interface Yooz 
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.InterfaceYooz, false);
            // sorties autres logiciels
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.InterfaceSortie, false);
            // import balance
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.InterfaceEntreeBalance, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.InterfaceEntreeBalance, false);
            // export balance
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.InterfaceSortieBalance, false);
        }

        #region Helpers

        /// <summary>
        /// Passes the Tag of the running application's MasterInformations to
        /// DroitsRules.EstProduitBlanc, which decides the result.
        /// </summary>
        private static bool EstProduitBlanc()
        {
            return DroitsRules.EstProduitBlanc(Lanlavik.Progiciel.Windows.Application.Current.MasterInformations.Tag);
        }

        private static bool EstPrestataires()
        {
            return ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire;
        }
        /// <summary>
        /// True only in Individuel mode with EstModeFAH set. EstIndiv below checks the mode alone,
        /// so every IndivFAH case is also an Indiv case.
        /// </summary>
        private static bool EstIndivFAH()
        {
            return ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Individuel && ApplicationHelper.EstModeFAH;
        }

        private static bool EstIndiv()
        {
            return ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Individuel;
        }
        private static bool EstPartenaire()
        {
            return ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Partenaire;
        }

        private static bool EstExport()
        {
            // Returns false when there is no client context or no installed licence, so the
            // licence country is read only once both exist. Otherwise DroitsRules.EstExport
            // decides from the country.
            return ClientContext.Current != null && ClientContext.Current.InstalledLicence != null && DroitsRules.EstExport(ClientContext.Current.InstalledLicence.Country);
        }
        private static bool EstInstancePrincipale()
        {
            // The value read for the INSTANCE command-line flag is handed to
            // DroitsRules.EstInstancePrincipale, which decides whether this is the main instance.
            return DroitsRules.EstInstancePrincipale(CommandLineHelper.GetValueFlag("INSTANCE", ""));
        }

        #endregion Helpers
        #endregion Paramétrages individuels Sagit si PC externe

        /// <summary>
        /// Returns the full feature tree, read once through DroitsDataProviderCfgip and cached in
        /// _arbreFonctionnaliteComplete for later calls. br is reset to a new result first, so on a
        /// cache hit the caller gets that fresh result, not the one from the original read.
        /// </summary>
        public List<Fonctionnalite> DonneArbreFonctionnalitesComplete(out BusinessResult br)
        {
            br = new Data.BusinessResult();
            // A null or empty cache triggers a read. An empty tree from the provider is stored but
            // read again on the next call, and after a failed read every call retries.
            if (_arbreFonctionnaliteComplete == null || _arbreFonctionnaliteComplete.Count == 0)
            {
                var result = this.DroitsDataProviderCfgip.LireArbreFonctionnalites(Lanlavik.CFGIP.Common.Application.Tortalia, out br);
                // The cache is written only on success with a non-null result. On failure the
                // earlier cache value, null or empty, is returned, and br carries the failure.
                if (BusinessResultHelperCompta.IsSuccess(br) && result != null)
                {
                    _arbreFonctionnaliteComplete = result.ToList();
                }
            }
            // Callers receive the cached List instance itself, not a copy, so adding or removing
            // items changes what later calls return.
            return _arbreFonctionnaliteComplete;
        }


        /// <summary>
        /// Takes the collaborator code and the dossier id of the default UI context as user and
        /// company, then delegates to the overload below.
        /// </summary>
        public List<Fonctionnalite> DonneListeFonctionnalitesAyantDroit(out BusinessResult br)
        {
            var utilisateur = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
            Guid? entrepriseId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            return DonneListeFonctionnalitesAyantDroit(utilisateur, entrepriseId, out br);
        }

        /// <summary>
        /// Returns the features the given user holds for the given company. The mock
        /// background-processing login instead gets a filtered tree read from the parameters
        /// service.
        /// </summary>
        public List<Fonctionnalite> DonneListeFonctionnalitesAyantDroit(string utilisateur, Guid? entrepriseId, out BusinessResult br)
        {
            IEnumerable<Fonctionnalite> userFunctions;
            // string.Equals here is ordinal and case-sensitive, so only the exact mock login takes
            // this branch; a null utilisateur goes to the data provider.
            if (string.Equals(utilisateur, MockAccesUtilisateurTraitementFond.Login))
            {
                //Cas particulier collaboratif (l'utilisateur est un mock avec tous les droits)
                userFunctions = ServiceProviderHelper<IParametresDroitsService>.Instance.LireArbreFonctionnalites(Lanlavik.CFGIP.Common.Application.Tortalia, CriteresEtendueFonctionnalite.EntiteFonctionnalite, out br);
                // Rather than a user's own rights, the whole tree is read and only descendants of
                // the first root node whose ModuleApplicatifCode is WEBTRANS are kept, in the
                // order the filter appends them.
                var listeFiltree = new List<Fonctionnalite>();
                DonnerFonctionnalitesPourCodeModuleApplicatif(userFunctions.FirstOrDefault(), "WEBTRANS", listeFiltree);
                userFunctions = listeFiltree;
            }
            else
            {
                // The current operating mode is passed along with user and company, so the
                // provider is asked for rights in that mode.
                userFunctions = DroitsComptaDataProvider.LireListeFonctionnalitesDroitsUtilisateur(utilisateur, entrepriseId, ApplicationHelper.ModeFonctionnement, out br);
            }
            // A null sequence and a failed br both give null, so callers need br to tell them
            // apart. A successful empty read returns an empty list.
            if (userFunctions == null || !br.IsSuccess)
            {
                return null;
            }
            return userFunctions.ToList();
        }

        /// <summary>
        /// Walks the tree below fonctionnalite depth-first and appends to listeFinale each
        /// descendant whose ModuleApplicatifCode equals codeModuleApplicatif. The return value only
        /// says whether the node passed in matches, so the starting node is never added itself, and
        /// descendants are visited even under non-matching parents. Example: root R has children
        /// [A, B], A has child A1, and all of them match. B is handled first and added, then A1,
        /// then A, giving B, A1, A.
        /// </summary>
        private static bool DonnerFonctionnalitesPourCodeModuleApplicatif(Fonctionnalite fonctionnalite, string codeModuleApplicatif, List<Fonctionnalite> listeFinale)
        {
            //Du plus bas vers le haut
            for (int i = fonctionnalite.Fonctionnalites.Count - 1; i >= 0; i--)
            {
                // The recursive call runs for every child whatever it returns, so matches deeper
                // down are appended before their own parent is tested and added.
                if (DonnerFonctionnalitesPourCodeModuleApplicatif(fonctionnalite.Fonctionnalites[i], codeModuleApplicatif, listeFinale))
                {
                    listeFinale.Add(fonctionnalite.Fonctionnalites[i]);
                }
            }

            // Ordinal, case-sensitive comparison; a null ModuleApplicatifCode never matches.
            if (string.Equals(fonctionnalite.ModuleApplicatifCode, codeModuleApplicatif))
            {
                return true;
            }

            return false;
        }

        #region Mettre à jour les fonctionnalités
		/// <summary>
		/// Recomputes the composite and context-dependent rights in one fixed sequence of updaters,
		/// from the current dossier context and the flags computed by the caller. Only the results
		/// of the financial-statement, update and mail-settings updaters are merged into the
		/// returned BusinessResult; the other updaters are seen only through the rights they set.
		/// specificitesDossier is dereferenced without a check.
		/// </summary>
		private BusinessResult MettreAJourFonctionnalitesComposites(SpecificitesDossierDroitsInterop specificitesDossier,
            List<FonctionnaliteV1> listeFonctionnaliteCollaPourGI, string categorieRevenu, bool prestataires, bool premiereInstance,
            bool produitBlanc, bool dossierGereTVA, bool export, bool existeDossierEtalonStockNonStandard)
		{
			var result = new BusinessResult();
            // Without a current dossier, contexteEtalon stays false and dossier stays null, and
            // both reach many updaters below in that state.
            bool contexteEtalon = false;
            Dossier dossier = null;
            var contexteDossier = ContexteInstance.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
			if (contexteDossier.DossierCourant != null)
			{
				contexteEtalon = contexteDossier.EstDossierEtalon;
				dossier = contexteDossier.DossierCourant;
			}
			// The company is read from a fresh context lookup whether or not a current dossier
			// exists.
			Entreprise entreprise = ContexteInstance.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).Entreprise;

			#region Activation désactivation des droits du plugin Gestclient

			// Activation du droit TVA
			MettreAJourDroitGestionTVA(dossierGereTVA);
			MettreAJourDroitAssistanceADistance(produitBlanc);
			MettreAJourDroitDateDeRevision();
			MettreAJourDroitAssociationDocEcritureGEF();
			MettreAJourDroitAccesExtranetClient(produitBlanc, export, prestataires);
			MettreAJourDroitSimulateurFiscalSocial(categorieRevenu, prestataires);
			MettreAJourDroitEditionReglementsFournisseurs();

			#endregion Activation désactivation des droits du plugin Gestclient

			// Fonctionnalités paramètres de saisie
			DesactiverDroitParametresSaisieLiesUtilisateur();
			DesactiverDroitParametresSaisieLiesDossier();
			//Fonctionnalité immo
			DesactiverDroitImmobilisations(categorieRevenu);

			DesactiverDroitModelesEcrituresClassique();
			DesactiverDroitParametresPlanComptableMultilingue();
			MettreAJourDroitTableauxDeBord();
			MettreAJourDroitTravauxSimulationEmprunt();

			DesactiverDroitIsacotis();
			// Each link flag from specificitesDossier is passed separately, together with
			// prestataires.
			DesactiverDroitProduitsEIC(specificitesDossier.LienCotTnsActive, specificitesDossier.LienDematExpertActive, specificitesDossier.LienSageExpertActive, specificitesDossier.LienTVSExpertActive, specificitesDossier.LienYoozActive, prestataires);

			// DossierRules.EstDossierGI receives dossier, which is null when no dossier is open.
			DesactiverDroitSauvegardeRemontee(DossierRules.EstDossierGI(dossier), premiereInstance, prestataires, dossier);

			DesactiverDroitsPourUtilisateurConsultation();

			DesactiverDroitsPourUtilisateurNonRevision();

			MettreAJourDroitSiteDuComptable();
			// The analytic étalon flag comes from a fresh context lookup at this point, not from
			// contexteDossier.
			MettreAJourDroitCollecteAnalytique(ContexteInstance.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstEtalonAnalytiqueActifPres);
			MettreAJourDroitStocks(prestataires);
			MettreAJourDroitDeclotureTVA();
			MettreAJourDroitTypeConvention();
			MettreAJourDroitSuppressionDonneesModule();
			MettreAJourDroitFicheTiers(contexteEtalon);
			DesactiverDroitOngletsEtatsFinanciers(categorieRevenu);
			DesactiverDroitSuppressionExerciceArchive(prestataires);
			DesactiverDroitArmoireGED(prestataires);
			MettreAJourDroitValidationEcritures();
			DesactiverDroitInformationBBS(export);
			MettreAJourDroitExportFEC(export);
			MettreAJourDroitTransfertPS(prestataires);
			MettreAJourDroitModifConfigClient(listeFonctionnaliteCollaPourGI);
			MettreAJourDroitLicences(listeFonctionnaliteCollaPourGI);
			// The support, administration and design ribbon rights are updated with a fixed false
			// argument on every run.
			MettreAJourDroitRubanSupport(false);
			MettreAJourDroitRubanAdministration(false);
			MettreAJourDroitRubanConception(false);
			MettreAJourDroitIsanaetSynchro(export);
			MettreAJourDroitSaisieServeursTransferts();
			MettreAJourDroitParametrageStockAppro(existeDossierEtalonStockNonStandard);
			MettreAJourDroitSauvegarderDossier();
			MettreAJourDroitCreerBaseIndivDossier(dossier);
			MettreAJourDroitSaisieBalance(contexteEtalon);
			MettreAJourDroitActuScenarioEtalon(contexteEtalon);
			MettreAJourDroitSupportEtEntreeHorsDossier();
			MettreAJourDroitSupportOutilsRevisionDossier();
			MettreAJourDroitParametreImportPC(contexteEtalon);
			MettreAJourDroitRecodificationDossier(contexteEtalon, ApplicationGCHelper.EstIndivBaseGC());
			MettreAJourDroitSauvegardeLotDossier();
			MettreAJoutInterfaceEntreeBalance(contexteEtalon);
			MettreAJourDroitParametrageCynebexSynchroIndiv();
			MettreAJourDroitParametrageIntervalleCompte();
			MettreAJourDroitSuppressionEcritureSituation(contexteEtalon);
			// First of the three merged updaters; the sequence continues whatever it reports.
			result.Merge(MettreAJourDroitEtatsFinanciers(contexteEtalon));
			MettreAJourDroitEtatsFinanciersTraitementECR(specificitesDossier.EtatsFinanciersTraitementECR);
			MettreAJourDroitsHarmonisation(contexteEtalon);
			MettreAJourDroitUpdater(listeFonctionnaliteCollaPourGI);
			MettreAJourDroitPourVolumetrie();
			MettreAJourDroitParametreCaisse(contexteEtalon, entreprise);
			MettreAjourDroitAdministrationGenerateurEtatIndiv(prestataires);
			// ContexteInstance is handed over whole here, and the updater's result is merged like
			// the one above.
			result.Merge(MettreAJourDroitsMiseAJour(ContexteInstance));
			MettreAJourDroitsPartenaire();
			MettreAJourDroitsMesEditions(contexteEtalon);
			MettreAJourDroitsEstEntreeDossierNonFAH();
			MettreAJourDroitsActualisationImmosStocks();
			MettreAJourDroitsExercicesNonPartenaire();
			result.Merge(MettreAJourVisibiliteParamMail());
			MettreAJourDroitPreferencesOutilsCollaboratif(contexteEtalon, entreprise);
			MettreAJourDroitPreferencesComptabiliteEnLigne(contexteEtalon, entreprise);
			MettreAJourDroitPreferencesImportParametrable(contexteEtalon, entreprise);
			MettreAJourDroitVehiculerClePI(prestataires);
			MettreAJourDroitCynebexFact(contexteEtalon);
			MettreAJourDroitElreNex(contexteEtalon, ApplicationHelper.ModeFonctionnement);
			MettreAJourDroitEFacture();
			MettreAJourDroitAdminModePartenaire();
			MettreAJourDroitModificationExcercice();
			MettreAJourDroitAccesSiteInterfaceMobile(ContexteInstance);
			MAJDroitAccesRepublierConceptsCollaboratifHorsDossier();
			MettreAJourDroitOutilsEnLigne(entreprise, contexteEtalon);

			DesactiverDroitCynebexCompta(specificitesDossier.CynebexComptaActive, dossier, entreprise);
			MettreAjourDroitAccesEchangesPrestataires(dossier, entreprise, prestataires);
			MettreAjourDroitTableauxActivite();
			// Uses the non-short-circuit &, so Droit(ParamLibAuto) is always evaluated, and it
			// reads that right as it stands after all the updaters above.
			FunctionManagerHelper.MiseAJourFonction(
				IdentifiantsFonctionnalites.Composites.AccesParamRubriquesCategories,
				ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Parametres.ParamLibAuto) & prestataires ); //Accés en prestaire et si le droit Param. Lib. Auto. est affiché
			MettreAJourDroitsRubanAide();
			MettreAJourDroitAccesDAS2(export);
			MettreAJourDroitAccesBannette();

			// The first argument is fixed to false on every run; the GI and étalon checks come
			// from the current dossier context.
			MettreAJourDroitAccesSuppressionExercice(false, DossierRules.EstDossierGI(dossier), contexteEtalon);
			DesactiverImportAutresLogiciels(export);
			MettreAJourDroitAccesMesBanques(export);
			MettreAJourDroitParametresCodesTVAHorsPartenaire();
			MettreAJourGestionDossier();
			MettreAJourHarmonisationANouveaux();
			MettreAJourDroitGestionDossiersSupport();
			MettreAJourDroitCptReleveBancaire(contexteEtalon);
			MettreAJourDroitTortaliaLive();
			// Called with a fixed false argument on every run.
			MettreAJourDroitRecuperationDocumentsEnLigne(false);
			MettreAJourDroitMigrerDocumentsEnLigne();
			MettreAJourDroitEspaceDecouverte();
			MettreAJourDroitRemonterModeleIPA();

			// result starts as a new BusinessResult and receives only the three merged results.
			return result;

		}

		/// <summary>
		/// Turns the model-upload parameter right on exactly when EstIndivFAH is true and off
		/// otherwise, so it depends only on the application mode, not on the dossier.
		/// </summary>
		private void MettreAJourDroitRemonterModeleIPA()
		{
			FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.RemonterModeleIPA, EstIndivFAH());
		}
		private static void MettreAJourDroitEspaceDecouverte()
		{
			// The discovery space is shown only when EstDistributeurLanlavik is true.
			FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Divers.EspaceDecouverte, EstDistributeurLanlavik());
		}
		/// <summary>
		/// The publication composite mirrors the current state of the dossier duplication right, as
		/// already set when this runs.
		/// </summary>
		private static void MettreAJourDroitTortaliaLive()
		{
			FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.PublicationTortaliaLive, ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Utilitaires.UtilitairesHorsDossier.DuplicationDossier));
		}

		#endregion Mettre à jour les fonctionnalités
	}
	#endregion
}
