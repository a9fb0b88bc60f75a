/*
 * Handles string commands sent from the native side to the revision module and sends results back
 * through the same event arguments. CallFromNativeWorld compares e.Command against a chain of
 * names, passes names it does not match to SelectionnerCommandesFT, and calls one handler per
 * command. Handlers read e.Arguments, which holds either a plain dossier code or a SOAP-serialized
 * interop object. They then call data providers or remote services and write a string, often
 * SOAP-serialized, to e.Result, a BusinessResult to e.BusinessResult, or both. All providers come
 * from one lazily created ObjectContext. Some handlers open modal lookups or confirmation dialogs,
 * so they block until the user answers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Listes;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    public partial class RevisionInteropServiceReceiver : CONativeObjectBase, IFournisseurUtilisateur
    {


        #region DataProvider
        /// <summary>
        /// Built on first access by the property below and then reused for the life of this
        /// receiver.
        /// </summary>
        private FournisseurDictionnaireManager _fournisseurDictionnaireManager;
        private FournisseurDictionnaireManager FournisseurDictionnaireManager
        {
            get
            {
                // Lazy creation means the manager shares the same ObjectContext as the data
                // providers below.
                if (_fournisseurDictionnaireManager == null)
                {
                    _fournisseurDictionnaireManager = new FournisseurDictionnaireManager(ContexteInstance);
                }
                return _fournisseurDictionnaireManager;
            }
        }

        private FournisseurValDicoManager _fournisseurValDicoManager;
        private FournisseurValDicoManager fournisseurValDicoManager
        {
            get
            {
                if (_fournisseurValDicoManager == null)
                {
                    // Unlike the dictionary manager, this one also receives the receiver itself,
                    // so it can call back into this object.
                    _fournisseurValDicoManager = new FournisseurValDicoManager(ContexteInstance, this);
                }
                return _fournisseurValDicoManager;
            }
        }

        private Guid _periodeId;

        /// <summary>
        /// Single context shared by every provider property in this region; it is created on first
        /// use with a null argument and never replaced.
        /// </summary>
        private ObjectContext _contexte;
        private ObjectContext ContexteInstance
        {
            get
            {
                if (_contexte == null)
                {
                    _contexte = new ObjectContext(null);
                }
                return _contexte;
            }
        }

        /// <summary>
        /// Each provider property asks the shared context for an instance on every access instead
        /// of storing it in a field here.
        /// </summary>
        private PerimetreDataProvider FournisseurPerimetre
        {
            get
            {
                return ContexteInstance.InstanceFor(PerimetreDataProvider.DefaultDescription);
            }
        }

        private DossierDataProvider DossierDataProvider
        {
            get
            {
                return ContexteInstance.InstanceFor(DossierDataProvider.Description);
            }
        }
        private ExerciceDataProvider ExerciceDataProvider
        {
            get
            {
                return ContexteInstance.InstanceFor(ExerciceDataProvider.Description);
            }
        }

        private PeriodeDataProvider PeriodeDataProvider
        {
            get
            {
                return ContexteInstance.InstanceFor(PeriodeDataProvider.Description);
            }
        }

        private TVADataProvider TVADataProvider
        {
            get
            {
                return ContexteInstance.InstanceFor(TVADataProvider.Description);
            }
        }

        /// <summary>
        /// Fully qualified because the name CompteDataProvider is also used by the property itself.
        /// </summary>
        private ParametresGeneraux.Comptes.CompteDataProvider CompteDataProvider
        {
            get
            {
                return ContexteInstance.InstanceFor(ParametresGeneraux.Comptes.CompteDataProvider.Description);
            }
        }

        private ParamFeuilTrvDataProvider FournisseurFeuille
        {
            get
            {
                return ContexteInstance.InstanceFor(ParamFeuilTrvDataProvider.Description);
            }
        }

        private DeviseDataProvider DeviseDataProvider
        {
            get
            {
                return ContexteInstance.InstanceFor(DeviseDataProvider.DefaultDescription);
            }
        }




        #endregion

        #region Commandes
        /// <summary>
        /// The native side must send these exact string values. Matching uses the value, not the
        /// constant name; for example, the comment command's value starts with COMMAND_, not
        /// COMMANDE_.
        /// </summary>
        private const string COMMANDE_ENREGISTRER_CLASSEUR_REVISION_DOSSIER = "COMMANDE_ENREGISTRER_CLASSEUR_REVISION_DOSSIER";
        private const string COMMANDE_ENREGISTRER_CLASSEUR_REVISION_PARAM = "COMMANDE_ENREGISTRER_CLASSEUR_REVISION_PARAM";
        private const string COMMANDE_REMONTER_AUTO_PARAM_REVISION = "COMMANDE_REMONTER_AUTO_PARAM_REVISION";
        private const string COMMANDE_EXPORTER_BALANCE = "COMMANDE_EXPORTER_BALANCE";
        private const string COMMANDE_EXPORTER_MOUVEMENT = "COMMANDE_EXPORTER_MOUVEMENT";
        private const string COMMANDE_ENREGISTRER_COMMENTAIRE_COMPTE = "COMMAND_ENREGISTRER_COMMENTAIRE_COMPTE";
        private const string COMMANDE_SAISIR_DICOS = "COMMANDE_SAISIR_DICOS";
        private const string COMMANDE_CHERCHER_INFOS_CLASSEUR_PMOINS1 = "COMMANDE_CHERCHER_INFOS_CLASSEUR_PMOINS1";
        private const string COMMANDE_VERIFIER_ASSOCIATION_REVISION_PERIODE = "COMMANDE_VERIFIER_ASSOCIATION_REVISION_PERIODE";
        private const string COMMANDE_CHERCHER_INFOS_IMPRESSION_CLASSEUR = "COMMANDE_CHERCHER_INFOS_IMPRESSION_CLASSEUR";
        private const string COMMANDE_CHERCHER_INFOS_TVA_REVISION = "COMMANDE_CHERCHER_INFOS_TVA_REVISION";
        private const string CommandeOuvrirListeCycle = "CommandeOuvrirListeCycle";
        private const string COMMANDE_ACTUALISER_CONDITION_BRANCHE = "COMMANDE_ACTUALISER_CONDITION_BRANCHE";
        private const string COMMANDE_PROGTRV_A_IMPRIMER = "COMMANDE_PROGTRV_A_IMPRIMER";
        private const string COMMANDE_CHARGER_BLOBCLASSEUR = "COMMANDE_CHARGER_BLOBCLASSEUR";
        private const string COMMANDE_SELECTIONNER_CLASSEUR_POUR_RESTAURATION = "COMMANDE_SELECTIONNER_CLASSEUR_POUR_RESTAURATION";
        private const string COMMANDE_SELECTIONNER_CLASSEUR_DOSSIER_POUR_RESTAURATION = "COMMANDE_SELECTIONNER_CLASSEUR_DOSSIER_POUR_RESTAURATION";
        private const string COMMANDE_LISTER_FT_EDITION_EDI_FORM_OBSOLETE = "COMMANDE_LISTER_FT_EDITION_EDI_FORM_OBSOLETE";
        private const string COMMANDE_DETECTER_DOUBLON_CODE_FT = "COMMANDE_DETECTER_DOUBLON_CODE_FT";
        private const string COMMANDE_DETECTER_DOUBLON_ID_FONC_FT = "COMMANDE_DETECTER_DOUBLON_ID_FONC_FT";
        private const string COMMANDE_REINITIALISER_CYCLE_PC = "COMMANDE_REINITIALISER_CYCLE_PC";
        private const string COMMANDE_SUPPRIMER_DOUBLON_FT = "COMMANDE_SUPPRIMER_DOUBLON_FT";
        private const string COMMANDE_CYCLE_A_IMPRIMER = "COMMANDE_CYCLE_A_IMPRIMER";
        private const string COMMANDE_DETECTER_BRANCHE_PRECEDENT_IDENTIQUE = "COMMANDE_DETECTER_BRANCHE_PRECEDENT_IDENTIQUE";
        private const string COMMANDE_RECODIFIER_IDFONC_PRECEDENT = "COMMANDE_RECODIFIER_IDFONC_PRECEDENT";
        private const string COMMANDE_CHERCHER_TAUXCHANGE = "COMMANDE_CHERCHER_TAUXCHANGE";
        private const string COMMANDE_CHOIX_DEVISE = "COMMANDE_CHOIX_DEVISE";
        #endregion

        #region Properties

        /// <summary>
        /// Cached perimeter for the current domain, filled by BrPerimetreCourant the first time it
        /// is read.
        /// </summary>
        private BusinessResult<Perimetre> _brPerimetreCourant;
        private CycleListeInteropEntity _lookupCycleListeInteropEntity;
        private const string Entete = "Entete";
        private const string PiedPage = "PiedPage";
        private EvaluationAide EvaluationAideManager;
        private BusinessResult<Perimetre> BrPerimetreCourant
        {
            get
            {
                // Computed once: later reads return this first result even if the domain id of the
                // default UI context changes afterwards.
                if (_brPerimetreCourant == null)
                {
                    _brPerimetreCourant = FournisseurPerimetre.DonnerPerimetreParDomaineId(EntreeComptaUIContext.DefaultContext.IdDomaine);
                }

                return _brPerimetreCourant;
            }
        }
        #endregion


        /// <summary>
        /// Callback pour les commandes de la feuilleTravail.
        /// </summary>
        /// <param name="sender">Source du callBack.</param>
        /// <param name="e">Détail du callBack.</param>
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            // Resets the result first, so any command that no branch below or in
            // SelectionnerCommandesFT matches returns an empty string.
            e.Result = string.Empty;

            // The first three comparisons and the string.Equals(a, b) calls are case-sensitive
            // ordinal matches. The e.Command.Equals branches further down ignore case.
            if (string.Equals(e.Command, "ObtenirConditionAffichageNET", StringComparison.Ordinal))
            {
                // Arguments carry a display condition in the native filter syntax, and the
                // converted SQL text is returned as the result.
                string strSQL = ConversionFiltreEvolueCompta.ConvertirConditionDelphi(e.Arguments);
                e.Result = strSQL;
            }
            else if (string.Equals(e.Command, "ObtenirCategorieServiceMoulinette", StringComparison.Ordinal))
            {
                e.Result = ObtenirCategorieServiceMoulinette();
            }
            else if (string.Equals(e.Command, "ObtenirActiviteMoulinette", StringComparison.Ordinal))
            {
                e.Result = ObtenirActiviteMoulinette();
            }
            ////////////////////
            // Restauration des paramètres de la révision
            ///////////////////
            else if (string.Equals(e.Command, COMMANDE_ENREGISTRER_CLASSEUR_REVISION_PARAM))
            {
                ExecuterCommandeEnregistrerClasseur(e);
            }
            else if (string.Equals(e.Command, COMMANDE_REMONTER_AUTO_PARAM_REVISION))
            {
                RestaurationParametrageFormProxy restaurationParametrageFormProxy = UIFormProxy<RestaurationParametrageFormProxy>.Instance;
                // The proxy comes from a shared UIFormProxy instance, and the raw argument string
                // is passed on to it unchanged.
                e.BusinessResult = restaurationParametrageFormProxy.RestaurationAutomatiqueParametrage(e.Arguments);
            }
            else if (string.Equals(e.Command, COMMANDE_EXPORTER_BALANCE))
            {
                this.ExporterBalance(e);
            }
            else if (string.Equals(e.Command, COMMANDE_EXPORTER_MOUVEMENT))
            {
                ExporterMouvement(e);
            }
            else if (string.Equals(e.Command, COMMANDE_ENREGISTRER_COMMENTAIRE_COMPTE))
            {
                EnregistrerCommentaireCompte(e);
            }
            else if (string.Equals(e.Command, COMMANDE_SAISIR_DICOS))
            {
                ExecuterCommandeAfficherSaisieDicos(e);
            }
            else if (string.Equals(e.Command, COMMANDE_CHERCHER_INFOS_CLASSEUR_PMOINS1))
            {
                // Unlike the handlers above, these return their answer as a string that becomes
                // the result sent back.
                e.Result = ChargerInfosClasseurPMoins1(e); // Arguments sont consituées du code du dossier & du code du classeur sous forme de string.
            }
            else if (string.Equals(e.Command, COMMANDE_VERIFIER_ASSOCIATION_REVISION_PERIODE))
            {
                e.Result = this.VerifierAssociationRevisionPeriode(e);
            }
            else if (string.Equals(e.Command, COMMANDE_CHERCHER_INFOS_TVA_REVISION))
            {
                e.Result = this.ChercherInfosTVARevision(e);
            }
            else if (string.Equals(e.Command, COMMANDE_CHERCHER_INFOS_IMPRESSION_CLASSEUR))
            {
                e.Result = this.ChargerInfosImpressionClasseur(e);
            }
            else if (e.Command.Equals(CommandeOuvrirListeCycle, StringComparison.OrdinalIgnoreCase))
            {
                e.Result = this.OuvrirListeCycle(e);
            }
            else if (e.Command.Equals(COMMANDE_PROGTRV_A_IMPRIMER, StringComparison.OrdinalIgnoreCase))
            {
                this.ProgTrvAImprimer(e);
            }
            else if (e.Command.Equals(COMMANDE_CYCLE_A_IMPRIMER, StringComparison.OrdinalIgnoreCase))
            {
                this.CycleAImprimer(e);
            }
            else if (e.Command.Equals(COMMANDE_ACTUALISER_CONDITION_BRANCHE, StringComparison.OrdinalIgnoreCase))
            {
                e.Result = this.ActualiserConditionBranche(e);
            }
            else if (e.Command.Equals(COMMANDE_CHARGER_BLOBCLASSEUR, StringComparison.OrdinalIgnoreCase))
            {
                e.Result = ChargerBlobClasseur(e);
            }
            else if (e.Command.Equals(COMMANDE_SELECTIONNER_CLASSEUR_POUR_RESTAURATION, StringComparison.OrdinalIgnoreCase))
            {
                e.Result = this.SelectionnerClasseurVersion(e);
            }
            else if (e.Command.Equals(COMMANDE_SELECTIONNER_CLASSEUR_DOSSIER_POUR_RESTAURATION, StringComparison.OrdinalIgnoreCase))
            {
                e.Result = this.SelectionnerClasseurDossier(e);
            }
            else if (e.Command.Equals(COMMANDE_REINITIALISER_CYCLE_PC, StringComparison.OrdinalIgnoreCase))
            {
                this.ReinitialiserCyclePC(e);
            }
            else if (e.Command.Equals(COMMANDE_DETECTER_BRANCHE_PRECEDENT_IDENTIQUE, StringComparison.OrdinalIgnoreCase))
            {
                e.Result = this.DetecterBranchePrecedentIdentique(e);
            }
            else if (e.Command.Equals(COMMANDE_RECODIFIER_IDFONC_PRECEDENT, StringComparison.OrdinalIgnoreCase))
            {
                RecodifierIdFonctionnelPrecedent(e);
            }
            else if (e.Command.Equals(COMMANDE_CHERCHER_TAUXCHANGE, StringComparison.OrdinalIgnoreCase))
            {
                e.Result = this.ChercherTauxChange(e);
            }
            else
            {
                // Any command not recognised above is tried against the worksheet-related
                // commands.
                this.SelectionnerCommandesFT(e);
            }
        }

        /// <summary>
        /// Second half of the dispatch. If nothing matches here either, e.Result keeps the empty
        /// string set at the start of CallFromNativeWorld and e.BusinessResult is left untouched.
        /// </summary>
        private void SelectionnerCommandesFT(CallBackEventArgs e)
        {
            if (e.Command.Equals(COMMANDE_DETECTER_DOUBLON_ID_FONC_FT, StringComparison.OrdinalIgnoreCase))
            {
                e.Result = this.ObtenirFeuilTrvIdFonctNonUnique(e);
            }
            else if (e.Command.Equals(COMMANDE_CHOIX_DEVISE, StringComparison.OrdinalIgnoreCase))
            {
                e.Result = OuvrirListeDevise(e);
            }
            else if (e.Command.Equals(COMMANDE_DETECTER_DOUBLON_CODE_FT, StringComparison.OrdinalIgnoreCase))
            {
                e.Result = this.ObtenirFeuilTrvCodeNonUnique(e);
            }
            else if (e.Command.Equals(COMMANDE_SUPPRIMER_DOUBLON_FT, StringComparison.OrdinalIgnoreCase))
            {
                SupprimerDoublonFeuilleTravail(e);
            }
            else if (string.Equals(e.Command, COMMANDE_ENREGISTRER_CLASSEUR_REVISION_DOSSIER))
            {
                ExecuterCommandeEnregistrerClasseurDossier(e);
            }
            else if (e.Command.Equals(COMMANDE_LISTER_FT_EDITION_EDI_FORM_OBSOLETE, StringComparison.OrdinalIgnoreCase))
            {
                e.Result = this.ListerFTEditionAvecFormEdiObsolète(e);
            }
        }

        /// <summary>
        /// Supprime les doublons d'une liste d'identifiant de feuille de travail 
        /// </summary>
        /// <param name="e">Détail du call back.</param>
        public static void SupprimerDoublonFeuilleTravail(CallBackEventArgs e)
        {
            // Starts empty, so the caller receives a successful, empty result when no id is
            // present or none is deleted.
            BusinessResult result = new BusinessResult();
            if (string.IsNullOrEmpty(e.Arguments))
            {
                e.BusinessResult = result;
            }

            StringInteropCollectionContainer containerAInserer;
            // Arguments are expected to be a SOAP-serialized StringInteropCollectionContainer
            // whose items each hold a Guid in text form.
            SoapFormater.DeserializeString(e.Arguments, out containerAInserer);

            //Suppression des FT
            List<Guid> idAInserer = null;
            if (containerAInserer != null && containerAInserer.Items != null)
            {
                //Remove des doublons dans la liste passée en paramètre
                containerAInserer.Items = containerAInserer.Items.Distinct().ToList();

                idAInserer = new List<Guid>();
                Guid idPeriodeAModifier = new Guid();
                // Example: items "A", "A", null, "B" (as Guid strings) give the list [A, B]. Null
                // items are skipped. A value that is not a valid Guid makes the Guid constructor
                // throw a FormatException.
                foreach (StringInterop periodeId in containerAInserer.Items)
                {
                    if (periodeId != null)
                    {
                        idPeriodeAModifier = new Guid(periodeId.Valeur);
                        // Adds an id only if no id already in the list matches it according to
                        // IsEqual.
                        if (!idAInserer.Exists(p => idPeriodeAModifier.IsEqual(p)))
                        {
                            idAInserer.Add(idPeriodeAModifier);
                        }
                    }
                }
            }

            // The service is called only when at least one id remains, so an empty or unreadable
            // payload makes no remote call.
            if (idAInserer != null && idAInserer.HasElement())
            {
                // The service result is merged so its errors or messages reach the native caller
                // through e.BusinessResult.
                BusinessResult res = ServiceProviderHelper<IParamFeuilTrvService>.Instance.SupprimerListeFeuilleTravail(idAInserer);
                result.Merge(res);
            }

            e.BusinessResult = result;
        }

        /// <summary>
        /// Réinitialisation du cyclePC. Commande qui effectue les opérations suivantes:
        ///     - Supprime toutes les feuilles de travail associées au cyclePC
        ///     - Recharge les feuilles de travail "standard" en fonction du  plan comptable du dossier
        ///     - Récupère ceux présents en tvaTable et/ou en jmOrigines
        /// </summary>
        /// <param name="e">CallBack event args.</param>
        public void ReinitialiserCyclePC(CallBackEventArgs e)
        {
            // Collects messages from each step in order: dossier lookup, exercise load, then the
            // service call.
            BusinessResult result = new BusinessResult();
            BusinessResult<Guid> dossierIdResult = new BusinessResult<Guid>();
            string codeDossier = string.Empty;

            // Arguments hold a dossier code in plain text, not serialized data.
            if (!string.IsNullOrEmpty(e.Arguments))
            {
                codeDossier = e.Arguments;
                // With no code the id result keeps the default Guid, so the block below is skipped
                // and the method ends without opening any dialog.
                dossierIdResult = this.DonnerDossierIdDepuisCode(codeDossier);
                result.Merge(dossierIdResult);
            }

            // L'identifiant du dossier ne doit pas être null
            if (!dossierIdResult.Value.IsNullOrEmpty())
            {
                // Opens a modal exercise lookup. A cancelled lookup returns the default Guid and
                // ends the command with no change.
                Guid idExercice = this.OuvrirLookupExercice();
                if (!idExercice.IsNullOrEmpty())
                {
                    // Loads the chosen exercise within the dossier, so the confirmation message
                    // can show its alpha code and the service gets its Id.
                    BusinessResult<Exercice> exerciceResult = this.ExerciceDataProvider.ChargerExercice(dossierIdResult.Value, idExercice);
                    result.Merge(exerciceResult);

                    // Checks the merged result, so a failure at the dossier step also stops the
                    // command here.
                    if (result.IsSuccess && exerciceResult.Value != null)
                    {
                        // Demande de confirmation pour la réinitialisation du CyclePC
                        if (DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierCOntroleForm.MsgConfirmReinitCyclePC", exerciceResult.Value.CodeAlpha), MessageBoxButton.OKCancel, MessageBoxResult.Cancel) == MessageBoxResult.OK)
                        {
                            result.Merge(ServiceProviderHelper<ICompteService>.Instance.ReinitialiserCyclePC(dossierIdResult.Value, exerciceResult.Value.Id));
                        }
                    }
                }
            }

            // Set on every path, including cancellation, so the caller always receives the merged
            // messages.
            e.BusinessResult = result;
        }

        /// <summary>
        /// Méthode qui ramène sous forme de dataContractInterop l'id du dossier et le libellé du dossier sélectionné.
        /// </summary>
        /// <param name="codeDossier">Code alpha du dossier.</param>
        /// <returns>Identifiant du dossier.</returns>
        private BusinessResult<Guid> DonnerDossierIdDepuisCode(string codeDossier)
        {
            // Returns only the dossier Guid. The Value stays the default Guid when the load fails
            // or finds no dossier, and any error is kept in the merged messages.
            BusinessResult<Guid> result = new BusinessResult<Guid>();

            BusinessResult<Dossier> dossierResult = this.DossierDataProvider.ChargerDossierParCode(codeDossier);
            result.Merge(dossierResult);

            // The value is set only on success with a loaded dossier, so callers can test the id
            // alone to know whether a dossier was found.
            if (result.IsSuccess && dossierResult.Value != null)
            {
                result.Value = dossierResult.Value.Id;
            }

            return result;
        }

        /// <summary>
        /// Commande qui récupère toutes les feuilles de "travail" pour un ou tous les dossiers qui ont le type d'édition EDI et dont le formulaire n'est pas associé.
        /// </summary>
        /// <param name="e">CallBack event args.</param>
        public string ListerFTEditionAvecFormEdiObsolète(CallBackEventArgs e)
        {
            // Gathers messages from the dossier lookup and from the query, and is sent back
            // through e.BusinessResult.
            BusinessResult result = new BusinessResult();

            // instanciation du guid de dossier. S'il n'y a pas de code dossier passé en paramètre, aucun filtrage dossier n'est effectué.
            BusinessResult<Guid> idDossierBR = new BusinessResult<Guid>();
            string codeDossier;
            // An empty argument means all dossiers. Otherwise the argument is a dossier code to
            // filter on.
            if (!string.IsNullOrEmpty(e.Arguments))
            {
                codeDossier = e.Arguments;

                idDossierBR = this.DonnerDossierIdDepuisCode(codeDossier);
                result.Merge(idDossierBR);
            }

            // Starts as an empty result, so a cancelled period lookup leads to the empty string
            // below.
            BusinessResult<List<FeuilTrvEdiInfoCle>> feuilTrvEdiInfoCleBR = new BusinessResult<List<FeuilTrvEdiInfoCle>>();

            // A code that resolves to no dossier also leaves the default Guid here, so it takes
            // this unfiltered branch as well. Its merged failure, if any, still makes the method
            // return an empty string.
            if (idDossierBR.Value.IsNullOrEmpty())
            {
                // Aucun filtrage par identifiant de dossier
                feuilTrvEdiInfoCleBR = ServiceProviderHelper<IParamFeuilTrvService>.Instance.ChargerParamFeuilTrvEdiCritereAbsent();
            }
            else
            {
                // Demander un identifiant de période pour affiner le résultat de la requête
                Guid idPeriode = this.OuvrirLookupPeriode();
                if (!idPeriode.IsNullOrEmpty())
                {
                    // The dossier-filtered query goes through the revision service and needs both
                    // the dossier and the period, while the unfiltered query goes through the
                    // worksheet parameter service.
                    feuilTrvEdiInfoCleBR = ServiceProviderHelper<IRevisionService>.Instance.ChargerFeuilTrvEdiCritereAbsent(idDossierBR.Value, idPeriode);
                }
            }

            result.Merge(feuilTrvEdiInfoCleBR);
            e.BusinessResult = result;

            // The serialized list is returned only on success with at least one row; otherwise the
            // caller gets an empty string and reads the outcome from e.BusinessResult.
            if (result.IsSuccess && feuilTrvEdiInfoCleBR.Value != null && feuilTrvEdiInfoCleBR.Value.HasElement())
            {
                FeuilTrvEdiInfoCleInteropConteneur feuilTrvEdiInfoCleInteropConteneur = new FeuilTrvEdiInfoCleInteropConteneur();
                feuilTrvEdiInfoCleInteropConteneur.Items = new List<FeuilTrvEdiInfoCleInterop>();

                foreach (FeuilTrvEdiInfoCle feuilTrvEdiInfo in feuilTrvEdiInfoCleBR.Value)
                {
                    //Passage en objets serialisables par dataContractInterop
                    FeuilTrvEdiInfoCleInterop feuilTrvEdiInfoCleInterop = new FeuilTrvEdiInfoCleInterop
                    {
                        Code = feuilTrvEdiInfo.Code,
                        Libelle = feuilTrvEdiInfo.Libelle,
                        IdFonctionnel = feuilTrvEdiInfo.IdFonctionnel,
                        NumeroVersion = feuilTrvEdiInfo.NumeroVersion,
                        CFormeCode = feuilTrvEdiInfo.CFormeCode,
                        CFormeTypEdi = feuilTrvEdiInfo.CFormeTypEdi,
                        CFormePropriete = feuilTrvEdiInfo.CFormePropriete,
                    };

                    feuilTrvEdiInfoCleInteropConteneur.Items.Add(feuilTrvEdiInfoCleInterop);
                }

                e.BusinessResult = result;
                return SoapFormater.Serialize(feuilTrvEdiInfoCleInteropConteneur);
            }

            return string.Empty;
        }

        /// <summary>
        /// Ouvre lookup exercice
        /// </summary>
        /// <returns>Id Exercice</returns>
        private Guid OuvrirLookupExercice()
        {
            // Each call creates a new helper and attaches the initialisation handler to that
            // helper's own events, so handlers do not pile up across calls.
            LookupHelper lookupHelperExercice = LookupHelper.CreateHelper();
            lookupHelperExercice.KindId = "CO.Periodes.ExerciceLookupKind";
            lookupHelperExercice.IsMultiSelection = false;
            // The Initialize handler is declared in another part of this partial class.
            ExerciceLookupModule.LookupEvents[lookupHelperExercice].Initialize += this.RevisionInteropServiceReceiver_Initialize;

            Guid exerciceId = new Guid();
            // Single selection is set above, so on OK only the first selected key is read. It is
            // cast to Guid, which assumes the exercise lookup uses Guid keys.
            if (lookupHelperExercice.ShowDialog() == DialogResult.OK)
            {
                exerciceId = (Guid)lookupHelperExercice.SelectedKeys[0];
            }

            return exerciceId;
        }

        /// <summary>
        /// Ouvre lookup période       
        /// </summary>
        /// <returns> Id période</returns>
        private Guid OuvrirLookupPeriode()
        {
            LookupHelper lookupPeriode = LookupHelper.CreateHelper();
            lookupPeriode.KindId = "CO.Periodes.PeriodeLookupKind";
            lookupPeriode.IsMultiSelection = false;
            // Same pattern as the exercise lookup, with a handler specific to periods.
            PeriodeLookupModule.LookupEvents[lookupPeriode].Initialize += this.LookupEventsManager_InitializeLookupPeriode;

            // Stays the default Guid when the user cancels, and callers test for that to stop
            // their command.
            Guid periodeId = new Guid();
            if (lookupPeriode.ShowDialog() == DialogResult.OK)
            {
                periodeId = (Guid)lookupPeriode.SelectedKeys[0];
            }

            return periodeId;
        }

        /// <summary>
        /// Recodifier l'identifiant fonctionnel de tous les parametrages de branche dont l'id fonctionnel est parent de l'identifiant fonctionnel passé en paramètre 
        /// </summary>
        /// <param name="e">Callback</param>
        private static void RecodifierIdFonctionnelPrecedent(CallBackEventArgs e)
        {
            // Starts empty, so the caller receives an empty successful result if no branch
            // identifier can be read.
            BusinessResult result = new BusinessResult();

            if (string.IsNullOrEmpty(e.Arguments))
            {
                e.BusinessResult = result;
            }

            ParamBrancheInterop paramBrancheInterop;
            // Arguments are expected to be a SOAP-serialized ParamBrancheInterop. Its Id is text
            // that must parse as a Guid, or the Guid constructor throws a FormatException.
            SoapFormater.DeserializeString(e.Arguments, out paramBrancheInterop);

            if (paramBrancheInterop != null)
            {
                Guid idPeriodeAModifier = new Guid(paramBrancheInterop.Id);

                // The service is called only for a non-empty id. It receives that id together with
                // the domain id carried in the same payload.
                if (!idPeriodeAModifier.IsNullOrEmpty())
                {
                    result.Merge(ServiceProviderHelper<IParamProgTravailService>.Instance.RecodifierIdFoncPrecedentParamBranche(idPeriodeAModifier, paramBrancheInterop.DomaineId));
                }
            }

            e.BusinessResult = result;
        }

    }
}
