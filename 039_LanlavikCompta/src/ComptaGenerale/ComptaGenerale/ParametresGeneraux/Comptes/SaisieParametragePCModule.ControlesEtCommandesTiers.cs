/*
 * Runs the checks made before a chart-of-accounts account is created, reacts to new-entity, save
 * and property-change events on the account being entered, and exposes commands over the account's
 * partner third parties. The checks that return a BusinessResult each start from an empty result
 * and merge in what the data provider or service call returned, adding their own error only when
 * the loaded data breaks a rule, so callers can chain them by merging. Bank account changes switch
 * module states on and off, where later code can read them. Each command's static CanExecute
 * handler checks the CurrentItem chain for null, so Execute can dereference that chain directly.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIRules;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.ServiceModel;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    public partial class SaisieParametragePCModule : Lanlavik.Windows.Data.UIItemModule<SaisieParametragePCCompteUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieParametragePCCompteUIView, UIItemModuleManagerPC>, Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.INotificationModule
    {
        #region PrivateMethods

        /// <summary>
        /// For an auxiliary account, CompteRules looks up and checks its centralising account using
        /// the dossier's account length and third-party radical length. For any other account the
        /// result comes back with nothing merged into it.
        /// </summary>
        private BusinessResult ControlerCompteAuxiliaireACreerPossedeCompteCentralisateurValide(string compteComplet, bool estCompteAuxiliaire)
        {
            BusinessResult result = new BusinessResult();
            if (estCompteAuxiliaire)
            {
                // Both the number as entered and this zero-padded copy at the standard length are
                // passed on, so the rule can compare against accounts stored at the standard size.
                string numerotationCompteSaisi = CompteRules.CompleterCompte(compteComplet, CaractereCompletionCompte.Zero, CompteRules.TailleNumeroCompteEtalon);
                result.Merge(CompteRules.RechercherEtControlerCompteCentralisateurPourCompteAuxiliaire(
                        this.DossierId,
                        this.Exercice.Id,
                        compteComplet,
                        this.FournisseurDonneesParametresGeneraux,
                        InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte,
                        InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleRadicalTiers,
                        numerotationCompteSaisi));
            }
            return result;
        }

        /// <summary>
        /// Loads the dossier's standard accounts and checks the padded number against them. If the
        /// load fails or returns no accounts, the sub-account rule is skipped and only the load's
        /// own errors, if any, come back.
        /// </summary>
        private BusinessResult ControlerCreationSousComptePossible(string numeroCompteComplet)
        {
            BusinessResult result = new BusinessResult();
            string numeroCompteTravail = CompteRules.CompleterCompte(numeroCompteComplet, CaractereCompletionCompte.Zero, CompteRules.TailleNumeroCompteEtalon);
            BusinessResult<IEnumerable<CompteEtalon>> br = CompteDataProvider.ChargerListeCompteEtalon(this.DossierId);
            result.Merge(br);
            if (br.IsSuccess && !Lanlavik.Data.EnumerableHelper.IsNullOrEmpty(br.Value))
            {
                result.Merge(ControlerCreationSousComptePossible(numeroCompteTravail, numeroCompteComplet, br.Value.ToList()));
            }
            return result;
        }

        /// <summary>
        /// The rule is tested on the padded working number, but the error carries the number as the
        /// user entered it, so the message shows what was typed.
        /// </summary>
        private static BusinessResult ControlerCreationSousComptePossible(string numeroCompteTravail,
                                                                         string numeroCompteComplet,
                                                                         List<CompteEtalon> listeCompteEtalon)
        {
            BusinessResult result = new BusinessResult();
            if (!CompteRules.EstPossibleCreerSousCompte(numeroCompteTravail, listeCompteEtalon))
            {
                result.AddError(BusinessErrorKindsCompta.Comptes.CreationInterditeParamEtalon, ComptesErrorsCodes.CreationSousCompteNonAutorisee, numeroCompteComplet);
            }
            return result;
        }

        /// <summary>
        /// Loads the account by number at the complete level for the current exercise. Finding one
        /// is an error ("already exists"). A failed load returns only its own errors and no
        /// duplicate error.
        /// </summary>
        private BusinessResult ControlerCompteInexistant(string compteComplet)
        {
            BusinessResult result = new BusinessResult();
            BusinessResult<Compte> br = ServiceProviderHelper<ICompteService>.Instance.ChargerCompteParNumero(this.DossierId, this.Exercice.Id,
                compteComplet, CompteRules.DonnerNiveauComplet());
            result.Merge(br);
            if (br.IsSuccess && br.Value != null)
            {
                result.AddError(BusinessErrorKindsCompta.Comptes.CompteDejaExistant, ComptesErrorsCodes.CompteDejaExistant, compteComplet);
                // The account that was found is pushed into the provider cache, so later cached
                // lookups see it.
                CompteDataProvider.MettreAJourCompteDansCache(br.Value);
            }
            return result;
        }

        private BusinessResult<bool> EstCompteCandidatAuxiliaire(string numeroCompteSaisi)
        {
            // Value starts at false, so a failed account-list load answers "not auxiliary"
            // alongside the merged errors.
            BusinessResult<bool> result = new BusinessResult<bool>() { Value = false };
            BusinessResult<IEnumerable<Compte>> br = CompteDataProvider.ChargerListeCompte(this.DossierId, this.Exercice.Id);
            result.Merge(br);
            if (br.IsSuccess && br.Value != null)
            {
                List<Compte> listeCompte = br.Value != null ? br.Value.ToList() : new List<Compte>();
                // The decision uses the dossier's third-party radical length and the full account
                // list of the exercise.
                result.Value = CompteRules.EstNumeroCompteCandidatAuxiliaire(numeroCompteSaisi, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleRadicalTiers, listeCompte);
            }
            return result;
        }

        /// <summary>
        /// A general account number is adjusted to the dossier's account length. An auxiliary
        /// number keeps its length and is only upper-cased with the invariant culture, so letters
        /// come out the same under any user culture.
        /// </summary>
        private string DonnerNumeroCompteComplet(string numeroCompteSaisi, bool estCompteAuxiliaire)
        {
            string numeroCompteComplet;
            if (!estCompteAuxiliaire)
            {
                numeroCompteComplet = CompteRules.MettreAJourLongueurCompte(numeroCompteSaisi, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
            }
            else
            {
                numeroCompteComplet = numeroCompteSaisi.ToUpperInvariant();
            }
            return numeroCompteComplet;
        }
        #endregion


        #region Events

        /// <summary>
        /// After a save outside add mode, CompteId is resynced to the account on screen when the
        /// two differ.
        /// </summary>
        private void Manager_AfterSaveExecuted(object sender, Lanlavik.Windows.Data.ExecutedEventArgs e)
        {

            if (!this.Manager.AjoutEnCours && !GuidHelper.IsEqual(this.CompteId, this.CurrentEntity.SaisieCompte.Compte.Id))
            {
                this.CompteId = this.CurrentEntity.SaisieCompte.Compte.Id;
            }
        }

        /// <summary>
        /// Fills a new entity so bindings and rules never meet a null sub-object. The five
        /// extra-accounting entries each get a fresh Guid and their own TypeAutreDonneeCpt.
        /// </summary>
        private void SaisieParametragePCCompteUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView> e)
        {
            e.NewEntity.Date1 = new CompteDonneeExtraCompta() { Id = System.Guid.NewGuid(), TypeAutreDonneeCpt = TypeAutreDonneeCpt.Date1 };
            e.NewEntity.Date2 = new CompteDonneeExtraCompta() { Id = System.Guid.NewGuid(), TypeAutreDonneeCpt = TypeAutreDonneeCpt.Date2 };
            e.NewEntity.Quantite1 = new CompteDonneeExtraCompta() { Id = System.Guid.NewGuid(), TypeAutreDonneeCpt = TypeAutreDonneeCpt.Quantite1 };
            e.NewEntity.Quantite2 = new CompteDonneeExtraCompta() { Id = System.Guid.NewGuid(), TypeAutreDonneeCpt = TypeAutreDonneeCpt.Quantite2 };
            e.NewEntity.Numero = new CompteDonneeExtraCompta() { Id = System.Guid.NewGuid(), TypeAutreDonneeCpt = TypeAutreDonneeCpt.Numero };
            e.NewEntity.SaisieCompte = new SaisieCompte();
            e.NewEntity.SaisieCompte.ListeTiersPartenaire = new List<SaisieCompteInfosTiers>();
            e.NewEntity.SaisieCompte.Compte = new Compte();
            
            // Only a standard (étalon) dossier gets the standard-account info, its analytic
            // control list and a default favourite.
            if (e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon)
            {
                e.NewEntity.SaisieCompte.InfosEtalon = new CompteInfosEtalon();
                e.NewEntity.SaisieCompte.InfosEtalon.ListeCompteInfosEtalonAna = new List<LigneCtrlCptAnaActi>();
                // Valeur par défaut du Favori pour le dossier Etalon
                e.NewEntity.SaisieCompte.Favori = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Favori() { LienProvenanceFavori = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.LienProvenanceFavori() };
            }

            // The account Id is generated here on the client and tied to the current dossier and
            // exercise before any sub-object is attached.
            e.NewEntity.SaisieCompte.Compte.Id = System.Guid.NewGuid();
            e.NewEntity.SaisieCompte.Compte.DossierId = this.DossierId;
            e.NewEntity.SaisieCompte.Compte.ExerciceId = this.Exercice.Id;
            e.NewEntity.SaisieCompte.Compte.CompteInfosCompl = new CompteInfosCompl();
            e.NewEntity.SaisieCompte.Compte.CompteParamSaisie = new CompteParamSaisie();
            e.NewEntity.SaisieCompte.Compte.CompteInfosExerciceCompl = new CompteInfosExerciceCompl();
            e.NewEntity.SaisieCompte.Compte.CompteInfosExercice = new CompteInfosExercice();
            e.NewEntity.SaisieCompte.Compte.CompteInfosBase = new CompteInfosBase();
            e.NewEntity.SaisieCompte.Compte.CompteCommentaire = new CompteCommentaire();
            e.NewEntity.SaisieCompte.Compte.ListeDonneeExtraCompta = new List<CompteDonneeExtraCompta>();
            e.NewEntity.SaisieCompte.Compte.ListeLibelleTraduit = new List<LibelleTraduit>();
            e.NewEntity.SaisieCompte.Compte.CompteZonesLibres = new CompteZonesLibres();
            // Runs once every account sub-object exists and receives both the UI entity and its
            // account.
            this.CreerAnalytique(e.NewEntity, e.NewEntity.SaisieCompte.Compte);
            e.NewEntity.SaisieCompteTiersAssocieUI = new SaisieCompteTiersAssocieUI();
            e.NewEntity.SaisieCompteTiersAssocieUI.ListeCompteTiersAssocie = new List<CompteTiersAssocie>();
        }

        /// <summary>
        /// Checks the associated debit/credit account as it is typed. The identical-accounts rule
        /// runs first, and the existence check only runs if that rule passes and the value is not
        /// empty. Clearing the field is therefore accepted whenever the rule passes.
        /// </summary>
        private void CompteAssocieDebitCreditProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<CompteParamSaisie, CompteParamSaisieView, string> e)
        {
            // Si les deux comptes associés sont identiques on ne peut pas modifier
            BusinessResult br = CompteUIRules.EstCompteAssocieDebitCreditIdentique(e.ProposedValue, CurrentItem);
            e.BusinessResult.Merge(br);

            if (e.BusinessResult.IsSuccess)
            {
                // On vérifie si l'utilisateur ne s'est pas juste trompé dans la saisie du numéro du compte
                if (!String.IsNullOrEmpty(e.ProposedValue))
                {
                    BusinessResult<bool> br2 = this.FournisseurDonneesComptes.CompteExiste(this.DossierId, this.Exercice.Id, e.ProposedValue);
                    e.BusinessResult.Merge(br2);

                    // If the existence call fails, no prompt is shown and the value is not
                    // cancelled here; the merged errors decide.
                    if (CheckBusinessResult(br2))
                    {
                        if (!br2.Value)
                        {
                            // The account is missing: OK keeps the unknown number and Cancel
                            // rejects the proposed value.
                            if (DialogBox.Confirm("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.CompteInexistantConfirmSaisie")
                            == MessageBoxResult.Cancel)
                            {
                                e.CancelValue = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Up to two confirmations can be shown in turn for a bank account that is not empty. The
        /// first asks whether it is already linked to another accounting account (the current
        /// account's Id is excluded). The second asks whether it is deactivated, and is only shown
        /// when the first was not cancelled.
        /// </summary>
        private void CompteBancaireIdProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<CompteInfosCompl, CompteInfosComplView, Guid?> e)
        {
            // Pour le compte bancaire lié, on vérifie qu'il n'est pas déjà utilisé pour un autre compte
            if (!GuidHelper.IsNullOrEmpty(e.ProposedValue))
            {
                BusinessResult<bool> result = this.FournisseurDonneesComptes.EstCompteBancaireLieAutreCompteComptable(DossierId, (Guid)e.ProposedValue, CurrentItem.SaisieCompte.Compte.Id);
                e.BusinessResult.Merge(result);
                if (CheckBusinessResult(result) && result.Value)
                {
                    if (DialogBox.Confirm("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.CptBancaireAutreCompte") == MessageBoxResult.Cancel)
                    {
                        e.CancelValue = true;
                    }
                }
                // On récupère le compte bancaire même si le dossier n'est pas en gestion de trésorerie pour pouvoir tester que le compte bancaire n'est pas désactivé
                if (!e.CancelValue)
                {
                    // KeyToEntity resolves the bank account from the Guid. When it returns null,
                    // no deactivation prompt is shown.
                    CompteBancaire compteBancaire = e.EntityView.Module.InstanceFor<CompteBancaireQueryDataProvider>(CompteBancaireQueryDataProvider.Description).KeyToEntity((Guid)e.ProposedValue);
                    if (compteBancaire != null)
                    {
                        if (compteBancaire.DateDesactivation.HasValue && DialogBox.Confirm("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.CptBancaireCloture") == MessageBoxResult.Cancel)
                        {
                            e.CancelValue = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Both states are cleared first so that they reflect only the newly chosen bank account.
        /// If the new value is not empty, they may be switched on again below.
        /// </summary>
        private void CompteBancaireIdProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<CompteInfosCompl, CompteInfosComplView, Guid?> e)
        {
            // On modifie la valeur de l'état pour que lorsqu'il change, on puisse initialiser les guids des relevés associés au compte bancaire
            if (States.IsActive(_stateRattachementCompteBancaire)) { States.Exclude(_stateRattachementCompteBancaire); }
            if (States.IsActive(_stateImportTamponOperation)) { States.Exclude(_stateImportTamponOperation); }
            if (!GuidHelper.IsNullOrEmpty(e.CurrentValue))
            {
                // Lists other accounts that have unvalidated statements for this bank account,
                // passing the current account number.
                BusinessResult<List<string>> br = FournisseurDonneesComptes.ChargerListeAutreCompteReleveNonValide(DossierId, (Guid)e.CurrentValue, this.CurrentItem.SaisieCompte.Compte.CompteInfosBase.Compte);
                if (CheckBusinessResult(br) && !EnumerableHelper.IsNullOrEmpty(br.Value))
                {
                    // The other account numbers are joined with ", " into the message. Only OK
                    // turns on the attach state; Cancel leaves it off.
                    if (Lanlavik.Windows.DialogBox.Confirm("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.CptBancaireReleveAutreCompte",
                    string.Join(", ", br.Value), CurrentItem.SaisieCompte.Compte.CompteInfosBase.Compte) == MessageBoxResult.OK)
                    {
                        States.Include(_stateRattachementCompteBancaire);
                    }
                }

                //Contrôle si on tente de créer une opération tampon sur le compte bancaire
                BusinessResult<bool> result = FournisseurDonneesComptes.ExisteOperationAImporter(DossierId, e.EntityView.CompteBancaire);
                // A pending import operation only triggers a warning with no choice, and turns the
                // buffer-import state on.
                if (CheckBusinessResult(result) && result.Value)
                {
                    DialogBox.Warning("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.CptBancaireOperationTampon");
                    States.Include(_stateImportTamponOperation);
                }
            }

            // Marked on every change, even when the bank account is cleared to empty, so later
            // code can tell the link was touched.
            if (!e.EntityView.Module.States.IsActive(_stateCompteBancaireMisAJour))
            {
                e.EntityView.Module.States.Include(_stateCompteBancaireMisAJour);
            }
        }
        #endregion

        /// <summary>
        /// The command's availability is re-evaluated whenever the selected row of the partner list
        /// moves.
        /// </summary>
        [DependOn("CurrentItem.SaisieCompte.ListeTiersPartenaire.CurrentPosition")]
        public ViewCommand RafraichirTiersCommand
        {
            get { return this.GetValue(RafraichirTiersCommandProperty); }
        }

        /// <summary>
        /// Enabled only when a partner row is selected; otherwise CanExecute keeps its default.
        /// </summary>
        private static void RafraichirTiersCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieParametragePCModule> e)
        {
            if (e.EntityView.CurrentItem != null &&
                e.EntityView.CurrentItem.SaisieCompte != null &&
                e.EntityView.CurrentItem.SaisieCompte.ListeTiersPartenaire != null &&
                e.EntityView.CurrentItem.SaisieCompte.ListeTiersPartenaire.CurrentItem != null)
            {
                e.CanExecute = true;
            }
        }

        private static void RafraichirTiersCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParametragePCModule> e)
        {
            // Reloads the selected partner's information from the service using both its Id and
            // its RoleTiersId.
            BusinessResult<SaisieCompteInfosTiers> br = ServiceProviderHelper<ICompteService>.Instance.ChargerCompteInfosTiers(
                                                                            e.EntityView.CurrentItem.SaisieCompte.ListeTiersPartenaire.CurrentItem.Id,
                                                                            e.EntityView.CurrentItem.SaisieCompte.ListeTiersPartenaire.CurrentItem.RoleTiersId);

            if (e.EntityView.CheckBusinessResult(br))
            {
                // A successful call with no value leaves the row untouched.
                if (br.Value != null)
                {
                    // Updates the selected row in place rather than replacing it in the list.
                    CompteUIRules.MAJSaisieCpteInfosTiersView(e.EntityView.CurrentItem.SaisieCompte.ListeTiersPartenaire.CurrentItem, br.Value);
                }
            }
        }

        public ViewCommand AjouterTiersCommand
        {
            get { return this.GetValue(AjouterTiersCommandProperty); }
        }

        /// <summary>
        /// Adding is allowed once the account's base info exists and the account is not flagged GC;
        /// a null EstCompteGC counts as not GC.
        /// </summary>
        private static void AjouterTiersCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieParametragePCModule> e)
        {
            if (e.EntityView.CurrentItem != null &&
                e.EntityView.CurrentItem.SaisieCompte != null &&
                e.EntityView.CurrentItem.SaisieCompte.Compte != null &&
                e.EntityView.CurrentItem.SaisieCompte.Compte.CompteInfosBase != null)
            {
                if(!e.EntityView.CurrentItem.SaisieCompte.Compte.CompteInfosBase.EstCompteGC.HasValue || !e.EntityView.CurrentItem.SaisieCompte.Compte.CompteInfosBase.EstCompteGC.Value)
                {
                    e.CanExecute = true;
                }
            }
        }

        private static void AjouterTiersCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParametragePCModule> e)
        {
            // Null means the dialog was closed without a choice, and nothing happens.
            ModeCreationOuAssociation? modeCreationOuAssociation = AjouterTiersFormProxy.Instance.OuvrirModale();
            if (modeCreationOuAssociation != null)
            {
                switch (modeCreationOuAssociation)
                {
                    // Creation creates a new third party and then associates it.
                    case ModeCreationOuAssociation.Creation:
                        e.EntityView.CreerPuisAssocierTiers();
                        break;
                    // Any other mode associates an existing third party.
                    default:
                        e.EntityView.AssocierTiers();
                        break;
                }
            }
        }

        public ViewCommand SupprimerTiersCommand
        {
            get { return this.GetValue(SupprimerTiersCommandProperty); }
        }

        /// <summary>
        /// Removal follows the same rule as adding: base info present and EstCompteGC null or
        /// false.
        /// </summary>
        private static void SupprimerTiersCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieParametragePCModule> e)
        {
            if (e.EntityView.CurrentItem != null &&
                e.EntityView.CurrentItem.SaisieCompte != null &&
                e.EntityView.CurrentItem.SaisieCompte.Compte != null &&
                e.EntityView.CurrentItem.SaisieCompte.Compte.CompteInfosBase != null)
            {
                if(!e.EntityView.CurrentItem.SaisieCompte.Compte.CompteInfosBase.EstCompteGC.HasValue || !e.EntityView.CurrentItem.SaisieCompte.Compte.CompteInfosBase.EstCompteGC.Value)
                {
                    e.CanExecute = true;
                }
            }
        }
    }
}
