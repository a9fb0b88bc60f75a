/*
 * Drives a modal dialog for entering a lettrage adjustment entry of type Reglement or Change.
 * InitialiserContexte must run first: it stores the context, loads the lettrage preferences,
 * journal and third-party account, and builds a draft entry shown through EcartLettrageUI. When
 * the manager raises SaveExecuted, the edited rows are turned back into an Ecriture with one
 * Mouvement per movement row. The entry is then checked, and it is exposed through EcritureValide
 * only if every step succeeds. The stored context and row 0 of ListeEcartLettrageEcritureUI are
 * the shared state that both phases read.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using Lanlavik.Data;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.SaisieEcartLettrage;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Windows.Lookups;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;

    /// <summary>
    /// Module de saisie des écarts de lettrages
    /// </summary>
    public class SaisieEcartLettrageModule : UIItemModule<EcartLettrageUI, SaisieEcartLettrage.EcartLettrageUIView>, ISaisieEcartLettrageModule
    {
        #region Champs Statiques d'UI

        /// <summary>
        /// View properties are registered by name, so each string must match the property of that
        /// name declared below, which reads and writes through GetValue/SetValue.
        /// </summary>
        public static readonly ViewBase<Lanlavik.Windows.Data.ItemOfEntity<EcartLettrageUI>>.ViewValueProperty<SaisieEcartLettrageModule, string> TitreSaisieEcartLettrageProperty =
                 new ViewValueProperty<SaisieEcartLettrageModule, string>("TitreSaisieEcartLettrage");

        /// <summary>
        /// Registered for binding, but the VisibiliteInfosDevise property computes its value from
        /// _contexte rather than reading this slot.
        /// </summary>
        public static readonly ViewBase<Lanlavik.Windows.Data.ItemOfEntity<EcartLettrageUI>>.ViewValueProperty<SaisieEcartLettrageModule, System.Windows.Visibility> VisibiliteInfosDeviseProperty =
                 new ViewValueProperty<SaisieEcartLettrageModule, System.Windows.Visibility>("VisibiliteInfosDevise");

        /// <summary>
        /// Same as above: the VisibiliteInfosEcartChange getter computes its result from _contexte
        /// on each read.
        /// </summary>
        public static readonly ViewBase<Lanlavik.Windows.Data.ItemOfEntity<EcartLettrageUI>>.ViewValueProperty<SaisieEcartLettrageModule, System.Windows.Visibility> VisibiliteInfosEcartChangeProperty =
                 new ViewValueProperty<SaisieEcartLettrageModule, System.Windows.Visibility>("VisibiliteInfosEcartChange");

        /// <summary>
        /// Holds the debit column header text, which InitialiserContexte fills only when currency
        /// information is visible.
        /// </summary>
        public static readonly ViewBase<Lanlavik.Windows.Data.ItemOfEntity<EcartLettrageUI>>.ViewValueProperty<SaisieEcartLettrageModule, string> LibelleEnteteColonneMontantDebitDeviseProperty =
                 new ViewValueProperty<SaisieEcartLettrageModule, string>("LibelleEnteteColonneMontantDebitDevise");

        public static readonly ViewBase<Lanlavik.Windows.Data.ItemOfEntity<EcartLettrageUI>>.ViewValueProperty<SaisieEcartLettrageModule, string> LibelleEnteteColonneMontantCreditDeviseProperty =
                 new ViewValueProperty<SaisieEcartLettrageModule, string>("LibelleEnteteColonneMontantCreditDevise");

        #endregion

        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SaisieEcartLettrageModule" />.
        /// </summary>
        public SaisieEcartLettrageModule()
            : base()
        {
            // Save processing is wired once per instance, so each validation of the modal rebuilds
            // the entry from the current UI state.
            this.Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);

            // Registers on the LibellePiece lookup's Initialize event so that, when that lookup
            // opens, its parameters carry the current dossier.
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.LibellePieceLookupModule.LookupEvents[EcartLettrageEcritureUIView.LibellePieceProperty].Initialize += this.SaisieEcartLettrageModule_Initialize;
        }

        /// <summary>
        /// Fills the lookup's DossierId from the default UI context, so the entry labels it offers
        /// belong to the dossier being worked on.
        /// </summary>
        private void SaisieEcartLettrageModule_Initialize(object sender, InitializeLookupModuleEventArgs<ComptaGenerale.Ecritures.Listes.LibellePieceLookupParam> e)
        {
            e.Params.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
        }
        #endregion

        #region Evenements d'ecran

        /// <summary>
        /// traitement declenché lors de la validation de la modale
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            //On commence par valoriser les champs des écritures et mouvements à capter.

            EcritureRulesManager ecritureManager = new EcritureRulesManager();

            // Row 0 of the entry list supplies the journal, date and provenance, so the list must
            // hold a row and DateDernierePiece must be set; _contexte must already hold the
            // ExerciceId from InitialiserContexte.
            BusinessResult<Ecriture> resultEcritureInitialisee = ecritureManager.InitialiserEcriture(this.FournisseurDonneesEcriture, EntreeComptaUIContext.DefaultContext.DossierId, _contexte.ExerciceId, this.CurrentItem.ListeEcartLettrageEcritureUI[0].JournalId, this.CurrentItem.ListeEcartLettrageEcritureUI[0].DateDernierePiece.Value, EntreeComptaUIContext.DefaultContext.CodeCollaborateur, this.CurrentItem.ListeEcartLettrageEcritureUI[0].ProvenanceEcriture);

            // The later steps run only when the entry was created and the result reports no error.
            if (this.CheckBusinessResult(resultEcritureInitialisee) && resultEcritureInitialisee.Value != null)
            {
                // Copies date, label, piece number, currency and rate from row 0 onto the new
                // entry before any movement is added.
                this.ValoriserEcritureInitialisee(resultEcritureInitialisee.Value);

                // Both values are declared outside the loop, so a row with neither Debit nor
                // Credit set reuses the amount and direction of the previous row.
                decimal? montant = 0;
                SensMontant sens = SensMontant.Credit;

                // A ce stade, la collection listeMvt contient les mouvements des comptes tiers dont les écarts doivent être enregistrés
                for (int i = 0; i < this.CurrentItem.ListeEcartLettrageMvtUI.Count; i++)
                {
                    // Debit takes priority: a row with Debit 12.50 gives montant 12.50 with sens
                    // Debit, and Credit is looked at only when Debit is null.
                    if (this.CurrentItem.ListeEcartLettrageMvtUI[i].Debit != null)
                    {
                        montant = this.CurrentItem.ListeEcartLettrageMvtUI[i].Debit;
                        sens = SensMontant.Debit;
                    }
                    else if (this.CurrentItem.ListeEcartLettrageMvtUI[i].Credit != null)
                    {
                        montant = this.CurrentItem.ListeEcartLettrageMvtUI[i].Credit;
                        sens = SensMontant.Credit;
                    }
                    // Each call adds one movement on the row's account to the entry held in
                    // resultEcritureInitialisee.Value.
                    BusinessResult<Mouvement> resultMvtInitialise = ecritureManager.InitialiserMouvement(resultEcritureInitialisee.Value, FournisseurDonneesEcriture, this.CurrentItem.ListeEcartLettrageMvtUI[i].CompteId, montant.Value, sens, false);

                    // Merging each movement result into the entry result means one failed movement
                    // blocks all later movement fill-in and the final check.
                    resultEcritureInitialisee.Merge(resultMvtInitialise);

                    if (this.CheckBusinessResult(resultEcritureInitialisee))
                    {
                        // Uses index i into ListeMouvement, so this relies on InitialiserMouvement
                        // appending movements in the same order as the UI rows.
                        this.ValoriserMvtInitialise(resultEcritureInitialisee.Value.ListeMouvement[i], i);
                    }
                }

                if (this.CheckBusinessResult(resultEcritureInitialisee))
                {
                    // The entry parameters must load correctly before the entry is validated.
                    var resultat = this.FournisseurDonneesEcriture.DonnerParamEcriture();

                    if (this.CheckBusinessResult(resultat))
                    {
                        // Checks and updates the complete entry, using the current dossier's
                        // account number length and identifying the caller as SaisieEcart.
                        var resultControleEtMiseAjourEcriture = ecritureManager.ControlerEtMAJEcriture(resultEcritureInitialisee.Value, FournisseurDonneesEcriture, this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, false, ModuleAppelant.SaisieEcart);

                        resultEcritureInitialisee.Merge(resultControleEtMiseAjourEcriture);

                        if (this.CheckBusinessResult(resultEcritureInitialisee))
                        {
                            // EcritureValide is assigned only after every step succeeds; on any
                            // failure it keeps whatever value it held before.
                            this.EcritureValide = resultEcritureInitialisee.Value;
                        }
                    }
                }
            }
        }


        #endregion

        #region Méthodes

        /// <summary>
        /// initialisation du contexte que va utiliser la modale
        /// </summary>
        /// <param name="contexte"></param>
        public void InitialiserContexte(ContexteSaisieEcartLettrageUI contexte)
        {
            // A null context leaves the module unchanged: no title, no data and no edit session.
            if (contexte != null)
            {
                //on enregistre le contexte
                this._contexte = contexte;
                //on nettoit le n° de piece 
                this._contexte.NoFacture = EcritureRules.NumeroPieceCharge(contexte.NoFacture);
                //propriétés d'UI 
                TitreSaisieEcartLettrage = ObtenirTitreModale(contexte.TypeEcartLettrage);
                //on charge les données nécessaires à l'affichage
                BusinessResult<EcartLettrageUI> resultatChargement = InitialiserSaisieEcartLettrage(contexte);

                // Only a successful load that also produced a value is shown; otherwise
                // CurrentEntity is not replaced.
                if (CheckBusinessResult(resultatChargement) && resultatChargement.Value != null)
                {
                    // Currency column headers are computed only when VisibiliteInfosDevise is
                    // Visible, which happens when the context flags a settlement adjustment
                    // generated from an exchange adjustment.
                    if (VisibiliteInfosDevise == System.Windows.Visibility.Visible)
                    {
                        // The header text depends on the currency of row 0 of the entry list.
                        this.LibelleEnteteColonneMontantDebitDevise = EcartLettrageUIRules.DonnerLibelleEnteteColonneMontantDebitDevise(resultatChargement.Value.ListeEcartLettrageEcritureUI[0].DeviseId);
                        this.LibelleEnteteColonneMontantCreditDevise = EcartLettrageUIRules.DonnerLibelleEnteteColonneMontantCreditDevise(resultatChargement.Value.ListeEcartLettrageEcritureUI[0].DeviseId);
                    }

                    // Setting the entity comes first, because CurrentItem and its lists are
                    // reached through it.
                    this.CurrentEntity = resultatChargement.Value;
                    // Edit mode is opened on the item, the entry list and row 0, in that order,
                    // before row 0 is changed, so the assignments that follow happen inside the
                    // edit session.
                    this.CurrentItem.BeginEdit();
                    this.CurrentItem.ListeEcartLettrageEcritureUI.BeginEdit();
                    this.CurrentItem.ListeEcartLettrageEcritureUI[0].BeginEdit();
                    // Manager_SaveExecuted later reads this provenance and label from row 0 when
                    // it rebuilds the entry.
                    this.CurrentItem.ListeEcartLettrageEcritureUI[0].ProvenanceEcriture = ObtenirProvenanceEcriture(contexte.TypeEcartLettrage);
                    // The modal title becomes the default entry label, and
                    // ValoriserEcritureInitialisee copies it into the entry's Libelle.
                    this.CurrentItem.ListeEcartLettrageEcritureUI[0].LibellePiece = TitreSaisieEcartLettrage;
                }
            }
        }

        /// <summary>
        /// Valorisation des champs de l'écritures initialisés
        /// </summary>
        private void ValoriserEcritureInitialisee(Ecriture ecriture)
        {
            // Every header field comes from row 0 of the entry list, the same row that gave the
            // journal and date to InitialiserEcriture.
            ecriture.EcritureInfosBase.DatePiece = this.CurrentItem.ListeEcartLettrageEcritureUI[0].DateDernierePiece;
            ecriture.EcritureInfosBase.Libelle = this.CurrentItem.ListeEcartLettrageEcritureUI[0].LibellePiece;
            ecriture.EcritureInfosBase.NoPiece = this.CurrentItem.ListeEcartLettrageEcritureUI[0].NumeroPiece;
            ecriture.EcritureInfosComplementaire.DeviseId = this.CurrentItem.ListeEcartLettrageEcritureUI[0].DeviseId;
            ecriture.EcritureInfosComplementaire.TauxChange = this.CurrentItem.ListeEcartLettrageEcritureUI[0].TauxChange;
        }

        /// <summary>
        /// Oavorisation des champs des mouvements initialisés
        /// </summary>
        /// <param name="mvt"></param>
        /// <param name="indexListeMvt"></param>
        private void ValoriserMvtInitialise(Mouvement mvt, int indexListeMvt)
        {
            // indexListeMvt points to the same position in ListeEcartLettrageMvtUI as the
            // movement's position in the entry, so each label, number, currency, rate and currency
            // amount reaches its matching movement.
            mvt.MvtInfosSaisie.Libelle = this.CurrentItem.ListeEcartLettrageMvtUI[indexListeMvt].LibelleMvt;
            mvt.MvtInfosSaisie.Numero = this.CurrentItem.ListeEcartLettrageMvtUI[indexListeMvt].NumeroFacture;
            mvt.MvtInfosComplementaire.DeviseId = this.CurrentItem.ListeEcartLettrageMvtUI[indexListeMvt].DeviseId;
            mvt.MvtInfosComplementaire.TauxChange = this.CurrentItem.ListeEcartLettrageMvtUI[indexListeMvt].TauxChange;
            mvt.MvtInfosComplementaire.MontantCreditDevise = this.CurrentItem.ListeEcartLettrageMvtUI[indexListeMvt].CreditDevise;
            mvt.MvtInfosComplementaire.MontantDebitDevise = this.CurrentItem.ListeEcartLettrageMvtUI[indexListeMvt].DebitDevise;
        }

        /// <summary>
        /// Initialisation des infos à remonter dans la modale de saisie d'écart
        /// </summary>
        /// <param name="contexte"></param>
        private BusinessResult<EcartLettrageUI> InitialiserSaisieEcartLettrage(ContexteSaisieEcartLettrageUI contexte)
        {
            // Collects the result of every load step; Value stays null unless the last conversion
            // to the UI succeeds.
            BusinessResult<EcartLettrageUI> resultat = new BusinessResult<EcartLettrageUI>();

            // These ids are filled by ObtenirLienDossierEtalon but are not read again in this
            // method.
            Guid? idEtalon = new Guid?();
            Guid? idStandard = new Guid?();

            // The returned dossier is what the preferences are loaded for; its failure is merged
            // into resultat.
            var resultLiensEtalon = ObtenirLienDossierEtalon(out idEtalon, out idStandard);

            resultat.Merge(resultLiensEtalon);

            if (this.CheckBusinessResult(resultLiensEtalon) && resultLiensEtalon.Value != null)
            {
                // Loads the lettrage preference synthesis using the current dossier's Id.
                var resultPreferences = this.InstanceFor<LettragePrefDataProvider>(LettragePrefDataProvider.Description).ChargerSynthese(resultLiensEtalon.Value.Id);

                resultat.Merge(resultPreferences);

                // A failed or empty load does not clear PreferencesLettrage.
                if (resultPreferences.IsSuccess && resultPreferences.Value != null)
                {
                    this.PreferencesLettrage = resultPreferences.Value;
                }
            }

            // PreferencesLettrage keeps any value set earlier when the synthesis load fails or
            // returns nothing; with no value at all, the merged result is returned without an
            // adjustment entry.
            if (this.PreferencesLettrage == null)
            {
                return resultat;
            }

            // The preferences give the journal code for adjustment entries; the provider loads
            // that journal or creates it for the dossier and fiscal year.
            var resultJournal = this.JournalDataProvider.ChargerCreerJournalParCode(DossierId, contexte.ExerciceId, this.PreferencesLettrage.JournalEcritureEcart, this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);

            resultat.Merge(resultJournal);

            // Loads the third-party account from the context, for the context's fiscal year.
            var resultCompteTiers = this.CompteDataProvider.ChargerCompteParId(DossierId, contexte.ExerciceId, contexte.CompteId);

            resultat.Merge(resultCompteTiers);

            // The entry data provider must be configured before CreerEcritureOdEcartLettrage uses
            // it; its result is merged so that a failure stops the build.
            resultat.Merge(this.InitialiserFournisseurDonneesEcriture());

            // Any failure among the journal, account or provider steps skips building the
            // adjustment entry entirely.
            if (this.CheckBusinessResult(resultat))
            {
                // Builds a transient Lettrage from the context; it needs at least one movement in
                // ListeMvtLettrage.
                Lettrage lettrage = InitialiserEntiteLettrage(contexte);

                // Creates the adjustment entry for the account and invoice number, taking into
                // account the type and the two flags that say whether this adjustment was
                // generated from another kind of adjustment.
                var resultEcritureEcart = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageRules.CreerEcritureOdEcartLettrage(this.FournisseurDonneesEcriture, contexte.CompteId, contexte.NoFacture, string.Empty, lettrage, this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, contexte.TypeEcartLettrage, contexte.EstEcartRgltGenereDepuisEcartChange, contexte.EstEcartChangeGenereDepuisLettragePartiel);

                resultat.Merge(resultEcritureEcart);

                // The conversion to the UI needs the journal, the account and the entry all
                // present, because it reads the journal code and the account number.
                if (this.CheckBusinessResult(resultat))
                {
                    // Reprise des résultats dans le UI
                    if (resultJournal.Value != null && resultCompteTiers.Value != null && resultEcritureEcart.Value != null)
                    {
                        resultat.Merge(resultEcritureEcart);

                        // The entry is turned into the UI model, with this module passed in so
                        // that the rules can reach it.
                        if (this.CheckBusinessResult(resultat) && resultEcritureEcart.Value != null)
                        {
                            //Valorisation de l'UI à partir de l'entité écriture.
                            var resultUI = EcartLettrageUIRules.EcritureVersEcartLettrageUI(resultEcritureEcart.Value, contexte, resultJournal.Value.Code, resultCompteTiers.Value.CompteInfosBase.Compte, this);

                            resultat.Merge(resultUI);

                            // Value is set only here, so callers can treat a null Value as a
                            // failed load.
                            if (resultat.IsSuccess && resultUI.Value != null)
                            {
                                resultat.Value = resultUI.Value;
                            }
                        }
                    }
                }
            }
            // On an early failure the returned result carries the errors and a null Value.
            return resultat;
        }

        /// <summary>
        /// Initialisation de la fabrique d'entités écritures
        /// </summary>
        private BusinessResult InitialiserFournisseurDonneesEcriture()
        {
            // The manager is used here only for its EcritureRules, which are passed into the
            // provider's configuration.
            var ecritureManager = new EcritureRulesManager();

            // This dossier lookup uses the context attached to this module, while the other calls
            // in this method use the default context.
            var resultLiens = this.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(EntreeComptaUIContext.GetContext(this).DossierId);

            // Stays Guid.Empty when the dossier cannot be loaded; that load failure is not added
            // to the returned result.
            Guid identifiantDossier = new Guid();
            if (resultLiens.IsSuccess && resultLiens.Value != null)
            {
                identifiantDossier = resultLiens.Value.Id;
            }

            // EtalonId receives the loaded dossier's Id, and StandardId and MasqueAAppliquer are
            // left null.
            EcritureRulesManagerParam param = new EcritureRulesManagerParam
            {
                DossierId = EntreeComptaUIContext.GetContext(this).DossierId,
                EtalonId = identifiantDossier,
                MasqueAAppliquer = null,
                UtilisateurId = EntreeComptaUIContext.DefaultContext.UtilisateurId,
                StandardId = null
            };

            // Only the provider's configuration result is returned, and the caller merges it into
            // the load result.
            return this.FournisseurDonneesEcriture.InitialiserContexteParametrage(param, ecritureManager.EcritureRules);
        }

        /// <summary>
        /// Permet d'Initialiser l'entité Lettrage à partir des Informations du contexte.
        /// </summary>
        /// <param name="contexte">The contexte.</param>
        /// <returns></returns>
        private static Lettrage InitialiserEntiteLettrage(ContexteSaisieEcartLettrageUI contexte)
        {
            // Each call creates a fresh Id; DateModification is taken from the first context
            // movement, so ListeMvtLettrage must not be empty.
            Lettrage lettrage = new Lettrage
            {
                Code = contexte.CodeLettrage,
                Collaborateur = EntreeComptaUIContext.DefaultContext.CodeCollaborateur,
                DateModification = contexte.ListeMvtLettrage[0].DateModification,
                DateValeur = contexte.DateDerniereEcriture,
                DossierId = EntreeComptaUIContext.DefaultContext.DossierId,
                Id = Guid.NewGuid(),
                ListeMvt = new System.Collections.Generic.List<IMvtLettrage>()
            };
            // The context movements are added to a newly created list, so lettrage.ListeMvt is a
            // different list object from contexte.ListeMvtLettrage.
            lettrage.ListeMvt.AddRange(contexte.ListeMvtLettrage);

            // The context's adjustment entry, if any, is passed on to CreerEcritureOdEcartLettrage
            // through the lettrage.
            lettrage.EcritureEcart = contexte.EcritureEcart;

            // The mode is always Automatique, whatever the context says.
            lettrage.Mode = ModeLettrage.Automatique;

            return lettrage;
        }
        /// <summary>
        /// Récupération du titre de la modale grâce a une resource
        /// </summary>
        /// <param name="typeEcart"></param>
        /// <returns></returns>
        private static string ObtenirTitreModale(TypeEcartLettrage typeEcart)
        {
            // Any type other than Reglement or Change returns an empty title, which then also
            // becomes the default entry label.
            string titreModale = string.Empty;
            switch (typeEcart)
            {
                // The titles are resource keys resolved through ApplicationResources.
                case TypeEcartLettrage.Reglement:
                    titreModale = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.SaisieEcartLettrageForm.EcartReglement");
                    break;

                case TypeEcartLettrage.Change:
                    titreModale = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.SaisieEcartLettrageForm.EcartChange");
                    break;

            }
            return titreModale;
        }

        /// <summary>
        /// Renvoit de la provenance de l'écriture
        /// </summary>
        /// <param name="typeEcart"></param>
        /// <returns></returns>
        private static ProvenanceEcriture ObtenirProvenanceEcriture(TypeEcartLettrage typeEcart)
        {
            // The default branch always sets a value, so the Value read below never meets a null.
            ProvenanceEcriture? provenance = new ProvenanceEcriture?();
            switch (typeEcart)
            {
                case TypeEcartLettrage.Change:
                    provenance = ProvenanceEcriture.EcartChange;
                    break;
                // Every type other than Change, including Reglement, maps to EcartReglement.
                default:
                    provenance = ProvenanceEcriture.EcartReglement;
                    break;
            }
            return provenance.Value;
        }

        /// <summary>
        /// Loads the current dossier and returns the ids of its first valid non-standard and
        /// standard calibration links with role ComptaEtalonne.
        /// </summary>
        private BusinessResult<Dossier> ObtenirLienDossierEtalon(out Guid? idEtalon, out Guid? idStandard)
        {
            var resultatDossier = this.DossierDataProvider.ChargerDossierCourant(EntreeComptaUIContext.DefaultContext.DossierId);

            // Both ids start as Guid.Empty and stay so when the dossier load fails or no matching
            // link exists.
            idEtalon = new Guid?(Guid.Empty);
            idStandard = new Guid?(Guid.Empty);
            
            if (this.CheckBusinessResult(resultatDossier) && resultatDossier.Value != null)
            {
                var dossier = resultatDossier.Value;

                // The non-standard link gives idEtalon and the standard link gives idStandard; the
                // two are looked up on the same list of links.
                LienDossierEtalon lienDossierEtalon = DossierEtalonRules.DonnerPremierLienDossierEtalonNonStandardValide(dossier.ListeLienDossierEtalon, RoleEtalon.ComptaEtalonne);

                LienDossierEtalon lienDossierStandard = DossierEtalonRules.DonnerPremierLienDossierEtalonStandardValide(dossier.ListeLienDossierEtalon, RoleEtalon.ComptaEtalonne);

                if (lienDossierEtalon != null)
                {
                    idEtalon = lienDossierEtalon.DossierEtalonId;
                }

                if (lienDossierStandard != null)
                {
                    idStandard = lienDossierStandard.DossierEtalonId;
                }

                // When IsEqual reports the two ids equal, idEtalon is cleared to null and only
                // idStandard keeps the value.
                if (idStandard.IsEqual(idEtalon))
                {
                    idEtalon = null;
                }
            }

            // The dossier result is returned unchanged, so callers can merge its errors and read
            // the dossier.
            return resultatDossier;
        }


        #endregion

        #region Propriétés d'UI

        /// <summary>
        /// Bound title of the modal, set from the adjustment type in InitialiserContexte.
        /// </summary>
        public string TitreSaisieEcartLettrage
        {
            get
            {
                return GetValue<string>(TitreSaisieEcartLettrageProperty);
            }
            set
            {
                SetValue<string>(TitreSaisieEcartLettrageProperty, value);
            }
        }

        /// <summary>
        /// Recomputed when the adjustment type or the initialization state changes; Visible only
        /// when the context flag EstEcartRgltGenereDepuisEcartChange is true, and Collapsed when
        /// the context or flag is null or the flag is false.
        /// </summary>
        [DependOn("CurrentItem.TypeEcartLettrage")]
        [DependOn("CurrentItem.IsInitialized")]
        public System.Windows.Visibility VisibiliteInfosDevise
        {
            get
            {
                System.Windows.Visibility resultat = System.Windows.Visibility.Collapsed;
                if (_contexte != null)
                {
                    if (_contexte.EstEcartRgltGenereDepuisEcartChange.HasValue)
                    {
                        if (_contexte.EstEcartRgltGenereDepuisEcartChange.Value)
                        {
                            resultat = System.Windows.Visibility.Visible;
                        }
                    }
                }
                return resultat;
            }
        }

        /// <summary>
        /// Visible for Change adjustments, and for Reglement adjustments whose flag marks them as
        /// generated from an exchange adjustment; a null flag counts as false.
        /// </summary>
        public System.Windows.Visibility VisibiliteInfosEcartChange
        {
            get
            {
                System.Windows.Visibility resultat = System.Windows.Visibility.Collapsed;
                if (_contexte != null)
                {
                    if (_contexte.TypeEcartLettrage == TypeEcartLettrage.Change
                        || (_contexte.TypeEcartLettrage == TypeEcartLettrage.Reglement && _contexte.EstEcartRgltGenereDepuisEcartChange.GetValueOrDefault()))
                    {
                        resultat = System.Windows.Visibility.Visible;
                    }
                }
                return resultat;
            }
        }

        /// <summary>
        /// Debit currency column header, written by InitialiserContexte from row 0's currency.
        /// </summary>
        public string LibelleEnteteColonneMontantDebitDevise
        {
            get
            {
                return GetValue<string>(LibelleEnteteColonneMontantDebitDeviseProperty);
            }
            set
            {
                SetValue<string>(LibelleEnteteColonneMontantDebitDeviseProperty, value);
            }
        }

        /// <summary>
        /// Credit currency column header, filled the same way as the debit header.
        /// </summary>
        public string LibelleEnteteColonneMontantCreditDevise
        {
            get
            {
                return GetValue<string>(LibelleEnteteColonneMontantCreditDeviseProperty);
            }
            set
            {
                SetValue<string>(LibelleEnteteColonneMontantCreditDeviseProperty, value);
            }
        }

        #endregion

        #region Propriétés internes
        /// <summary>
        /// Kept across loads; InitialiserSaisieEcartLettrage replaces it only when a synthesis load
        /// returns a value.
        /// </summary>
        public CO_PrefLettrage PreferencesLettrage { get; set; }

        /// <summary>
        /// Set by InitialiserContexte and read by the visibility properties and the save handler;
        /// it stays null until a non-null context is passed.
        /// </summary>
        private ContexteSaisieEcartLettrageUI _contexte { get; set; }

        /// <summary>
        /// The validated entry built in Manager_SaveExecuted, assigned only on full success.
        /// </summary>
        public Ecriture EcritureValide { get; set; }

        /// <summary>
        /// Gets the fournisseur donnees ecriture.
        /// </summary>
        private FournisseurDonneesEcriture FournisseurDonneesEcriture
        {
            get
            {
                // Resolved through InstanceFor on every access, using the provider's default
                // description.
                return this.InstanceFor<FournisseurDonneesEcriture>(FournisseurDonneesEcriture.DefaultDescription);
            }
        }

        /// <summary>
        /// Obtient la propriété JournalDataProvider.
        /// </summary>
        private JournalDataProvider JournalDataProvider
        {
            get
            {
                // Resolved through InstanceFor on every access.
                return this.InstanceFor<JournalDataProvider>(JournalDataProvider.Description);
            }
        }

        /// <summary>
        /// Accesseur sur le dataprovider de compte tiers
        /// </summary>
        private CompteDataProvider CompteDataProvider
        {
            get
            {
                return this.InstanceFor<CompteDataProvider>(CompteDataProvider.Description);
            }
        }

        /// <summary>
        /// Obtient la propriété DossierDataProvider.
        /// </summary>
        private DossierDataProvider DossierDataProvider
        {
            get
            {
                return this.InstanceFor<DossierDataProvider>(DossierDataProvider.Description);
            }
        }

        /// <summary>
        /// Obtient le dossier courant
        /// </summary>
        public Guid DossierId
        {
            get
            {
                // Always the default context's dossier, not the context attached to this module.
                return EntreeComptaUIContext.DefaultContext.DossierId;
            }
        }
        /// <summary>
        /// Obtient l'exercice courant
        /// </summary>
        public Guid? ExerciceId
        {
            get
            {
                // Null when the entry list is missing or empty; otherwise the fiscal year of row
                // 0.
                if (this.CurrentItem.ListeEcartLettrageEcritureUI != null && this.CurrentItem.ListeEcartLettrageEcritureUI.HasElement())
                {
                    return this.CurrentItem.ListeEcartLettrageEcritureUI[0].ExerciceId ?? null;
                }

                return null;
            }
        }

        #endregion
    }
}
