/*
 * Supplies the bank statement entry screen with computed display values and access rights that its
 * bindings read. Some are plain values kept in the property store through GetValue and SetValue,
 * while others are recomputed on every read from data providers and from
 * ReleveBancaireEcriStrategie, with each result passed through CheckBusinessResult. DependOn
 * attributes name the properties a computed value is derived from. The debit and credit totals and
 * the last piece number rely on OrdreAffichageMontantsDebitCredit, CompteIdCourant and the current
 * entry. The overrides at the end narrow the rights and the execution of the inherited commands
 * for settling an entry, editing a movement and attaching documents.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Collections.Generic;

    using Lanlavik;
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.CFGIP.General.Tiers;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Rights;

    public partial class SaisieReleveBancaireModule : ReleveBancaireModuleBase, IFournisseurDonneesExercice
    {
        /// <summary>
        /// Droit associiatf à l'affichage du pannel des infos de la faxtation
        /// </summary>
        public RightType InfosDernierReleveRightType
        {
            // Held in the property store under InfosDernierReleveRightTypeProperty rather than in
            // a field, so reads and writes go through GetValue and SetValue.
            get => GetValue<RightType>(InfosDernierReleveRightTypeProperty);
            set => SetValue(InfosDernierReleveRightTypeProperty, value);
        }

        /// <summary>
        /// Droit associatif à l'onglet Qualif RB collab
        /// </summary>
        public RightType AccesQualifReleveBancaireCollaboratifRightType
        {
            // Same storage pattern as InfosDernierReleveRightType, keyed by
            // AccesQualifReleveBancaireCollaboratifRightTypeProperty.
            get => GetValue<RightType>(AccesQualifReleveBancaireCollaboratifRightTypeProperty);
            set => SetValue(AccesQualifReleveBancaireCollaboratifRightTypeProperty, value);
        }

        /// <summary>
        /// Drives two opposite rights: when true, ImportReleveBancaireAutoRightType is visible and
        /// ImportReleveBancaireFichierRightType is not, and when false it is the reverse, so
        /// exactly one import entry point is shown.
        /// </summary>
        public bool AfficherImportReleveBancaireAuto
        {
            get => GetValue<bool>(AfficherImportReleveBancaireAutoProperty);
            set => SetValue(AfficherImportReleveBancaireAutoProperty, value);
        }                

        /// <summary>
        /// Libellé de l'en-tête du filtre
        /// </summary>
        [DependOn("EstFiltreDeplie")]
        [DependOn("CompteIdCourant")]
        public string LibelleEnteteFiltre
        {
            get
            {
                // The header text is empty while the filter is expanded or while no account is
                // selected, and only the collapsed filter with a current account gets a summary.
                // The summary is rebuilt on every read, which queries the account provider each
                // time.
                string libelleEntete = string.Empty;

                if (!EstFiltreDeplie && !GuidHelper.IsNullOrEmpty(this.CompteIdCourant))
                {
                    libelleEntete = DeterminerLibelleEnteteFiltre();
                }

                return libelleEntete;
            }
        }

        /// <summary>
        /// Determine le libelle de l'entete du filtre
        /// </summary>
        private string DeterminerLibelleEnteteFiltre()
        {
            string libelle = string.Empty;

            // Loads the selected account for the current dossier and exercise. The boolean
            // returned by CheckBusinessResult is ignored here, so a failed load is handled only by
            // the null check on Value that follows.
            BusinessResult<Compte> compteCourantResult = this.InstanceFor<CompteDataProvider>().ChargerCompteParId(EntreeComptaUIContext.DefaultContext.DossierId, ExerciceId, CompteIdCourant);
            this.CheckBusinessResult(compteCourantResult);

            if (compteCourantResult.Value != null)
            {
                // An account carrying a CompteBancaireId in its additional info is described by
                // its bank details, and any other account is described by its number and exercise
                // label.
                if (compteCourantResult.Value.CompteInfosCompl != null && !GuidHelper.IsNullOrEmpty(compteCourantResult.Value.CompteInfosCompl.CompteBancaireId))
                {
                    // Filters bank accounts by TiersId equal to the dossier id, so every bank
                    // account of the dossier is fetched and the linked one is then found by
                    // comparing ids in the loop below.
                    CompteBancaireFiltreQuery compteBanqueFiltre = new CompteBancaireFiltreQuery()
                    {
                        TiersId = EntreeComptaUIContext.DefaultContext.DossierId
                    };

                    BusinessResult<IEnumerable<CompteBancaire>> listeCompteBancaire = this.InstanceFor<CompteBancaireQueryDataProvider>().GetEntities(compteBanqueFiltre);
                    CompteBancaire compteBancaire = null;

                    if (this.CheckBusinessResult(listeCompteBancaire) && !EnumerableHelper.IsNullOrEmpty(listeCompteBancaire.Value))
                    {
                        foreach (CompteBancaire compteCourant in listeCompteBancaire.Value)
                        {
                            // Stops at the first bank account whose Id equals the account's
                            // CompteBancaireId. With duplicates, the earlier one in the provider's
                            // order wins.
                            if (GuidHelper.IsEqual(compteCourantResult.Value.CompteInfosCompl.CompteBancaireId, compteCourant.Id))
                            {
                                compteBancaire = compteCourant;
                                break;
                            }
                        }

                        // If no bank account in the list matches the linked id, libelle stays
                        // empty and the header is blank even though an account is selected.
                        if (compteBancaire != null)
                        {
                            // The resource format receives five arguments in this order: start
                            // date, end date, bank code, branch code and account number, all as
                            // strings from the filter dates and the matched bank account.
                            object[] libelleFmtParameter = { FiltreDateDebut.ToShortDateString(), FiltreDateFin.ToShortDateString(), compteBancaire.CodeBanque, compteBancaire.CodeGuichet, compteBancaire.NumeroCompte };
                            libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.LibelleEnteteFiltre", System.Globalization.CultureInfo.CurrentUICulture, libelleFmtParameter);
                        }
                    }
                }
                else
                {
                    // The fallback format receives four arguments: start date, end date, the
                    // account number from CompteInfosBase and the label from CompteInfosExercice.
                    object[] libelleFmtParameter = { FiltreDateDebut.ToShortDateString(), FiltreDateFin.ToShortDateString(), compteCourantResult.Value.CompteInfosBase.Compte, compteCourantResult.Value.CompteInfosExercice.Libelle };
                    libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.LibelleEnteteFiltreAvecCompte", System.Globalization.CultureInfo.CurrentUICulture, libelleFmtParameter);
                }
            }

            return libelle;
        }

        public string LibelleSoldeBanque
        {
            // Stored label kept in the property store; DonneLibelleSoldeBanque builds the text but
            // nothing here assigns the result to this property.
            get => GetValue<string>(LibelleSoldeBanqueProperty);
            set => SetValue(LibelleSoldeBanqueProperty, value);
        }

        public string DonneLibelleSoldeBanque()
        {
            // Built in two parts: a fragment carrying the filter end date, followed by a credit or
            // debit fragment carrying the balance rounded to the dossier's
            // NombreDecimalesArrondiMontant and formatted as an amount.
            string libelle = "";
            libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.ReleveBancaireControl.SoldeBanque", System.Globalization.CultureInfo.CurrentUICulture, FiltreDateFin.ToShortDateString());
            // Only TypeSolde.Credit selects the credit fragment, and every other value of
            // TypeSoldeBanque falls into the debit fragment.
            if (this.TypeSoldeBanque == TypeSolde.Credit)
            {
                libelle += ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.ReleveBancaireControl.SoldeEcritureCredit", System.Globalization.CultureInfo.CurrentUICulture, this.SoldeBanque.ArrondirMontant(this.InstanceFor<ContextDossierCourant>().NombreDecimalesArrondiMontant).ToStringMontantFormate());
            }
            else
            {
                libelle += ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.ReleveBancaireControl.SoldeEcritureDebit", System.Globalization.CultureInfo.CurrentUICulture, this.SoldeBanque.ArrondirMontant(this.InstanceFor<ContextDossierCourant>().NombreDecimalesArrondiMontant).ToStringMontantFormate());
            }
            return libelle;
        }

        /// <summary>
        /// Montant débit du DataTotal arrondi à deux décimales
        /// </summary>
        [DependOn("CurrentItems.DataTotal.TotalDebit")]
        [DependOn("CurrentItems.DataTotal.TotalCredit")]
        [DependOn("OrdreAffichageMontantsDebitCredit")]
        public string MontantDebitDataTotalArrondi
        {
            get
            {
                // Rounds to the dossier's NombreDecimalesArrondiMontant rather than a fixed two
                // places, and stays 0 (formatted) when there is no DataTotal or the chosen total
                // has no value.
                decimal montantDataTotal = 0;

                // The column order decides which total this property shows. Example with
                // TotalDebit 100 and TotalCredit 40: under ColonneCreditDebit it returns 100 and
                // MontantCreditDataTotalArrondi returns 40, while under any other order the two
                // values are swapped to 40 and 100.
                if (this.OrdreAffichageMontantsDebitCredit == PresentationMontantsDebitCredit.ColonneCreditDebit)
                {
                    if (this.CurrentItems.HasDataTotal)
                    {
                        if (this.CurrentItems.DataTotal.GetTotal("TotalDebit").HasValue)
                        {
                            montantDataTotal = (this.CurrentItems.DataTotal.GetTotal("TotalDebit")).ArrondirMontant(
                                this.InstanceFor<ContextDossierCourant>().NombreDecimalesArrondiMontant).Value;
                        }
                    }
                }
                else
                {
                    if (this.CurrentItems.HasDataTotal)
                    {
                        if (this.CurrentItems.DataTotal.GetTotal("TotalCredit").HasValue)
                        {
                            montantDataTotal = (this.CurrentItems.DataTotal.GetTotal("TotalCredit")).ArrondirMontant(
                                this.InstanceFor<ContextDossierCourant>().NombreDecimalesArrondiMontant).Value;
                        }
                    }
                }

                return montantDataTotal.ToStringMontantFormate();
            }
        }

        /// <summary>
        /// Montant crédit du DataTotal arrondi à deux décimales
        /// </summary>
        [DependOn("CurrentItems.DataTotal.TotalDebit")]
        [DependOn("CurrentItems.DataTotal.TotalCredit")]
        [DependOn("OrdreAffichageMontantsDebitCredit")]
        public string MontantCreditDataTotalArrondi
        {
            get
            {
                // Mirror of MontantDebitDataTotalArrondi with the totals inverted, so for any
                // given order the two properties always show the two different totals; a change in
                // one getter needs the matching change in the other.
                decimal montantDataTotal = 0;

                if (this.OrdreAffichageMontantsDebitCredit == PresentationMontantsDebitCredit.ColonneCreditDebit)
                {
                    if (this.CurrentItems.HasDataTotal)
                    {
                        if (this.CurrentItems.DataTotal.GetTotal("TotalCredit").HasValue)
                        {
                            montantDataTotal = (this.CurrentItems.DataTotal.GetTotal("TotalCredit")).ArrondirMontant(
                                this.InstanceFor<ContextDossierCourant>().NombreDecimalesArrondiMontant).Value;
                        }
                    }
                }
                else
                {
                    if (this.CurrentItems.HasDataTotal)
                    {
                        if (this.CurrentItems.DataTotal.GetTotal("TotalDebit").HasValue)
                        {
                            montantDataTotal = (this.CurrentItems.DataTotal.GetTotal("TotalDebit")).ArrondirMontant(
                                this.InstanceFor<ContextDossierCourant>().NombreDecimalesArrondiMontant).Value;
                        }
                    }
                }

                return montantDataTotal.ToStringMontantFormate();
            }
        }

        [DependOn("CompteIdCourant")]
        [DependOn("EstGenerationRealisee")]
        public string DernierNumeroPiece
        {
            get
            {
                // Returns null when the account has no bank link, when no entry is current, or
                // when the strategy fails or yields null.
                string numeroPieceJnl = null;
                // The getter has a side effect: the first read after a generation invalidates the
                // journal cache for the dossier and exercise and clears the flag. Later reads
                // therefore do not invalidate again until EstGenerationRealisee is set once more.
                if (EstGenerationRealisee)
                {
                    this.InstanceFor<JournalDataProvider>().InvaliderCache(EntreeComptaUIContext.DefaultContext.DossierId, ExerciceId);
                    EstGenerationRealisee = false;
                }

                // The last piece number is looked up only for an account linked to a bank account,
                // using the link record for the current dossier, exercise and account.
                BusinessResult<LienCompteCompteBancaire> lienVerifResult = this.InstanceFor<LienCompteCompteBancaireDataProvider>().ObtenirLienCompteCompteBancaire(EntreeComptaUIContext.DefaultContext.DossierId, this.ExerciceId, CompteIdCourant);
                this.CheckBusinessResult(lienVerifResult);

                if (lienVerifResult.IsSuccess && lienVerifResult.Value != null)
                {
                    if (this.CurrentItems.CurrentItem != null)
                    {
                        // Works from UpdatingEntity of the current entry, while
                        // DernierNumeroPieceRightType passes Entity to the strategy for the
                        // matching right.
                        BusinessResult<string> dernierNumeroPieceJnlResult = ReleveBancaireEcriStrategie.DonneDernierNumeroPieceJournalAssoCptBanque(this.CurrentItems.CurrentItem.UpdatingEntity, lienVerifResult.Value);
                        this.CheckBusinessResult(dernierNumeroPieceJnlResult);
                        if (dernierNumeroPieceJnlResult.IsSuccess)
                        {
                            if (dernierNumeroPieceJnlResult.Value != null)
                            {
                                numeroPieceJnl = dernierNumeroPieceJnlResult.Value;
                            }
                        }
                    }
                }

                return numeroPieceJnl;
            }
        }

        /// <summary>
        /// Donner l'ordre d'affichage des montants ( Débit Crédit ou Crédit Débit ) défini par l'utilisateur
        /// </summary>
        public PresentationMontantsDebitCredit OrdreAffichageMontantsDebitCredit
        {
            get
            {
                // Asked of the strategy on every read with no caching, so each getter above that
                // tests the order triggers its own call. Value is returned even when the result is
                // not a success.
                BusinessResult<PresentationMontantsDebitCredit> ordreAffichageResult = ReleveBancaireEcriStrategie.DonnerOrdreAffichageMontantsDebitCredit();
                this.CheckBusinessResult(ordreAffichageResult);

                return ordreAffichageResult.Value;
            }
        }

        /// <summary>
        /// Montant HT de la ventilation
        /// </summary>
        public RightType MontantHTRightType
        {
            get
            {
                // Always read-only, whatever the entry or account.
                return RightType.ReadOnly;
            }
        }

        public RightType DernierNumeroPieceRightType
        {
            get
            {
                // Read-only is the default and remains when the account has no bank link, no entry
                // is current, or the strategy call fails; only a successful strategy result
                // replaces it.
                RightType rightType = RightType.ReadOnly;

                BusinessResult<LienCompteCompteBancaire> lienVerifResult = this.InstanceFor<LienCompteCompteBancaireDataProvider>().ObtenirLienCompteCompteBancaire(EntreeComptaUIContext.DefaultContext.DossierId, this.ExerciceId, CompteIdCourant);
                this.CheckBusinessResult(lienVerifResult);

                if (lienVerifResult.IsSuccess && lienVerifResult.Value != null)
                {
                    if (this.CurrentItems.CurrentItem != null)
                    {
                        BusinessResult<RightType> droitDernierNumeroPieceResult = ReleveBancaireEcriStrategie.DonneDroitDernierNumeroPiece(this.CurrentItems.CurrentItem.Entity, lienVerifResult.Value);
                        this.CheckBusinessResult(droitDernierNumeroPieceResult);
                        if (droitDernierNumeroPieceResult.IsSuccess)
                        {
                            rightType = droitDernierNumeroPieceResult.Value;
                        }
                    }
                }

                return rightType;
            }
        }

        /// <summary>
        /// Retourner le droit du bouton applicable au filtre
        /// </summary>
        [DependOn("AfficherAvertissementFiltres")]
        public RightType FiltreAppliqueRightType
        {
            get
            {
                // The apply-filter button is editable only when the filter warning is shown in
                // Information mode, and any other display mode makes it read-only.
                return this.AfficherAvertissementFiltres == DataInformationBlockDisplayMode.Information ? RightType.Update : RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Retourner le droit du bouton épuration
        /// </summary>
        [DependOn("CompteIdCourant")]
        public RightType AccesEpuration
        {
            get
            {
                // Purging requires a selected account: an empty or null CompteIdCourant gives
                // read-only, and any other id gives Update.
                return GuidHelper.IsNullOrEmpty(this.CompteIdCourant) ? RightType.ReadOnly : RightType.Update;
            }
        }

        /// <summary>
        /// Retourner le droit lors du traitement de qualification collaboratif
        /// </summary>
        public RightType QualificationRightType
        {
            get
            {
                // Never editable: hidden outside collaborative qualification and read-only during
                // it.
                return !this.EstQualificationRBCollaboratif ? RightType.Hidden : RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Donne le droit sur la catégorie
        /// par default disponible mais peut être corrigé pour des nouvelles écritures
        /// </summary>
        public RightType CategorieRightType
        {
            get
            {
                // Computed once from DeterminerRightTypeCategorie with Update as the starting
                // value, then served from _categorieRightType while that field holds a value. No
                // DependOn is declared, so nothing here refreshes it.
                if (!_categorieRightType.HasValue)
                {
                    _categorieRightType = DeterminerRightTypeCategorie(RightType.Update);
                }

                return _categorieRightType.Value;
            }
        }

        /// <summary>
        /// Rend le droit en fonction de la visibilité du bouton/menu "Importer un relevé depuis la banque"
        /// </summary>
        [DependOn("AfficherImportReleveBancaireAuto")]
        public RightType ImportReleveBancaireAutoRightType
        {
            get
            {
                // Visible exactly when AfficherImportReleveBancaireAuto is true, converted from a
                // boolean visibility to a right.
                return RightTypeHelper.VisibilityToRightType(this.AfficherImportReleveBancaireAuto);
            }
        }

        /// <summary>
        /// Rend le droit en fonction de la visibilité du bouton/menu "Importer un relevé depuis un fichier"
        /// </summary>
        [DependOn("AfficherImportReleveBancaireAuto")]
        public RightType ImportReleveBancaireFichierRightType
        {
            get
            {
                // Uses the negated flag, so it is the complement of
                // ImportReleveBancaireAutoRightType.
                return RightTypeHelper.VisibilityToRightType(!this.AfficherImportReleveBancaireAuto);
            }
        }

        /// <summary>
        /// Gère la validation des droits du bouton solder
        /// </summary>
        public override RightType SolderEcritureCommandRightType
        {
            get
            {
                // Always Update here; whether the settle command can actually run is decided by
                // SolderEcritureCommandCanExecute.
                return RightType.Update;
            }
        }

        /// <summary>
        /// Gère la validation des droits du bouton Pièces Jointes
        /// </summary>
        public override RightType ConsulterDetacherListeDocumentEcritureCommandRightType
        {
            get
            {
                // Document consultation, attachment and attachment from the tray are all returned
                // as Hidden on this screen.
                return RightType.Hidden;
            }
        }

        /// <summary>
        /// Gère la validation des droits du bouton pour attacher les pièces jointes
        /// </summary>
        public override RightType AttacherListeDocumentEcritureCommandRightType
        {
            get
            {
                return RightType.Hidden;
            }
        }

        /// <summary>
        /// Gère la validation des droits de la commande AttacherDocumentEcritureDepuisBannette pour les pièces jointes
        /// </summary>
        public override RightType AttacherListeDocumentEcritureDepuisBannetteRightType
        {
            get
            {
                return RightType.Hidden;
            }
        }

        /// <summary>
        /// Gère la validation des droits sur la commande solder
        /// </summary>
        protected override bool SolderEcritureCommandCanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieEcrituresModuleBase> e)
        {
            // Settling needs a current entry that is not read-only and a current movement in its
            // movement list; if any link in that chain is null, the command is disabled.
            bool canExecute = false;
            if (e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null && !e.EntityView.CurrentItems.CurrentItem.IsReadOnly && e.EntityView.CurrentItems.CurrentItem.ListeMouvement != null && e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
            {
                canExecute = true;
            }

            return canExecute;
        }

        protected override bool DonneAutorisationModifierMouvement(SaisieEcrituresModuleBase saisieEcrituresModuleBase)
        {
            // Starts from the base decision and can only withdraw the permission, never grant it.
            // When there is no current entry, the base result is returned unchanged.
            bool leMouvementEstModifiable = base.DonneAutorisationModifierMouvement(saisieEcrituresModuleBase);

            // on n'autorise pas la modif d'un mouvement déjà validé
            if (leMouvementEstModifiable && saisieEcrituresModuleBase.CurrentItems != null && saisieEcrituresModuleBase.CurrentItems.CurrentItem != null)
            {
                // The movement is locked when the entry has no bank statement info, when its
                // statement state counts as validated for
                // EtatOperationReleveBancaireHelper.EstValide, or when the entry is read-only.
                if (saisieEcrituresModuleBase.CurrentItems.CurrentItem.InfosReleveBancaire == null || EtatOperationReleveBancaireHelper.EstValide(saisieEcrituresModuleBase.CurrentItems.CurrentItem.InfosReleveBancaire.Etat) ||
                    saisieEcrituresModuleBase.CurrentItems.CurrentItem.IsReadOnly)
                {
                    leMouvementEstModifiable = false;
                }
            }
            return leMouvementEstModifiable;
        }

        /// <summary>
        /// Gère l'execution de la commande solder: met à jour l'écriture et ouvre la ligne de saisie du mouvement
        /// </summary>
        protected override void SolderEcritureCommandExecute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
        {
            // Méthode spécifique à la saisie des relevés bancaires
            if (BindingHelper.UpdateSourceFromFocusedElement())
            {
                // Runs only when pushing the focused control's pending value to its source returns
                // true, so the settle step sees the latest typed value and the command does
                // nothing otherwise. The same null chain as in CanExecute is checked again.
                if (e.EntityView != null && e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null && e.EntityView.CurrentItems.CurrentItem.ListeMouvement != null && e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
                {
                    // Settles the current movement of the current entry via this module's
                    // SolderEcriture, and the result is checked on the command's EntityView.
                    e.EntityView.CheckBusinessResult(this.SolderEcriture(e.EntityView.CurrentItems.CurrentItem, e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem));
                }
            }
        }
    }
}
