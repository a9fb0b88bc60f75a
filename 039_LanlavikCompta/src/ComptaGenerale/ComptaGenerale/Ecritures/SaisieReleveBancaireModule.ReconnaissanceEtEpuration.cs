/*
 * Adds three features to the bank statement entry module: automatic recognition of statement
 * lines, purging of statements, and focus and state handling after an amount split. Recognition
 * saves pending edits, keeps the lines still to match and loads the account-to-bank-account link,
 * the bank account, the journal and the company's accounting mode. It then runs
 * ReleveBancaireReconnaissance and hands the processed and recognised lines to a recognition form
 * along with two rates; if the form returns true, the entries are reloaded. Purging first asks
 * whether to save or cancel pending edits, then opens a dialog bounded by the current date filter.
 * After a split, focus moves to the next operation's account column unless the current line is the
 * last one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Runtime.InteropServices;

using Lanlavik;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using UIContext = Lanlavik.Compta.Common.EntreeComptaUIContext;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public partial class SaisieReleveBancaireModule
        : ReleveBancaireModuleBase, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.IFournisseurDonneesExercice
    {
        /// <summary>
        /// Runs the whole recognition chain; each early return below ends the command without
        /// further work beyond what CheckBusinessResult reports.
        /// </summary>
        private static void ReconnaissanceAutomatiqueCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
        {
            Wait.ShowWaitStatus();

            // Pending edits are saved first so the copied entries match what is stored; if the
            // save fails nothing else runs.
            if (!e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                return;
            }

            // The filtering and transformation below work on the list returned by DeepCopy rather
            // than on CurrentEntities itself.
            List<EcritureUI> ENourriture = Lanlavik.Data.CloneableManager.DeepCopy(e.EntityView.CurrentEntities);
            // Keeps only lines still to match that have exactly one movement whose first movement
            // is null or has no account, so lines already split or assigned are never sent to
            // recognition. The filter reads ListeMouvement[0] only when Count is 1.
            ENourriture = ENourriture.FindAll(o 
                => o.ListeMouvement.Count == 1 
                && (o.ListeMouvement[0] == null || Lanlavik.GuidHelper.IsNullOrEmpty(o.ListeMouvement[0].CompteId)) 
                && o.InfosReleveBancaire.Etat == EtatOperationReleveBancaire.ALettrer);

            // The link between the current account and a bank account supplies both the bank
            // account id and the journal id; with no link or an empty journal id the command
            // stops.
            var brCompte = e.EntityView.InstanceFor<LienCompteCompteBancaireDataProvider>().ObtenirLienCompteCompteBancaire(UIContext.DefaultContext.DossierId, e.EntityView.ExerciceId, e.EntityView.CompteIdCourant);
            e.EntityView.CheckBusinessResult(brCompte);
            if (!brCompte.IsSuccess || brCompte.Value == null || GuidHelper.IsNullOrEmpty(brCompte.Value.JournalId)) { return; }

            // compteBancaire stays null when no bank account has the link's CompteBancaireId, and
            // that null is passed on in the recognition parameters.
            var compteBancaires = e.EntityView.InstanceFor<CompteBancaireQueryDataProvider>().GetEntities().ToList();
            CompteBancaire compteBancaire = null;
            if (compteBancaires != null)
            {
                compteBancaire = compteBancaires.Where(c => c.Id.IsEqual(brCompte.Value.CompteBancaireId)).FirstOrDefault();
            }

            // JournalId.Value is read only after the check above has returned on a null or empty
            // id.
            var brJournal = e.EntityView.InstanceFor<JournalDataProvider>().ChargerJournal(UIContext.DefaultContext.DossierId, e.EntityView.ExerciceId, brCompte.Value.JournalId.Value);
            e.EntityView.CheckBusinessResult(brJournal);
            if (!brJournal.IsSuccess || brJournal.Value == null) { return; }

            FournisseurDonneesReleveBancaireReco fournisseurDonnees = new FournisseurDonneesReleveBancaireReco();
            fournisseurDonnees.strategie = e.EntityView.EcritureStrategieBase;

            // typeComptabilite stays null when the company cannot be loaded or the business result
            // fails.
            ModeTenueComptabilite? typeComptabilite = null;
            var brEntreprise = new GestionEntreprises.GestionDossiers.InitialisationDossiers.FournisseurDonneesInitDossierClient().DonnerEntreprise(UIContext.GetContext(e.EntityView).IdEntreprise);
            if (e.EntityView.CheckBusinessResult(brEntreprise) && brEntreprise.Value != null)
            {
                typeComptabilite = brEntreprise.Value.Description.InformationsComptables.ModeTenueComptabiliteId;
            }

            // The confirmation appears only when no accounting mode was found; answering OK
            // continues with TypeComptabilite null, any other answer ends the command.
            if (!typeComptabilite.HasValue
                && Windows.DialogBox.Confirm("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.TypeCompteNonParametre") != MessageBoxResult.OK)
            {
                return;
            }

            List<RepresentationEcritureUI> listRepresentationEcritures = new List<RepresentationEcritureUI>();
            // brEntreprise.Value is passed as is, so it can be null here when the user confirmed
            // after a failed company load.
            BusinessResult<bool> brUtiliserCategorieDetectee = ReleveBancaireReconnaissance.UtiliserCategorieDetectee(brEntreprise.Value, fournisseurDonnees);
            e.EntityView.CheckBusinessResult(brUtiliserCategorieDetectee);

            // Each filtered line becomes one representation, in the same order as ENourriture.
            foreach (EcritureUI ecriture in ENourriture)
            {
                RepresentationEcritureUI reprecentationEcriture = TransformerEcritureUIEnRepresentationEcriture(ecriture);
                listRepresentationEcritures.Add(reprecentationEcriture);
            }
            // The same list is later handed to AfficherReconnaissance as the processed lines,
            // while the recognition result supplies the recognised ones.
            IEnumerable<IRepresentationEcriture> listeIRepresentationEcritures = listRepresentationEcritures;
            ReleveBancaireReconnaissance reconnaissance = new ReleveBancaireReconnaissance();

            ParamReconnaissanceReleveBancaire paramReconnaissanceReleveBancaire = new ParamReconnaissanceReleveBancaire
            {
                DossierId = UIContext.DefaultContext.DossierId,
                ExerciceId = e.EntityView.ExerciceId,
                CompteBancaire = compteBancaire,
                Journal = brJournal.Value,
                TailleNumeroCompte = e.EntityView.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>().TailleNumeroCompte,
                EstAssujettiTVA = e.EntityView.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>().GereTVA,
                TypeComptabilite = typeComptabilite,
                EstCompteAffecter = true,
                UtiliseCategorieDetectee = brUtiliserCategorieDetectee.Value
            };
            // The result's value is the list of recognised representations, out of those passed
            // in.
            var brReconnaissance = reconnaissance.LancerReconnaissances(ClientContext.Current.DomainId, listeIRepresentationEcritures, fournisseurDonnees, paramReconnaissanceReleveBancaire);
            e.EntityView.CheckBusinessResult(brReconnaissance);

            // In collaborative qualification mode, the result of integrating the dossier's
            // statements is merged in after CheckBusinessResult has already run on the recognition
            // result.
            if (e.EntityView.EstQualificationRBCollaboratif)
            {
                brReconnaissance.Merge(ServiceProviderHelper<IReleveBancaireService>.Instance.IntegrerReleveBancaireEtatEnvoyerParDossier(UIContext.DefaultContext.DossierId));
            }

            // The form is shown only when recognition returned a list, even an empty one.
            if (brReconnaissance.Value != null)
            {
                AfficherReconnaissance(e, listeIRepresentationEcritures, brReconnaissance.Value);
            }
        }

        /// <summary>
        /// Converts both lists back to EcritureUI, builds the form parameters with the selection
        /// rate, the exercise rate, the date filter and the format state, then shows the form;
        /// entries are reloaded only when the form returns true.
        /// </summary>
        private static void AfficherReconnaissance(
            ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e,
            IEnumerable<IRepresentationEcriture> listeReleveTraites,
            List<IRepresentationEcriture> listeReleveReconnus)
        {
            List<EcritureUI> listUICritureUITraites = new List<EcritureUI>();
            foreach (var rERef in listeReleveTraites)
            {
                var rE = TransformerRepresentationEcritureEnEcritureUI(rERef);
                listUICritureUITraites.Add(rE);
            }

            List<EcritureUI> listUICritureUIReconnus = new List<EcritureUI>();
            foreach (var rERef in listeReleveReconnus)
            {
                var rE = TransformerRepresentationEcritureEnEcritureUI(rERef);
                listUICritureUIReconnus.Add(rE);
            }

            // Called before the parameters are built, which read FormatStateReleveBancaireControl.
            e.EntityView.ObtenirFormatState();

            RecoReleveBancaireParams recoReleveBancaireFormParams = new RecoReleveBancaireParams
            {
                ListeRelevesReconnus = listUICritureUIReconnus,
                ListeRelevesTraites = listUICritureUITraites,
                FiltreDateDebut = e.EntityView.FiltreDateDebut,
                FiltreDateFin = e.EntityView.FiltreDateFin,
                TauxSelection = CalculerTauxReconnaissanceSelection(listUICritureUIReconnus.Count, listUICritureUITraites.Count),
                TauxExercice = e.EntityView.CalculerTauxGlobalExercice(listUICritureUIReconnus.Select(o => o.Id).ToList()),
                CompteCourantId = e.EntityView.CompteIdCourant,
                FormatState = e.EntityView.FormatStateReleveBancaireControl
            };
            if (SaisieReleveReconnaissanceProxy.Instance.AfficherReconnaissance(recoReleveBancaireFormParams))
            {
                e.EntityView.ChargerEcritures();
            }
        }

        /// <summary>
        /// The counts arrive as decimals, so 3 / 8 yields 0.375 rather than an integer 0; when no
        /// lines were processed the rate is 0 and no division happens.
        /// </summary>
        private static decimal CalculerTauxReconnaissanceSelection(decimal nbLignesReconnues, decimal nbLignesTraites)
        {
            decimal resultat = 0;
            if (nbLignesTraites != 0)
            {
                resultat = (nbLignesReconnues / nbLignesTraites) * NbEcritureGeneree;
            }
            // The result is rounded to one decimal place using the RoundOff kind.
            return Math.Round(Math.RoundKind.RoundOff, resultat, 1);
        }

        /// <summary>
        /// Asks the service for the recognition rate over the whole exercise, counting only visible
        /// operations of the current account with full content; returns 0 when the exercise cannot
        /// be loaded or either business result fails.
        /// </summary>
        private decimal CalculerTauxGlobalExercice(List<Guid> idLignesReconnues)
        {
            var brExercice = InstanceFor<ExerciceDataProvider>().ChargerExercice(UIContext.DefaultContext.DossierId, this.ExerciceId);
            if (this.CheckBusinessResult(brExercice) && brExercice.Value != null)
            {
                OperationReleveBancaireFiltre opFiltre = new OperationReleveBancaireFiltre
                {
                    DateDebut = brExercice.Value.DtDeb,
                    DateFin = brExercice.Value.DtFin,
                    OperationVisible = TypeVisibiliteOperationBancaire.VisiblesSeulement,
                    UniquementLibelleVide = false,
                    NiveauContenuOperationReleveBancaire = ReleveBancaireRules.NiveauContenuOperationReleveBancaireComplet(),
                    CompteId = this.CompteIdCourant
                };
                var brResultat = ServiceProviderHelper<IReleveBancaireService>.Instance.DonnerTauxReconnaissanceExercice(UIContext.DefaultContext.DossierId, opFiltre, idLignesReconnues);
                if (this.CheckBusinessResult(brResultat))
                {
                    return brResultat.Value;
                }
            }
            return 0;
        }

        /// <summary>
        /// Declared dependent on CompteIdCourant, which is the only value the CanExecute handler
        /// below reads.
        /// </summary>
        [DependOn("CompteIdCourant")]
        public ViewCommand EpurerRelevesCommand
        {
            get { return GetValue<ViewCommand>(EpurerRelevesCommandProperty); }
        }

        private static void EpurerRelevesCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieReleveBancaireModule> e)
        {
            // Purging needs a current account; a null or empty id disables it.
            e.CanExecute = !GuidHelper.IsNullOrEmpty(e.EntityView.CompteIdCourant);
        }

        private static void EpurerRelevesCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
        {
            // Continues only when there were no edits, or the user saved successfully, or the user
            // chose to discard the edits.
            if (e.EntityView.SauvegardeAvantTraitement())
            {
                EpurationReleveBancaireUI epur =  new EpurationReleveBancaireUI
                {
                    ExerciceID = e.EntityView.ExerciceId,
                    CompteId = e.EntityView.CompteIdCourant,
                    DateDebut = e.EntityView.FiltreDateDebut.Value, 
                    DateFin = e.EntityView.FiltreDateFin.Value
                };
                DialogResult result = SaisieReleveBancaireEpurationFormProxy.Instance.ShowDialog(epur);
                if (result == DialogResult.OK)
                {
                    // After an OK, the account information is refreshed before the entries are
                    // reloaded.
                    e.EntityView.ActualiserInformationCompteCourant();
                    e.EntityView.ChargerEcritures();
                }
            }
        }

        /// <summary>
        /// Returns true when not editing. If editing, Yes returns the save result, No cancels the
        /// edits and returns true, and Cancel returns false; any other answer leaves true.
        /// </summary>
        private bool SauvegardeAvantTraitement()
        {
            bool bResult = true;
            if (this.IsEditing)
            {
                MessageBoxResult result = DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.FiltreSauvegarde"), MessageBoxButton.YesNoCancel);
                switch (result)
                {
                    case MessageBoxResult.Yes:
                        bResult = this.Manager.SaveExecutedDefault(this);
                        break;
                    case MessageBoxResult.No:
                        this.Manager.CancelExecutedDefault(this);
                        bResult = true;
                        break;
                    case MessageBoxResult.Cancel:
                      bResult = false;
                      break;
                }
            }
            return bResult;
        }

        protected override void PositionnerMvtSuivantSuiteEclatementMontant(ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e, MouvementUI mvtCourant, MouvementUI mvtSuivant, bool estMvtSuivantExistant)
        {
            // Last() is compared with CurrentItem, so only on the final operation does the base
            // class position the split movements; otherwise focus jumps to the next operation.
            if (e.EntityView.CurrentItems.Last() == e.EntityView.CurrentItems.CurrentItem)
            {
                base.PositionnerMvtSuivantSuiteEclatementMontant(e, mvtCourant, mvtSuivant, estMvtSuivantExistant);
            }
            else
            {
                PositionnerCompteOperationSuivante(e);
            }
        }

        protected override void PositionnerMvtCourantSuiteEclatementMontant(ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e, MouvementUI mvtCourant)
        {          
            if (e.EntityView.CurrentItems.Last() == e.EntityView.CurrentItems.CurrentItem)
            {
                base.PositionnerMvtCourantSuiteEclatementMontant(e, mvtCourant);
            }
            else
            {
                PositionnerCompteOperationSuivante(e);
            }
        }

        private void PositionnerCompteOperationSuivante(ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
        {
            // DonnerVueOperationSuivante works from the current position; a null result means
            // there is no next operation and focus is left unchanged.
            EcritureUIView operationsuivanteref = DonnerVueOperationSuivante(e.EntityView.CurrentItems.CurrentPosition);
            if (operationsuivanteref != null)
            {
                PositionnementFocusReleveBancaire psf = 
                    new PositionnementFocusReleveBancaire(operationsuivanteref, SaisieReleveBancaireColonneFocalisableEcri.EcritureNumeroCompte);
                this.DoPositionnerFocusReleveBancaire(this, psf);
            }
        }

        /// <summary>
        /// Runs the base behaviour first, then flags the current statement line as split once it
        /// holds more than one movement.
        /// </summary>
        protected override void ApresEclaterMontantExecuted(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
        {
            base.ApresEclaterMontantExecuted(sender, e);
            if (e.EntityView.CurrentItems != null
                && e.EntityView.CurrentItems.CurrentItem != null
                && e.EntityView.CurrentItems.CurrentItem.ListeMouvement != null
                && e.EntityView.CurrentItems.CurrentItem.ListeMouvement.Count > 1)
            {
                // BeginEdit is called before EstVentilee is set, so the flag change takes place
                // within an edit on InfosReleveBancaire.
                e.EntityView.CurrentItems.CurrentItem.InfosReleveBancaire.BeginEdit();
                e.EntityView.CurrentItems.CurrentItem.InfosReleveBancaire.EstVentilee = true;
            }
        }

        /// <summary>
        /// Returns false, meaning the split continues, when the strategy updated the movement's
        /// amount before tax. In that case mvtUI's values are copied into the current movement of
        /// the view's current item, not through the ecritureUI argument.
        /// </summary>
        protected override bool EstEclatementAPoursuivre(EcritureUI ecritureUI, MouvementUI mvtUI)
        {
            bool bEclatementFini = true;
            if (ReleveBancaireEcriStrategie.MettreAJourMontantHTMouvement(ecritureUI, mvtUI, AffichageDonneesTVAEnEnteteRightType))
            {
                this.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.SetValues(mvtUI);
                bEclatementFini = false;
            }
            return bEclatementFini;
        }
        
        /// <summary>
        /// Depends on the position and the selection state, both of which the CanExecute handler
        /// reads.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition"), DependOn("CurrentItems.SelectionState")]
        public ViewCommand IncrementerNoPieceCommand
        {
            get { return GetValue<ViewCommand>(IncrementerNoPieceCommandProperty); }
        }

        private static void IncrementerNoPieceCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieReleveBancaireModule> e)
        {
            // When the piece-number entry right is None, no assignment is made, so CanExecute
            // keeps the value the event args already hold.
            if (e.EntityView.SaisieNumeroPieceRightType != Lanlavik.Rights.RightType.None)
            {
                if (e.EntityView.CurrentItems == null || e.EntityView.CurrentItems.CurrentItem == null)
                {
                    e.CanExecute = false;
                }
                else if (e.EntityView.CurrentItems.SelectionState == ListSelectionState.Multiple)
                {
                    e.CanExecute = false;
                }
                else
                {
                    // True when the current line's state is not considered validated by EstValide.
                    bool evalciteCourant = !Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.EtatOperationReleveBancaireHelper.EstValide(e.EntityView.CurrentItems.CurrentItem.InfosReleveBancaire.Etat);
                    var ecriPrecedente = e.EntityView.OperationPrecedente();
                    // With no previous operation only the state matters; for example, a
                    // non-validated first line enables the command, while a previous operation
                    // with an empty NoPiece disables it.
                    e.CanExecute = evalciteCourant && (ecriPrecedente == null || !string.IsNullOrEmpty(ecriPrecedente.NoPiece));
                }
            }
        }
    }
}
