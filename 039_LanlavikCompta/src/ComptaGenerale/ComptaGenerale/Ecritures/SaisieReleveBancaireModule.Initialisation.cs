/*
 * Sets up and reacts to the bank statement entry module: a static handler fills each new module
 * instance with its default filter, the collaborative statement-qualification right, the
 * automatic-import flag and the fiscal-year list, and instance handlers react to filter, label,
 * VAT amount and deletion changes. Filter properties (dates, operation type, visibility, category,
 * empty-label flag) are validated when they change, raise the shared AfficherAvertissementFiltres
 * warning once the InitialisationModule state is no longer active, and are read back by
 * DefinirFiltre. InitialiserContexteSaisie sets the default dates from the default fiscal year and
 * subscribes to ConstruireDonneesFiltre before delegating to the base class. ChargerEcritures
 * reloads operations for CompteIdCourant while keeping the selection, and deletions adjust
 * SoldeBanque and TypeSoldeBanque in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Rights;
using Lanlavik.Runtime;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Représente le module de saisie des relevés bancaires.
    /// </summary>
    public partial class SaisieReleveBancaireModule : ReleveBancaireModuleBase, IFournisseurDonneesExercice
    {
        #region Properties

        /// <summary>
        /// Runs for every initialization of the module instance except the SetValues trigger, which
        /// returns at once, so service calls and default values are not repeated when values are
        /// simply pushed back into the view.
        /// </summary>
        private static void SaisieReleveBancaireModuleInstance_Initialized(Object? Sender, EntityInstancePropertyInitializedEventArgs<ListOfEntities<EcritureUI>, SaisieReleveBancaireModule> Parameter)
        {
            if (Parameter.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            // The default filter is set before the service calls, so it is in place even if one of
            // those calls fails.
            Parameter.EntityView.ValoriserFiltreParDefaut();

            // Donnée pour récupérer les infos de la collaboration comptable lié au dossier
            ContextDossierCourant lContextDossierCourant = Parameter.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
            // Loads the collaborative preference summary for the current dossier; the
            // qualification right below depends on this result.
            BusinessResult<CO_PrefComptaCollaboratif?> lBrSynthesePrefCollaboratif = Parameter.EntityView.InstanceFor<FournisseurDonneesEcriture>(FournisseurDonneesEcriture.DefaultDescription).ChargerSynthesePreferenceCollaboratif(lContextDossierCourant.DossierCourant.Id);
            // Both a successful result and a non-null value are needed; any failure or empty
            // result falls to RightType.None.
            if (Parameter.EntityView.CheckBusinessResult(lBrSynthesePrefCollaboratif)
                && lBrSynthesePrefCollaboratif.Value != null)
            {
                // Si on n'a pas besoin de voir la qualification RB en mode collaboratif, alors c'est qu'on ne peut pas la modifier
                Boolean lAccesQualifReleveBancaireCollaboratifUtilisateurTmp =
                    Parameter.EntityView.EstQualificationRBCollaboratif &&
                    !lContextDossierCourant.EstModuleCollaboratifGestionAchatVentesTresoActif; // on est dans la gestion comptable dite "Collaboratif+"

                // Update is granted only when the qualification is visible in collaborative mode,
                // the collaborative purchase/sales/treasury module is inactive and the mode is
                // ModeCollaboratifSimple; for example the same settings with another mode give
                // ReadOnly. The int cast round-trips the chosen RightType value.
                Parameter.EntityView.AccesQualifReleveBancaireCollaboratifRightType = (RightType)(lAccesQualifReleveBancaireCollaboratifUtilisateurTmp &&
                                                                                                  lBrSynthesePrefCollaboratif.Value.ModeUtilisationId == ModeUtilisation.ModeCollaboratifSimple
                                                                                                      ? (int)RightType.Update
                                                                                                      : (int)RightType.ReadOnly);
            }
            else
            {
                // on ne donne aucun droit au cas où l'appel du service n'aurait pas abouti
                Parameter.EntityView.AccesQualifReleveBancaireCollaboratifRightType = RightType.None;
            }

            // The automatic import is only offered in the ImportRbVenuDeNextGrc operating mode,
            // and it is then narrowed further below.
            Parameter.EntityView.AfficherImportReleveBancaireAuto = ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.ImportRbVenuDeNextGrc;

            if (Parameter.EntityView.AfficherImportReleveBancaireAuto)
            {
                BusinessResult<bool> lBrExisteCompteLieCptReleveBancaire = ServiceProviderHelper<ICptReleveBancaireService>.Instance.ExisteCompteLieCptReleveBancaire(EntreeComptaUIContext.DefaultContext.DossierId);
                // The &= can only turn the flag off: a failed call or a false answer hides the
                // import, and it stays visible only when the service confirms a linked account
                // exists.
                Parameter.EntityView.AfficherImportReleveBancaireAuto &= Parameter.EntityView.CheckBusinessResult(lBrExisteCompteLieCptReleveBancaire)
                    ? lBrExisteCompteLieCptReleveBancaire.Value!
                    : false;
            }

            // Valorisation de la liste des exercices
            BusinessResult<List<Exercice>?> lBrListeExercice = Parameter.EntityView.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(EntreeComptaUIContext.DefaultContext.DossierId);
            // On failure or a null list, ListeExercice keeps its previous value.
            if (Parameter.EntityView.CheckBusinessResult(lBrListeExercice)
                && lBrListeExercice.Value != null)
            {
                Parameter.EntityView.ListeExercice = lBrListeExercice.Value;
            }
        }

        /// <summary>
        /// Recomputes the movement after a debit VAT change through ReleveBancaireEcriStrategie and
        /// writes the updated entity back to the view only if that update succeeded.
        /// </summary>
        private void MontantTVADebitProperty_Changed(Object? Sender, UpdatablePropertyChangedEventArgs<MouvementUI, MouvementUIView, decimal?> e)
        {
            MouvementUI lItem = e.EntityView.UpdatingEntity!;

            if (e.EntityView.CheckBusinessResult(ReleveBancaireEcriStrategie.MajSuiteChangementMontantTva(lItem)))
            {
                e.EntityView.SetValues(lItem, true);
            }
        }

        /// <summary>
        /// Same flow as the debit VAT handler, for the credit VAT amount.
        /// </summary>
        private void MontantTVACreditProperty_Changed(Object? Sender, UpdatablePropertyChangedEventArgs<MouvementUI, MouvementUIView, decimal?> e)
        {
            MouvementUI lItem = e.EntityView.UpdatingEntity!;

            if (e.EntityView.CheckBusinessResult(ReleveBancaireEcriStrategie.MajSuiteChangementMontantTva(lItem)))
            {
                e.EntityView.SetValues(lItem, true);
            }
        }

        /// <summary>
        /// A non-null start date is checked against FiltreDateExercice; the result is merged into
        /// the change's BusinessResult so an error is reported with the change itself. A cleared
        /// date skips the check.
        /// </summary>
        private void FiltreDateDebutProperty_Changing(Object? Sender, UpdatablePropertyChangingEventArgs<ListOfEntities<EcritureUI>, SaisieReleveBancaireModule, DateTime?> e)
        {
            if (e.ProposedValue.HasValue)
            {
                BusinessResult<Boolean> lBrVerificationExercice = DateExerciceRules.ControlerDateDansExercice(SaisieReleveBancaireModule.FiltreDateExercice, e.ProposedValue.Value, this);

                e.BusinessResult.Merge(lBrVerificationExercice);
            }

            // The warning is raised only for a real change, and changes made while
            // InitialisationModule is active leave it untouched.
            if(!DateHelper.IsEqualTo(e.ProposedValue, e.CurrentValue)
               && !(this.States!.IsActive(InitialisationModule)))
            {
                //avertissement des filtres affiché après une modif de la date des filtres seulement si l'initialisation est terminée
                this.AfficherAvertissementFiltres = DataInformationBlockDisplayMode.Information;
            }
        }

        /// <summary>
        /// End date is checked on its own, like the start date; nothing here compares it with
        /// FiltreDateDebut.
        /// </summary>
        private void FiltreDateFinProperty_Changing(Object? Sender, UpdatablePropertyChangingEventArgs<ListOfEntities<EcritureUI>, SaisieReleveBancaireModule, DateTime?> e)
        {
            if (e.ProposedValue.HasValue)
            {
                BusinessResult<Boolean> lBrVerificationExercice = DateExerciceRules.ControlerDateDansExercice(SaisieReleveBancaireModule.FiltreDateExercice, e.ProposedValue.Value, this);

                e.BusinessResult.Merge(lBrVerificationExercice);
            }

            if(!DateHelper.IsEqualTo(e.ProposedValue, e.CurrentValue)
               && !(this.States!.IsActive(InitialisationModule)))
            {
                //avertissement des filtres affiché après une modif de la date des filtres seulement si l'initialisation est terminée
                this.AfficherAvertissementFiltres = DataInformationBlockDisplayMode.Information;
            }
        }

        private void FiltreTypeOperationProperty_Changing(Object? Sender, UpdatablePropertyChangingEventArgs<ListOfEntities<EcritureUI>, SaisieReleveBancaireModule, String?> e)
        {
            // Ordinal, case-sensitive comparison: two nulls count as equal, while "ab" to "AB"
            // raises the warning.
            if(!String.Equals(e.ProposedValue, e.CurrentValue)
               && !(this.States!.IsActive(InitialisationModule)))
            {
                //avertissement des filtres affiché après une modif du filtre seulement si l'initialisation est terminée
                this.AfficherAvertissementFiltres = DataInformationBlockDisplayMode.Information;
            }
        }

        private void FiltreOperationsVisiblesProperty_Changing(Object? Sender, UpdatablePropertyChangingEventArgs<ListOfEntities<EcritureUI>, SaisieReleveBancaireModule, TypeVisibiliteOperationBancaire> e)
        {
            if(e.ProposedValue != e.CurrentValue
               && !(this.States!.IsActive(InitialisationModule)))
            {
                //avertissement des filtres affiché après une modif du filtre seulement si l'initialisation est terminée
                this.AfficherAvertissementFiltres = DataInformationBlockDisplayMode.Information;
            }
        }

        private void FiltreCategorieProperty_Changing(Object? Sender, UpdatablePropertyChangingEventArgs<ListOfEntities<EcritureUI>, SaisieReleveBancaireModule, TypeCategorieFiltreOperationBancaire> e)
        {
            if(e.ProposedValue != e.CurrentValue
               && !(this.States!.IsActive(InitialisationModule)))
            {
                //avertissement des filtres affiché après une modif du filtre seulement si l'initialisation est terminée
                this.AfficherAvertissementFiltres = DataInformationBlockDisplayMode.Information;
            }
        }

        /// <summary>
        /// The comparison ignores case in the current culture, so retyping "Loyer" as "LOYER"
        /// triggers no lookup.
        /// </summary>
        private void LibelleProperty_Changed(Object? Sender, UpdatablePropertyChangedEventArgs<EcritureUI, EcritureUIView, String?> AncEvenement)
        {
            if (!String.Equals(AncEvenement.OldValue, AncEvenement.CurrentValue, StringComparison.CurrentCultureIgnoreCase))
            {
                // Looks up an automatic label matching the new text, in the entry-label context,
                // for the current domain and dossier.
                BusinessResult<LibelleAutomatique?> lBrLibelleAuto = InstanceFor<LibelleAutomatiqueDataProvider>(LibelleAutomatiqueDataProvider.Description)
                                                                                .RechercherSuivantLibelle(ClientContext.Current.DomainId,
                                                                                                                     SaisieEcrituresModuleBase.DossierId,
                                                                                                                      AncEvenement.CurrentValue!,
                                                                                                                        ContexteLibelleAuto.LibelleEcriture, false);

                if (CheckBusinessResult(lBrLibelleAuto)
                    && lBrLibelleAuto.Value != null)
                {
                    // Maps the automatic label found to a category of the current dossier.
                    BusinessResult<Guid?> lBrCategorieId = InstanceFor<CategorieDataProviderDossierCourant>(CategorieDataProviderDossierCourant.Description)
                                                                                 .TrouveCorrespondanceCategorie(ClientContext.Current.DomainId,
                                                                                                                       SaisieEcrituresModuleBase.DossierId,
                                                                                                                        lBrLibelleAuto.Value,
                                                                                                                         true,
                                                                                                                          true);

                    // Assigns only when a non-empty category was found, an entry is being edited
                    // and its current category differs, which avoids opening an edit for an
                    // unchanged value.
                    if (CheckBusinessResult(lBrCategorieId) && !lBrCategorieId.Value.IsNullOrEmpty() && CurrentItems!.CurrentItem != null
                       && CurrentItems.CurrentItem.UpdatingEntity != null && !CurrentItems.CurrentItem.UpdatingEntity.InfosReleveBancaire.LibelleCategorieId.IsEqual(lBrCategorieId.Value))
                    {
                        // The entry and its statement information are both put into edit mode
                        // before the assignment; the edits are left open here.
                        CurrentItems.CurrentItem.BeginEdit();
                        CurrentItems.CurrentItem.InfosReleveBancaire.BeginEdit();
                        CurrentItems.CurrentItem.InfosReleveBancaire.LibelleCategorieId = lBrCategorieId.Value;
                    }
                }
            }
        }

        private void FiltreQueLibellePieceVideProperty_Changing(Object? Sender, UpdatablePropertyChangingEventArgs<ListOfEntities<EcritureUI>, SaisieReleveBancaireModule, Boolean> e)
        {
            if(e.ProposedValue != e.CurrentValue
               && !(this.States!.IsActive(InitialisationModule)))
            {
                //avertissement des filtres affiché après une modif du filtre seulement si l'initialisation est terminée
                this.AfficherAvertissementFiltres = DataInformationBlockDisplayMode.Information;
            }
        }

        #endregion

        /// <summary>
        /// Initialise le contexte de saisie et les filtres date par défaut
        /// </summary>
        protected override Boolean InitialiserContexteSaisie()
        {
            // The filter panel starts collapsed.
            this.EstFiltreDeplie = false;

            //Valoriser les filtres date par défaut à partir de l'exercice en cours
            BusinessResult<Exercice?> lBrDateDefautFiltreDate = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description)
                                                                                .ChargerExercice(EntreeComptaUIContext.DefaultContext.IdEntreprise, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut);
            // If the default fiscal year cannot be loaded, the filter dates keep their current
            // values.
            if (CheckBusinessResult(lBrDateDefautFiltreDate)
                && lBrDateDefautFiltreDate.Value != null)
            {
                // Assigning the dates goes through the Changing handlers, so each date is checked
                // against the fiscal year.
                FiltreDateDebut = lBrDateDefautFiltreDate.Value.DtDeb;
                FiltreDateFin = lBrDateDefautFiltreDate.Value.DtFin;
            }

            // The filter-data handler is attached before the base initialization runs.
            VueModule.ConstruireDonneesFiltre += VueModule_ConstruireDonneesFiltre;

            return base.InitialiserContexteSaisie();
        }

        /// <summary>
        /// Charge les écritures du <see cref="CompteIdCourant"/>
        /// </summary>
        protected override void ChargerEcritures()
        {
            // The wait status is shown here and not hidden within this method.
            Wait.ShowWaitStatus();

            // The current entry and the nearest unselected one are captured before reloading so
            // PositionnerSurElement can restore the selection, falling back to the neighbour when
            // the current entry is gone.
            Guid? lEcritureCourante = this.CurrentItems!.CurrentItem?.Id;
            Guid? lEcritureSuivane = this.DonnerIdElementNonSelectionnePlusProcheCurentItem();

            // The green banner is reset to read-only and the context menu shown on every reload.
            this.AfficherBandeauVert = RightType.ReadOnly;
            this.AfficherMenuContextuel = Visibility.Visible;

            // Collects the results of both loads so their errors are reported together at the end.
            BusinessResult lBrResult = new();

            // Without a current account nothing is loaded, but positioning, totals and the balance
            // label are still refreshed.
            if (!CompteIdCourant.IsNullOrEmpty())
            {
                lBrResult.Merge(this.ChargerInfosOperations());
                lBrResult.Merge(this.ChargerInformationsDernierReleveImporte());
            }

            this.PositionnerSurElement(lEcritureCourante, lEcritureSuivane);

            this.InitialisationDataTotalReleveBancaire(false);
            this.LibelleSoldeBanque = this.DonneLibelleSoldeBanque();

            // Errors are checked only after the screen state has been updated, so a failed load
            // still leaves totals and label recomputed.
            CheckBusinessResult(lBrResult);
        }

        /// <summary>
        /// Builds the operation query from the current filter properties; CompteIdCourant is taken
        /// as non-null, empty-code filtering is always off, and loading uses the complete content
        /// level with data.
        /// </summary>
        private OperationReleveBancaireFiltre? DefinirFiltre()
        {
            return new OperationReleveBancaireFiltre
            {
                CompteId = CompteIdCourant!,
                DateDebut = FiltreDateDebut,
                DateFin = FiltreDateFin,
                OperationVisible = FiltreOperationsVisibles,
                UniquementLibelleVide = FiltreQueLibellePieceVide,
                CodeTypeOperation = FiltreTypeOperation,
                UniquementCodeVideOuNul = false,
                CategorieFiltre = FiltreCategorie,
                TailleNumeroCompte = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte,
                NiveauContenuOperationReleveBancaire = ReleveBancaireRules.NiveauContenuOperationReleveBancaireComplet(),
                TypeChargement = TypeChargementOperation.AvecDonnees,
            };
        }

        #region ImportReleveBancaireAuto

        /// <summary>
        /// Configures the entry-model lookup: etalon handling and automatic creation are enabled
        /// and every TypeJournal value is allowed as a journal filter.
        /// </summary>
        private static void SaisieReleveBancaireModule_Initialize(object? sender, InitializeLookupModuleEventArgs<ModeleEcriLookupParams> e)
        {
            e.Params.ActiverGestionEtalon = true;

            e.Params.AutoriseCreationAutomatique = true;

            // The list is built from every value declared in TypeJournal, so no journal type is
            // excluded.
            List<TypeJournal>? lJournauxImplementes = Enum.GetValues(typeof(TypeJournal)).Cast<TypeJournal>().ToList();

            if (lJournauxImplementes != null)
            {
                e.Params.Filtres.TypesJournaux = lJournauxImplementes;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Adjusts the displayed bank balance by the credit-minus-debit total of the deleted
        /// entries, flipping its side when it goes below zero.
        /// </summary>
        private void CurrentItemsProperty_DeleteItems(Object? Sender, DeleteItemsEventArgs<EcritureUIView> AncEvenement)
        {
            // Entries with a null debit or credit simply add nothing to that side's total.
            decimal lMontantCredit = 0;
            decimal lMontantDebit = 0;

            foreach (EcritureUIView lItem in AncEvenement.DeleteItems)
            {
                if (lItem.MontantCredit.HasValue)
                {
                    lMontantCredit += lItem.MontantCredit.Value;
                }
                if (lItem.MontantDebit.HasValue)
                {
                    lMontantDebit += lItem.MontantDebit.Value;
                }
            }

            // Example: deleting a credit of 30 and a debit of 50 gives a difference of -20.
            decimal lMontantDifference = lMontantCredit - lMontantDebit;

            // For a debit balance the difference is subtracted: a debit of 100 with a difference
            // of -20 becomes a debit of 120; with a difference of 150 it reaches -50 and becomes a
            // credit of 50.
            if (this.TypeSoldeBanque == TypeSolde.Debit)
            {
                this.SoldeBanque -= lMontantDifference;
                if (this.SoldeBanque < 0)
                {
                    this.TypeSoldeBanque = TypeSolde.Credit;
                    this.SoldeBanque = -this.SoldeBanque;
                }
            }
            else
            {
                // For a credit balance the difference is added: a credit of 10 with a difference
                // of 30 becomes a credit of 40; with a difference of -25 it reaches -15 and
                // becomes a debit of 15.
                this.SoldeBanque += lMontantDifference;
                if (this.SoldeBanque < 0)
                {
                    this.TypeSoldeBanque = TypeSolde.Debit;
                    this.SoldeBanque = -this.SoldeBanque;
                }
            }
            // The label is rebuilt from the new balance and side.
            this.LibelleSoldeBanque = DonneLibelleSoldeBanque();
        }

        #endregion
    }
}
