/*
 * Lets a user move selected bank-statement operations to another dossier, and switch operations of
 * the current account from state MAJ to state Realisee, with the properties that decide whether
 * those two buttons are shown and enabled. The dossier change runs in a fixed order: it refuses
 * while the list is being edited or when any selected operation is validated, asks for
 * confirmation, and loads the poste/server transfer preferences. It then finds the bank account
 * linked to CompteIdCourant and hands the operation Ids to the statement buffer service. Both
 * commands end by requesting a collaborative send and re-running AppliquerFiltreCommand. The two
 * static helpers at the top sort movements by account interval and drop one movement from an
 * entry's list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public partial class SaisieReleveBancaireModule : ReleveBancaireModuleBase, Periodes.Exercices.IFournisseurDonneesExercice
    {
        /// <summary>
        /// Removes exactly one movement from mouvements, in this order of preference: the 27/28
        /// movement with the highest NoOrdre, else the 62 movement with the highest NoOrdre, else
        /// the last element of the list. The sorted lists are expected to be filled by
        /// GererMvtsAvecCptDansIntervalle. When both sorted lists are empty, mouvements must hold
        /// at least one element, or RemoveAt(-1) throws ArgumentOutOfRangeException. If the chosen
        /// movement is not in mouvements, Remove returns false and the list is left unchanged.
        /// </summary>
        private static void GererMouvementEtContrepartie(List<MouvementUI> mouvements, SortedList<int, MouvementUI> mouvementsIntervalle27_28, SortedList<int, MouvementUI> mouvementsIntervalle62, EcritureUI ecritureCourante)
        {
            if (mouvementsIntervalle27_28.Any())
            {
                // A SortedList keeps its keys in ascending order, so Last() yields the entry with
                // the largest NoOrdre; for example, with keys 2 and 5, the movement numbered 5 is
                // removed.
                MouvementUI mouvementUI = mouvementsIntervalle27_28.Last().Value;
                mouvements.Remove(mouvementUI);
            }
            else if (mouvementsIntervalle62.Any())
            {
                MouvementUI mouvementUI2 = mouvementsIntervalle62.Last().Value;
                mouvements.Remove(mouvementUI2);
            }
            else
            {
                mouvements.RemoveAt(mouvements.Count - 1);
            }
            // When the helper reports a single remaining movement, it receives the entry's amounts
            // swapped so that it balances the entry; for example, an entry with debit 100 and
            // credit 0 leaves that movement with credit 100 and debit 0.
            if (mouvements.HasOnlyOneElement())
            {
                mouvements[0].MontantCredit = ecritureCourante.MontantDebit;
                mouvements[0].MontantDebit = ecritureCourante.MontantCredit;
            }
        }

        /// <summary>
        /// Files a movement into one of the two sorted lists, keyed by its NoOrdre, according to
        /// the intervals its account falls in. The account number is first resized to the dossier's
        /// account length, so that the lookup by number matches the stored account.
        /// </summary>
        private void GererMvtsAvecCptDansIntervalle(MouvementUI mouvementUI, SortedList<int, MouvementUI> mouvementsIntervalle27_28, SortedList<int, MouvementUI> mouvementsIntervalle62, EcritureUI ecritureCourante, MouvementModele mvtModele)
        {
            string compteNumero = CompteRules.MettreAJourLongueurCompte(mvtModele.CompteNumero, ContextDossierCourantHelper.Instance.TailleNumeroCompte);
            BusinessResult<Compte> compteResult = InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParNumero(ecritureCourante.DossierId, ecritureCourante.ExerciceId, compteNumero);
            CheckBusinessResult(compteResult);
            // The three interval checks all run before any result is checked, and each check uses
            // a new FournisseurDonneesEcriture.
            BusinessResult<bool> mouvement27 = EcritureRules.EstCompteDansIntervalle(compteResult.Value.DossierId, compteResult.Value.ExerciceId, compteResult.Value.Id, 27, new FournisseurDonneesEcriture());
            BusinessResult<bool> mouvement28 = EcritureRules.EstCompteDansIntervalle(compteResult.Value.DossierId, compteResult.Value.ExerciceId, compteResult.Value.Id, 28, new FournisseurDonneesEcriture());
            BusinessResult<bool> mouvement62 = EcritureRules.EstCompteDansIntervalle(compteResult.Value.DossierId, compteResult.Value.ExerciceId, compteResult.Value.Id, 62, new FournisseurDonneesEcriture());
            CheckBusinessResult(mouvement27);
            CheckBusinessResult(mouvement28);
            CheckBusinessResult(mouvement62);
            // Interval 27 or 28 takes precedence over 62. A movement in none of the three
            // intervals is added to neither list. SortedList.Add throws ArgumentException on a
            // duplicate key, so a given NoOrdre can be filed only once per list.
            if (mouvement27.Value || mouvement28.Value)
            {
                mouvementsIntervalle27_28.Add(mouvementUI.NoOrdre, mouvementUI);
            }
            else if (mouvement62.Value)
            {
                mouvementsIntervalle62.Add(mouvementUI.NoOrdre, mouvementUI);
            }
        }

        /// <summary>
        /// Obtient la commande qui permet de changer de dossier avec les ?critures disponible pour une synchronisation utilisateurs.
        /// </summary>
        /// <returns>La commande de changement de dossier.</returns>
        [DependOn("CurrentItems[AnyItems].IsSelected")]
        public ViewCommand ChangerDossierCommand => GetValue(ChangerDossierCommandProperty);

        private static void ChangerDossierCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieReleveBancaireModule> e)
        {
            // Enabled when the list exists and has either a non-empty selection or a current item.
            // Execute works only on SelectedItems, so a current item with no selection lets the
            // command run, but it finds an empty list and does nothing.
            e.CanExecute = e.EntityView.CurrentItems != null && (e.EntityView.CurrentItems.SelectedItems != null && e.EntityView.CurrentItems.SelectedItems.Any() || e.EntityView.CurrentItems.CurrentItem != null);
        }

        private static void ChangerDossierCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
        {
            // Moving operations while a row is being edited is refused. The business error is
            // bound to the SelectedItems property so that it shows against the selection.
            if (e.EntityView.CurrentItems.IsModifying)
            {
                e.EntityView.CheckBusinessError((Expression<Func<ReadOnlyObservableCollection<EcritureUIView>>>)(() => e.EntityView.CurrentItems.SelectedItems), BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.SaisieReleveBancaireForm.ChangerDossierImpossibleOperationEnCoursModification");
                return;
            }
            // Copies the selection into a List, so that the later checks and the Id mapping all
            // work on the same set of operations.
            List<EcritureUIView> listeOperationSelectionnee = e.EntityView.CurrentItems.SelectedItems.ToList();
            if (!listeOperationSelectionnee.IsNullOrEmpty())
            {
                // A single validated operation in the selection blocks the whole batch, and
                // nothing is moved.
                if (ReleveBancaireUIRules.ContientOperationValidee(listeOperationSelectionnee))
                {
                    e.EntityView.CheckBusinessError((Expression<Func<ReadOnlyObservableCollection<EcritureUIView>>>)(() => e.EntityView.CurrentItems.SelectedItems), BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.SaisieReleveBancaireForm.ChangerDossierImpossibleOperationValidee");
                }
                else if (object.Equals((object)DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.ChangerDossierDemandeConfirmation"), MessageBoxButton.YesNo), (object)MessageBoxResult.Yes))
                {
                    // The transfer preferences supply the TypePoste that the buffer service needs.
                    // If loading fails, the error is reported and the method stops at the
                    // IsSuccess test.
                    BusinessResult<CO_PrefTransfPS> prefTransertsPS = e.EntityView.InstanceFor<TransfertsPosteServeurPrefDataProvider>(PreferenceDataProviderBase<TransfertsPosteServeurPrefDataProvider, CO_PrefTransfPS, PrefTransfertsPosteServeurAttribute, PrefTransfertsPosteServeur, string>.Description).ChargerSynthese();
                    e.EntityView.CheckBusinessResult((BusinessResult)prefTransertsPS);
                    if (prefTransertsPS.IsSuccess)
                    {
                        // The bank account is looked up by comparing CompteId against the current
                        // account Id. If no link is found, nothing happens and no message is shown.
                        Guid? compteBancaireId = e.EntityView.ObtenirListeCompteBancaire().FirstOrDefault((LienCompteCompteBancaire lien) => object.Equals((object)lien.CompteId, (object)e.EntityView.CompteIdCourant))?.CompteBancaireId;
                        if (compteBancaireId.HasValue)
                        {
                            // The service receives the current dossier, the linked bank account
                            // and the selected operation Ids. Its result is reported through
                            // CheckBusinessResult before the collaborative send request and the
                            // filter command run.
                            e.EntityView.CheckBusinessResult(LancerChangerDossier(prefTransertsPS.Value.TypePoste, e.EntityView.DossierCourant.Id, compteBancaireId.Value, listeOperationSelectionnee));
                            Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifUIManager.DemanderEnvoiDonneeDepuisComptaSurCollaboratif();
                            e.EntityView.AppliquerFiltreCommand.Execute(null);
                        }
                    }
                }
            }
        }

        private static BusinessResult LancerChangerDossier(TypePoste? typePoste, Guid dossierCourantId, Guid compteBancaireId, List<EcritureUIView> listeOperationSelectionnee)
        {
            // Only the Id of each view is sent, in selection order.
            List<Guid> listOperationId = listeOperationSelectionnee.Select((EcritureUIView ope) => ope.Id).ToList();
            return ServiceProviderHelper<IReleveBancaireTamponService>.Instance.PreparerChangerDossierListeOperationReleveBancaire(typePoste, dossierCourantId, compteBancaireId, listOperationId);
        }

        /// <summary>
        /// Obtient la visibilité du bouton de changement de dossier.
        /// </summary>
        public static Visibility VisibiliteChangerDossier
        {
            get
            {
                // The button is hidden in Collaboratif mode and visible in every other mode,
                // including AideSaisie. DroitsChangerDossier, however, returns None in AideSaisie.
                if (!object.Equals((object)ApplicationHelper.ModeFonctionnement, (object)ModeFonctionnementApplication.Collaboratif))
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Obtient les droits sur le changement de dossier.
        /// </summary>
        /// <returns>RightType Lecture si droits insuffisant RightType Maj si le droit est permis.</returns>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.SelectionState")]
        [DependOn("CurrentItems[AnyItems].IsSelected")]
        public RightType DroitsChangerDossier
        {
            get
            {
                // Collaboratif and AideSaisie modes give no right at all (None), which differs
                // from the ReadOnly returned in the other refusal cases below.
                if (object.Equals((object)ApplicationHelper.ModeFonctionnement, (object)ModeFonctionnementApplication.Collaboratif) || object.Equals((object)ApplicationHelper.ModeFonctionnement, (object)ModeFonctionnementApplication.AideSaisie))
                {
                    return RightType.None;
                }
                // With an empty selection the command stays read-only.
                if (EnumerableHelper.IsNullOrEmpty(base.CurrentItems.SelectedItems.ToList()))
                {
                    return RightType.ReadOnly;
                }
                // Update is granted only when three conditions hold together: a Single or Multiple
                // selection, a movement grid that is not read-only, and a bank account linked to
                // CompteIdCourant whose Guid is present and non-empty according to GuidHelper. For
                // example, two selected rows and an editable grid, with no linked account, give
                // ReadOnly.
                if (base.CurrentItems.SelectionState == ListSelectionState.Single || base.CurrentItems.SelectionState == ListSelectionState.Multiple)
                {
                    if (GrilleEcritureMvtRightType != RightType.ReadOnly)
                    {
                        Guid? guid = ObtenirListeCompteBancaire().FirstOrDefault((LienCompteCompteBancaire c) => object.Equals((object)c.CompteId, (object)CompteIdCourant))?.CompteBancaireId;
                        if (guid.HasValue && !GuidHelper.IsNullOrEmpty(guid.Value))
                        {
                            return RightType.Update;
                        }
                        return RightType.ReadOnly;
                    }
                }
                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Obtient la commande permettant de passer les opérations de l'état 'MAJ' ou 'En attente' à 'Réceptionnée'.
        /// </summary>
        /// <returns>La commande permettant de passer les opérations de l'état 'MAJ' ou 'En attente' à 'Réceptionnée'.</returns>
        public ViewCommand ChangementModeCommand => GetValue(ChangementModeCommandProperty);

        private static void ChangementModeCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
        {
            // The confirmation text depends on whether the installed licence includes the
            // CollaboratifBaseProduction module. Only an OK answer proceeds.
            if (DialogBox.Confirm(DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.CollaboratifBaseProduction) ? ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.ChangementModeBaseProduction") : ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.ChangementModeBaseCollaborative")) == MessageBoxResult.OK)
            {
                // Changes the current account's operations from MAJ to Realisee, starting at the
                // earliest exercise start date. ListeExercice must not be empty, or First() throws
                // InvalidOperationException.
                BusinessResult updateResult = ServiceProviderHelper<IReleveBancaireService>.Instance.ModifierEtatOperations(SaisieEcrituresModuleBase.DossierId, e.EntityView.CompteIdCourant, (from x in e.EntityView.ListeExercice
                    orderby x.DtDeb
                    select x).First().DtDeb, EtatOperationReleveBancaire.MAJ, EtatOperationReleveBancaire.Realisee);
                // On success, any pending edit is cancelled before the list is refreshed. Then the
                // right is stored as ReadOnly, a collaborative send is requested and the filter is
                // re-applied.
                if (e.EntityView.CheckBusinessResult(updateResult))
                {
                    e.EntityView.CurrentItems.CancelEdit();
                    e.EntityView.ChangementModeRightType = RightType.ReadOnly;
                    Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifUIManager.DemanderEnvoiDonneeDepuisComptaSurCollaboratif();
                    e.EntityView.AppliquerFiltreCommand.Execute(null);
                }
            }
        }

        /// <summary>
        /// Obtient les droits sur le changement de mode.
        /// </summary>
        /// <returns>RightType Read si droits insuffisant RightType Maj si le droit est permis.</returns>
        [DependOn("CompteIdCourant")]
        public RightType ChangementModeRightType
        {
            get
            {
                // The right is computed only in Poste mode, and is recomputed whenever
                // CompteIdCourant changes. The filter covers the visible operations of the current
                // account from the earliest exercise start date. Update is returned only when a
                // successful check reports at least one operation made available to the
                // collaborative base. In every other case, including a failed check or another
                // application mode, the result is None.
                if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Poste)
                {
                    OperationReleveBancaireFiltre operationReleveBancaireFiltre = new OperationReleveBancaireFiltre
                    {
                        DateDebut = ListeExercice.OrderBy((Exercice e) => e.DtDeb).First().DtDeb,
                        OperationVisible = TypeVisibiliteOperationBancaire.Visible,
                        CompteId = CompteIdCourant
                    };
                    BusinessResult<bool> resultat = ReleveBancaireEcriStrategie.ExisteOperationMiseADispoCollab(EntreeComptaUIContext.DefaultContext.IdDomaine, EntreeComptaUIContext.DefaultContext.DossierId, ClientContext.Current.InstalledLicence.Modules, operationReleveBancaireFiltre);
                    if (CheckBusinessResult(resultat) && resultat.Value)
                    {
                        return RightType.Update;
                    }
                }
                return RightType.None;
            }
            set
            {
                // Stores the value through the dependency property
                // ChangementModeRightTypeProperty.
                SetValue(ChangementModeRightTypeProperty, value);
            }
        }

        public TypeSolde TypeSoldeBanque
        {
            get;
            set;
        }

        /// <summary>
        /// Obtient la prestataire a deja ete avertie de la creation d'une ecriture.
        /// </summary>
        /// <returns>Si la prestataire a deja ete avertie de la creation d'une ecriture alors true, false sinon.</returns>
        public bool EstPrestataireDejaAvertieCreationEcriture
        {
            get;
            set;
        }

        /// <summary>
        /// Surcharge du constructeur obligatoire pour les modules de la V10.
        /// </summary>
        public SaisieReleveBancaireModule()
            : this(new ContexteSaisieEcriture
            {
                ModeAffichage = ModeAffichageSaisieEcriture.Default,
                TypeSaisieEcriture = TypeSaisieEcriture.Simplifiee,
                MasqueSaisieEcriture = MasqueSaisieEcriture.Normal
            }, new UIModuleOption[0])
        {
        }
    }
}
